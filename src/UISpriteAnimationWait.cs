/*
 * Update adds frame time to mDelta and, once the interval for the current index has passed, shows
 * the next name and moves mIndex on, at most one frame per call.
 */
using UnityEngine;

/// <summary>
/// NGUI 帧动画的变体：依次显示 namePrefix + 1 … namePrefix + frameCount，播完一轮停 waitTime 秒再播。
/// </summary>
public class UISpriteAnimationWait : MonoBehaviour
{
    public string namePrefix = string.Empty;
    public int frameCount;
    public int framesPerSecond = 30;
    public float waitTime = 1f;

    private UISprite mSprite;
    private int mIndex;
    private float mDelta;

    void Start()
    {
        mSprite = GetComponent<UISprite>();
    }

    void Update()
    {
        if (frameCount <= 0 || framesPerSecond <= 0)
        {
            return;
        }
        mDelta += Time.deltaTime;
        // Index 0 starts a pass. With frameCount 3 the code waits waitTime, shows 1, then 2 and 3
        // at 1/framesPerSecond steps; 3 stays on screen through the next wait.
        float need = mIndex == 0 ? waitTime : 1f / framesPerSecond;
        if (mDelta < need)
        {
            return;
        }
        mDelta = 0f;
        mSprite.spriteName = namePrefix + (mIndex + 1);
        mIndex = (mIndex + 1) % frameCount;
    }
}
