/*
 * Scrolls one announcement label left each physics step. Once the label's right edge passes local
 * x 259, it sets AnnouncementManger's isCreat flag a single time so another item can follow. When
 * that edge passes x -3, the item destroys itself.
 */
using UnityEngine;
using Assets.Script.Common;

/// <summary>
/// 人物信息条（右上）的Item
/// </summary>
public class AnnouncementInfoItem : MonoBehaviour
{
    public UILabel mInfoLb;

    private Transform mTransform;
    public float _speed = 5f; //移动速度
    private bool _isMove = true;
    private bool _isCreat = true;
    private float changeLbPosX = 259f;

    public void Start()
    {
        mTransform = transform;

    }

    void FixedUpdate()
    {

        if (_isMove)
        {
            // Time.deltaTime read inside FixedUpdate is the fixed step, so _speed is local units
            // per second.
            mTransform.Translate(-(Time.deltaTime) * _speed, 0, 0);
            if (_isCreat)
            {
                if (mTransform.localPosition.x + mInfoLb.width < changeLbPosX)
                {
                    MonoSingleton<AnnouncementManger>.Instance.isCreat = true;
                    _isCreat = false;
                }
            }
            if (mTransform.localPosition.x + mInfoLb.width < -3)
            {
                GameObject.Destroy(this.gameObject);
                _isMove = false;
            }
        }
    }
}
