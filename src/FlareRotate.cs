/*
 * Moves this object around a loop of four anchor points with TweenPosition, driven by a coroutine
 * that starts a fresh copy of itself after each leg. The order is LEFT to DownLeft, UP to TopLeft,
 * RIGHT to TopRight and DOWN to DownRight, then back to LEFT. The UP and DOWN legs use
 * LongDuration, and the LEFT and RIGHT legs use ShortDuration.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class FlareRotate : MonoBehaviour {

    public enum RotateState
    {
        NONE,
        LEFT,
        RIGHT,
        UP,
        DOWN
    };

    public List<RotateState> rotateState = new List<RotateState>();
    public Transform center;
    // x 方向度数
    public float xLength;
    // y方向度数
    public float yLength;

    public float rotateSpeed = 1f;

    private float walkLength;
    private float currentWalkLength;
    private int currentCount;
    private Transform myTran;
    private float ceil;
    private RotateState currentState;

    public Transform TopLeft;
    public Transform TopRight;
    public Transform DownRight;
    public Transform DownLeft;
    public float ShortDuration;
    public float LongDuration;

    void Start()
    {
        myTran = transform;
        if (rotateState.Count > 0)
        {
            // Only the first list entry matters. With an empty list the state stays NONE, which
            // matches no case in Move, so the object never moves.
            currentState = rotateState[0];
        }
        StartCoroutine(Move());
    }

    public IEnumerator Move()
    {

        switch (currentState)
        {
            case RotateState.LEFT:
                TweenPosition.Begin(gameObject, ShortDuration, DownLeft.localPosition);
                yield return new WaitForSeconds(ShortDuration);
                currentState = RotateState.UP;
                // Each leg starts a new coroutine before this one ends, so the loop keeps running
                // until the GameObject is deactivated or destroyed.
                StartCoroutine(Move());
                break;
            case RotateState.RIGHT:
                TweenPosition.Begin(gameObject, ShortDuration, TopRight.localPosition);
                yield return new WaitForSeconds(ShortDuration);
                currentState = RotateState.DOWN;
                StartCoroutine(Move());
                break;
            case RotateState.UP:
                TweenPosition.Begin(gameObject, LongDuration, TopLeft.localPosition);
                yield return new WaitForSeconds(LongDuration);
                currentState = RotateState.RIGHT;
                StartCoroutine(Move());
                break;
            case RotateState.DOWN:
                TweenPosition.Begin(gameObject, LongDuration, DownRight.localPosition);
                yield return new WaitForSeconds(LongDuration);
                currentState = RotateState.LEFT;
                StartCoroutine(Move());
                break;
        }
        yield return null;
    }




}
