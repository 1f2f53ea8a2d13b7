/*
 * Pulses the object's uniform scale between smallScale and bigScale. Each frame it reads the
 * current x scale, reverses dir when the scale crosses a bound, and steps by 0.5 per second.
 */
using Assets.Script.Common;
using UnityEngine;
public class AutoZoom : MonoBehaviour
{
    private Transform _mTransform;
    public float smallScale = 0.8f;
    public float bigScale = 1.2f;
    public float damping = 0.5f;
    float _currentScale = 1;
    private int dir = 1;
    void Awake()
    {
        _mTransform = transform;
    }
    void Start()
    {
        // Resets the scale to one before pulsing starts.
        _mTransform.localScale = Vector3.one;
    }
    void Update()
    {
        if (_mTransform == null)
        {
            return;
        }
        _currentScale = _mTransform.localScale.x;
        if (_currentScale>bigScale)
        {
            dir = -1;
        }

        if (_currentScale<smallScale)
        {
            dir = 1;
        }

        // The scale can pass a bound by up to one frame's step before turning back. For example,
        // 1.19 with dir 1 and deltaTime 0.04 becomes 1.21, and the next frame turns it down.
        _currentScale = _currentScale+dir*Time.deltaTime * 0.5f;
        _mTransform.localScale = _currentScale * Vector3.one;
    }
	
}
