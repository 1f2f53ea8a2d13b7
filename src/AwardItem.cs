/*
 * Drives one award slot in a reveal sequence. UpdateItem fills the slot from ItemData and leaves
 * the item faded out behind an opaque box. OpenAwardBox shakes the box, and the shake's completion
 * callback slides the cover away, grows the item info and fades the item in. HideBox later fades
 * the box out and also fades in an unselected item. iTween calls UpdateItemAlpha, UpdateBoxAlpha,
 * ShakeComplete and HideBoxComplete by their string names, so renaming any of them breaks the
 * tweens.
 */
using Assets.Script.Common;
using UnityEngine;

public class AwardItem : MonoBehaviour {
	public UITexture box_Tex;
	public UITexture item_Tex;
	public UITexture light_Tex;
	public UITexture cover_Tex;
	public UILabel numberLabel;
	public Transform itemInfo_Trans;
	public Transform itemBox_Trans;
    public UISprite item_Quality_Sprite;
    public UISprite item_QualityBG_Sprite;
    public ItemData infomation;
	private bool _selected;
	public bool selected{
		get{ return _selected;}
		set{ _selected = value;}	
	}

	Transform _mTransform;
	Vector3 _orginPos;

	void Start(){
		if (_mTransform == null) {
			_mTransform = transform;
		}
	}

	/// <summary>
	/// Puts the slot in its hidden state, with item graphics at alpha 0.01 and the box fully
	/// opaque, so the reveal tweens can fade between the two.
	/// </summary>
	public void UpdateItem(ItemData data){
		infomation = data;
		UpdateCountLabel (data.number);
		string path = string.Empty;
       item_Quality_Sprite.spriteName =string.Empty;
       item_QualityBG_Sprite.spriteName = string.Empty;

		switch(data.type){
			case ItemTypeEnum.Avatar_Female:{path = "avatarICON/" + data.icon;}break;
			case ItemTypeEnum.Avatar_Male:{path = "avatarICON/" + data.icon;}break;
            // Only props look up a quality. If the config has no entry, the quality sprites keep
            // the empty names set above.
            case ItemTypeEnum.Item: { path = "PropIcon/" + data.icon;
                PropData prop = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData(data.id);
                if (prop != null)
                {
                    item_Quality_Sprite.spriteName =string.Format("quality{0}", prop.quanlity);
                    item_QualityBG_Sprite.spriteName =string.Format("qualityBG{0}", prop.quanlity);
                }
             }break;
			case ItemTypeEnum.Gold:{path = "CommonIcon/" + data.icon;}break;
			case ItemTypeEnum.Daimond:{path = "CommonIcon/" + data.icon;}break;
		}
		item_Tex.mainTexture = ResourceLoadManager.Instance.LoadTexture(path);
		UpdateItemAlpha (0.01f);
		UpdateBoxAlpha (1f);


	}

	public void UpdateCountLabel(int count){
		if (numberLabel == null) {
			CommonFunction.DebugLog("countLabel is null!!! at "+_mTransform.name, LogType.Log);
			return;
		}

		// Counts of one or less show no number: 1 gives an empty label and 5 gives "5".
		if (count > 1) {
			numberLabel.text = count.ToString ();	
		} else {
			numberLabel.text = string.Empty;
		}
	}

	public void OpenAwardBox(){
        // The shake runs on the box but names this object as the completion target, so
        // ShakeComplete on this script runs when the two-second shake ends.
        iTween.ShakePosition(itemBox_Trans.gameObject, iTween.Hash("time", 2.0f, "y", 0.05f, "space", Space.Self, "oncomplete", "ShakeComplete", "oncompletetarget", _mTransform.gameObject));
	}
	void ShakeComplete(){
		itemBox_Trans.localPosition = Vector3.zero;
		light_Tex.color = new Color (255,255,255,0.01f);
		itemInfo_Trans.localScale = Vector3.one*0.3f;

		iTween.MoveTo(cover_Tex.gameObject,iTween.Hash("position",new Vector3(0, 50, 0),"time",0.5f,"islocal",true));
		
		itemInfo_Trans.localScale = Vector3.one*0.3f;
		iTween.ScaleTo(itemInfo_Trans.gameObject,iTween.Hash("scale",Vector3.one,"time",0.3f));
		iTween.ValueTo(_mTransform.gameObject,iTween.Hash("from",0.1f,"to",1f,"time",1f,"onupdate","UpdateItemAlpha","onupdatetarget",_mTransform.gameObject));
		// The light spins in an endless linear loop, which OnDisable stops along with the other
		// tweens.
		iTween.RotateTo(light_Tex.gameObject,iTween.Hash("z",180f,"islocal",true,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		
	}
	public void HideBox(){
		
		// Only unselected slots have their item info scaled to full size and faded in here; every
		// slot's box and cover fade out below.
		if (!selected) {
			iTween.ScaleTo(itemInfo_Trans.gameObject,iTween.Hash("scale",Vector3.one,"time",0.5f));
			iTween.ValueTo(_mTransform.gameObject,iTween.Hash("from",0.1f,"to",1f,"time",1f,"onupdate","UpdateItemAlpha","onupdatetarget",_mTransform.gameObject));
		}
		iTween.ValueTo(_mTransform.gameObject,iTween.Hash("from",1f,"to",0.01f,"time",1f,"onupdate","UpdateBoxAlpha","onupdatetarget",_mTransform.gameObject,"oncomplete","HideBoxComplete","oncompletetarget",_mTransform.gameObject));
	}
	public void UpdateBoxAlpha(float alpha){
		cover_Tex.color = new Color (255,255,255,alpha);
		box_Tex.color = new Color(255,255,255,alpha);
		
	}
	public void UpdateItemAlpha(float alpha){
		item_Tex.color = new Color(255,255,255,alpha);
		numberLabel.color = new Color(255,255,255,alpha);
        item_Quality_Sprite.color = new Color(255, 255, 255, alpha);
        item_QualityBG_Sprite.color = new Color(255, 255, 255, alpha);

		// Unselected slots keep the light almost invisible, whatever alpha the tween supplies.
		if (selected ) {
			light_Tex.color = new Color (255, 255, 255,alpha);
		} else {
			light_Tex.color = new Color(255,255,255,0.01f);
		}
		
	}
	void HideBoxComplete(){
		cover_Tex.transform.localPosition = Vector3.one;
	}

	public void OnDisable(){
        // Passing true also stops tweens on child objects, such as the spinning light and the
        // cover.
        iTween.Stop(_mTransform.gameObject, true);
	}

}
