/*
 * Makes a UIWidget pulse with iTween by ping-ponging its alpha between 0.2 and 1.0 every 0.38
 * seconds, keeping the RGB captured in Awake. It starts on enable when auto is set and stops on
 * disable.
 */
using UnityEngine;

public class FlashingFrame : MonoBehaviour
{
	public UIWidget _mWidget;
	Color _mColor;
	public bool auto = true;
	
	void Awake()
	{
		if (_mWidget == null)
		{_mWidget = GetComponent<UIWidget>();}
		if (_mWidget)
			_mColor = _mWidget.color;
	}
	
	public void Flashing()
	{
		if (_mWidget == null)
			return;
		
		// Stopping first keeps repeated calls from stacking tweens on this GameObject.
		iTween.Stop(gameObject);
		iTween.ValueTo(gameObject,  iTween.Hash("time",0.38f, "from",0.2f
		                                        , "to",1.0f, "onupdate","UpdateAlpha", "onupdatetarget", gameObject
		                                        , "looptype",iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	}
	
	public void OnEnable()
	{
		if (_mWidget && auto)
			Flashing();
	}
	
	public void OnDisable()
	{
		iTween.Stop(gameObject);
	}
	
	public void Stop()
	{
		iTween.Stop(gameObject);
	}
	
	void UpdateAlpha(float alpha)
	{
		if (_mWidget == null)
			return;
		_mWidget.color = new Color(_mColor.r, _mColor.g, _mColor.b, alpha);
	}
}
