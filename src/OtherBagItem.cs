/*
 * Drives one slot of the shop fashion grid, showing the entry at its position in
 * FashionModule.MyOtherAvatar. Each slot displays icon, duration, price, currency, discount,
 * selection and new markers. Start caches child widgets and subscribes UpdateItem to the module's
 * UpdateOtherItem delegate, so each change to the shop list can redraw every live slot. Clicking
 * toggles the item in the pending purchase, which holds at most one item per part through
 * NeedBuyAvatarPart, and updates the avatar model and buy list. It then refreshes the total price
 * and the attributes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class OtherBagItem : MonoBehaviour
{
          
    /// <summary>
    /// Row is the 1-based column and Line the 1-based row in a four-wide grid; the 1-based Index is
    /// derived from them in Start.
    /// </summary>
    public int Row = 1;
    public int Line;
    public int Index;
    public UILabel PayNo;

    public Transform PropIcon;
    public UISprite PayStyle;
    public UILabel DecorateTime;
    public GameObject Ischoose;
    public GameObject IsNewproduct;

    public GameObject DecoratePay;
    public UITexture IconTex;
    public GameObject DiscountObj;

    void Start()
    {
        Index = (Line - 1) * 4 + Row;

        DecoratePay = this.gameObject.transform.FindChild("pay").gameObject;
        PayNo = DecoratePay.transform.FindChild("Money").GetComponent<UILabel>();
        PayStyle = DecoratePay.transform.FindChild("form").GetComponent<UISprite>();
            
        PropIcon = this.gameObject.transform.FindChild("PropIcon");
        DecorateTime = this.gameObject.transform.FindChild("Label").GetComponent<UILabel>();
        Ischoose = this.gameObject.transform.FindChild("choose").gameObject;
        IsNewproduct = this.gameObject.transform.FindChild("newproduct").gameObject;
        DiscountObj = this.gameObject.transform.FindChild("Discount").gameObject;
        IconTex = PropIcon.GetComponent<UITexture>();

        FashionModule.Instance.UpdateOtherItem += UpdateItem;

        // Invokes the whole delegate, so every slot subscribed so far redraws, not only this one.
        FashionModule.Instance.UpdateOtherItem ();
    }

    public void OnDestroy()
    {
        FashionModule.Instance.UpdateOtherItem -= UpdateItem;
    }

    void UpdateItem()
    {
        // When the slot lies past the end of the list nothing is changed, so its widgets keep
        // their current state.
        if (FashionModule.Instance.MyOtherAvatar.Count > 0 && FashionModule.Instance.MyOtherAvatar.Count >= Index)
        {
            PropIcon.gameObject.SetActive(true);
            DecoratePay.SetActive(true);
            DecorateTime.gameObject.SetActive(true);
           
            DecorateTime.effectStyle = UILabel.Effect.Shadow;
            DecorateTime.effectColor = Color.black;
            DecorateTime.effectDistance = new Vector2(1, 1);
            DecorateTime.color = new Color(162 / 255f, 189 / 255f, 236 / 255f);

            string icon = FashionModule.Instance.MyOtherAvatar[Index - 1].Icon;

            IconTex.mainTexture = ResourceLoadManager.Instance.GetResources("avatarICON/" + icon, true) as Texture2D;
            DecorateTime.text = FashionModule.Instance.MyOtherAvatar[Index - 1]._time.ToString() + "天";

            // A paystyle of 0 shows the gold sprite; a value matching none of the three cases
            // leaves the previous sprite.
            if ((int)FashionModule.Instance.MyOtherAvatar[Index - 1].paystyle == 0)
            {
                PayStyle.spriteName = "gold";
            }
            else if (FashionModule.Instance.MyOtherAvatar[Index - 1].paystyle == ShopAvatar.Paystyle.Diamond)
            {
                PayStyle.spriteName = "diamond";
            }
            else if (FashionModule.Instance.MyOtherAvatar[Index - 1].paystyle == ShopAvatar.Paystyle.Colorbean)
            {
                PayStyle.spriteName = "caidou";
            }
            
            PayNo.text = FashionModule.Instance.MyOtherAvatar[Index - 1].Price.ToString();
            
            // A discount below 100 (a percentage) shows the discount badge; 100 or more hides it.
            if (FashionModule.Instance.MyOtherAvatar[Index - 1].discount < 100)
            {
                DiscountObj.SetActive(true);
            }
            else
            {
                DiscountObj.SetActive(false);
            }

            if (FashionModule.Instance.MyOtherAvatar[Index - 1].IsChoose)
            {
                Ischoose.SetActive(true);
            }
            else
            {
                Ischoose.SetActive(false);
            }

            if (FashionModule.Instance.MyOtherAvatar[Index - 1].IsNewproduct)
            {
                IsNewproduct.SetActive(true);
            }
            else
            {
                IsNewproduct.SetActive(false);
            }
        }
    }

    void OnClick()
    {        
        List<ShopAvatar> fashionAvatar = FashionModule.Instance.MyOtherAvatar;

        if (fashionAvatar.Count >= Index )
        {
            // Clicks are ignored while a scene object named FashionBuylistItems exists.
            if (!GameObject.Find("FashionBuylistItems"))
            {
                //选中假
                if (!fashionAvatar[Index - 1].IsChoose)
                {
                    //选中的时装等于真  Bool型
                    fashionAvatar[Index - 1].IsChoose = true;

                    // Only one item per part may be pending. An earlier pick for the same part is
                    // unmarked and removed from NeedBuyAvatar, NeedBuyAvatarID and the part map
                    // before this one takes its place; choosing a second item of part 12 drops the
                    // first from all three.
                    if (!FashionModule.Instance.NeedBuyAvatarPart.ContainsKey(fashionAvatar[Index - 1].Part))
                    {
                        FashionModule.Instance.NeedBuyAvatarPart.Add(fashionAvatar[Index - 1].Part, fashionAvatar[Index - 1]);
                    }
                    else
                    {
                        FashionModule.Instance.NeedBuyAvatarPart[fashionAvatar[Index - 1].Part].IsChoose = false;
                        FashionModule.Instance.NeedBuyAvatar.Remove(FashionModule.Instance.NeedBuyAvatarPart[fashionAvatar[Index - 1].Part]);
                        FashionModule.Instance.NeedBuyAvatarID.Remove(FashionModule.Instance.NeedBuyAvatarPart[fashionAvatar[Index - 1].Part].AvatarID);
                        FashionModule.Instance.NeedBuyAvatarPart.Remove(fashionAvatar[Index - 1].Part);

                        FashionModule.Instance.NeedBuyAvatarPart.Add(fashionAvatar[Index - 1].Part, fashionAvatar[Index - 1]);
                    }
                                        
                    // The buy list, model and equipment updates all use the same list position,
                    // Index - 1.
                    FashionModule.Instance.UpdateBuyList(Index - 1, fashionAvatar[Index - 1].ShopGridID, 4);

                    FashionModule.Instance.UpdateAvatarModel(Index - 1, fashionAvatar);

                    //如果时装的guid在已装备时装列表里面，则显示幽灵替换显示装备             
                    FashionModule.Instance.UpdateEquipmentAvatar(Index - 1, fashionAvatar);                    
                }
                else
                {
                    ////选中假                
                    fashionAvatar[Index - 1].IsChoose = false;

                    // Deselecting restores what is actually equipped. Each EquipOnList entry on
                    // the same part is taken off and worn again, its icon is put back, and its ID
                    // and part are appended to EquipmentAvatar and AvatarPart.
                    bool equip = false;

                    int equipOnCount = MyChestModule.Instance.EquipOnList.Count;

                    for (int i = 0; i < equipOnCount; i++)
                    {
                        if (MyChestModule.Instance.EquipOnList[i].Part == fashionAvatar[Index - 1].Part)
                        {
                            MyChestAvatar equip_avg = MyChestModule.Instance.EquipOnList[i];

                            FashionModule.Instance.TakeOffAvatar(equip_avg.Part);
                            MonoSingleton<Boot>.Instance.NativeUserControl.AvaManager.WearAvatar(MonoSingleton<Boot>.Instance.NativeUserControl.CreatAvatarbyKey((int)equip_avg.AvatarID));
                            FashionModule.Instance.PutOnIcon(equip_avg.Part, equip_avg.Icon);

                            FashionModule.Instance.EquipmentAvatar.Add((int)equip_avg.AvatarID);
                            FashionModule.Instance.AvatarPart.Add(equip_avg.Part);

                            equip = true;
                        }
                    }

                    // With no equipped item on that part, the slot is simply emptied.
                    if (!equip)
                    {
                        FashionModule.Instance.TakeOffAvatar(fashionAvatar[Index - 1].Part);        //如果该处有时装则卸下来
                    }

                    // Drops the pending pick for this part, so a later selection of the same part
                    // is added fresh.
                    if (FashionModule.Instance.NeedBuyAvatarPart.ContainsKey(fashionAvatar[Index - 1].Part))
                    {
                        FashionModule.Instance.NeedBuyAvatarPart.Remove(fashionAvatar[Index - 1].Part);
                    }

                    FashionModule.Instance.UpdateBuyList(Index - 1, fashionAvatar[Index - 1].ShopGridID, 4);
                }

                // Runs after either branch so the total and the attributes reflect the new pending
                // purchase.
                UISystem.Instance.FashionUI.UpdataBuyAllMoney(FashionModule.Instance.NeedBuyAvatar);

                FashionModule.Instance.AttAlter.GetShopAvatarAttrubute();
            }
        }
    }
}
