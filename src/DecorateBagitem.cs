/*
 * Drives one slot of a four-column decoration grid backed by MyDecorateAvatar and refreshed
 * through FashionModule.UpdateDecorateItem. Start derives the 1-based Index, caches child widgets
 * and fires the event once so every slot draws; UpdateItem shows entry Index - 1. OnClick is
 * ignored while an active object named FashionBuylistItems exists. Otherwise it toggles the
 * entry's selection and keeps NeedBuyAvatarPart mapped to the chosen entry per Part. On deselect
 * it re-dresses matching EquipOnList items, or takes the Part off when none match. Both paths end
 * by refreshing the total price and attributes.
 */
using UnityEngine;
using System;

public class DecorateBagItem : MonoBehaviour {
	public int Line;
	public int Index;
	public Transform PropIcon;
  public UILabel PayNo;
  public UISprite PayStyle;
  public UILabel ClothingTime;
	public GameObject Ischoose;
		public GameObject IsNewproduct;
		public GameObject ClothingPay;
        public UITexture IconTex;
		public GameObject DiscountObj;
		/// <summary>
		/// Column within the line, counted from 1; Line and Row must be set before Start, the only
		/// place Index is computed.
		/// </summary>
		public int Row=1;

	// Use this for initialization
	void Start () {		
            Index = (Line - 1) * 4 + Row;
            // Children are found by fixed names and replace any Inspector values; a missing child
            // makes Start throw.
            Ischoose = this.gameObject.transform.FindChild("choose").gameObject;
            IsNewproduct = this.gameObject.transform.FindChild("newproduct").gameObject;
            ClothingPay = this.gameObject.transform.FindChild("pay").gameObject;
            PayNo = ClothingPay.transform.FindChild("Money").GetComponent<UILabel>();
            PayStyle = ClothingPay.transform.FindChild("form").GetComponent<UISprite>();
            ClothingTime = this.gameObject.transform.FindChild("Label").GetComponent<UILabel>();
            PropIcon = this.gameObject.transform.FindChild("PropIcon");
			DiscountObj = this.gameObject.transform.FindChild("Discount").gameObject;
            IconTex=PropIcon.GetComponent<UITexture>();
            // Removed again in OnDestroy so later refreshes skip destroyed slots.
            Singleton<FashionModule>.Instance.UpdateDecorateItem += new FashionModule.UpdateDecorateBag(UpdateItem);
            // Firing the event redraws every subscribed slot; it is not null here because this
            // slot has just subscribed.
            Singleton<FashionModule>.Instance.UpdateDecorateItem();
	}
    public void OnDestroy()
    {
        // An equal delegate for the same target and method, so this removes the handler added in
        // Start.
        Singleton<FashionModule>.Instance.UpdateDecorateItem -= new FashionModule.UpdateDecorateBag(UpdateItem);
    }
    private void UpdateItem()
    {
        // Slots past the end of the list keep whatever they last showed.
        if (Singleton<FashionModule>.Instance.MyDecorateAvatar.Count > 0)
        {
            if ( Singleton<FashionModule>.Instance.MyDecorateAvatar.Count >= Index)
            {
                PropIcon.gameObject.SetActive(true);
                ClothingPay.SetActive(true);
                ClothingTime.gameObject.SetActive(true);
                ClothingTime.effectStyle = UILabel.Effect.Shadow;
                ClothingTime.effectColor = Color.black;
                ClothingTime.effectDistance = new Vector2(1, 1);
                ClothingTime.color = new Color(162f / 255, 189f / 255, 236f / 255);
                string icon = Singleton<FashionModule>.Instance.MyDecorateAvatar[Index - 1].Icon;
                IconTex.mainTexture = (Texture)(ResourceLoadManager.Instance.GetResources(@"avatarICON/" + icon, true) as Texture2D);
   				// Remaining time followed by 天 (days).
   				ClothingTime.text = Singleton<FashionModule>.Instance.MyDecorateAvatar[Index - 1]._time.ToString() + "天";
                // Only Gold, Diamond and Colorbean set a sprite; other pay styles keep the
                // previous sprite.
                if (Singleton<FashionModule>.Instance.MyDecorateAvatar[Index - 1].paystyle == ShopAvatar.Paystyle.Gold)
                {
                    PayStyle.spriteName = "gold";
                }
                else if (Singleton<FashionModule>.Instance.MyDecorateAvatar[Index - 1].paystyle == ShopAvatar.Paystyle.Diamond)
                {
                    PayStyle.spriteName = "diamond";
                }
					else if(Singleton<FashionModule>.Instance.MyDecorateAvatar[Index - 1].paystyle ==ShopAvatar.Paystyle.Colorbean)
					{
						PayStyle.spriteName = "caidou";
					}
					PayNo.text = Singleton<FashionModule>.Instance.MyDecorateAvatar[Index - 1].Price.ToString();

					// A discount below 100 shows the badge; 100 or more hides it.
					if(Singleton<FashionModule>.Instance.MyDecorateAvatar[Index - 1].discount<100)
					{
						DiscountObj.SetActive(true);
					}else{
						DiscountObj.SetActive(false);
					}

					
					if (Singleton<FashionModule>.Instance.MyDecorateAvatar[Index - 1].IsChoose)
					{
						Ischoose.SetActive(true);
					}
					else
					{
						Ischoose.SetActive(false);
					}
					if (Singleton<FashionModule>.Instance.MyDecorateAvatar[Index - 1].IsNewproduct)
					{
						IsNewproduct.SetActive(true);
					}
					else
					{
						IsNewproduct.SetActive(false);
					}
			}
		}
	}
	void OnClick()
	{
		// Live list: IsChoose changes below are what UpdateItem draws next.
		var mlist = Singleton<FashionModule>.Instance.MyDecorateAvatar;
		if(mlist.Count>=Index)
		{
			// GameObject.Find only returns active objects, so clicks are ignored only while
			// FashionBuylistItems is active in the scene.
			if(GameObject.Find("FashionBuylistItems"))
			{
			}else{
	            if (!mlist[Index - 1].IsChoose)
	            {
	                mlist[Index - 1].IsChoose = true;
	                // On selection, an unmapped Part is simply mapped. An already mapped Part has
	                // its earlier entry unselected and dropped from NeedBuyAvatar and
	                // NeedBuyAvatarID before the mapping is replaced.
	                if (!Singleton<FashionModule>.Instance.NeedBuyAvatarPart.ContainsKey(mlist[Index - 1].Part))
	                {
	                    Singleton<FashionModule>.Instance.NeedBuyAvatarPart.Add(mlist[Index - 1].Part, mlist[Index - 1]);
	                }
	                else
	                {
	                    Singleton<FashionModule>.Instance.NeedBuyAvatarPart[mlist[Index - 1].Part].IsChoose = false;
	                    Singleton<FashionModule>.Instance.NeedBuyAvatar.Remove(Singleton<FashionModule>.Instance.NeedBuyAvatarPart[mlist[Index - 1].Part]);
	                    Singleton<FashionModule>.Instance.NeedBuyAvatarID.Remove(Singleton<FashionModule>.Instance.NeedBuyAvatarPart[mlist[Index - 1].Part].AvatarID);
	                    // Dictionary.Add throws on an existing key, so the old mapping goes first.
	                    Singleton<FashionModule>.Instance.NeedBuyAvatarPart.Remove(mlist[Index - 1].Part);
	                    Singleton<FashionModule>.Instance.NeedBuyAvatarPart.Add(mlist[Index - 1].Part, mlist[Index - 1]);
	                }
	                // Passes the entry's position in mlist and its ShopGridID, with 3 as the last
	                // argument.
	                Singleton<FashionModule>.Instance.UpdateBuyList(Index - 1, mlist[Index - 1].ShopGridID, 3);
	                Singleton<FashionModule>.Instance.UpdateAvatarModel(Index - 1, mlist);
	                Singleton<FashionModule>.Instance.UpdateEquipmentAvatar(Index - 1, mlist);
	            }
	            else
	            {
	                // Deselecting re-dresses every EquipOnList item on the same Part: take the
	                // Part off, wear the item, restore its icon and record its ID and Part.
	                mlist[Index - 1].IsChoose = false;
	                bool isequip=false;
	                var clen = Singleton<MyChestModule>.Instance.EquipOnList.Count;
	                for (int i = 0; i < clen; i++)
	                {
	                    if (Singleton<MyChestModule>.Instance.EquipOnList[i].Part == mlist[Index - 1].Part)
	                    {
	                        MyChestAvatar mcavatar = Singleton<MyChestModule>.Instance.EquipOnList[i];
	                        Singleton<FashionModule>.Instance.TakeOffAvatar(mcavatar.Part);
	                        Boot.Instance.NativeUserControl.AvaManager.WearAvatar(Boot.Instance.NativeUserControl.CreatAvatarbyKey((int)(mcavatar.AvatarID)));
	                        Singleton<FashionModule>.Instance.PutOnIcon(mcavatar.Part, mcavatar.Icon);
	                        Singleton<FashionModule>.Instance.EquipmentAvatar.Add((int)mcavatar.AvatarID);
	                        Singleton<FashionModule>.Instance.AvatarPart.Add(mcavatar.Part);
							isequip=true;
	                    }
	                }
					// isequip stays false only when no EquipOnList item matched; then the Part
					// itself is taken off, since a match has already taken it off and re-dressed
					// it.
					if(!isequip)
					{
						Singleton<FashionModule>.Instance.TakeOffAvatar(mlist[Index - 1].Part);
					}

	                // Clears this Part's mapping, if any, so the next selection on it takes the
	                // plain Add branch.
	                if (Singleton<FashionModule>.Instance.NeedBuyAvatarPart.ContainsKey(mlist[Index - 1].Part))
	                {
	                    Singleton<FashionModule>.Instance.NeedBuyAvatarPart.Remove(mlist[Index - 1].Part);
	                }
	                Singleton<FashionModule>.Instance.UpdateBuyList(Index - 1, mlist[Index - 1].ShopGridID, 3);
	            }
				// Runs for both branches so the total price from NeedBuyAvatar and the attributes
				// follow the new selection.
				Singleton<UISystem>.Instance.FashionUI.UpdataBuyAllMoney(Singleton<FashionModule>.Instance.NeedBuyAvatar);
				Singleton<FashionModule>.Instance.AttAlter.GetShopAvatarAttrubute();
			}


		}
	}
}
