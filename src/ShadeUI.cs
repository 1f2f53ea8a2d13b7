/*
 * Binds a scene UI tree to public fields so other code can show, hide and fill its overlays and
 * property panel. Initialize finds the root by an absolute path. It then resolves the tips box,
 * the PropShade container and the Property panel, and reaches most other objects as children of
 * those three, so each container field is assigned before the lookups that read it. Any missing
 * object makes Initialize throw partway, leaving later fields unset. Uninitialize does nothing, so
 * the references stay held after it.
 */
using System;
using UnityEngine;

public class ShadeUI
{
	/// <summary>
	/// Yields the class name, ShadeUI, which is also the last segment of the path Initialize
	/// searches.
	/// </summary>
	public static string UIName
	{
		get
		{
			return typeof(ShadeUI).Name;
		}
	}

	public void Initialize()
	{
		// GameObject.Find only returns active objects, so the root must be active when this runs;
		// a null result makes the next line throw.
		this._uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/ShadeUI");
		// ShadeTips must be set here because the label and TipsBox lookups below search under it.
		this.ShadeTips = this._uiRoot.transform.FindChild("Tips").gameObject;
		this.ShadeTipslabel = this.ShadeTips.transform.FindChild("Label").GetComponent<UILabel>();
		// PropShade holds the overlay objects; apart from TipsBox and the Property lookups, the
		// lookups below search its direct children by name.
		this.PropShade = this._uiRoot.transform.FindChild("PropShade").gameObject;
		this.Hallgopropshade = this.PropShade.transform.FindChild("HallGotoPropShade").gameObject;
		this.ChoosePropShade = this.PropShade.transform.FindChild("ChoosePropShade").gameObject;
		this.ChooseSecondPropShade = this.PropShade.transform.FindChild("ChooseSecondPropShade").gameObject;
		this.EquipPropShade = this.PropShade.transform.FindChild("EquipPropShade").gameObject;
		this.GoPropShade = this.PropShade.transform.FindChild("GoPropShade").gameObject;
		this.GoGetcardShade = this.PropShade.transform.FindChild("GoGetcardShade").gameObject;
		this.GetcardTypeShade = this.PropShade.transform.FindChild("GetcardTypeShade").gameObject;
		this.ConfirmGetcardShade = this.PropShade.transform.FindChild("ConfirmGetcardShade").gameObject;
		this.GoStrengthShade = this.PropShade.transform.FindChild("GoStrengthShade").gameObject;
		this.StrengthShade = this.PropShade.transform.FindChild("StrengthShade").gameObject;
		// TipsBox comes from the BG child of ShadeTips, not from PropShade, and is kept as the
		// UIButton component.
		this.TipsBox = this.ShadeTips.transform.FindChild("BG").GetComponent<UIButton>();
		// Property must be resolved before the ShowToEquip lookups below, which use multi-segment
		// paths under it.
		this.Property = this._uiRoot.transform.FindChild("Property").gameObject;
		this.Currentexp = this.Property.transform.FindChild("ShowToEquip/currentexp").GetComponent<UILabel>();
		this.PropIcon = this.Property.transform.FindChild("ShowToEquip/PropIcon/propicon").GetComponent<UISprite>();
		this.PropQualiy = this.Property.transform.FindChild("ShowToEquip/PropIcon/quality").GetComponent<UISprite>();
		this.PropName = this.Property.transform.FindChild("ShowToEquip/name").GetComponent<UILabel>();
		this.PropLv = this.Property.transform.FindChild("ShowToEquip/LV").GetComponent<UILabel>();
		this.PropExp_line = this.Property.transform.FindChild("ShowToEquip/ExpLine").GetComponent<UISlider>();
		this.PropTips = this.Property.transform.FindChild("ShowToEquip/PropIcon/Tips").GetComponent<UISprite>();
		this.PropSr = this.Property.transform.FindChild("ShowToEquip/SR").GetComponent<UILabel>();
		// Lowercase property differs from Property only by case; it is reached from the root by a
		// full relative path and is the parent of the seven stat labels.
		this.property = this._uiRoot.transform.FindChild("Property/ShowToEquip/property").gameObject;
		// Each stat field takes the Label child of LabelN, where N follows the assignment order
		// here (Label3 is _rollPrecision, Label4 is _buildDiscount), not the order in which the
		// fields are declared.
		this._discountSpecialFee = this.property.transform.FindChild("Label1/Label").GetComponent<UILabel>();
		this._escapeProb = this.property.transform.FindChild("Label2/Label").GetComponent<UILabel>();
		this._rollPrecision = this.property.transform.FindChild("Label3/Label").GetComponent<UILabel>();
		this._buildDiscount = this.property.transform.FindChild("Label4/Label").GetComponent<UILabel>();
		this._goodcardsProb = this.property.transform.FindChild("Label5/Label").GetComponent<UILabel>();
		this._buyDiscount = this.property.transform.FindChild("Label6/Label").GetComponent<UILabel>();
		this._increaseHonor = this.property.transform.FindChild("Label7/Label").GetComponent<UILabel>();
		this.HallGotoFriendShade = this.PropShade.transform.FindChild("HallGotoFriendShade").gameObject;
		this.AddFriendShade = this.PropShade.transform.FindChild("AddFriendShade").gameObject;
		this.SendEmailShade = this.PropShade.transform.FindChild("SendEmailShade").gameObject;
		this.GiftGivingShade = this.PropShade.transform.FindChild("GiftGivingShade").gameObject;
		this.SendMessageShade = this.PropShade.transform.FindChild("SendMessageShade").gameObject;
		this.SendShade = this.PropShade.transform.FindChild("SendShade").gameObject;
		this.SetShade = this.PropShade.transform.FindChild("SetShade").gameObject;
		this.RoleMessageShade = this.PropShade.transform.FindChild("RoleMessageShade").gameObject;
		this.ChangIconShade = this.PropShade.transform.FindChild("ChangIconShade").gameObject;
		this.HallGotoFashionShade = this.PropShade.transform.FindChild("HallGotoFashionShade").gameObject;
		this.ChooseAvatarShade = this.PropShade.transform.FindChild("ChooseAvatarShade").gameObject;
		this.SaveAvatar = this.PropShade.transform.FindChild("EquipPropShade").gameObject;
		this.SaveConfirm = this.PropShade.transform.FindChild("SaveConfirm").gameObject;
		this.Newgameguid = this.PropShade.transform.FindChild("Newgameguid").gameObject;
		this.HallGotoChoosegametypeui = this.PropShade.transform.FindChild("HallGotoChoosegametypeui").gameObject;
		this.Single = this.PropShade.transform.FindChild("Single").gameObject;
		this.AingleChuji = this.PropShade.transform.FindChild("GoPropShade").gameObject;
		this.NearFriend = this.PropShade.transform.FindChild("NearFriend").gameObject;
		this.Renwu = this.PropShade.transform.FindChild("Renwu").gameObject;
		this.AllShade = this.PropShade.transform.FindChild("AllShade").gameObject;
		// AllShadeBtn keeps the UIButton component rather than the GameObject.
		this.AllShadeBtn = this.PropShade.transform.FindChild("AllShadeBtn").GetComponent<UIButton>();
		this.EmailAndTaskShade = this.PropShade.transform.FindChild("EmailAndTaskShade").gameObject;
		this.NewGiftGivingShade = this.PropShade.transform.FindChild("NewGiftGivingShade").gameObject;
		this.Specialprop = this.PropShade.transform.FindChild("Specialprop").gameObject;
		this.StrengthenskillShade = this.PropShade.transform.FindChild("StrengthenskillShade").gameObject;
		this.PropskillShade = this.PropShade.transform.FindChild("PropskillShade").gameObject;
		this.HallGotoPVEui = this.PropShade.transform.FindChild("HallGotoPVEui").gameObject;
		this.PveNewguidShade = this.PropShade.transform.FindChild("PveNewguidShade").gameObject;
		this.NewguidPveOneShade = this.PropShade.transform.FindChild("NewguidPveOneShade").gameObject;
		// The field name and the child name differ here: the child looked up is Newguid2tips.
		this.Newguid2tipsShade = this.PropShade.transform.FindChild("Newguid2tips").gameObject;
	}

	/// <summary>
	/// Releases nothing; the cached references remain until Initialize reassigns them.
	/// </summary>
	public void Uninitialize()
	{
	}

	public GameObject ShadeTips;

	public UILabel ShadeTipslabel;

	/// <summary>
	/// Root found by Initialize; every other field is resolved beneath it.
	/// </summary>
	public GameObject _uiRoot;

	public GameObject Hallgopropshade;

	/// <summary>
	/// Container of the overlay objects; they must stay its direct children for Initialize to find
	/// them.
	/// </summary>
	public GameObject PropShade;

	public GameObject ChoosePropShade;

	public GameObject ChooseSecondPropShade;

	public GameObject EquipPropShade;

	public GameObject GoPropShade;

	public GameObject GoGetcardShade;

	public GameObject GetcardTypeShade;

	public GameObject GoStrengthShade;

	public GameObject ConfirmGetcardShade;

	public GameObject Specialprop;

	public GameObject StrengthenskillShade;

	public GameObject PropskillShade;

	public GameObject StrengthShade;

	public UIButton TipsBox;

	/// <summary>
	/// Panel holding the ShowToEquip group whose icon, name, level, experience and SR widgets are
	/// cached below.
	/// </summary>
	public GameObject Property;

	public UILabel Currentexp;

	public UISprite PropIcon;

	public UISprite PropQualiy;

	public UILabel PropName;

	public UILabel PropLv;

	public UISlider PropExp_line;

	public UISprite PropTips;

	public UILabel PropSr;

	public GameObject property;

	/// <summary>
	/// One of seven value labels filled from Label1 to Label7 under property; Initialize shows
	/// which label each field gets.
	/// </summary>
	public UILabel _discountSpecialFee;

	public UILabel _escapeProb;

	public UILabel _goodcardsProb;

	public UILabel _buildDiscount;

	public UILabel _rollPrecision;

	public UILabel _buyDiscount;

	public UILabel _increaseHonor;

	public GameObject HallGotoFriendShade;

	public GameObject AddFriendShade;

	public GameObject SendEmailShade;

	public GameObject EmailAndTaskShade;

	public GameObject NewGiftGivingShade;

	public GameObject GiftGivingShade;

	public GameObject SendMessageShade;

	public GameObject SendShade;

	public GameObject SetShade;

	public GameObject RoleMessageShade;

	public GameObject ChangIconShade;

	public GameObject NewguidPveOneShade;

	public GameObject HallGotoFashionShade;

	public GameObject ChooseAvatarShade;

	public GameObject SaveAvatar;

	public GameObject SaveConfirm;

	public GameObject Newgameguid;

	public GameObject HallGotoChoosegametypeui;

	public GameObject Single;

	public GameObject AingleChuji;

	public GameObject NearFriend;

	public GameObject Renwu;

	public GameObject AllShade;

	public UIButton AllShadeBtn;

	public GameObject HallGotoPVEui;

	public GameObject PveNewguidShade;

	public GameObject Newguid2tipsShade;
}
