/*
 * Sends a card away. SetTargetPosition waits 1.2 seconds through Invoke, then FlyTo turns on the
 * spin that Update applies each frame, while iTween moves the card to the local target and shrinks
 * it to zero over one second.
 */
using UnityEngine;

public class FlyOrderCard : MonoBehaviour {

	void Update () 
	{
		if(beginRotation)
		{
			transform.Rotate(Vector3.forward * Time.deltaTime * 10000);
		}
	}

	private Vector3 targetPosition = new Vector3();
	bool beginRotation=false;

	public void SetTargetPosition(Vector3 targetPos)
	{
		targetPosition = targetPos;
		Invoke("FlyTo",1.2f);
	}

	void FlyTo()
	{
		beginRotation=true;
		iTween.MoveTo( gameObject, iTween.Hash("position", targetPosition, "time", 1.0f, "islocal", true));
		iTween.ScaleTo(gameObject, iTween.Hash("scale", Vector3.zero, "time", 1.0f, "islocal", true));
	}
}
