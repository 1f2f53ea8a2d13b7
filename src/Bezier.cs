/*
 * Evaluates a cubic Bezier curve defined by four stored control points.
 */
using UnityEngine;

/// <summary>
/// 三次贝塞尔曲线（棋子飞行路线）。
/// </summary>
public class Bezier
{
    private Vector3 _p0;
    private Vector3 _p1;
    private Vector3 _p2;
    private Vector3 _p3;

    public Bezier(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3)
    {
        _p0 = p0;
        _p1 = p1;
        _p2 = p2;
        _p3 = p3;
    }

    //t 从 0 到 1
    public Vector3 GetPointAtTime(float t)
    {
        float u = 1f - t;
        // Bernstein weights: t = 0 returns _p0 and t = 1 returns _p3; t is not clamped.
        return _p0 * (u * u * u) + _p1 * (3f * u * u * t) + _p2 * (3f * u * t * t) + _p3 * (t * t * t);
    }
}
