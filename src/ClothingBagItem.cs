/*
 * Drives one slot of a four-column clothing grid. Start works out the slot's 1-based Index from
 * Line and Row, caches its child widgets by name, subscribes UpdateItem to
 * FashionModule.UpdateClothingItem and fires that event once. UpdateItem draws
 * MyClothingAvatar[Index - 1] when the list is long enough. OnClick toggles that entry's selection
 * and keeps NeedBuyAvatarPart mapped to the chosen entry per Part. On deselect it re-dresses
 * whatever EquipOnList holds for the Part. Both paths end by refreshing the total price and
 * attributes.
 */
using UnityEngine;

public class ClothingBagItem : MonoBehaviour {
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
		/// Column within the line, counted from 1; Line and Row must be set before Start runs,
		/// because Index is computed only there.
		/// </summary>
		public int Row=1;
	
	
	
	// Use this for initialization
	void Start () {
		
            Index = (Line - 1) * 4 + Row;
            // Children are found by fixed names and overwrite any Inspector values; if a child is
            // missing, FindChild returns null and Start throws.
            Ischoose = this.gameObject.transform.FindChild("choose").gameObject;
            IsNewproduct = this.gameObject.transform.FindChild("newproduct").gameObject;
           ClothingPay=this.gameObject.transform.FindChild("pay").gameObject;
            PayNo = ClothingPay.transform.FindChild("Money").GetComponent<UILabel>();
            PayStyle = ClothingPay.transform.FindChild("form").GetComponent<UISprite>();
            ClothingTime = this.gameObject.transform.FindChild("Label").GetComponent<UILabel>();
            PropIcon = this.gameObject.transform.FindChild("PropIcon");
			DiscountObj = this.gameObject.transform.FindChild("Discount").gameObject;
            IconTex=PropIcon.GetComponent<UITexture>();
            // The handler is removed again in OnDestroy, so a destroyed slot is not called by
            // later refreshes.
            Singleton<FashionModule>.Instance.UpdateClothingItem +=  new FashionModule.UpdateClothingBag(UpdateItem);
            // Firing the event redraws every subscribed slot, not only this one; it cannot be null
            // here because this slot has just subscribed.
            Singleton<FashionModule>.Instance.UpdateClothingItem();
	}
    public void OnDestroy()
    {
        // A new delegate for the same target and method compares equal, so this removes the
        // handler added in Start.
        Singleton<FashionModule>.Instance.UpdateClothingItem -= new FashionModule.UpdateClothingBag(UpdateItem);
    }
    private void UpdateItem()
    {
        
        // Slots past the end of the list are left exactly as they were; nothing here hides them.
        if (Singleton<FashionModule>.Instance.MyClothingAvatar.Count > 0)
        {
            if ( Singleton<FashionModule>.Instance.MyClothingAvatar.Count >= Index)
            {
                PropIcon.gameObject.SetActive(true);
                ClothingPay.SetActive(true);
                ClothingTime.gameObject.SetActive(true);
                ClothingTime.effectStyle = UILabel.Effect.Shadow;
                ClothingTime.effectColor = Color.black;
                ClothingTime.effectDistance = new Vector2(1, 1);
                ClothingTime.color = new Color(162f / 255, 189f / 255, 236f / 255);
               string icon = Singleton<FashionModule>.Instance.MyClothingAvatar[Index - 1].Icon;
                IconTex.mainTexture = (Texture)(ResourceLoadManager.Instance.GetResources(@"avatarICON/" + icon, true) as Texture2D);
                // The remaining time is shown with the suffix 天 (days).
                ClothingTime.text = Singleton<FashionModule>.Instance.MyClothingAvatar[Index - 1]._time.ToString() + "天";
                // Only Gold, Diamond and Colorbean set a sprite; any other pay style keeps the
                // sprite from the previous draw.
                if (Singleton<FashionModule>.Instance.MyClothingAvatar[Index - 1].paystyle == ShopAvatar.Paystyle.Gold)
                {
                    PayStyle.spriteName = "gold";

                }
                else if (Singleton<FashionModule>.Instance.MyClothingAvatar[Index - 1].paystyle == ShopAvatar.Paystyle.Diamond)
                {
                    PayStyle.spriteName = "diamond";
                }
					else if(Singleton<FashionModule>.Instance.MyClothingAvatar[Index - 1].paystyle ==ShopAvatar.Paystyle.Colorbean)
					{
						PayStyle.spriteName = "caidou";
					}
					PayNo.text = Singleton<FashionModule>.Instance.MyClothingAvatar[Index - 1].Price.ToString();


					// A discount value below 100 shows the discount badge; 100 or more hides it.
					if(Singleton<FashionModule>.Instance.MyClothingAvatar[Index - 1].discount<100)
					{
						DiscountObj.SetActive(true);
					}else{
						DiscountObj.SetActive(false);
					}
					
					if (Singleton<FashionModule>.Instance.MyClothingAvatar[Index - 1].IsChoose)
					{
						Ischoose.SetActive(true);
					}
					else
					{
						Ischoose.SetActive(false);
					}
					if (Singleton<FashionModule>.Instance.MyClothingAvatar[Index - 1].IsNewproduct)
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
		// mlist is the live list, so the IsChoose changes below are what the next UpdateItem
		// draws.
		var mlist = Singleton<FashionModule>.Instance.MyClothingAvatar;
		// Clicks on slots past the end of the list do nothing.
		if(mlist.Count>=Index)
		{
            if (!mlist[Index - 1].IsChoose)
            {
                mlist[Index - 1].IsChoose = true;
                // On selection, a Part with no chosen entry is simply mapped. Otherwise the
                // earlier entry is unselected and dropped from NeedBuyAvatar and NeedBuyAvatarID,
                // and the mapping is replaced.
                if (!Singleton<FashionModule>.Instance.NeedBuyAvatarPart.ContainsKey(mlist[Index - 1].Part))
                {
                    Singleton<FashionModule>.Instance.NeedBuyAvatarPart.Add(mlist[Index - 1].Part, mlist[Index - 1]);
                }
                else
                {
                    Singleton<FashionModule>.Instance.NeedBuyAvatarPart[mlist[Index - 1].Part].IsChoose = false;
                    Singleton<FashionModule>.Instance.NeedBuyAvatar.Remove(Singleton<FashionModule>.Instance.NeedBuyAvatarPart[mlist[Index - 1].Part]);
                    Singleton<FashionModule>.Instance.NeedBuyAvatarID.Remove(Singleton<FashionModule>.Instance.NeedBuyAvatarPart[mlist[Index - 1].Part].AvatarID);
                    // Dictionary.Add throws on an existing key, so the old mapping is removed
                    // before the new one is added.
                    Singleton<FashionModule>.Instance.NeedBuyAvatarPart.Remove(mlist[Index - 1].Part);
                    Singleton<FashionModule>.Instance.NeedBuyAvatarPart.Add(mlist[Index - 1].Part, mlist[Index - 1]);
                }
                // Index - 1 is the entry's position in mlist, passed with the list so the module
                // can read the same entry.
                Singleton<FashionModule>.Instance.UpdateBuyList(Index - 1, mlist[Index - 1].ShopGridID, 2);
                Singleton<FashionModule>.Instance.UpdateAvatarModel(Index - 1, mlist);
                Singleton<FashionModule>.Instance.UpdateEquipmentAvatar(Index - 1, mlist);
            }
            else
            {
                // Deselecting restores each EquipOnList item worn on the same Part. It takes the
                // Part off, wears that item again, puts back its icon, and records its ID and Part
                // in EquipmentAvatar and AvatarPart.
                mlist[Index - 1].IsChoose = false;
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
                    }
                }
                // Clears this Part's mapping, if any, so a later selection on the Part takes the
                // plain Add branch above.
                if (Singleton<FashionModule>.Instance.NeedBuyAvatarPart.ContainsKey(mlist[Index - 1].Part))
                {
                    Singleton<FashionModule>.Instance.NeedBuyAvatarPart.Remove(mlist[Index - 1].Part);
                }
                Singleton<FashionModule>.Instance.UpdateBuyList(Index - 1, mlist[Index - 1].ShopGridID, 2);
            }
			// Runs after both branches so the total price, taken from NeedBuyAvatar, and the
			// attributes match the new selection.
			Singleton<UISystem>.Instance.FashionUI.UpdataBuyAllMoney(Singleton<FashionModule>.Instance.NeedBuyAvatar);
			Singleton<FashionModule>.Instance.AttAlter.GetShopAvatarAttrubute();
		}
	}
}
