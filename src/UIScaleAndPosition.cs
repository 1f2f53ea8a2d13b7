/*
 * Starts a scale tween to _formScale and a position tween to _toPosition together on its
 * GameObject. Only the position tween has a callback: NGUI calls OnFinish by name when it ends,
 * which then invokes _onFinished even if the scale tween is still running. Begin fetches or adds
 * the component without starting it.
 */
using UnityEngine;

public class UIScaleAndPosition : MonoBehaviour {
	public delegate void DelegateFinish();
	public DelegateFinish _onFinished;
	public Vector3 _formScale = new Vector3( 1.3f, 1.3f, 1.0f );
	public Vector3 _toPosition = new Vector3( 0.0f, 0.0f, 0.0f );
	public float _formScaleDuration = 0.2f;
	public float _toScaleDuration = 0.2f;
	public float _toPositionDuration = 0.2f;
	
	public void StartChange()
	{
		TweenScale scale = TweenScale.Begin(this.gameObject, _formScaleDuration, _formScale);
		TweenPosition tweenpos = TweenPosition.Begin(this.gameObject, _toPositionDuration, _toPosition);
		tweenpos.eventReceiver = this.gameObject;
		tweenpos.callWhenFinished = "OnFinish";
	}
	
	public void OnFinish()
	{
		if(_onFinished != null)
		{
			_onFinished();
		}
	}
	public static UIScaleAndPosition Begin(GameObject _target)
	{
		UIScaleAndPosition comp = _target.GetComponent<UIScaleAndPosition>();
		if (comp == null)
		{
			comp = _target.AddComponent<UIScaleAndPosition>();
		}
		
		return comp;
	}   
}
