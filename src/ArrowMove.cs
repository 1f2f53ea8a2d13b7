/*
 * Bobs the object up and down in local space. Start sets an upward velocity of Speed, and each
 * Update reverses it once localPosition.y passes UpRange or DownRange, then moves by MoveDirection
 * scaled by frame time.
 */
using Assets.Script.Common;
using UnityEngine;
public class ArrowMove : MonoBehaviour
{
    public float UpRange;
    public float DownRange;
    public float Speed;
    Vector3 MoveDirection = Vector3.zero;
	// Use this for initialization
	void Start () 
    {
        MoveDirection = new Vector3(0, Speed, 0);
	}
	
	// Update is called once per frame
	void Update () 

    {
        if (base.gameObject.transform.localPosition.y > UpRange)
        {
            MoveDirection = new Vector3(0, -Speed, 0);
        }
        if (base.gameObject.transform.localPosition.y < DownRange)
        {
            MoveDirection = new Vector3(0, Speed, 0);
        }
        base.gameObject.transform.localPosition += MoveDirection * Time.deltaTime;
	}
	
}
