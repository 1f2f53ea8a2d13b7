/*
 * Destroys its own game object DurationTime seconds after Start, which Unity runs as a coroutine.
 */
using UnityEngine;
using System.Collections;

public class EffectSelfDestroy : MonoBehaviour {

	private IEnumerator Start()
	{		
		yield return new WaitForSeconds (DurationTime);
		Destroy (gameObject);
	}
    public float DurationTime = 0;
	public bool IsWorks = true;
}
