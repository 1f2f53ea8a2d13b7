/*
 * Keeps the state behind an avatar shop screen with three categories: mall request types 2, 3 and
 * 4 fill the clothing, decorate and other lists. Initialize must run first, because it creates the
 * network helper that sends page requests of 16. Each page response turns entries into ShopAvatar
 * records, skips IDs already held, numbers them by position and resizes the UI grid in rows of
 * four. Selections go into the NeedBuy collections, buy-list rows add to the per-currency totals
 * and DeleItems takes them away again. Try-on state is kept in EquipmentAvatar and AvatarPart,
 * with one ID per part, and the renewal reply rebuilds the chest data and re-wears any items it
 * lists.
 */
using System.Collections.Generic;
using UnityEngine;
using telnorix.proto.msg;
using Assets.Script.Common;

public partial class FashionModule : Singleton<FashionModule>
{
    /// <summary>
    /// Tells RestAvatarChoose which category to untick; only Clothing, Decorate and Other are
    /// handled there, so MyChest and Null leave every flag unchanged.
    /// </summary>
    public BuyEnum Buyenum;
    public FashionNetwork Fashionnetwork;
    public AttributeAlter AttAlter;

    public enum BuyEnum
    {
        MyChest,
        Clothing,
        Decorate,
        Other,
        Null,
    };

    #region Define Value
    /// <summary>
    /// Running cost totals for the buy list: LoadItems adds each row's PayNO to the total of its
    /// currency, DeleItems subtracts it again, and CloseBuyAvatar sets all three back to zero.
    /// </summary>
    public int NeedPayGoldNumber = 0;
    public int NeedPayColorbeanNumber = 0;
    public int NeedPayDiamondNumber = 0;
    /// <summary>
    /// These three are set to zero in RestMoney right before FashionUI.ShowBuyMoney is called.
    /// </summary>
    public int NeedGoldNumber = 0;
    public int NeedColorNumber = 0;
    public int NeedDiamondNumber = 0;
    #endregion
    #region Delegate
    /// <summary>
    /// UI refresh callbacks for the three grids. Some callers check for null first, but
    /// UpdateBuyList calls them directly, so they must be assigned before the grids can be clicked.
    /// </summary>
    public delegate void UpdateClothingBag();
    public UpdateClothingBag UpdateClothingItem;
    public delegate void UpdateDecorateBag();
    public UpdateDecorateBag UpdateDecorateItem;
    public delegate void UpdateOtherBag();
    public UpdateOtherBag UpdateOtherItem;
    public delegate void TakeOffAvatarUpdate(int part);
    public TakeOffAvatarUpdate TakeOffAvatar;
    /// <summary>
    /// UpdateAvatarIcon calls this without a null check, so it must be assigned before any try-on.
    /// </summary>
    public delegate void PutOnAvaIcon(int part, string icon);
    public PutOnAvaIcon PutOnIcon;
    #endregion

}
public partial class FashionModule
{
    /// <summary>
    /// Must run before any request, purchase or renewal, because Fashionnetwork and AttAlter are
    /// created here and nothing else in this class creates them.
    /// </summary>
    public void Initialize()
    {
        AttAlter = new AttributeAlter();
        AttAlter.Initialize();
        Fashionnetwork = new FashionNetwork();
        Fashionnetwork.RegisterMsg();
    }

}

public partial class FashionModule
{
    #region Data Value
    /// <summary>
    /// Shop entries for each category in arrival order. After the *ShopGirld renumbering, an
    /// entry's index is its ShopGridID minus one, and DeleItems relies on that to find it again.
    /// </summary>
    public List<ShopAvatar> MyClothingAvatar = new List<ShopAvatar>();
    public List<ShopAvatar> MyDecorateAvatar = new List<ShopAvatar>();
    public List<ShopAvatar> MyOtherAvatar = new List<ShopAvatar>();
    //我当前拥有的avatarID
    public List<int> MyClothingId = new List<int>();
    public List<int> MyDecorateId = new List<int>();
    public List<int> MyOtherId = new List<int>();
    //需要购买的所有avatar
    public List<ShopAvatar> NeedBuyAvatar = new List<ShopAvatar>();
    //需要购买的所有avatarID
    public List<int> NeedBuyAvatarID = new List<int>();
    /// <summary>
    /// Keyed by part number. It is cleared in RestAllAvatarChoose and ClearFashionAllList, and
    /// DeleItems removes the key of the deleted item's Part.
    /// </summary>
    public Dictionary<int, ShopAvatar> NeedBuyAvatarPart = new Dictionary<int, ShopAvatar>();
    //拥有服饰类型list
    public List<ShopAvatar> PrimitiveAvatar = new List<ShopAvatar>();
    //装备IDList
    public List<int> EquipmentAvatar = new List<int>();
    //装备类型list;
    public List<int> AvatarPart = new List<int>();
    /// <summary>
    /// The next UI row number to create in each grid. Rows 1 to 4 are never destroyed by the
    /// AutoAdd methods, so 5 is the first extra row; for example, creating a row names it "items5"
    /// and moves the counter to 6.
    /// </summary>
    public int NeedClothingItemLineNumber = 5;
    public int NeedDecorateItemLineNumber = 5;
    public int NeedOtherItemLineNumber = 5;
    #endregion

    #region Clear Fashion All List
    /// <summary>
    /// Returns the module to its starting state: all lists empty, pages back to 1 and row counters
    /// back to 5. It does not destroy grid rows or reset the pay totals, so those must be handled
    /// separately if they were already built.
    /// </summary>
    public void ClearFashionAllList()
    {
        MyClothingAvatar.Clear();
        MyDecorateAvatar.Clear();
        MyOtherAvatar.Clear();
        MyClothingId.Clear();
        MyDecorateId.Clear();
        MyOtherId.Clear();
        NeedBuyAvatar.Clear();
        NeedBuyAvatarID.Clear();
        EquipmentAvatar.Clear();
        NeedBuyAvatarPart.Clear();
        PrimitiveAvatar.Clear();
        AvatarPart.Clear();
        Page1 = 1;
        Page2 = 1;
        Page3 = 1;
        NeedClothingItemLineNumber = 5;
        NeedDecorateItemLineNumber = 5;
        NeedOtherItemLineNumber = 5;
    }
    #endregion

    #region 分页
    /// <summary>
    /// The next page to request for types 2, 3 and 4. A page counter only moves forward when a
    /// response comes back full with 16 entries.
    /// </summary>
    public int Page1 = 1;
    public int Page2 = 1;
    public int Page3 = 1;
    #endregion

}

public partial class FashionModule
{
    #region Protocol/Messages/Responses
    /// <summary>
    /// Handles one mall page reply. current.type picks the list, page counter, renumbering method
    /// and row builder, using the same 2/3/4 codes that the OnUpdate methods send.
    /// </summary>
    public void OnGetMallCommodityListResponse(GetMallCommodityListResponse current)
    {
        if (current.type == 2)
        {
            if (current.c_list.Count == 0)
            {
                // An empty page only logs the current page number; the renumbering and row
                // resizing below still run.
                CommonFunction.DebugLog("" + Page1, UnityEngine.LogType.Log);
            }
            else
            {
                // A full page of 16 means more may follow, so the counter moves on. A short page
                // leaves it in place, so the next request fetches the same page again. For
                // example, 20 items give 16 and then 4; Page1 ends at 2, and a later refresh
                // returns those 4 again, which the ID check below skips.
                if (current.c_list.Count == 16)
                {
                    Page1++;
                }
                for (int i = 0; i < current.c_list.Count; i++)
                {
                    ShopAvatar SA = new ShopAvatar();
                    // Icon and Part come from the local avatar config by ID, while price,
                    // deadline, name and discount come from the server entry.
                    SA.Icon = Boot.Instance.AvatarConfigDate.GetAvatarDate((int)current.c_list[i].id).Icon;
                    SA.AvatarID = (int)current.c_list[i].id;
                    SA.IsChoose = false;
                    SA.Part = Boot.Instance.AvatarConfigDate.GetAvatarDate((int)current.c_list[i].id).Part;
                    SA.PayNO = (int)current.c_list[i].price;
                    SA._time = (int)current.c_list[i].deadline;
                    SA.AvatarName = current.c_list[i].name;
                    SA.discount = current.c_list[i].discount;
                    // recommend == 1 is the only value that marks an entry as new; any other value
                    // clears the flag.
                    if (current.c_list[i].recommend == 1)
                    {
                        SA.IsNewproduct = true;
                    }
                    else
                    {
                        SA.IsNewproduct = false;
                    }


                    // Price types 1, 2 and 3 map to Gold, Diamond and Colorbean; any other value
                    // leaves paystyle at its default.
                    if (current.c_list[i].price_type == 1)
                    {
                        SA.paystyle = ShopAvatar.Paystyle.Gold;
                    }
                    else if (current.c_list[i].price_type == 2)
                    {
                        SA.paystyle = ShopAvatar.Paystyle.Diamond;
                    }
                    else if (current.c_list[i].price_type == 3)
                    {
                        SA.paystyle = ShopAvatar.Paystyle.Colorbean;
                    }
                    // The ID check keeps each avatar ID in the list once, even when a short page
                    // is fetched again.
                    if (!MyClothingId.Contains(SA.AvatarID)&&!MyClothingAvatar.Contains(SA))
                    {
                        MyClothingId.Add(SA.AvatarID);
                        MyClothingAvatar.Add(SA);
                    }
                }
            }       
            // Renumbering must come before the rows are built, because the refresh callback fired
            // at the end of AutoAddClothingItems reads the new ShopGridIDs.
            ClothingShopGirld();
            AutoAddClothingItems();
        }
        else if (current.type == 3)
        {
            if (current.c_list.Count == 0)
            {
                CommonFunction.DebugLog("" + Page2, UnityEngine.LogType.Log);
            }
            else
            {
                if (current.c_list.Count == 16)
                {
                    Page2++;
                }
                for (int i = 0; i < current.c_list.Count; i++)
                {
                    ShopAvatar SA = new ShopAvatar();
                    SA.Icon = Boot.Instance.AvatarConfigDate.GetAvatarDate((int)current.c_list[i].id).Icon;
                    SA.AvatarID = (int)current.c_list[i].id;
                    SA.IsChoose = false;
                    SA.Part = Boot.Instance.AvatarConfigDate.GetAvatarDate((int)current.c_list[i].id).Part;
                    SA.PayNO =(int)current.c_list[i].price;
                    SA._time = (int)current.c_list[i].deadline;
                    SA.AvatarName = current.c_list[i].name;
                    SA.discount = current.c_list[i].discount;
                    if (current.c_list[i].recommend == 1)
                    {
                        SA.IsNewproduct = true;
                    }
                    else
                    {
                        SA.IsNewproduct = false;
                    }

                    if (current.c_list[i].price_type == 1)
                    {
                        SA.paystyle = ShopAvatar.Paystyle.Gold;
                    }
                    else if (current.c_list[i].price_type == 2)
                    {
                        SA.paystyle = ShopAvatar.Paystyle.Diamond;
                    }
                    else if (current.c_list[i].price_type == 3)
                    {
                        SA.paystyle = ShopAvatar.Paystyle.Colorbean;
                    }
                    if (!MyDecorateId.Contains(SA.AvatarID)&&!MyDecorateAvatar.Contains(SA))
                    {
                        MyDecorateId.Add(SA.AvatarID);
                        MyDecorateAvatar.Add(SA);
                    }
                }
            }
            DecorateShopGirld();
            AutoAddDecorateItems();
        }
        else if (current.type == 4)
        {
            if (current.c_list.Count == 0)
            {
                CommonFunction.DebugLog("" + Page3, UnityEngine.LogType.Log);
            }
            else
            {
                if (current.c_list.Count == 16)
                {
                    Page3++;
                }

                // Unlike types 2 and 3, this branch reads the config dictionary directly, so an ID
                // that is missing from it throws KeyNotFoundException and the rest of the page is
                // lost.
                Dictionary<int, AvatarData> AC = Boot.Instance.AvatarConfigDate.AvatarConfigdata;
                for (int i = 0; i < current.c_list.Count; i++)
                {
                    ShopAvatar SA = new ShopAvatar();
                    SA.Icon = AC[(int)current.c_list[i].id].Icon;
                    SA.AvatarID = (int)current.c_list[i].id;
                    SA.IsChoose = false;
                    SA.Part = AC[(int)current.c_list[i].id].Part;
                    SA.PayNO = (int)current.c_list[i].price;
                    SA._time = (int)current.c_list[i].deadline;
                    SA.AvatarName = current.c_list[i].name;
                    SA.discount = current.c_list[i].discount;
                    if (current.c_list[i].recommend == 1)
                    {
                        SA.IsNewproduct = true;
                    }
                    else
                    {
                        SA.IsNewproduct = false;
                    }

                    if (current.c_list[i].price_type == 1)
                    {
                        SA.paystyle = ShopAvatar.Paystyle.Gold;
                    }
                    else if (current.c_list[i].price_type == 2)
                    {
                        SA.paystyle = ShopAvatar.Paystyle.Diamond;
                    }
                    else if (current.c_list[i].price_type == 3)
                    {
                        SA.paystyle = ShopAvatar.Paystyle.Colorbean;
                    }
                    if (!MyOtherId.Contains(SA.AvatarID)&&!MyOtherAvatar.Contains(SA))
                    {
                        MyOtherId.Add(SA.AvatarID);
                        MyOtherAvatar.Add(SA);
                    }
                }
            }
            OtherShopGirld();
            AutoAddOtherItems();
        }
    }

    #region 购买

    /// <summary>
    /// Sends every entry currently in NeedBuyAvatar as one purchase request; the reply arrives in
    /// BuyAvatarResp.
    /// </summary>
    public void BuyAvatar()
    {
        Fashionnetwork.BuyAvatar(NeedBuyAvatar);
    }

    /// <summary>
    /// Result 0 runs the success path; 500 and 501 both end in BuyFail and differ only in the
    /// logged text. Any other result code does nothing here.
    /// </summary>
    public void BuyAvatarResp(BuyCommodityResponse current)
    {
        if (current.result == 0)
        {
            Singleton<TalkingDataManager>.Instance.onEventFashionEnd();
            CommonFunction.DebugLog("购买成功", UnityEngine.LogType.Log);
            BuySuccess();
            // The chest module receives the whole response so it can add the bought items to its
            // own list.
            Singleton<MyChestModule> .Instance.AddNewItemToList(current);
        }
        else if (current.result ==500)
        {
            CommonFunction.DebugLog("购买不成功", UnityEngine.LogType.Log);
            BuyFail();
        }
        else if (current.result == 501)
        {
            CommonFunction.DebugLog("背包满了", UnityEngine.LogType.Log);
            BuyFail();
        }
    }

    #endregion

    #endregion

    #region 自动生成
    /// <summary>
    /// Works out the number of four-slot rows the clothing list needs (the count divided by 4,
    /// rounded up) and adds or removes prefab rows so the grid matches. For example, 17 items gives
    /// 4 + 1 = 5 rows.
    /// </summary>
    public void AutoAddClothingItems()
    {
        int AutoNumber;
        if (MyClothingAvatar.Count % 4 == 0)
        {
            AutoNumber = MyClothingAvatar.Count / 4;
        }
        else
        {
            AutoNumber = (MyClothingAvatar.Count / 4) + 1;
        }
        // With the counter at 5 and 5 rows needed, j runs from 5 to 5 and builds one row,
        // "items5". When exactly counter minus 1 rows are needed, the loop does not run.
        if (AutoNumber >= (NeedClothingItemLineNumber - 1))
        {
            for (int j = NeedClothingItemLineNumber; j <= AutoNumber; j++)
            {
                // The row name uses the counter rather than j, but both go up by one per pass, so
                // they stay equal.
                GameObject items = UnityEngine.Object.Instantiate(Resources.Load("Prefabs_UI/ItemPrefabs/Clothingitems")) as GameObject;
                items.name = "items" + NeedClothingItemLineNumber;
                ClothingBagItem[] FC = items.gameObject.GetComponentsInChildren<ClothingBagItem>();
                for (int i = 0; i < FC.Length; i++)
                {
                    // Each cell in the new row is told its row number.
                    FC[i].GetComponent<ClothingBagItem>().Line = NeedClothingItemLineNumber;
                }
                // Setting transform.parent keeps the world transform, so the local position and
                // scale are reset afterwards to sit cleanly inside the grid.
                items.transform.parent = Singleton<UISystem>.Instance.FashionUI._ui.FashionClothingItemsGril.gameObject.transform;
                items.transform.localPosition = Vector3.zero;
                items.transform.localScale = Vector3.one;
                NeedClothingItemLineNumber += 1;
            }
        }
        else if (AutoNumber < (NeedClothingItemLineNumber - 1))
        {
            // Removes rows from the highest number down to items5 and lowers the counter once for
            // each, so the counter ends at 5. Find returns null for a row name that is not
            // present, and reading .gameObject on it then throws.
            for (int i = NeedClothingItemLineNumber - 1; i > 4; i--)
            {
                string Special = "items" + i;
                Object.Destroy(Singleton<UISystem>.Instance.FashionUI._ui.FashionClothingItemsGril.gameObject.transform.Find(Special).gameObject);
                NeedClothingItemLineNumber--;
            }
        }
        // Asks the grid to lay out its children again after rows were added or destroyed.
        Singleton<UISystem>.Instance.FashionUI._ui.FashionClothingItemsGril.repositionNow = true;

        // Lets the UI refill the cells from MyClothingAvatar once the row count is settled.
        if (UpdateClothingItem != null)
        {
            UpdateClothingItem();
        }
    }
    /// <summary>
    /// Same row sizing as AutoAddClothingItems, applied to MyDecorateAvatar, the decorate prefab
    /// and NeedDecorateItemLineNumber.
    /// </summary>
    public void AutoAddDecorateItems()
    {
        int AutoNumber;
        if (MyDecorateAvatar.Count % 4 == 0)
        {
            AutoNumber = MyDecorateAvatar.Count / 4;
        }
        else
        {
            AutoNumber = (MyDecorateAvatar.Count / 4) + 1;
        }
        if (AutoNumber >= (NeedDecorateItemLineNumber - 1))
        {
            for (int j = NeedDecorateItemLineNumber; j <= AutoNumber; j++)
            {
                GameObject items = UnityEngine.Object.Instantiate(Resources.Load("Prefabs_UI/ItemPrefabs/Decorateitems")) as GameObject;
                items.name = "items" + NeedDecorateItemLineNumber;
                DecorateBagItem[] FD = items.gameObject.GetComponentsInChildren<DecorateBagItem>();
                for (int i = 0; i < FD.Length; i++)
                {
                    FD[i].GetComponent<DecorateBagItem>().Line = NeedDecorateItemLineNumber;
                }
                items.transform.parent = Singleton<UISystem>.Instance.FashionUI._ui.FashionDecorateItemsGril.gameObject.transform;
                items.transform.localPosition = Vector3.zero;
                items.transform.localScale = Vector3.one;
                NeedDecorateItemLineNumber += 1;
            }
        }
        else if (AutoNumber < (NeedDecorateItemLineNumber - 1))
        {
            for (int i = NeedDecorateItemLineNumber - 1; i > 4; i--)
            {
                string Special = "items" + i;
                Object.Destroy(Singleton<UISystem>.Instance.FashionUI._ui.FashionDecorateItemsGril.gameObject.transform.Find(Special).gameObject);
                NeedDecorateItemLineNumber--;
            }
        }
        Singleton<UISystem>.Instance.FashionUI._ui.FashionDecorateItemsGril.repositionNow = true;

        if (UpdateDecorateItem != null)
        {
            UpdateDecorateItem();
        }
    }
    /// <summary>
    /// Same row sizing as AutoAddClothingItems, applied to MyOtherAvatar, the other prefab and
    /// NeedOtherItemLineNumber.
    /// </summary>
    public void AutoAddOtherItems()
    {
        int AutoNumber;
        if (MyOtherAvatar.Count % 4 == 0)
        {
            AutoNumber = MyOtherAvatar.Count / 4;
        }
        else
        {
            AutoNumber = (MyOtherAvatar.Count / 4) + 1;
        }
        if (AutoNumber >= (NeedOtherItemLineNumber - 1))
        {
            for (int j = NeedOtherItemLineNumber; j <= AutoNumber; j++)
            {
                GameObject items = UnityEngine.Object.Instantiate(Resources.Load("Prefabs_UI/ItemPrefabs/Otheritems")) as GameObject;
                items.name = "items" + NeedOtherItemLineNumber;
                OtherBagItem[] FO = items.gameObject.GetComponentsInChildren<OtherBagItem>();
                for (int i = 0; i < FO.Length; i++)
                {
                    FO[i].GetComponent<OtherBagItem>().Line = NeedOtherItemLineNumber;
                }
                items.transform.parent = Singleton<UISystem>.Instance.FashionUI._ui.FashionOtherItemsGril.gameObject.transform;
                items.transform.localPosition = Vector3.zero;
                items.transform.localScale = Vector3.one;
                NeedOtherItemLineNumber += 1;
            }
        }
        else if (AutoNumber < (NeedOtherItemLineNumber - 1))
        {
            for (int i = NeedOtherItemLineNumber - 1; i > 4; i--)
            {
                string Special = "items" + i;
                Object.Destroy(Singleton<UISystem>.Instance.FashionUI._ui.FashionOtherItemsGril.gameObject.transform.Find(Special).gameObject);
                NeedOtherItemLineNumber--;
            }
        }
        Singleton<UISystem>.Instance.FashionUI._ui.FashionOtherItemsGril.repositionNow = true;
        if (UpdateOtherItem != null)
        {
            UpdateOtherItem();
        }
    }
    #endregion

}

public partial class FashionModule
{
    /// <summary>
    /// The page size of 16 matches the full-page test in OnGetMallCommodityListResponse; type 2
    /// routes the reply to the clothing branch.
    /// </summary>
    public void OnUpdateClothing()
    {
        Fashionnetwork.GetMallCommodityListRequest_net(16, Page1, 2);
    }
    public void OnUpdateDecorate()
    {
        Fashionnetwork.GetMallCommodityListRequest_net(16, Page2, 3);
    }
    public void OnUpdateOther()
    {
        Fashionnetwork.GetMallCommodityListRequest_net(16, Page3, 4);
    }
}

public partial class FashionModule
{
    /// <summary>
    /// Binds the player's character to the avatar manager, then wears the avatar built from the ID
    /// at index num. A num outside the list throws.
    /// </summary>
    public void UpdateAvatarModel(int num, List<ShopAvatar> avatar)
    {
        Boot.Instance.NativeUserControl.AvaManager.SetCharactorModel(Boot.Instance.NativeUserControl.ModelPlayer.Character);
        Boot.Instance.NativeUserControl.AvaManager.WearAvatar(Boot.Instance.NativeUserControl.CreatAvatarbyKey(avatar[num].AvatarID));
    }

}
public partial class FashionModule
{
    /// <summary>
    /// Keeps EquipmentAvatar and AvatarPart as a try-on set with one ID per part. A new part is
    /// added to both lists. A new ID for a part already held replaces the old ID of that part, and
    /// AvatarPart stays unchanged because the part is still filled. An ID that is already present
    /// leaves both lists unchanged.
    /// </summary>
    public void UpdateEquipmentAvatar(int num, List<ShopAvatar> avatar)
    {
        // An empty AvatarPart is only logged here; the flow continues the same way.
        if (AvatarPart.Count==0)
        {
            CommonFunction.DebugLog("AvatarPart.Count == 0", UnityEngine.LogType.Log);
        }
        if (EquipmentAvatar.Count <= 0)
        {
            CommonFunction.DebugLog("EquipmentAvatar.Count <= 0",UnityEngine.LogType.Log);
            EquipmentAvatar.Add(avatar[num].AvatarID);
            AvatarPart.Add(avatar[num].Part);
        }
        else if (EquipmentAvatar.Count > 0)
        {
            CommonFunction.DebugLog("EquipmentAvatar.Count>0",UnityEngine.LogType.Log);
            if (!EquipmentAvatar.Contains(avatar[num].AvatarID))
            {
                if (!AvatarPart.Contains(avatar[num].Part))
                {
                    CommonFunction.DebugLog("avatar[num].Part " + avatar[num].Part,UnityEngine.LogType.Log);
                    EquipmentAvatar.Add(avatar[num].AvatarID);
                    AvatarPart.Add(avatar[num].Part);
                }
                else 
                {
                    if (AvatarPart.Contains(avatar[num].Part))
                    {
                       for (int i=0;i< EquipmentAvatar.Count; i++)
                        {                   
                            // Part is looked up from config for each equipped ID, because
                            // EquipmentAvatar holds IDs only.
                            if (Boot.Instance.AvatarConfigDate.GetAvatarDate(EquipmentAvatar[i]).Part ==avatar[num].Part)
                                 {
                                        EquipmentAvatar.Remove(EquipmentAvatar[i]);
                                        EquipmentAvatar.Add(avatar[num].AvatarID);
                                }
                        }
                    }
                }
            }
        }
        // The icon is updated in every branch, including when the same ID is chosen again.
        UpdateAvatarIcon(avatar[num]);
    }
    public void UpdateAvatarIcon(ShopAvatar equip)
    {
        PutOnIcon(equip.Part, equip.Icon);
    }

    /// <summary>
    /// When the chest page is open, only the model takes the part off and the try-on lists are not
    /// changed. Otherwise the part is dropped from both lists first. Parts 1 to 4 then wear a fixed
    /// key rather than being left empty; any other part is removed through TakeOffOther.
    /// </summary>
    public void TakeOffFittingAvatarEquip(int part)
    {
        if (Singleton<MyChestModule>.Instance.MyChestAllItemsPageOn)
        {
            Boot.Instance.NativeUserControl.AvaManager.avatarShow.TakeOffOther(Boot.Instance.NativeUserControl.AvaManager.CharactorModel, part);
        }
        else
        {
            if (AvatarPart.Contains(part))
            {
                for (int i = 0; i < EquipmentAvatar.Count; i++)
                {
                    if (Boot.Instance.AvatarConfigDate.GetAvatarDate(EquipmentAvatar[i]).Part == part)
                    {
                        AvatarPart.Remove(part);
                        EquipmentAvatar.Remove(EquipmentAvatar[i]);
                    }
                }
            }
            switch (part)
            {
                case 1:
                    Boot.Instance.NativeUserControl.AvaManager.WearAvatar(Boot.Instance.NativeUserControl.CreatAvatarbyKey(111111));
                    break;
                case 3:
                    Boot.Instance.NativeUserControl.AvaManager.WearAvatar(Boot.Instance.NativeUserControl.CreatAvatarbyKey(333333));
                    break;
                case 2:
                    Boot.Instance.NativeUserControl.AvaManager.WearAvatar(Boot.Instance.NativeUserControl.CreatAvatarbyKey(222222));
                    break;
                case 4:
                    Boot.Instance.NativeUserControl.AvaManager.WearAvatar(Boot.Instance.NativeUserControl.CreatAvatarbyKey(444444));
                    break;
                default:
                    Boot.Instance.NativeUserControl.AvaManager.avatarShow.TakeOffOther(Boot.Instance.NativeUserControl.AvaManager.CharactorModel, part);
                    break;
            }

        }


    }



}

public partial class FashionModule
{
    /// <summary>
    /// Copies one entry's IsChoose flag into the buy selection. Type 2, 3 or 4 picks the list, and
    /// indexNum indexes into it. A chosen entry is added once, checked by ID; an unchosen entry is
    /// removed if present. The matching refresh callback is then called without a null check.
    /// </summary>
    public void UpdateBuyList(int indexNum,int gridNum,int type)
    {
        if (type == 2)
        {
            if (MyClothingAvatar[indexNum].IsChoose)
            {
                if (!NeedBuyAvatarID.Contains(MyClothingAvatar[indexNum].AvatarID))
                {
                    NeedBuyAvatarID.Add(MyClothingAvatar[indexNum].AvatarID);
                    NeedBuyAvatar.Add(MyClothingAvatar[indexNum]);
                }
            }
            else if ((!MyClothingAvatar[indexNum].IsChoose)&&NeedBuyAvatar.Contains(MyClothingAvatar[indexNum]))
            {
                // The item itself is removed: grid ids repeat in each category.
                NeedBuyAvatar.Remove(MyClothingAvatar[indexNum]);
                NeedBuyAvatarID.Remove(MyClothingAvatar[indexNum].AvatarID);
            }
            UpdateClothingItem();

        }
        else if (type == 3)
        {
            if (MyDecorateAvatar[indexNum].IsChoose)
            {
                if (!NeedBuyAvatarID.Contains(MyDecorateAvatar[indexNum].AvatarID))
                {
                    NeedBuyAvatarID.Add(MyDecorateAvatar[indexNum].AvatarID);
                    NeedBuyAvatar.Add(MyDecorateAvatar[indexNum]);
                }
            }
            else if ((!MyDecorateAvatar[indexNum].IsChoose) && NeedBuyAvatar.Contains(MyDecorateAvatar[indexNum]))
            {
                NeedBuyAvatar.Remove(MyDecorateAvatar[indexNum]);
                NeedBuyAvatarID.Remove(MyDecorateAvatar[indexNum].AvatarID);
            }
            UpdateDecorateItem();

        }
        else if (type == 4)
        {
            if (MyOtherAvatar[indexNum].IsChoose)
            {
                if (!NeedBuyAvatarID.Contains(MyOtherAvatar[indexNum].AvatarID))
                {
                    NeedBuyAvatarID.Add(MyOtherAvatar[indexNum].AvatarID);
                    NeedBuyAvatar.Add(MyOtherAvatar[indexNum]);
                }
            }
            else if ((!MyOtherAvatar[indexNum].IsChoose) && NeedBuyAvatar.Contains(MyOtherAvatar[indexNum]))
            {
                NeedBuyAvatar.Remove(MyOtherAvatar[indexNum]);
                NeedBuyAvatarID.Remove(MyOtherAvatar[indexNum].AvatarID);
            }

            UpdateOtherItem();

        }
    }
    //制造出一个唯一的ID进行排序
    public void ClothingShopGirld()
    {
        // Gives each entry its one-based position: the third entry gets 3, and DeleItems(3, part)
        // then reads index 2. Numbers start at 1 again in each category, so the same number
        // appears in all three lists.
        for(int i=0;i<MyClothingAvatar.Count;i++)
        {
            MyClothingAvatar[i].ShopGridID = i + 1;
        }
    }
    public void DecorateShopGirld()
    {
        for (int i = 0; i < MyDecorateAvatar.Count; i++)
        {
            MyDecorateAvatar[i].ShopGridID = i + 1;
        }
    }
    public void OtherShopGirld()
    {
        for (int i = 0; i < MyOtherAvatar.Count; i++)
        {
            MyOtherAvatar[i].ShopGridID = i + 1;
        }
    }
    /// <summary>
    /// Builds one buy-list row for SA. The row is named by ShopGridID, the currency icon matches
    /// paystyle and the price goes into that currency's running total. An entry with no paystyle
    /// set gets no icon and adds to no total.
    /// </summary>
    public void LoadItems(ShopAvatar SA)
    {
        GameObject back = UnityEngine.Object.Instantiate(Resources.Load("Prefabs_UI/ItemPrefabs/BuyListItem")) as GameObject;
        Transform icon = back.transform.FindChild("AvatorIcon");
        back.name = SA.ShopGridID.ToString();
        back.transform.parent = Singleton<UISystem>.Instance.FashionUI._ui.BuyList.transform;
        back.transform.localPosition = new Vector3(0, 0, 0);
        back.transform.localScale = new Vector3(1, 1, 1);
        UITexture a = icon.GetComponent<UITexture>();
        a.mainTexture = ResourceLoadManager.Instance.GetResources("avatarICON/" + SA.Icon, true) as Texture2D;
        if (SA.paystyle == ShopAvatar.Paystyle.Diamond)
        {
            back.transform.FindChild("form").GetComponent<UISprite>().spriteName = "diamond";
            NeedPayDiamondNumber = NeedPayDiamondNumber + SA.PayNO;
        }
        else if (SA.paystyle == ShopAvatar.Paystyle.Gold)
        {
            back.transform.FindChild("form").GetComponent<UISprite>().spriteName = "gold";
            NeedPayGoldNumber = NeedPayGoldNumber + SA.PayNO;
        }
        else if (SA.paystyle == ShopAvatar.Paystyle.Colorbean)
        {
            back.transform.FindChild("form").GetComponent<UISprite>().spriteName = "caidou";
            NeedPayColorbeanNumber = NeedPayColorbeanNumber + SA.PayNO;
        }
        // The close button keeps the item's Part; DeleItems uses that part to decide which
        // category list the row's number belongs to.
        back.transform.FindChild("Close").GetComponent<CheckBuyAvatarNo>().Avatarpart = SA.Part;
        // The label shows the price, then the deadline value followed by a day unit.
        back.transform.FindChild("paynumber").GetComponent<UILabel>().text = SA.PayNO + "/" + SA._time + "天";
    }

    #region 数值恢复
    /// <summary>
    /// Empties the pending totals before RestMoney refreshes the money display and
    /// RestAllAvatarChoose clears every selection.
    /// </summary>
    public void CloseBuyAvatar()
    {
        NeedPayGoldNumber = 0;
        NeedPayDiamondNumber = 0;
        NeedPayColorbeanNumber = 0;
        RestMoney();
        RestAllAvatarChoose();
    }

    public void RestMoney()
    {
        NeedGoldNumber = 0;
        NeedDiamondNumber = 0;
        NeedColorNumber = 0;
        Singleton<UISystem>.Instance.FashionUI.ShowBuyMoney();
    }

    /// <summary>
    /// Empties all three buy collections and unticks every entry in all three categories, then
    /// refreshes any grid that has a callback assigned.
    /// </summary>
    public void RestAllAvatarChoose()
    {
        NeedBuyAvatar.Clear();
        NeedBuyAvatarID.Clear();
        NeedBuyAvatarPart.Clear();
        for (int i = 0; i < MyClothingAvatar.Count; i++)
        {
            if (MyClothingAvatar[i].IsChoose)
            {
                MyClothingAvatar[i].IsChoose = false;
                CommonFunction.DebugLog("fuzhuang",UnityEngine.LogType.Log);
            }

        }
        for (int i = 0; i < MyDecorateAvatar.Count; i++)
        {
            if (MyDecorateAvatar[i].IsChoose)
            {
                MyDecorateAvatar[i].IsChoose = false;
                CommonFunction.DebugLog("Decorate", UnityEngine.LogType.Log);
            }

        }
        for (int i = 0; i < MyOtherAvatar.Count; i++)
        {
            if (MyOtherAvatar[i].IsChoose)
            {
                MyOtherAvatar[i].IsChoose = false;
                CommonFunction.DebugLog("Other", UnityEngine.LogType.Log);
            }
        }
        if (UpdateClothingItem != null)
        {
            UpdateClothingItem();
        }
        if (UpdateDecorateItem != null)
        {
            UpdateDecorateItem();
        }
        if (UpdateOtherItem != null)
        {
            UpdateOtherItem();
        }
    }
    /// <summary>
    /// Empties NeedBuyAvatar and unticks entries only in the category named by Buyenum, then
    /// refreshes that one grid.
    /// </summary>
    public void RestAvatarChoose()
    {
        NeedBuyAvatar.Clear();
        if (Buyenum == BuyEnum.Clothing)
        {
            for (int i = 0; i < MyClothingAvatar.Count; i++)
            {
                if (MyClothingAvatar[i].IsChoose)
                {
                    MyClothingAvatar[i].IsChoose = false;
                }
            }
            if (UpdateClothingItem != null)
            {
                UpdateClothingItem();
            }

        }
        else if (Buyenum == BuyEnum.Decorate)
        {
            for (int i = 0; i < MyDecorateAvatar.Count; i++)
            {
                if (MyDecorateAvatar[i].IsChoose)
                {
                    MyDecorateAvatar[i].IsChoose = false;
                }
            }
            if (UpdateDecorateItem != null)
            {
                UpdateDecorateItem();
            }
        }
        else if (Buyenum == BuyEnum.Other)
        {
            for (int i = 0; i < MyOtherAvatar.Count; i++)
            {
                if (MyOtherAvatar[i].IsChoose)
                {
                    MyOtherAvatar[i].IsChoose = false;
                }
            }
            if (UpdateOtherItem != null)
            {
                UpdateOtherItem();
            }
        }
    }

    /// <summary>
    /// Destroys every object under Stretch/Girl that carries a UIDragScrollView. Unity destroys
    /// them at the end of the frame, so they can still be found until then.
    /// </summary>
    public void ClearBuyListItems()
    {
        UIDragScrollView[] dd = Singleton<UISystem>.Instance.FashionUI._ui.BuyAvatarItemsDrag.transform.FindChild("Stretch/Girl").GetComponentsInChildren<UIDragScrollView>();
        foreach (Component playerGO in dd)
        {
            Object.Destroy(playerGO.gameObject);
        }
    }

    /// <summary>
    /// Takes one item off the buy list. No is the row's one-based ShopGridID and avatarpart picks
    /// the list: parts 1 to 4 are clothing, 11, 12 and 15 are decorate, and 13 and 16 are other.
    /// Any other part changes no list, but the money, grid and scroll refresh below still run.
    /// </summary>
    public void DeleItems(int No, int avatarpart)
    {
        if (avatarpart == 1 || avatarpart == 2||avatarpart==3||avatarpart==4)
        {
            MyClothingAvatar[No - 1].IsChoose = false;
            NeedBuyAvatar.Remove(MyClothingAvatar[No - 1]);
            NeedBuyAvatarID.Remove(MyClothingAvatar[No - 1].AvatarID);
            NeedBuyAvatarPart.Remove(MyClothingAvatar[No - 1].Part);
            // For example, No 3 and part 12 with a Gold price of 50 reads MyDecorateAvatar[2] and
            // lowers NeedPayGoldNumber by 50. Any paystyle that is not Diamond or Gold is taken
            // off the Colorbean total.
            if (MyClothingAvatar[No - 1].paystyle == ShopAvatar.Paystyle.Diamond)
            {
                NeedPayDiamondNumber = NeedPayDiamondNumber - MyClothingAvatar[No - 1].PayNO;
            }
            else if (MyClothingAvatar[No - 1].paystyle == ShopAvatar.Paystyle.Gold)
            {
                NeedPayGoldNumber = NeedPayGoldNumber - MyClothingAvatar[No - 1].PayNO;
            }
            else
            {
                NeedPayColorbeanNumber = NeedPayColorbeanNumber - MyClothingAvatar[No - 1].PayNO;
            }


            if (UpdateClothingItem != null)
            {
                UpdateClothingItem();
            }
        }
        else if (avatarpart == 11 || avatarpart == 12 ||avatarpart==15)
        {
            MyDecorateAvatar[No - 1].IsChoose = false;
            NeedBuyAvatar.Remove(MyDecorateAvatar[No - 1]);
            NeedBuyAvatarID.Remove(MyDecorateAvatar[No - 1].AvatarID);
            NeedBuyAvatarPart.Remove(MyDecorateAvatar[No - 1].Part);
            if (MyDecorateAvatar[No - 1].paystyle == ShopAvatar.Paystyle.Diamond)
            {
                NeedPayDiamondNumber = NeedPayDiamondNumber - MyDecorateAvatar[No - 1].PayNO;
            }
            else if (MyDecorateAvatar[No - 1].paystyle == ShopAvatar.Paystyle.Gold)
            {
                NeedPayGoldNumber = NeedPayGoldNumber - MyDecorateAvatar[No - 1].PayNO;
            }
            else
            {
                NeedPayColorbeanNumber = NeedPayColorbeanNumber - MyDecorateAvatar[No - 1].PayNO;
            }
            if (UpdateDecorateItem != null)
            {
                UpdateDecorateItem();
            }
        }
        else if (avatarpart == 13 || avatarpart == 16)
        {
            MyOtherAvatar[No - 1].IsChoose = false;
            NeedBuyAvatar.Remove(MyOtherAvatar[No - 1]);
            NeedBuyAvatarID.Remove(MyOtherAvatar[No - 1].AvatarID);
            NeedBuyAvatarPart.Remove(MyOtherAvatar[No - 1].Part);
            if (MyOtherAvatar[No - 1].paystyle == ShopAvatar.Paystyle.Diamond)
            {
                NeedPayDiamondNumber = NeedPayDiamondNumber - MyOtherAvatar[No - 1].PayNO;
            }
            else if (MyOtherAvatar[No - 1].paystyle == ShopAvatar.Paystyle.Gold)
            {
                NeedPayGoldNumber = NeedPayGoldNumber - MyOtherAvatar[No - 1].PayNO;
            }
            else
            {
                NeedPayColorbeanNumber = NeedPayColorbeanNumber - MyOtherAvatar[No - 1].PayNO;
            }
            if (UpdateOtherItem != null)
            {
                UpdateOtherItem();
            }
        }
        // The money label and grid layout are refreshed for every part value. respos is handed to
        // the Scheduler with a frame count of 3 rather than called directly, so the scroll view
        // reset comes after this call returns.
        Singleton<UISystem>.Instance.FashionUI.UpdataBuyMoney();
        Singleton<UISystem>.Instance.FashionUI._ui.BuyListGrid.repositionNow = true;
        Scheduler.Instance.AddFrame(3, false, respos);
    }
    /// <summary>
    /// Puts the buy-list scroll view back at its starting position.
    /// </summary>
    public void respos()
    {
        Singleton<UISystem>.Instance.FashionUI._ui.BuyListDrag.ResetPosition();
    }

    #endregion

    #region 购买成功与失败

    public void BuySuccess()
    {
        Singleton<UISystem>.Instance.FashionUI.BuySuccess();
        
    }

    public void BuyFail()
    {
        Singleton<UISystem>.Instance.FashionUI.BuyFail();
    }
    #endregion

    #region 询问续费

    //询问续费的数量
    public int OutDateCount = 0;
    /// <summary>
    /// ShowAvatarOutDateTip is true only when this flag is set and OutDateCount is above zero.
    /// </summary>
    public bool NeedShowOutDateTip = true;

    public bool ShowAvatarOutDateTip()
    {
        return NeedShowOutDateTip && OutDateCount > 0;
    }

    public Dictionary<uint, avatarPriceInfo> OutDataAvatarPrices = new Dictionary<uint, avatarPriceInfo>();

    //续费
    public void ContinueToBuyOutDateAvatar(ulong uuid, uint avatarId)
    {
        // Sends the renewal request for one owned item, identified by its uuid and avatar ID; the
        // reply goes to ContinueToBuyOutDateAvatarResponse.
        Fashionnetwork.AvatarRenewReq(uuid, avatarId);
    }
    /// <summary>
    /// On result 0, removes renewed items from the player's avatar list and rebuilds the chest data
    /// and views. It then re-wears every chest item listed in load_list. Any nonzero result only
    /// shows the failure hint.
    /// </summary>
    public void ContinueToBuyOutDateAvatarResponse(AvatarRenewResp avatarRenewResp)
    {
        if(avatarRenewResp.result==0)
        {
            HintManager.Instance.AddHintStr("续费成功");
            //移除原来的
            for (int j = 0; j < Singleton<MainPlayer>.Instance.MyAvtar.Count; j++)
            {
                for (int k = 0; k < avatarRenewResp.avatar_list.Count; k++)
                {                
                    // A match removes entry j; j-- makes the outer loop check the element that
                    // moved into slot j, and break moves on to it.
                    if (Singleton<MainPlayer>.Instance.MyAvtar[j].uuid == avatarRenewResp.avatar_list[k].ava_uuid)
                    {
                        Singleton<MainPlayer>.Instance.MyAvtar.Remove(Singleton<MainPlayer>.Instance.MyAvtar[j]);
                        j--;
                        break;
                    }
                }
            }
             Singleton<MyChestModule>.Instance.ReadMyChestData();
            if (Singleton<MyChestModule>.Instance.UpdateItemUI != null)
            {
                Singleton<MyChestModule>.Instance.UpdateItemUI();
            }
            else
            {
                CommonFunction.DebugLog("MyChestModule.Instance.UpdateItemUI ==null", UnityEngine.LogType.Log);
            }

            // The closet grid is rebuilt only while FashionUI is open.
            if (Singleton<UISystem>.Instance.OpeningUI.Contains("FashionUI"))
            {
                Singleton<UISystem>.Instance.FashionUI.MyChestView();
                Singleton<UISystem>.Instance.FashionUI.AutoAddMyClosetItems();                
            }            
            for (int i = 0; i < avatarRenewResp.load_list.Count; i++)
            {
                // Each match re-wears the item, updates the try-on list, recalculates attributes
                // and sends the wear message. Several matches therefore send several wear
                // messages.
                for (int j = 0; j < Singleton<MyChestModule>.Instance.ChestAvatarsList.Count; j++)
                {
                    if (avatarRenewResp.load_list[i].uuid == Singleton<MyChestModule>.Instance.ChestAvatarsList[j].Uuid)
                    {
                        Singleton<MyChestModule>.Instance.UpdateAvatarModel(j, Singleton<MyChestModule>.Instance.ChestAvatarsList);
                        Singleton<MyChestModule>.Instance.UpdateTryOnlist(j, Singleton<MyChestModule>.Instance.ChestAvatarsList);
                        AttAlter.GetShopAvatarAttrubute();
                        Singleton<MyChestModule>.Instance.Avatarnetwork.SendWearAvatarMsg(Singleton<MyChestModule>.Instance.EquipUuidList);
                    }
                }
            }
        }
        else
        {
            HintManager.Instance.AddHintStr("续费失败");
        }
    }
    #endregion
}
