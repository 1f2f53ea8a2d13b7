using UnityEngine;
/// <summary>
/// These handlers are empty, but Unity still calls Update, LateUpdate and FixedUpdate every frame
/// or physics step.
/// </summary>
public class EffectScriptSample : NcEffectBehaviour
{
	void Awake ()
	{
	}
	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
	}

	void FixedUpdate ()
	{
	}
	
	public void LateUpdate ()
	{
	}

	void OnDrawGizmos ()
	{
	}
}
