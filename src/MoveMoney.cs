/*
 * Moves a GameObject toward a target Transform by adding a MoveMoney component configured through
 * MoveObjToTarget; Update then moves it each frame until arrival and destroys either the object or
 * just this component. The start position is captured once at setup, while target and middle
 * positions are read every frame, so a moving target is followed.
 */
using UnityEngine;

/// <summary>
/// 金币飞行效果：等 delay 秒后，在 time 秒内把物体从当前位置移到目标（有中间点时沿经过它的曲线），
/// 到达后 isDel 为 true 则销毁物体。
/// </summary>
public class MoveMoney : MonoBehaviour
{
    private Vector3 _start;
    private Transform _target;
    private Transform _middle;
    private bool _isDel;
    private float _time;
    private float _delay;
    /// <summary>
    /// Seconds since the component was added, delay included.
    /// </summary>
    private float _elapsed;

    public static void MoveObjToTarget(GameObject obj, Transform target, Transform middle, bool isDel, float time, float delay)
    {
        MoveMoney mm = obj.AddComponent<MoveMoney>();
        mm._start = obj.transform.position;
        mm._target = target;
        mm._middle = middle;
        mm._isDel = isDel;
        mm._time = time;
        mm._delay = delay;
    }

    void Update()
    {
        _elapsed += Time.deltaTime;
        if (_elapsed < _delay || _target == null)
        {
            return;
        }
        // A zero or negative time jumps straight to t = 1. Example: time 0.5, delay 0.2, elapsed
        // 0.45 gives t = 0.5.
        float t = _time > 0f ? Mathf.Clamp01((_elapsed - _delay) / _time) : 1f;
        float u = 1f - t;
        if (_middle == null)
        {
            transform.position = _start * u + _target.position * t;
        }
        else
        {
            // Quadratic Bezier with middle as control point; at t = 0.5 the weights are 0.25, 0.5
            // and 0.25, so the path bends toward middle without passing through it.
            transform.position = _start * (u * u) + _middle.position * (2f * u * t) + _target.position * (t * t);
        }
        if (t >= 1f)
        {
            if (_isDel)
            {
                Destroy(gameObject);
            }
            else
            {
                // Removing only this component leaves the object resting at the target.
                Destroy(this);
            }
        }
    }
}
