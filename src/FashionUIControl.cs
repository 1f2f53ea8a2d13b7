/*
 * Drives the fashion screen: a shop with clothing, decorate and other tabs, a closet ("my chest")
 * tab, a shopping list with purchase dialogs, eight worn-slot icons and an attribute panel.
 * Initialize wires the buttons and subscribes to attribute and avatar events, and Uninitialize
 * removes those subscriptions. Tab handlers switch FashionModule.Buyenum, which later handlers
 * read to decide whether to reset the try-on state or return early. Data lives in the
 * FashionModule, MyChestModule and MainPlayer singletons, and this class copies it into the
 * FashionUI widgets.
 */
using UnityEngine;
using System.Collections.Generic;

public class FashionUIControl : UIBase
{
	/// <summary>
	/// Created in Initialize when unset; most handlers return early when it is null.
	/// </summary>
	public FashionUI _ui;
	/// <summary>
	/// Index into MyChestModule.ChestAvatarsList applied when the first slot is pressed on the
	/// closet page, so it must be within that list's range.
	/// </summary>
	public int DefaultHairIndex;
	/// <summary>
	/// Same as DefaultHairIndex but used by the second slot.
	/// </summary>
	public int DefaultBodyIndex;
	/// <summary>
	/// Tracks which of PropertySheet and EquipmentPropAll is showing; true means the property sheet
	/// is shown and the next SwitchOverState click shows the equipment panel.
	/// </summary>
	private bool openPropertySheet = true;
	private Dictionary<string, UIAtlas> _resourceAtlasList = new Dictionary<string, UIAtlas>();
	/// <summary>
	/// Opaque-free white (alpha 0), used to hide a slot icon once its part is taken off.
	/// </summary>
	private Color Color1 = new Color(1, 1, 1, 0);
	/// <summary>
	/// Fully opaque white, used to show a slot icon once a part is put on.
	/// </summary>
	private Color Color2 = new Color(1, 1, 1, 1);
	/// <summary>
	/// When true, the next MyChestRequest grows the closet grid and refreshes its items; reset to
	/// true by InitValue and ContinueShopping.
	/// </summary>
	public bool AddClosetItems = true;
	public FashionUIControl()
	{
		
	}
	
	/// <summary>
	/// Order matters: the listeners and delegates are attached before UpdateAtt is invoked, so
	/// ShowFinalAttribute is already subscribed and fills the attribute labels on open.
	/// </summary>
	public override void Initialize () 
	{
        if (_ui == null)
        {
           _ui = new FashionUI();
        }
		
		_ui.Initialize();
		InitValue ();
		AddEventListener();
		AddDelegate ();
		// Invokes the UpdateAtt delegate directly, which runs every handler subscribed to it,
		// including ShowFinalAttribute added just above.
		MonoSingleton<Boot>.Instance.NativeUserControl.UpdateAtt();
        Singleton<FashionModule>.Instance.NeedShowOutDateTip = false;

	}
	
	/// <summary>
	/// Undoes AddDelegate with matching -= calls; skipped entirely when _ui was never created.
	/// </summary>
	public override void Uninitialize () 
	{
		if( _ui == null)
		{
			return;
		}
		_ui.Uninitialize();
		
		MonoSingleton<Boot>.Instance.NativeUserControl.UpdateAtt -= ShowFinalAttribute;
		MonoSingleton<Boot>.Instance.NativeUserControl.UpdateAlter -= ShowFinalAttributeAlter;
		Singleton<FashionModule>.Instance.TakeOffAvatar -= TakeOffAvatarIcon;
		// The module's own TakeOffFittingAvatarEquip was added to the same delegate in
		// AddDelegate, so it is removed here as well.
		Singleton<FashionModule>.Instance.TakeOffAvatar -= Singleton<FashionModule>.Instance.TakeOffFittingAvatarEquip;
		Singleton<FashionModule>.Instance.PutOnIcon -= PutOnAvatarIcon;
		// Disables the listener components on these two buttons rather than clearing their onClick
		// handlers.
		UIEventListener.Get(_ui._btnReturn.gameObject).enabled = false;
		UIEventListener.Get(_ui.BuyAvatar.gameObject).enabled = false;
	}
	public void InitValue()
	{
		AddClosetItems = true;
		_ui.PlayerName.text = Singleton<MainPlayer>.Instance.CharName;
		_ui.playerLv.text = string.Format("Lv.{0}",Singleton<MainPlayer>.Instance.RoleLevel);
	}
	/// <summary>
	/// TakeOffAvatar gets two handlers, so invoking it both hides the slot icon here and runs the
	/// module's fitting take-off, in that subscription order.
	/// </summary>
	public void AddDelegate()
	{
		MonoSingleton<Boot>.Instance.NativeUserControl.UpdateAtt += ShowFinalAttribute;
		MonoSingleton<Boot>.Instance.NativeUserControl.UpdateAlter += ShowFinalAttributeAlter;
		Singleton<FashionModule>.Instance.TakeOffAvatar+= TakeOffAvatarIcon;
		Singleton<FashionModule>.Instance.TakeOffAvatar+= Singleton<FashionModule>.Instance.TakeOffFittingAvatarEquip;
		Singleton<FashionModule>.Instance.PutOnIcon+= PutOnAvatarIcon;
	}
	/// <summary>
	/// onClick is assigned with =, so calling this again replaces each button's handler instead of
	/// stacking a second one. Several buttons share a handler, such as both fail-close buttons and
	/// both recharge buttons.
	/// </summary>
	public void AddEventListener()
	{
		UIEventListener.Get(_ui._btnReturn.gameObject).onClick = ReturnHallUScene;
		UIEventListener.Get(_ui.BuyAvatar.gameObject).onClick = Buyavatar;
		UIEventListener.Get(_ui.ShoppingLisClose.gameObject).onClick = CloseBuyAvatar;
		UIEventListener.Get(_ui.ShoppingListBuy.gameObject).onClick = ShoppinglistBuy;
		UIEventListener.Get(_ui.BuyFailClose.gameObject).onClick = BuyfailClose;
		UIEventListener.Get(_ui.FailClosebtn.gameObject).onClick = BuyfailClose;
		UIEventListener.Get(_ui.BuyFailRecharge.gameObject).onClick = BuyfailRecharge;
		UIEventListener.Get(_ui.ShoppingListRecharge.gameObject).onClick = BuyfailRecharge;
		UIEventListener.Get(_ui.ContinueShopping.gameObject).onClick = ContinueShopping;
		UIEventListener.Get(_ui.Closebtn.gameObject).onClick = ContinueShopping;
		UIEventListener.Get(_ui.ShopReCharge.gameObject).onClick = ResetButton;
		UIEventListener.Get(_ui.ReturnChest.gameObject).onClick = ReturnChest;
		UIEventListener.Get(_ui.Switchover.gameObject).onClick = SwitchOverState;
		UIEventListener.Get(_ui.ClickTexture).onClick = SwitchOverState;
		UIEventListener.Get(_ui.ResetButton.gameObject).onClick = ResetButton;
		UIEventListener.Get(_ui.MyChestNeaten.gameObject).onClick = MyChestNeaten;
		UIEventListener.Get(_ui.MyChestSaveBtn.gameObject).onClick = MyChestSave;
		UIEventListener.Get(_ui.EquipmentProp1.gameObject).onClick = EquipmentAvatar1;
		UIEventListener.Get(_ui.EquipmentProp2.gameObject).onClick = EquipmentAvatar2;
		UIEventListener.Get(_ui.EquipmentProp3.gameObject).onClick = EquipmentAvatar3;
		UIEventListener.Get(_ui.EquipmentProp4.gameObject).onClick = EquipmentAvatar4;
		UIEventListener.Get(_ui.EquipmentProp5.gameObject).onClick = EquipmentAvatar5;
		UIEventListener.Get(_ui.EquipmentProp6.gameObject).onClick = EquipmentAvatar6;
		UIEventListener.Get(_ui.EquipmentProp7.gameObject).onClick = EquipmentAvatar7;
		UIEventListener.Get(_ui.EquipmentProp8.gameObject).onClick = EquipmentAvatar8;
		UIEventListener.Get(_ui.Clothing.gameObject).onClick = ClothingRequest;
		UIEventListener.Get(_ui.MyChest.gameObject).onClick = MyChestRequest;
		UIEventListener.Get(_ui.Other.gameObject).onClick = OtherRequest;
		UIEventListener.Get(_ui.Decorate.gameObject).onClick = DecorateRequest;
	}
	/// <summary>
	/// Resets the try-on state and attributes before leaving, then sets Buyenum to Null so the next
	/// tab press starts from a reset display.
	/// </summary>
	public void ReturnHallUScene(GameObject button)
	{
		PlaySoundManager.PlaySoundOneShot("sys_click");
		ResetMyChertDisplay();
		ResetFashionDisplayAndAttribute();
		Singleton<UISystem>.Instance.CloseGameUI("FashionUI");
        Singleton<UISystem>.Instance.ShowGameUI("HallUI");
		Singleton<FashionModule>.Instance.Buyenum = FashionModule.BuyEnum.Null;
		Singleton<FashionModule>.Instance.CloseBuyAvatar();
		Singleton<LoadingModule>.Instance.ShowTransition();
	}
	/// <summary>
	/// NeedDiamondNumber, NeedGoldNumber and NeedColorNumber are the totals built by
	/// UpdataBuyAllMoney from the chosen items. When all three balances cover them and the list is
	/// not empty, the shopping list panel opens; when all are covered but the list is empty,
	/// nothing happens.
	/// </summary>
	public void Buyavatar(GameObject button)
	{
		PlaySoundManager.PlaySoundOneShot("sys_click");
        if (_ui == null)
		{
			return;
		}
        CommonFunction.DebugLog(Singleton<FashionModule>.Instance.NeedDiamondNumber, LogType.Log);	
		if(Singleton<MainPlayer>.Instance.DiamondNumber>=Singleton<FashionModule>.Instance.NeedDiamondNumber&&
		   Singleton<MainPlayer>.Instance.GoldNumber>=Singleton<FashionModule>.Instance.NeedGoldNumber&&
		   Singleton<MainPlayer>.Instance.ChipsNumber>=Singleton<FashionModule>.Instance.NeedColorNumber)
		{ 
			if(Singleton<FashionModule>.Instance.NeedBuyAvatar.Count>0)
			{			    
                _ui.BuyAvatarBackground.SetActive(true);
				_ui.BuyAvatarItems.SetActive(true);
				// The list widgets are cleared and the pay totals zeroed before each item is
				// loaded, and UpdataBuyMoney then shows whatever the module holds after the loads.
				Singleton<FashionModule>.Instance.ClearBuyListItems();
				RestNeePayMoney();
				for(int i =0;i<Singleton<FashionModule>.Instance.NeedBuyAvatar.Count;i++)
				{
					Singleton<FashionModule>.Instance.LoadItems(Singleton<FashionModule>.Instance.NeedBuyAvatar[i]);
				}
				_ui.BuyAvatarItemsDrag.ResetPosition();
				// Places the buy panel one depth above the clothing panel so it draws on top of
				// it.
				_ui.FashionBuyPanel.depth = _ui.FashionClothingPanel.depth+1;
				UpdataBuyMoney();
			}
		}
		else
		{
			if (Singleton<MainPlayer>.Instance.DiamondNumber < Singleton<FashionModule>.Instance.NeedDiamondNumber)
			{
				Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI"); 
				Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("钻石不足！","购买时装","前往商店",GotoStoreDiamond,MsgBoxDisType.TELETEXTDIAMOND,MessageBoxType.None,string.Empty);
			}
			else if(Singleton<MainPlayer>.Instance.GoldNumber < Singleton<FashionModule>.Instance.NeedGoldNumber)
			{
				Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");   
				Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("金币不足！","购买时装","前往商店",GotoStoreGold,MsgBoxDisType.TELETEXTGOLD,MessageBoxType.None,string.Empty);
			}
			else if(Singleton<MainPlayer>.Instance.ChipsNumber < Singleton<FashionModule>.Instance.NeedColorNumber)
			{
				Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");   
				// This message box passes a null callback, unlike the diamond and gold cases,
				// which lead to the store.
				Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("彩豆不足","购买时装","确    定",null,MsgBoxDisType.COLORBEAN,MessageBoxType.None,string.Empty);
			}
		}
	}
	/// <summary>
	/// Selects the store's diamond category before showing the store UI.
	/// </summary>
	public void GotoStoreDiamond(GameObject go)
	{
		Singleton<UISystem>.Instance.StoreUI.OpenStoreUIOfType(STOREITEMTYPE.Diamond);
		Singleton<UISystem>.Instance.ShowGameUI("StoreUI");
	}
	public void GotoStoreGold(GameObject go)
	{
		Singleton<UISystem>.Instance.StoreUI.OpenStoreUIOfType(STOREITEMTYPE.Gold);
		Singleton<UISystem>.Instance.ShowGameUI("StoreUI");
	}
	/// <summary>
	/// Zeroes the NeedPay totals, which are separate from the Need totals that Buyavatar checks
	/// against the balances.
	/// </summary>
	public void RestNeePayMoney()
	{
		Singleton<FashionModule>.Instance.NeedPayDiamondNumber = 0;
		Singleton<FashionModule>.Instance.NeedPayGoldNumber = 0;
		Singleton<FashionModule>.Instance.NeedPayColorbeanNumber = 0;
	}
	/// <summary>
	/// Writes the item count and the three NeedPay totals to both the count labels and the price
	/// labels. ShowBuyMoney writes the Need totals to the same price labels, so whichever of the
	/// two runs last sets what they show.
	/// </summary>
	public void UpdataBuyMoney()
	{
		if(_ui == null)
		{
			return;
		}
		_ui.BuyAvatarCount.text = string.Format("{0}件",Singleton<FashionModule>.Instance.NeedBuyAvatar.Count);
		_ui.BuyAvatarDiamondCount.text = Singleton<FashionModule>.Instance.NeedPayDiamondNumber.ToString();
		_ui.BuyAvatarGoldCount.text = Singleton<FashionModule>.Instance.NeedPayGoldNumber.ToString();
		_ui.BuyAvatarColorbeanCount.text = Singleton<FashionModule>.Instance.NeedPayColorbeanNumber.ToString();
		_ui.BuyAvatarDiamond.text = Singleton<FashionModule>.Instance.NeedPayDiamondNumber.ToString ();
		_ui.BuyAvatarGold.text = Singleton<FashionModule>.Instance.NeedPayGoldNumber.ToString();
		_ui.BuyAvatarColorbean.text = Singleton<FashionModule>.Instance.NeedPayColorbeanNumber.ToString();
	}
	/// <summary>
	/// Rebuilds the required totals from the items whose IsChoose is set; unchosen items are
	/// skipped. PayNO is added on top of whatever RestMoney leaves, so if that is zero, two chosen
	/// diamond items at 30 and 20 plus one gold item at 500 give NeedDiamondNumber 50 and
	/// NeedGoldNumber 500.
	/// </summary>
	public void UpdataBuyAllMoney(List<ShopAvatar> current)
	{
		Singleton<FashionModule>.Instance.RestMoney();
		Singleton<TalkingDataManager>.Instance.clearFashionList();//需要每次购买前清理上次购买信息
		
		for(int i = 0;i<current.Count;i++)
		{
			if(current[i].IsChoose)
			{
				// Every chosen item is recorded here, even one whose paystyle matches none of the
				// three branches below and so adds to no total.
				Singleton<TalkingDataManager>.Instance.addToFashionList(current[i]);
				
				if(current[i].paystyle == ShopAvatar.Paystyle.Diamond)
				{
					Singleton<FashionModule>.Instance.NeedDiamondNumber+=current[i].PayNO;
					continue;
				}
				else if(current[i].paystyle == ShopAvatar.Paystyle.Gold)
				{
					Singleton<FashionModule>.Instance.NeedGoldNumber+=current[i].PayNO;
					continue;
				}
				else if(current[i].paystyle == ShopAvatar.Paystyle.Colorbean)
				{
					Singleton<FashionModule>.Instance.NeedColorNumber+=current[i].PayNO;
					continue;
				}
				
			}
		}
		ShowBuyMoney();
	}
	
	public void ShowBuyMoney()
	{
		if(_ui == null)
		{
			return;
		}
		_ui.BuyAvatarDiamond.text = Singleton<FashionModule>.Instance.NeedDiamondNumber.ToString ();
		_ui.BuyAvatarGold.text = Singleton<FashionModule>.Instance.NeedGoldNumber.ToString();
		_ui.BuyAvatarColorbean.text = Singleton<FashionModule>.Instance.NeedColorNumber.ToString();
	}
	/// <summary>
	/// Sends the purchase through FashionModule.BuyAvatar and hides the list; the outcome is shown
	/// later through BuySuccess or BuyFail.
	/// </summary>
	public void ShoppinglistBuy(GameObject button)
	{
		if(Singleton<FashionModule>.Instance.NeedBuyAvatar.Count>0)
		{
			PlaySoundManager.PlaySoundOneShot("sys_click");
			Singleton<FashionModule>.Instance.BuyAvatar();
			_ui.BuyAvatarBackground.SetActive(false);
			_ui.BuyAvatarItems.SetActive(false);
		}
		else
		{
			Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");   
			// An empty list opens a message box with no confirm text and no callback.
			Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("购物栏没有物品","购买时装",string.Empty,null,MsgBoxDisType.TEXT,MessageBoxType.None,string.Empty);
		}
	}
	public void BuySuccess()
	{
		if (_ui==null)
		{return;}
		_ui.BuySucceed.SetActive (true);
	}
	public void BuyFail()
	{
		if(_ui == null)
		{
			return;
		}
		_ui.BuyFail.SetActive (true);
	}
	/// <summary>
	/// Closing the failure dialog also closes the buy state in the module.
	/// </summary>
	public void BuyfailClose(GameObject button)
	{
		if(_ui == null)
		{
			return;
		}
		Singleton<FashionModule>.Instance.CloseBuyAvatar();
		_ui.BuyFail.SetActive (false);
	}
	public void BuyfailRecharge(GameObject button)
	{
		PlaySoundManager.PlaySoundOneShot("sys_click");
		Singleton<UISystem>.Instance.ShowGameUI("StoreUI");
	}
	/// <summary>
	/// Closes the success dialog and sets AddClosetItems so the next closet tab visit grows the
	/// grid again for the newly bought items.
	/// </summary>
	public void ContinueShopping(GameObject button)
	{
		if(_ui == null)
		{
			return;
		}
		PlaySoundManager.PlaySoundOneShot("sys_click");
		Singleton<FashionModule>.Instance.CloseBuyAvatar();
		_ui.BuySucceed.SetActive (false);
		AddClosetItems = true;
	}
	/// <summary>
	/// Opens the closet from the success dialog: the closet toggle is set, the grid is grown
	/// unconditionally, items are refreshed, and the closet view is shown. Buyenum is set to
	/// MyChest last, after MyChestView has run.
	/// </summary>
	public void ReturnChest(GameObject button)
	{
		if(_ui == null)
		{
			return;
		}
		PlaySoundManager.PlaySoundOneShot("sys_click");
		Singleton<FashionModule>.Instance.CloseBuyAvatar();
		_ui.MyChest.gameObject.GetComponent<UIToggle>().value = true;
	    AutoAddMyClosetItems();
		// UpdateItemUI is a delegate that may be unset; when it is, only a log line is written.
		if(Singleton<MyChestModule>.Instance.UpdateItemUI!=null)
		{
			Singleton<MyChestModule>.Instance.UpdateItemUI();
		}
        else
        {
			CommonFunction.DebugLog("MyChestModule.Instance.UpdateItemUI ==null",LogType.Log);
        }
		
		MyChestView();
		_ui.BuySucceed.SetActive (false);
		Singleton<FashionModule>.Instance.Buyenum = FashionModule.BuyEnum.MyChest;
	}
	
	public void CloseBuyAvatar(GameObject button)
	{
		if(_ui == null)
		{
			return;
		}
		PlaySoundManager.PlaySoundOneShot("sys_click");
		_ui.BuyAvatarBackground.SetActive(false);
		_ui.BuyAvatarItems.SetActive(false);
	}
	/// <summary>
	/// On the closet page, pressing the first slot applies the item at DefaultHairIndex to the
	/// model and try-on list; on shop pages it takes the hair part off, choosing the female or male
	/// hair type by the player's gender. Attributes are recomputed in both branches.
	/// </summary>
	public void EquipmentAvatar1(GameObject button)
	{
		if(Singleton<MyChestModule>.Instance.MyChestAllItemsPageOn)
		{
			List<MyChestAvatar> current = Singleton<MyChestModule>.Instance.ChestAvatarsList;
			Singleton<MyChestModule>.Instance.UpdateAvatarModel(DefaultHairIndex,current);
			Singleton<MyChestModule>.Instance.UpdateTryOnlist(DefaultHairIndex,current);
			Singleton<FashionModule>.Instance.AttAlter.GetShopAvatarAttrubute();
		}
		else
		{
			if(Singleton<MainPlayer>.Instance.Gender == GlobalConst.GENDER_FEMALE)
				Singleton<FashionModule>.Instance.TakeOffAvatar(GlobalConst.MODELTYPE_FEMALEHAIR);
			else
				Singleton<FashionModule>.Instance.TakeOffAvatar(GlobalConst.MODELTYPE_MALEHAIR);
			Singleton<FashionModule>.Instance.AttAlter.GetShopAvatarAttrubute();
		}
	}
	/// <summary>
	/// Works like EquipmentAvatar1 but with DefaultBodyIndex and the body part types.
	/// </summary>
	public void EquipmentAvatar2(GameObject button)
	{ 
		if(Singleton<MyChestModule>.Instance.MyChestAllItemsPageOn)
		{
			List<MyChestAvatar> current = Singleton<MyChestModule>.Instance.ChestAvatarsList;
			Singleton<MyChestModule>.Instance.UpdateAvatarModel(DefaultBodyIndex,current);
			Singleton<MyChestModule>.Instance.UpdateTryOnlist(DefaultBodyIndex,current);
			Singleton<FashionModule>.Instance.AttAlter.GetShopAvatarAttrubute();
			// Reads current[DefaultBodyIndex] again for the log, so the index must be valid here
			// as well.
			CommonFunction.DebugLog(DefaultBodyIndex+"    "+current[DefaultBodyIndex].AvatarID,LogType.Log);
		}
		else
		{
			if(Singleton<MainPlayer>.Instance.Gender == GlobalConst.GENDER_FEMALE)
				Singleton<FashionModule>.Instance.TakeOffAvatar(GlobalConst.MODELTYPE_FEMALEBODY);
			else
				Singleton<FashionModule>.Instance.TakeOffAvatar(GlobalConst.MODELTYPE_MALEBODY);
			Singleton<FashionModule>.Instance.AttAlter.GetShopAvatarAttrubute();
		}
	}
	/// <summary>
	/// Slots three to eight each pair a numeric try-on part with a model type; the number passed to
	/// RemoveTryOnList is the same part number that TakeOffAvatarIcon maps to that slot's icon (11
	/// for slot three, 15 for four, 16 for five, 14 for six, 12 for seven, 13 for eight).
	/// </summary>
	public void EquipmentAvatar3(GameObject button)
	{
		Singleton<MyChestModule>.Instance.RemoveTryOnList(11);
		Singleton<FashionModule>.Instance.TakeOffAvatar(GlobalConst.MODELTYPE_HAT);
		Singleton<FashionModule>.Instance.AttAlter.GetShopAvatarAttrubute();
	}
	public void EquipmentAvatar4(GameObject button)
	{
		Singleton<MyChestModule>.Instance.RemoveTryOnList(15);
		Singleton<FashionModule>.Instance.TakeOffAvatar(GlobalConst.MODELTYPE_GLASSES);
		Singleton<FashionModule>.Instance.AttAlter.GetShopAvatarAttrubute();
	}
	public void EquipmentAvatar5(GameObject button){
		Singleton<MyChestModule>.Instance.RemoveTryOnList(16);
		Singleton<FashionModule>.Instance.TakeOffAvatar(GlobalConst.MODELTYPE_DICE);
		Singleton<FashionModule>.Instance.AttAlter.GetShopAvatarAttrubute();
	}
	public void EquipmentAvatar6(GameObject button)
	{
		Singleton<MyChestModule>.Instance.RemoveTryOnList(14);
		Singleton<FashionModule>.Instance.TakeOffAvatar(GlobalConst.MODELTYPE_HALO);
		Singleton<FashionModule>.Instance.AttAlter.GetShopAvatarAttrubute();
	}
	public void EquipmentAvatar7(GameObject button)
	{
		Singleton<MyChestModule>.Instance.RemoveTryOnList(12);
		Singleton<FashionModule>.Instance.TakeOffAvatar(GlobalConst.MODELTYPE_WING);
		Singleton<FashionModule>.Instance.AttAlter.GetShopAvatarAttrubute();
	}
	public void EquipmentAvatar8(GameObject button)
	{
		Singleton<MyChestModule>.Instance.RemoveTryOnList(13);
		Singleton<FashionModule>.Instance.TakeOffAvatar(GlobalConst.MODELTYPE_BG);
		Singleton<FashionModule>.Instance.AttAlter.GetShopAvatarAttrubute();
	}
	/// <summary>
	/// Called through the TakeOffAvatar delegate; hides the matching slot icon by making it
	/// transparent. Parts 1 and 3 share the first icon and 2 and 4 the second; any part number not
	/// listed leaves every icon unchanged.
	/// </summary>
	public void TakeOffAvatarIcon(int partNum)
	{
		if(_ui == null)
		{
			return;
		}
		if(partNum == 1||partNum == 3)
		{
			_ui.EquipmentPropIcon1.color = Color1;
		}
		else if(partNum == 2||partNum == 4)
		{
			_ui.EquipmentPropIcon2.color = Color1;
		}
		else if(partNum == 11)
		{
			_ui.EquipmentPropIcon3.color = Color1;
		}
		else if(partNum == 15)
		{
			_ui.EquipmentPropIcon4.color = Color1;
		}
		else if(partNum == 16)
		{
			_ui.EquipmentPropIcon5.color = Color1;
		}
		else if(partNum == 14)
		{
			_ui.EquipmentPropIcon6.color = Color1;
		}
		else if(partNum == 12)
		{
			_ui.EquipmentPropIcon7.color = Color1;
		}
		else if(partNum == 13)
		{
			_ui.EquipmentPropIcon8.color = Color1;
		}
	}
	/// <summary>
	/// Called through the PutOnIcon delegate; makes the slot icon opaque and loads its texture from
	/// "avatarICON/" plus PartIcon. Unknown part numbers do nothing.
	/// </summary>
	public void PutOnAvatarIcon(int part,string PartIcon)
	{
		if(_ui == null)
		{
			return;
		}
		switch(part)
		{
		case 1:
			{
				// For parts 1 to 4 an icon name of "0" returns without touching the icon, so it
				// keeps its previous color and texture; parts 11 to 16 have no such check.
				if(PartIcon=="0")
				{
					return;
				}
				_ui.EquipmentPropIcon1.color = Color2;
				// The "as" cast leaves mainTexture null if the loaded resource is not a Texture2D.
				_ui.EquipmentPropIcon1.mainTexture = ResourceLoadManager.Instance.GetResources("avatarICON/"+PartIcon,true) as Texture2D;
			}break;
		case 3:
			{
				if(PartIcon=="0")
				{
					return;
				}
				_ui.EquipmentPropIcon1.color = Color2;
				_ui.EquipmentPropIcon1.mainTexture = ResourceLoadManager.Instance.GetResources("avatarICON/"+PartIcon,true) as Texture2D;
			}break;
			
		case 2:
			{
				if(PartIcon=="0")
				{
					return;
				}
				_ui.EquipmentPropIcon2.color = Color2;
				_ui.EquipmentPropIcon2.mainTexture = ResourceLoadManager.Instance.GetResources("avatarICON/"+PartIcon,true) as Texture2D;
			}break;
			
		case 4:
			{
				if(PartIcon=="0")
				{
					return;
				}
				_ui.EquipmentPropIcon2.color = Color2;
				_ui.EquipmentPropIcon2.mainTexture = ResourceLoadManager.Instance.GetResources("avatarICON/"+PartIcon,true) as Texture2D;
			}break;
		case 11:
			{
				_ui.EquipmentPropIcon3.color = Color2;	
				_ui.EquipmentPropIcon3.mainTexture = ResourceLoadManager.Instance.GetResources("avatarICON/"+PartIcon,true) as Texture2D;
			}break;
		case 15:
			{
				_ui.EquipmentPropIcon4.color = Color2;	
				_ui.EquipmentPropIcon4.mainTexture = ResourceLoadManager.Instance.GetResources("avatarICON/"+PartIcon,true) as Texture2D;
			}break;
		case 16:
			{
				_ui.EquipmentPropIcon5.color = Color2;	
				_ui.EquipmentPropIcon5.mainTexture = ResourceLoadManager.Instance.GetResources("avatarICON/"+PartIcon,true) as Texture2D;
			}break;
		case 14:
			{
				_ui.EquipmentPropIcon6.color = Color2;	
				_ui.EquipmentPropIcon6.mainTexture = ResourceLoadManager.Instance.GetResources("avatarICON/"+PartIcon,true) as Texture2D;
			}break;
		case 12:
			{
				_ui.EquipmentPropIcon7.color = Color2;	
				_ui.EquipmentPropIcon7.mainTexture = ResourceLoadManager.Instance.GetResources("avatarICON/"+PartIcon,true) as Texture2D;
			}break;
		case 13:
			{
				_ui.EquipmentPropIcon8.color = Color2;	
				_ui.EquipmentPropIcon8.mainTexture = ResourceLoadManager.Instance.GetResources("avatarICON/"+PartIcon,true) as Texture2D;
			}break;
		}
	}
	//增加试衣间的格子
	public void AutoAddMyClosetItems()
	{
		// Grows the closet grid so it has enough rows of four for every chest item, never removing
		// rows.
		if(_ui == null)
		{
			return;
		}
		
		// growNumber is the number of rows needed, the item count divided by 4 rounded up: 8 items
		// give 2, 10 items give 10/4+1 = 3, and 0 items give 0.
		int growNumber;
		if (Singleton<MyChestModule>.Instance.ChestAvatarsList.Count%4==0)
		{
			growNumber = Singleton<MyChestModule>.Instance.ChestAvatarsList.Count/4;
		}
		else
		{
			growNumber = Singleton<MyChestModule>.Instance.ChestAvatarsList.Count/4+1;
		}
		// NeedMyClosetItemLineNumber is one past the last row number already created. With it at 1
		// and 10 items, 0 < 3 holds, rows 1, 2 and 3 are created and the counter ends at 4; a
		// later call with the same count then sees 3 < 3 as false and adds nothing.
		if(Singleton<MyChestModule>.Instance.NeedMyClosetItemLineNumber-1<growNumber)
		{
			
			//add lines
			GameObject itemPrefabs = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/MyChestitems",true) as GameObject;			
			for(int i = Singleton<MyChestModule>.Instance.NeedMyClosetItemLineNumber;i<=growNumber;i++)
			{
				GameObject insItem = GameObject.Instantiate(itemPrefabs) as GameObject;
				// The counter still holds this row's number here, since it is only incremented at
				// the end of the iteration, so the name and Line match the loop index.
				insItem.name = string.Format("items{0}",Singleton<MyChestModule>.Instance.NeedMyClosetItemLineNumber);
				//set line
				MyChestBagItemUI[] myitemsUI =  insItem.gameObject.GetComponentsInChildren<MyChestBagItemUI>();
				for(int j = 0;j<myitemsUI.Length;j++)
				{
					myitemsUI[j].GetComponent<MyChestBagItemUI>().Line = Singleton<MyChestModule>.Instance.NeedMyClosetItemLineNumber;
				}
				// Rows are parented to the grid and reset to local origin and unit scale;
				// repositionNow below then lets the grid lay them out.
				insItem.transform.parent = _ui.FashionMyChestItemsGril.transform;
				insItem.transform.localPosition = new Vector3(0f,0f,0f);
				insItem.transform.localScale = new Vector3(1f,1f,1f);
				
				Singleton<MyChestModule>.Instance.NeedMyClosetItemLineNumber ++ ;
			}
			_ui.FashionMyChestItemsGril.repositionNow = true;
		}
		// Runs whether or not rows were added, closing the loading hint on every path past the
		// null check.
		MonoSingleton<HintManager>.Instance.CloseLoad();
	}
                                                    
	//服装展示界面
	public void ClothingRequest(GameObject button)
	{
		//必须确保_ui是正确的
		if(_ui == null)
		{
			return;
		}
		// Coming from a Null state, as after ReturnHallUScene, the try-on slots are reset to the
		// equipped items before the tab opens.
		if(Singleton<FashionModule>.Instance.Buyenum == FashionModule.BuyEnum.Null)
		{
			ResetMyChertDisplay();
		}
		// Pressing the already active tab does nothing, so the drag handlers and the list request
		// below run once per switch.
		if(Singleton<FashionModule>.Instance.Buyenum == FashionModule.BuyEnum.Clothing)
		{
			return;
		}
		Singleton<FashionModule>.Instance.Buyenum = FashionModule.BuyEnum.Clothing;
		// Removing before adding keeps exactly one subscription however often the tab is entered;
		// the other two tabs' handlers are removed so only this tab's list reacts to a finished
		// drag.
		_ui.FashionClothingItemsDrag.onDragFinishedDown -= Singleton<FashionModule>.Instance.OnUpdateClothing;
		_ui.FashionClothingItemsDrag.onDragFinishedDown += Singleton<FashionModule>.Instance.OnUpdateClothing;
		if(_ui.FashionOtherItemsDrag != null)
		{
			_ui.FashionOtherItemsDrag.onDragFinishedDown -= Singleton<FashionModule>.Instance.OnUpdateOther;
		}
		if(_ui.FashionDecorateItemsDrag != null)
		{
			_ui.FashionDecorateItemsDrag.onDragFinishedDown -= Singleton<FashionModule>.Instance.OnUpdateDecorate;
		}
		SetShopview();
		// The first page is requested only when the clothing list is still empty, so revisiting
		// the tab reuses what was loaded.
		if(Singleton<FashionModule>.Instance.MyClothingAvatar.Count==0)
		{
			Singleton<FashionModule>.Instance.Fashionnetwork.GetMallCommodityListRequest_net(16,1,(int)ShopAvatar.Shoptype.ClothingType);
		}
		_ui.FashionClothingItemsDrag.ResetPosition();
	}
	/// <summary>
	/// Switches the shared controls to shop mode: property sheet shown, closet buttons hidden, buy
	/// and price controls shown. Clearing MyChestAllItemsPageOn makes slots one and two take parts
	/// off instead of applying defaults.
	/// </summary>
	public void SetShopview()
	{
		if(_ui == null)
		{
			return;
		}
		_ui.EquipmentPropAll.SetActive(false);
		_ui.PropertySheet.SetActive(true);
		// Kept in step with the panels just set, so the next SwitchOverState click shows the
		// equipment panel.
		openPropertySheet = true;
		_ui.MyChestNeaten.gameObject.SetActive(false);
		_ui.MyChestSaveBtn.gameObject.SetActive(false);	
		_ui.ShopReCharge.gameObject.SetActive(true);
		_ui.BuyAvatar.gameObject.SetActive(true); 
		_ui.ShopNeedPay.gameObject.SetActive(true);

		Singleton<MyChestModule>.Instance.MyChestAllItemsPageOn =false;
		ResetFashionDisplayAndAttribute();
	}
	/// <summary>
	/// The closet counterpart of SetShopview: closet buttons shown, buy controls and the reset
	/// button hidden, and MyChestAllItemsPageOn set so slots one and two apply the default items.
	/// </summary>
	public void MyChestView()
	{
		if(_ui == null)
		{
			return;
		}
		_ui.EquipmentPropAll.SetActive(false);
		_ui.PropertySheet.SetActive(true);
		openPropertySheet = true;
		_ui.Switchover.gameObject.SetActive(true); 
		_ui.ResetButton.gameObject.SetActive(false);  
		_ui.MyChestNeaten.gameObject.SetActive(true);
		_ui.MyChestSaveBtn.gameObject.SetActive(true);	
		_ui.BuyAvatar.gameObject.SetActive(false);
		_ui.ShopReCharge.gameObject.SetActive(false);	
		_ui.ShopNeedPay.gameObject.SetActive(false);

		Singleton<MyChestModule>.Instance.MyChestAllItemsPageOn = true;

		// The equipped items are copied into the try-on list before the display is rebuilt from
		// EquipOnList and the shop selections are cleared.
		Singleton<MyChestModule>.Instance.EquipToTryList();

		ResetMyChertDisplay();
		ResetFashionDisplayAndAttribute();
		Singleton<FashionModule>.Instance.RestAllAvatarChoose();
		if(_ui.FashionMyChestItemsDrag!=null)
		{
			_ui.FashionMyChestItemsDrag.ResetPosition();
		}
	}
	/// <summary>
	/// Ignored while Buyenum is Null, so after returning from the hall another tab must be opened
	/// first, or the closet reached through ReturnChest.
	/// </summary>
	public void MyChestRequest(GameObject button)
	{
		if(Singleton<FashionModule>.Instance.Buyenum == FashionModule.BuyEnum.Null)
		{
			return;
		}
		Singleton<FashionModule>.Instance.Buyenum = FashionModule.BuyEnum.MyChest;
		// The grid grows and items refresh only once until AddClosetItems is set again;
		// MyChestView still runs on every call.
		if (AddClosetItems)
		{
			AutoAddMyClosetItems();
			AddClosetItems = false;
			if(Singleton<MyChestModule>.Instance.UpdateItemUI!=null)
			{
				Singleton<MyChestModule>.Instance.UpdateItemUI();
			}
	        else
	        {
				CommonFunction.DebugLog("MyChestModule.Instance.UpdateItemUI ==null",LogType.Log);
	        }
			CommonFunction.DebugLog("UpdateItemUI();",LogType.Log);
		}
		MyChestView();
		
	}
	/// <summary>
	/// Same sequence as ClothingRequest, for the decorate list and its drag handler.
	/// </summary>
	public void DecorateRequest(GameObject button)
	{
		//必须确保_ui是正确的
		if(_ui == null)
		{
			return;
		}
		if(Singleton<FashionModule>.Instance.Buyenum == FashionModule.BuyEnum.Null)
		{
			ResetMyChertDisplay();
		}
		if(Singleton<FashionModule>.Instance.Buyenum == FashionModule.BuyEnum.Decorate)
		{
			return;
		}
		Singleton<FashionModule>.Instance.Buyenum = FashionModule.BuyEnum.Decorate;
		_ui.FashionDecorateItemsDrag.onDragFinishedDown -= Singleton<FashionModule>.Instance.OnUpdateDecorate;
		_ui.FashionDecorateItemsDrag.onDragFinishedDown += Singleton<FashionModule>.Instance.OnUpdateDecorate;
		if(_ui.FashionClothingItemsDrag != null)
		{
			_ui.FashionClothingItemsDrag.onDragFinishedDown -= Singleton<FashionModule>.Instance.OnUpdateClothing;
		}
		if(_ui.FashionOtherItemsDrag != null)
		{
			_ui.FashionOtherItemsDrag.onDragFinishedDown -= Singleton<FashionModule>.Instance.OnUpdateOther;
		}
		SetShopview();
		if(Singleton<FashionModule>.Instance.MyDecorateAvatar.Count==0)
		{
			Singleton<FashionModule>.Instance.Fashionnetwork.GetMallCommodityListRequest_net(16,1,(int)ShopAvatar.Shoptype.DecorateType);
		}
		_ui.FashionDecorateItemsDrag.ResetPosition();
		
	}
	
	/// <summary>
	/// Same sequence as ClothingRequest, for the other list and its drag handler.
	/// </summary>
	public void OtherRequest(GameObject button)
	{
		//必须确保_ui是正确的
		if(_ui == null)
		{
			return;
		}
		if(Singleton<FashionModule>.Instance.Buyenum == FashionModule.BuyEnum.Null)
		{
			ResetMyChertDisplay();
		}
		if(Singleton<FashionModule>.Instance.Buyenum == FashionModule.BuyEnum.Other)
		{
			return;
		}
		Singleton<FashionModule>.Instance.Buyenum = FashionModule.BuyEnum.Other;
		_ui.FashionOtherItemsDrag.onDragFinishedDown -= Singleton<FashionModule>.Instance.OnUpdateOther;
		_ui.FashionOtherItemsDrag.onDragFinishedDown += Singleton<FashionModule>.Instance.OnUpdateOther;
		if(_ui.FashionDecorateItemsDrag != null)
		{
			_ui.FashionDecorateItemsDrag.onDragFinishedDown -= Singleton<FashionModule>.Instance.OnUpdateDecorate;
		}
		if(_ui.FashionClothingItemsDrag != null)
		{
			_ui.FashionClothingItemsDrag.onDragFinishedDown -= Singleton<FashionModule>.Instance.OnUpdateClothing;
		}
		SetShopview();
		if(Singleton<FashionModule>.Instance.MyOtherAvatar.Count==0)
		{
			Singleton<FashionModule>.Instance.Fashionnetwork.GetMallCommodityListRequest_net(16,1,(int)ShopAvatar.Shoptype.OtherType);
		}
		_ui.FashionOtherItemsDrag.ResetPosition();
	}
	
	public void MyChestNeaten(GameObject button)
	{
		PlaySoundManager.PlaySoundOneShot("sys_click");
		Singleton<MyChestModule>.Instance.MyChestNeaten();
	}
	
	public void MyChestSave(GameObject button)
	{
		PlaySoundManager.PlaySoundOneShot("sys_click");
		Singleton<MyChestModule>.Instance.SendMsg();
	}
	
	/// <summary>
	/// Result 0 shows a success hint and 1 a failure hint; any other value shows nothing.
	/// </summary>
	public void MyChestSaveSuccess(int result)
	{
		if (result==0)
		{
			MonoSingleton<HintManager>.Instance.AddHintStr("保存成功！");
		}else if (result==1)
		{
			MonoSingleton<HintManager>.Instance.AddHintStr("保存失败！");
		}
	}
	
	//切换装备栏 和 调试界面
	public void SwitchOverState(GameObject button)
	{
		PlaySoundManager.PlaySoundOneShot("sys_click");
		if(_ui == null)
		{
			return;
		}
		
		// Flips between the equipment panel and the property sheet, with openPropertySheet
		// recording which one is now visible.
		if(!openPropertySheet)
		{
			_ui.EquipmentPropAll.SetActive(false);
			_ui.PropertySheet.SetActive(true);
			openPropertySheet = true;
		}
		else
		{
			_ui.EquipmentPropAll.SetActive(true);
			_ui.PropertySheet.SetActive(false);
			openPropertySheet = false;
		}
	}
	
	//重置试穿栏 和 调试界面
	public void ResetButton(GameObject button)
	{
		ResetMyChertDisplay();
		ResetFashionDisplayAndAttribute();
		Singleton<FashionModule>.Instance.CloseBuyAvatar ();
	}
	//重置试穿栏
	public void ResetMyChertDisplay()
	{
		Singleton<MyChestModule>.Instance.ResetAvatarIcon();		
		Singleton<MyChestModule>.Instance.InitAvatarEquip();
		Singleton<FashionModule>.Instance.EquipmentAvatar.Clear();
		Singleton<FashionModule>.Instance.AvatarPart.Clear();
		List<MyChestAvatar> current = Singleton<MyChestModule>.Instance.EquipOnList;
		for(int i = 0;i<current.Count;i++)
		{
			Singleton<FashionModule>.Instance.EquipmentAvatar.Add((int)current[i].AvatarID);
			Singleton<FashionModule>.Instance.AvatarPart.Add(current[i].Part);
		}
		Singleton<FashionModule>.Instance.AttAlter.SetWearAvatarAttribute();
	}
	//重置调试栏
	public void ResetFashionDisplayAndAttribute()
	{
		Singleton<FashionModule>.Instance.AttAlter.GetShopAvatarAttrubute();
	}
	
	/// <summary>
	/// Runs through the UpdateAtt delegate. Each label shows the raw attribute value and each
	/// progress bar shows that value over 2000, so 500 gives 0.25 and 2000 gives 1.
	/// </summary>
	public void ShowFinalAttribute()
	{
		TAttribute userAtt = MonoSingleton<Boot>.Instance.NativeUserControl.AttrbtManager.UserAtt ;
		
		if (_ui == null)
		{
			return;
		}
		_ui.EscapeProb.text = userAtt.GetEscapeProb().ToString();
		_ui.DiscountSpecialFee.text = userAtt.GetDiscountSpecialFee().ToString();
		_ui.GoodcardsProb.text = userAtt.GetGoodcardsProb().ToString();
		_ui.BuildDiscount.text = userAtt.GetBuildDiscount().ToString();
		_ui.RollPrecision.text = userAtt.GetRollPrecision().ToString();
		_ui.BuyDiscount.text = userAtt.GetBuyDiscount().ToString();
		_ui.IncreaseHonor.text = userAtt.GetIncreaseHonor().ToString();
		_ui.Item1ProgressBar.value = userAtt.GetEscapeProb()/2000f;
		_ui.Item2ProgressBar.value = userAtt.GetDiscountSpecialFee()/2000f;
		_ui.Item3ProgressBar.value = userAtt.GetGoodcardsProb()/2000f;
		_ui.Item4ProgressBar.value = userAtt.GetBuildDiscount()/2000f;
		_ui.Item5ProgressBar.value = userAtt.GetRollPrecision()/2000f;
		_ui.Item6ProgressBar.value = userAtt.GetBuyDiscount()/2000f;
		_ui.Item7ProgressBar.value = userAtt.GetIncreaseHonor()/2000f;
	}
	
	/// <summary>
	/// Runs through the UpdateAlter delegate with one change per attribute. A positive change is
	/// appended with a plus sign inside an [ffcc33] color tag, a negative one keeps its minus sign
	/// inside a red [ff0000] tag, and zero shows the base value alone; for example, base 120 and
	/// change 15 give "120[ffcc33]+15[-]". Progress bars are left unchanged here.
	/// </summary>
	public void ShowFinalAttributeAlter(int EscapeProb,int DiscountSpecialFee,int GoodcardsProb,int BuildDiscount,int RollPrecision,int BuyDiscount,int IncreaseHonor)
	{
		// The user attributes are read before the null check on _ui, so this line runs even when
		// the method then returns.
		TAttribute userAtt = MonoSingleton<Boot>.Instance.NativeUserControl.AttrbtManager.UserAtt ;
		if (_ui == null)
		{
			return;
		}
		if(EscapeProb>0)
		{
			_ui.EscapeProb.text = userAtt.GetEscapeProb().ToString()+string.Format("[ffcc33]{0}[-]","+"+EscapeProb.ToString());
		}
		else if(EscapeProb<0)
		{
			_ui.EscapeProb.text = userAtt.GetEscapeProb().ToString()+string.Format("[ff0000]{0}[-]",EscapeProb.ToString());	
		}
		else
		{
			_ui.EscapeProb.text = userAtt.GetEscapeProb().ToString();
		}
		if(DiscountSpecialFee>0)
		{
			_ui.DiscountSpecialFee.text = userAtt.GetDiscountSpecialFee().ToString()+string.Format("[ffcc33]{0}[-]","+"+DiscountSpecialFee.ToString());
		}
		else if(DiscountSpecialFee<0)
		{
			_ui.DiscountSpecialFee.text = userAtt.GetDiscountSpecialFee().ToString()+string.Format("[ff0000]{0}[-]",DiscountSpecialFee.ToString());	
		}
		else
		{
			_ui.DiscountSpecialFee.text = userAtt.GetDiscountSpecialFee().ToString();
		}
		if(GoodcardsProb>0)
		{
			_ui.GoodcardsProb.text = userAtt.GetGoodcardsProb().ToString()+string.Format("[ffcc33]{0}[-]","+"+GoodcardsProb.ToString());
		}
		else if(GoodcardsProb<0)
		{
			_ui.GoodcardsProb.text = userAtt.GetGoodcardsProb().ToString()+string.Format("[ff0000]{0}[-]",GoodcardsProb.ToString());	
		}
		else
		{
			_ui.GoodcardsProb.text = userAtt.GetGoodcardsProb().ToString();
		}
		if(BuildDiscount>0)
		{
			_ui.BuildDiscount.text = userAtt.GetBuildDiscount().ToString()+string.Format("[ffcc33]{0}[-]","+"+BuildDiscount.ToString());
		}
		else if(BuildDiscount<0)
		{
			_ui.BuildDiscount.text = userAtt.GetBuildDiscount().ToString()+string.Format("[ff0000]{0}[-]",BuildDiscount.ToString());	
		}
		else
		{
			_ui.BuildDiscount.text = userAtt.GetBuildDiscount().ToString();
		}
		if(RollPrecision>0)
		{
			_ui.RollPrecision.text = userAtt.GetRollPrecision().ToString()+string.Format("[ffcc33]{0}[-]","+"+RollPrecision.ToString());
		}
		else if(RollPrecision<0)
		{
			_ui.RollPrecision.text = userAtt.GetRollPrecision().ToString()+string.Format("[ff0000]{0}[-]",RollPrecision.ToString());	
		}
		else
		{
			_ui.RollPrecision.text = userAtt.GetRollPrecision().ToString();
		}
		if(BuyDiscount>0)
		{
			_ui.BuyDiscount.text = userAtt.GetBuyDiscount().ToString()+string.Format("[ffcc33]{0}[-]","+"+BuyDiscount.ToString());
		}
		else if(BuyDiscount<0)
		{
			_ui.BuyDiscount.text = userAtt.GetBuyDiscount().ToString()+string.Format("[ff0000]{0}[-]",BuyDiscount.ToString());	
		}
		else
		{
			_ui.BuyDiscount.text = userAtt.GetBuyDiscount().ToString();
		}
		if(IncreaseHonor>0)
		{
			_ui.IncreaseHonor.text = userAtt.GetIncreaseHonor().ToString()+string.Format("[ffcc33]{0}[-]","+"+IncreaseHonor.ToString());
		}
		else if(IncreaseHonor<0)
		{
			_ui.IncreaseHonor.text = userAtt.GetIncreaseHonor().ToString()+string.Format("[ff0000]{0}[-]",IncreaseHonor.ToString());	
		}
		else
		{
			_ui.IncreaseHonor.text = userAtt.GetIncreaseHonor().ToString();
		}
	}
}
