/*
 * Plays a chained tween on its GameObject: scale to 1.2 over 0.2 s, scale back to 1.0 over 0.2 s,
 * wait 0.2 s, move to (0, 50, 0) over 0.1 s, then destroy the object and invoke _onFinished. Each
 * stage starts the next one by setting eventReceiver and a callWhenFinished method name on the
 * NGUI tween, so renaming ToTweenScale, ToTweenPsition or OnFinish silently breaks the chain.
 * Begin only fetches or adds the component, so StartChange must be called to run it.
 */
using UnityEngine;
using System.Collections;

public class TweenScaleAndPosition : MonoBehaviour {
	public delegate void DelegateFinish();
	public DelegateFinish _onFinished;
	
	private Vector3 _formScale = new Vector3( 1.2f, 1.2f, 1.0f );
	private Vector3 _toScale = new Vector3( 1.0f, 1.0f, 1.0f );
	private Vector3 _toPosition = new Vector3( 0.0f, 50.0f, 0.0f );
	private float _formScaleDuration = 0.2f;
	private float _toScaleDuration = 0.2f;
	private float _toPositionDuration = 0.1f;
	private float _scaleToPosTime = 0.2f;
	
	public void StartChange()
	{
		TweenScale scale = TweenScale.Begin(this.gameObject, _formScaleDuration, _formScale);
		scale.eventReceiver = this.gameObject;
		scale.callWhenFinished = "ToTweenScale";
	}
	
	public void ToTweenScale()
	{
		TweenScale scale = TweenScale.Begin(this.gameObject, _toScaleDuration, _toScale);
		scale.eventReceiver = this.gameObject;
		scale.callWhenFinished = "ToTweenPsition";
	}
	
	public void ToTweenPsition()
	{
		StartCoroutine(StartTweenPos());
	}
	
	public IEnumerator StartTweenPos()
	{
		yield return new WaitForSeconds(_scaleToPosTime);
		
		TweenPosition tweenpos = TweenPosition.Begin(this.gameObject, _toPositionDuration, _toPosition);
		tweenpos.eventReceiver = this.gameObject;
		tweenpos.callWhenFinished = "OnFinish";
	}
	
	public void OnFinish()
	{
		// Unity destroys the object at the end of the frame, so the callback below still runs.
		Destroy(this.gameObject);
		
		if(_onFinished != null)
		{
			_onFinished();
		}
	}
	
	public static TweenScaleAndPosition Begin(GameObject _target)
	{
		TweenScaleAndPosition comp = _target.GetComponent<TweenScaleAndPosition>();
		if (comp == null)
		{
			comp = _target.AddComponent<TweenScaleAndPosition>();
		}
		
		return comp;
	}   
}
