/*
 * Caches the CeilId of the parent object's Ceil when the object starts.
 */
using Assets.Script.Common;
using UnityEngine;

public class TriggerDec : MonoBehaviour
{
	int _ceilID;

    // Use this for initialization
    void Start()
    {
	    _ceilID = transform.parent.GetComponent<Ceil>().CeilId;
    }

}
