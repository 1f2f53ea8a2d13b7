/*
 * Binds the fashion screen's NGUI widgets to public fields so other code can read and drive them.
 * Initialize finds the panel root by an absolute scene path and then resolves every widget by a
 * path relative to that root, with several fields pointing at the same node through different
 * components. Initialize must run before any field is used, and GetUITexture must run after it
 * because it sizes the model texture found there. Uninitialize releases nothing.
 */
using UnityEngine;

/// <summary>
/// Plain class, not a MonoBehaviour, so nothing calls Initialize automatically; the owner must call
/// it.
/// </summary>
public class FashionUI
{
	/// <summary>
	/// 主界面
	/// </summary>
	public GameObject 	_uiRoot;		
	
	/// <summary>
	/// 返回
	/// </summary>
	public UIButton 	_btnReturn;
	
	/// <summary>
	/// 购买形象按钮
	/// </summary>
	public UIButton BuyAvatar;
	
	/// <summary>
	/// //商城充值码按钮
	/// </summary>
	public UIButton ShopReCharge;
	
	
	/// <summary>
	/// 模型贴图
	/// </summary>	
	public UITexture _texture;
	
	/// <summary>
	/// Container of the three price labels BuyAvatarDiamond, BuyAvatarGold and BuyAvatarColorbean,
	/// which are looked up beneath it, so it is bound before them.
	/// </summary>
	public GameObject ShopNeedPay; 
	
	/// <summary>
	/// 玩家名字
	/// </summary>
	public UILabel PlayerName;
	
	/// <summary>
	/// 玩家等级
	/// </summary>
	public UILabel playerLv;
	
	/// <summary>
	/// 我的衣橱上面整理衣橱按钮
	/// </summary>
	public UIButton MyChestNeaten;
	
	/// <summary>
	/// 我的衣橱上面保存衣橱按钮 	
	/// </summary>
	public UIButton MyChestSaveBtn;
	
	/// <summary>
	/// 购买界面里的所有价格 
	/// </summary>
	public UILabel BuyAvatarDiamond;
	/// <summary>
	/// Holds the figure from the Gold/Number child of the NeedPay block.
	/// </summary>
	public UILabel BuyAvatarGold;
	/// <summary>
	/// Holds the Colorbean/Number figure of the same block.
	/// </summary>
	public UILabel BuyAvatarColorbean;
	
	/// <summary>
	/// 购买形象的背景
	/// </summary>
	public GameObject BuyAvatarBackground;
	
	/// <summary>
	/// 购买形象里面的购物项
	/// </summary>
	public GameObject BuyAvatarItems;
	
	
    /// <summary>
    /// The same Items/FashionBuylistItems scroll view is also held by FashionBuyItemsDrag and
    /// BuyListDrag, so all three fields refer to one component.
    /// </summary>
    public UIScrollView BuyAvatarItemsDrag;
	/// <summary>
	/// //充值码按钮（形象购买界面） 
	/// </summary>
	public UIButton ShoppingListRecharge;
	
	/// <summary>
	/// 购买形象的购买按钮（形象购买界面）
	/// </summary>
	public UIButton ShoppingListBuy;
	
	/// <summary>
	/// 购买界面上的退出按钮
	/// </summary>
	public UIButton ShoppingLisClose;
	
	/// <summary>
	/// 购物项的总数显示
	/// </summary>
	public	UILabel BuyAvatarCount;	
	
	/// <summary>
	/// 购买界面钻石的总价 
	/// </summary>
	public UILabel BuyAvatarDiamondCount;
	
	/// <summary>
	/// 购买界面金币的总价
	/// </summary>
	public UILabel BuyAvatarGoldCount;
	
	/// <summary>
	/// 购买界面花豆总价
	/// </summary>
	public UILabel BuyAvatarColorbeanCount;
	
	/// <summary>
	/// 商店物品的父物体
	/// </summary>
	public UIGrid uigirl;
	
	/// <summary>
	/// 购买成功界面 
	/// </summary>
	public GameObject BuySucceed;
	
	/// <summary>
	/// 继续购物
	/// </summary>
	public UIButton ContinueShopping;
	
	/// <summary>
	/// 购买成功界面上的退出按钮
	/// </summary>
	public UIButton Closebtn;
	
	/// <summary>
	/// 返回形象商店
	/// </summary>
	public UIButton ReturnChest;
	
	/// <summary>
	/// 购买失败界面
	/// </summary>
	public GameObject BuyFail;
	
	/// <summary>
	/// 购买失败界面上的退出按钮
	/// </summary>
	public UIButton BuyFailClose;
	
	/// <summary>
	/// 购买失败界面上的充值码按钮
	/// </summary>
	public UIButton BuyFailRecharge;
	
	/// <summary>
	/// 购买失败界面上的退出按钮
	/// </summary>
	public UIButton FailClosebtn;
	
	
	/// <summary>
	/// 整体UI坐标
	/// </summary>
	public GameObject EquipmentPropAll;
	
	/// <summary>
	/// EquipmentProp1 to EquipmentProp8 map in order to the Prop1 to Prop8 slots under
	/// Showcase/EquipedProp; EquipmentPropAll is their parent, so deactivating it hides all eight.
	/// </summary>
	public GameObject EquipmentProp1;
	
	public GameObject EquipmentProp2;
	
	public GameObject EquipmentProp3;
	
	public GameObject EquipmentProp4;
	
	public GameObject EquipmentProp5;
	
	public GameObject EquipmentProp6;
	
	public GameObject EquipmentProp7;
	
	public GameObject EquipmentProp8;

	/// <summary>
	/// 穿戴装备展示道具Icon
	/// </summary>
	public UITexture EquipmentPropIcon1;
	
	/// <summary>
	/// Icons 2 to 8 follow the same index as their slots: EquipmentPropIconN is the PropIcon child
	/// of EquipmentPropN.
	/// </summary>
	public UITexture EquipmentPropIcon2;
	
	public UITexture EquipmentPropIcon3;
	
	public UITexture EquipmentPropIcon4;
	
	public UITexture EquipmentPropIcon5;
	
	public UITexture EquipmentPropIcon6;
	
	public UITexture EquipmentPropIcon7;
	
	public UITexture EquipmentPropIcon8;
	
	
	/// <summary>
	/// 我的资料
	/// </summary>
	public GameObject PropertySheet;
	
	
	/// <summary>
	/// 服装衣橱按钮
	/// </summary>
	public UIButton Clothing;
	
	/// <summary>
	/// 背景衣橱按钮
	/// </summary>
	public UIButton Decorate;
	
	/// <summary>
	///  特效衣橱按钮
	/// </summary>
	public UIButton Other;
	
	
	/// <summary>
	/// 我的衣橱按钮
	/// </summary>
	public UIButton MyChest;
		
	/// <summary>
	/// 交换装备按钮
	/// </summary>
	public UIButton Switchover;	
	
	/// <summary>
	/// 点击模型旋转 按钮
	/// </summary>
	public GameObject ClickTexture;
	
	/// <summary>
	/// 重置按钮
	/// </summary>
	public UIButton ResetButton;
	
	/// <summary>
	/// 我的资料道具fnt 显示
	/// </summary>
	public UILabel EscapeProb;
	/// <summary>
	/// DiscountSpecialFee is the Number1 label of row item2, and the rest follow in order up to
	/// IncreaseHonor on item7.
	/// </summary>
	public UILabel DiscountSpecialFee;
	public UILabel GoodcardsProb;
	public UILabel BuildDiscount;
	public UILabel RollPrecision;
	public UILabel BuyDiscount;
	public UILabel IncreaseHonor;
	
	/// <summary>
	/// 道具进度条
	/// </summary>
	public UISlider Item1ProgressBar;
	/// <summary>
	/// Item2ProgressBar to Item7ProgressBar are the ItemProgressBar sliders of rows item2 to item7,
	/// matching the index in their names.
	/// </summary>
	public UISlider Item2ProgressBar;
	public UISlider Item3ProgressBar;
	public UISlider Item4ProgressBar;
	public UISlider Item5ProgressBar;
	public UISlider Item6ProgressBar;
	public UISlider Item7ProgressBar;
	
	/// <summary>
	/// 增收费用
	/// </summary>
	public UILabel IncreaseIncomeAlter;
	/// <summary>
	/// 减免过路
	/// </summary>
	public UILabel ReliefTollsAlter;
	/// <summary>
	/// 好牌概率
	/// </summary>
	public UILabel GoodcardsProbAlter;
	/// <summary>
	/// 建房折扣
	/// </summary>
	public UILabel BuildDiscountAlter;
	/// <summary>
	/// 摇点精准
	/// </summary>
	public UILabel RollPrecisionAlter;
	/// <summary>
	/// 购地折扣
	/// </summary>
	public UILabel BuyDiscountAlter;
	/// <summary>
	/// 荣耀加成
	/// </summary>
	public UILabel IncreaseHonorAlter;
	
	
	/// <summary>
	/// 衣柜实例化父物体
	/// </summary>
	public  UIGrid FashionMyChestItemsGril;
	/// <summary>
	/// FashionOtherItemsGril, FashionDecorateItemsGril and FashionClothingItemsGril sit on the same
	/// Stretch/Girl nodes as the matching Parent fields below, so a grid and its parent object are
	/// one node.
	/// </summary>
	public  UIGrid FashionOtherItemsGril;
	public  UIGrid FashionDecorateItemsGril;
	public  UIGrid FashionClothingItemsGril;
	
	/// <summary>
	/// 装扮
	/// </summary>
	public GameObject FashionOtherItemsParent;
	/// <summary>
	/// Each Parent field is the GameObject of the matching Gril grid; FashionMyChestItems has no
	/// Parent field.
	/// </summary>
	public GameObject FashionDecorateItemsParent;
	public GameObject FashionClothingItemsParent;

	
	/// <summary>
	/// 装扮控制
	/// </summary>
	public  UIScrollView FashionMyChestItemsDrag;
	/// <summary>
	/// FashionClothingItemsDrag, FashionOtherItemsDrag and FashionDecorateItemsDrag are the scroll
	/// views on the list nodes that contain the matching grids.
	/// </summary>
	public  UIScrollView FashionClothingItemsDrag;
	public  UIScrollView FashionOtherItemsDrag;
	public  UIScrollView FashionDecorateItemsDrag;
	
	
	/// <summary>
	/// 商店控制
	/// </summary>
	public  UIScrollView FashionBuyItemsDrag;
	/// <summary>
	/// FashionBuyPanel and FashionClothingPanel are the UIPanel components on the same nodes as
	/// FashionBuyItemsDrag and FashionClothingItemsDrag.
	/// </summary>
	public UIPanel FashionBuyPanel;              
	public UIPanel FashionClothingPanel;
	/// <summary>
	/// UISpringPanel
	/// </summary>
	public GameObject FashionClothingItemsSpringPanel;
	/// <summary>
	/// The three SpringPanel fields are the GameObjects of the Clothing, Other and Decorate list
	/// nodes, the same nodes that carry their Drag scroll views.
	/// </summary>
	public GameObject FashionOtherItemsSpringPanel;
	public GameObject FashionDecorateItemsSpringPanel;
	/// <summary>
	/// 形象购买界面
	/// </summary>
	public GameObject BuyList;
	/// <summary>
	/// BuyListGrid and BuyList are the same Stretch/Girl node of the purchase list, held once as a
	/// UIGrid and once as a GameObject.
	/// </summary>
	public UIGrid BuyListGrid;
	/// <summary>
	/// Same component as BuyAvatarItemsDrag and FashionBuyItemsDrag.
	/// </summary>
	public UIScrollView BuyListDrag;
	
	/// <summary>
	/// Returns the class name, so the value follows any rename of FashionUI.
	/// </summary>
	public static string UIName
	{
        get {return typeof(FashionUI).Name;}	
	}
		
	/// <summary>
	/// GameObject.Find returns only active objects, so the FashionUI panel must be active when this
	/// runs, or _uiRoot is null and the next line throws. Transform.FindChild also searches
	/// inactive children, so pop-ups such as BuySucceed can be hidden at that time. Each relative
	/// path must exist, since reading GetComponent or gameObject from a missing child throws and
	/// leaves the later fields unset.
	/// </summary>
	public void Initialize()
	{
		_uiRoot 					= GameObject.Find("UIsystem/Camera/Anchor/Panel/FashionUI");			
		_btnReturn					= _uiRoot.transform.FindChild("FashionUIPage/Back").GetComponent<UIButton>() as UIButton;		
		BuyAvatar 					= _uiRoot.transform.FindChild("FashionUIPage/Closet/Button/Buy").GetComponent<UIButton>() as UIButton;
		ShopReCharge 				= _uiRoot.transform.FindChild("FashionUIPage/Closet/Button/ReCharge").GetComponent<UIButton>() as UIButton;
		// BuyAvatar is the purchase-list window; its Total, form and Button children are bound
		// further down.
		BuyAvatarBackground 		= _uiRoot.transform.FindChild("BuyAvatar").gameObject as GameObject;
		BuyAvatarItems 				= _uiRoot.transform.FindChild("Items/FashionBuylistItems").gameObject as GameObject;
		BuyAvatarItemsDrag			= _uiRoot.transform.FindChild("Items/FashionBuylistItems").GetComponent<UIScrollView>() as UIScrollView;
		ShopNeedPay 				= _uiRoot.transform.FindChild("FashionUIPage/Closet/NeedPay").gameObject as GameObject;
		// These three labels are resolved beneath ShopNeedPay, so this line must stay after the
		// assignment above.
		BuyAvatarDiamond 			= ShopNeedPay.transform.FindChild("Diamond/Number").GetComponent<UILabel>() as UILabel;
		BuyAvatarGold 				= ShopNeedPay.transform.FindChild("Gold/Number").GetComponent<UILabel>() as UILabel;
		BuyAvatarColorbean 			= ShopNeedPay.transform.FindChild("Colorbean/Number").GetComponent<UILabel>() as UILabel;
		// Lookups under BuyAvatar start again from _uiRoot rather than from BuyAvatarBackground,
		// so they do not depend on that field.
		BuyAvatarCount 				= _uiRoot.transform.FindChild("BuyAvatar/Total").GetComponent<UILabel>() as UILabel;
		BuyAvatarDiamondCount 	    = _uiRoot.transform.FindChild("BuyAvatar/form/Diamondpay").GetComponent<UILabel>() as UILabel;
		BuyAvatarGoldCount 		    = _uiRoot.transform.FindChild("BuyAvatar/form/Goldpay").GetComponent<UILabel>() as UILabel;
		BuyAvatarColorbeanCount     = _uiRoot.transform.FindChild("BuyAvatar/form/Colorpay").GetComponent<UILabel>() as UILabel;
		_texture 					= _uiRoot.transform.FindChild("FashionUIPage/Showcase/BackGround/Texture").GetComponent<UITexture>() as UITexture;
		PlayerName					= _uiRoot.transform.FindChild("FashionUIPage/Showcase/message/Name").GetComponent<UILabel>() as UILabel;
		playerLv					= _uiRoot.transform.FindChild("FashionUIPage/Showcase/message/Level/Lv").GetComponent<UILabel>() as UILabel;
		// The BuySucceed and BuyFail pop-ups each have a CloseBtn directly under them and their
		// other buttons under a Button child; the field names do not follow the node names, so
		// match fields by path.
		BuySucceed 				    = _uiRoot.transform.FindChild("BuySucceed").gameObject as GameObject;
		ContinueShopping 		    = _uiRoot.transform.FindChild("BuySucceed/Button/ContinueShopping").GetComponent<UIButton>() as UIButton;
		Closebtn 				    = _uiRoot.transform.FindChild("BuySucceed/CloseBtn").GetComponent<UIButton>() as UIButton;
		ReturnChest			        = _uiRoot.transform.FindChild("BuySucceed/Button/ReturnChest").GetComponent<UIButton>() as UIButton;
		BuyFail 				    = _uiRoot.transform.FindChild("BuyFail").gameObject as GameObject;
		BuyFailClose  			    = _uiRoot.transform.FindChild("BuyFail/Button/Close").GetComponent<UIButton>() as UIButton;
		// FailClosebtn is the CloseBtn node, while BuyFailClose above is Button/Close; both sit on
		// BuyFail.
		FailClosebtn				= _uiRoot.transform.FindChild("BuyFail/CloseBtn").GetComponent<UIButton>() as UIButton;
		BuyFailRecharge 		    = _uiRoot.transform.FindChild("BuyFail/Button/Recharge").GetComponent<UIButton>() as UIButton;
		ShoppingListRecharge        = _uiRoot.transform.FindChild("BuyAvatar/Button/Recharge").GetComponent<UIButton>() as UIButton;	
		ShoppingListBuy 		    = _uiRoot.transform.FindChild("BuyAvatar/Button/Buy").GetComponent<UIButton>() as UIButton;	
		ShoppingLisClose 		    = _uiRoot.transform.FindChild("BuyAvatar/Button/Close").GetComponent<UIButton>() as UIButton;
		MyChestNeaten				= _uiRoot.transform.FindChild("FashionUIPage/Closet/Button/Neaten").GetComponent<UIButton>() as UIButton;
		// MyChestSaveBtn binds the node named Pay.
		MyChestSaveBtn 			    = _uiRoot.transform.FindChild("FashionUIPage/Closet/Button/Pay").GetComponent<UIButton>() as UIButton;	
		Switchover 				    = _uiRoot.transform.FindChild("FashionUIPage/Showcase/Button/Change").GetComponent<UIButton>() as UIButton;
		// ClickTexture is kept as a GameObject, with no component fetched.
		ClickTexture				= _uiRoot.transform.FindChild("FashionUIPage/Showcase/Button/ClickTexture").gameObject as GameObject;
		ResetButton					= _uiRoot.transform.FindChild("FashionUIPage/Showcase/Button/ResetButton").GetComponent<UIButton>() as UIButton;
		PropertySheet				= _uiRoot.transform.FindChild("FashionUIPage/PropertySheet").gameObject as GameObject;
		// The slot and icon lookups below repeat the full EquipedProp path from _uiRoot instead of
		// reading from EquipmentPropAll.
		EquipmentPropAll		    = _uiRoot.transform.FindChild("FashionUIPage/Showcase/EquipedProp").gameObject as GameObject;
		EquipmentProp1              = _uiRoot.transform.FindChild("FashionUIPage/Showcase/EquipedProp/Prop1").gameObject as GameObject;
		EquipmentProp2              = _uiRoot.transform.FindChild("FashionUIPage/Showcase/EquipedProp/Prop2").gameObject as GameObject;
		EquipmentProp3              = _uiRoot.transform.FindChild("FashionUIPage/Showcase/EquipedProp/Prop3").gameObject as GameObject;
		EquipmentProp4              = _uiRoot.transform.FindChild("FashionUIPage/Showcase/EquipedProp/Prop4").gameObject as GameObject;
		EquipmentProp5              = _uiRoot.transform.FindChild("FashionUIPage/Showcase/EquipedProp/Prop5").gameObject as GameObject;
		EquipmentProp6              = _uiRoot.transform.FindChild("FashionUIPage/Showcase/EquipedProp/Prop6").gameObject as GameObject;
		EquipmentProp7              = _uiRoot.transform.FindChild("FashionUIPage/Showcase/EquipedProp/Prop7").gameObject as GameObject;
		EquipmentProp8              = _uiRoot.transform.FindChild("FashionUIPage/Showcase/EquipedProp/Prop8").gameObject as GameObject;
		//图标Icon
		EquipmentPropIcon1          = _uiRoot.transform.FindChild("FashionUIPage/Showcase/EquipedProp/Prop1/PropIcon").GetComponent<UITexture>() as UITexture;
		EquipmentPropIcon2          = _uiRoot.transform.FindChild("FashionUIPage/Showcase/EquipedProp/Prop2/PropIcon").GetComponent<UITexture>() as UITexture;
		EquipmentPropIcon3          = _uiRoot.transform.FindChild("FashionUIPage/Showcase/EquipedProp/Prop3/PropIcon").GetComponent<UITexture>() as UITexture;
		EquipmentPropIcon4          = _uiRoot.transform.FindChild("FashionUIPage/Showcase/EquipedProp/Prop4/PropIcon").GetComponent<UITexture>() as UITexture;
		EquipmentPropIcon5          = _uiRoot.transform.FindChild("FashionUIPage/Showcase/EquipedProp/Prop5/PropIcon").GetComponent<UITexture>() as UITexture;
		EquipmentPropIcon6          = _uiRoot.transform.FindChild("FashionUIPage/Showcase/EquipedProp/Prop6/PropIcon").GetComponent<UITexture>() as UITexture;
		EquipmentPropIcon7          = _uiRoot.transform.FindChild("FashionUIPage/Showcase/EquipedProp/Prop7/PropIcon").GetComponent<UITexture>() as UITexture;
		EquipmentPropIcon8          = _uiRoot.transform.FindChild("FashionUIPage/Showcase/EquipedProp/Prop8/PropIcon").GetComponent<UITexture>() as UITexture;
		//button
		Clothing					= _uiRoot.transform.FindChild("FashionUIPage/Closet/Toggle/Clothing").GetComponent<UIButton>() as UIButton;
		Other						= _uiRoot.transform.FindChild("FashionUIPage/Closet/Toggle/Other").GetComponent<UIButton>() as UIButton;
		Decorate					= _uiRoot.transform.FindChild("FashionUIPage/Closet/Toggle/Decorate").GetComponent<UIButton>() as UIButton;
		MyChest						= _uiRoot.transform.FindChild("FashionUIPage/Closet/Toggle/MyCloset").GetComponent<UIButton>() as UIButton;		
		// Rows item1 to item7 each hold a Number1 label, a Number2 label and an ItemProgressBar
		// slider, which are read in the next three blocks.
		EscapeProb					= _uiRoot.transform.FindChild("FashionUIPage/PropertySheet/item1/Number1").GetComponent<UILabel>() as UILabel;
		DiscountSpecialFee			= _uiRoot.transform.FindChild("FashionUIPage/PropertySheet/item2/Number1").GetComponent<UILabel>() as UILabel;
		GoodcardsProb				= _uiRoot.transform.FindChild("FashionUIPage/PropertySheet/item3/Number1").GetComponent<UILabel>() as UILabel;
		BuildDiscount				= _uiRoot.transform.FindChild("FashionUIPage/PropertySheet/item4/Number1").GetComponent<UILabel>() as UILabel;
		RollPrecision				= _uiRoot.transform.FindChild("FashionUIPage/PropertySheet/item5/Number1").GetComponent<UILabel>() as UILabel;
		BuyDiscount					= _uiRoot.transform.FindChild("FashionUIPage/PropertySheet/item6/Number1").GetComponent<UILabel>() as UILabel;
		IncreaseHonor				= _uiRoot.transform.FindChild("FashionUIPage/PropertySheet/item7/Number1").GetComponent<UILabel>() as UILabel;
		// The slider for row N goes to ItemNProgressBar, the same index as the Number1 label bound
		// above.
		Item1ProgressBar			= _uiRoot.transform.FindChild("FashionUIPage/PropertySheet/item1/ItemProgressBar").GetComponent<UISlider>() as UISlider;		
		Item2ProgressBar			= _uiRoot.transform.FindChild("FashionUIPage/PropertySheet/item2/ItemProgressBar").GetComponent<UISlider>() as UISlider;
		Item3ProgressBar			= _uiRoot.transform.FindChild("FashionUIPage/PropertySheet/item3/ItemProgressBar").GetComponent<UISlider>() as UISlider;
		Item4ProgressBar			= _uiRoot.transform.FindChild("FashionUIPage/PropertySheet/item4/ItemProgressBar").GetComponent<UISlider>() as UISlider;
		Item5ProgressBar			= _uiRoot.transform.FindChild("FashionUIPage/PropertySheet/item5/ItemProgressBar").GetComponent<UISlider>() as UISlider;
		Item6ProgressBar			= _uiRoot.transform.FindChild("FashionUIPage/PropertySheet/item6/ItemProgressBar").GetComponent<UISlider>() as UISlider;
		Item7ProgressBar			= _uiRoot.transform.FindChild("FashionUIPage/PropertySheet/item7/ItemProgressBar").GetComponent<UISlider>() as UISlider;
		//我的资料 fnt
		IncreaseIncomeAlter 		= _uiRoot.transform.FindChild("FashionUIPage/PropertySheet/item1/Number2").GetComponent<UILabel>() as UILabel;
		ReliefTollsAlter 		    = _uiRoot.transform.FindChild("FashionUIPage/PropertySheet/item2/Number2").GetComponent<UILabel>() as UILabel;
		GoodcardsProbAlter 			= _uiRoot.transform.FindChild("FashionUIPage/PropertySheet/item3/Number2").GetComponent<UILabel>() as UILabel;
		BuildDiscountAlter 			= _uiRoot.transform.FindChild("FashionUIPage/PropertySheet/item4/Number2").GetComponent<UILabel>() as UILabel;
		RollPrecisionAlter 			= _uiRoot.transform.FindChild("FashionUIPage/PropertySheet/item5/Number2").GetComponent<UILabel>() as UILabel;
		BuyDiscountAlter 			= _uiRoot.transform.FindChild("FashionUIPage/PropertySheet/item6/Number2").GetComponent<UILabel>() as UILabel;
		IncreaseHonorAlter 			= _uiRoot.transform.FindChild("FashionUIPage/PropertySheet/item7/Number2").GetComponent<UILabel>() as UILabel;
		// Clothing, Other and Decorate each bind one Stretch/Girl node twice, here as a GameObject
		// and below as a UIGrid; MyChest gets only the grid.
		FashionClothingItemsParent  = _uiRoot.transform.FindChild("Items/FashionClothingItems/Stretch/Girl").gameObject as GameObject;
		FashionOtherItemsParent     = _uiRoot.transform.FindChild("Items/FashionOtherItems/Stretch/Girl").gameObject as GameObject;
		FashionDecorateItemsParent  = _uiRoot.transform.FindChild("Items/FashionDecorateItems/Stretch/Girl").gameObject as GameObject;
		FashionMyChestItemsGril 	= _uiRoot.transform.FindChild("Items/FashionMyChestItems/Stretch/Girl").GetComponent<UIGrid>() as UIGrid;
		FashionClothingItemsGril	= _uiRoot.transform.FindChild("Items/FashionClothingItems/Stretch/Girl").GetComponent<UIGrid>() as UIGrid;	
		FashionOtherItemsGril 		= _uiRoot.transform.FindChild("Items/FashionOtherItems/Stretch/Girl").GetComponent<UIGrid>() as UIGrid;
		FashionDecorateItemsGril 	= _uiRoot.transform.FindChild("Items/FashionDecorateItems/Stretch/Girl").GetComponent<UIGrid>() as UIGrid;
		// The scroll views sit on the list nodes one level above the grids.
		FashionMyChestItemsDrag 	= _uiRoot.transform.FindChild("Items/FashionMyChestItems").GetComponent<UIScrollView>() as UIScrollView;
		FashionClothingItemsDrag 	= _uiRoot.transform.FindChild("Items/FashionClothingItems").GetComponent<UIScrollView>() as UIScrollView;
		FashionDecorateItemsDrag 	= _uiRoot.transform.FindChild("Items/FashionDecorateItems").GetComponent<UIScrollView>() as UIScrollView;		
		FashionOtherItemsDrag 	    = _uiRoot.transform.FindChild("Items/FashionOtherItems").GetComponent<UIScrollView>() as UIScrollView;
		// Same node as BuyAvatarItemsDrag, so both fields hold one component.
		FashionBuyItemsDrag 		= _uiRoot.transform.FindChild("Items/FashionBuylistItems").GetComponent<UIScrollView>() as UIScrollView;
		// FashionClothingItems also carries a UIPanel; of the other lists, only
		// FashionBuylistItems has one bound.
		FashionClothingPanel	    = _uiRoot.transform.FindChild("Items/FashionClothingItems").GetComponent<UIPanel>() as UIPanel;
		FashionBuyPanel 			= _uiRoot.transform.FindChild("Items/FashionBuylistItems").GetComponent<UIPanel>() as UIPanel;
		// Same nodes as the Clothing, Other and Decorate Drag fields above.
		FashionClothingItemsSpringPanel  = _uiRoot.transform.FindChild("Items/FashionClothingItems").gameObject as GameObject;
		FashionOtherItemsSpringPanel     = _uiRoot.transform.FindChild("Items/FashionOtherItems").gameObject as GameObject;
		FashionDecorateItemsSpringPanel  = _uiRoot.transform.FindChild("Items/FashionDecorateItems").gameObject as GameObject;
		// BuyList and BuyListGrid are the grid node of the buy list, and BuyListDrag repeats the
		// scroll view already held by two other fields.
		BuyList                          = _uiRoot.transform.FindChild("Items/FashionBuylistItems/Stretch/Girl").gameObject as GameObject;
		BuyListGrid                      = _uiRoot.transform.FindChild("Items/FashionBuylistItems/Stretch/Girl").GetComponent<UIGrid>() as UIGrid;
		BuyListDrag                      = _uiRoot.transform.FindChild("Items/FashionBuylistItems").GetComponent<UIScrollView>() as UIScrollView;
		
	}
	
	/// <summary>
	/// Activates the model texture and sizes it to the screen's aspect ratio at a fixed height of
	/// 300; call it after Initialize, which sets _texture.
	/// </summary>
	public UITexture GetUITexture()
	{
		_texture.gameObject.SetActive(true);
		_texture.height = 300;
		// The float casts keep the division from truncating, since integer 1920/1080 would give 1;
		// as floats a 1920x1080 screen gives 300 * 1.777... = 533.33, which the int cast cuts to
		// 533.
		_texture.width  = (int)(300*((float)Screen.width/(float)Screen.height));				
		return _texture;
	}
	
	/// <summary>
	/// Releases nothing; every field keeps its reference after this call.
	/// </summary>
	public void Uninitialize()
	{
		
	}
	
}
