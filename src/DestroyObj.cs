/*
 * Adds a component that counts down each frame and destroys its host object once the given seconds
 * have elapsed.
 */
using UnityEngine;

/// <summary>
/// 延时销毁：time 秒后销毁挂载的物体。
/// </summary>
public class DestroyObj : MonoBehaviour
{
    private float _time;

    public static void Begin(GameObject go, float time)
    {
        DestroyObj d = go.AddComponent<DestroyObj>();
        d._time = time;
    }

    void Update()
    {
        _time -= Time.deltaTime;
        if (_time <= 0f)
        {
            Destroy(gameObject);
        }
    }
}
