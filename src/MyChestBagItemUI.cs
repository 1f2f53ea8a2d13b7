/*
 * Drives one slot of the owned-fashion grid. Each slot shows the entry at its position in
 * MyChestModule's shared avatar list, with icon, remaining time, equipped marker and a renewal
 * button for expired items. Start caches child widgets, subscribes UpdateItem to the module's
 * UpdateItemUI callback and draws once, so later list changes redraw every live slot. A click
 * either opens a renewal prompt, which on confirmation checks the player's balance and asks
 * FashionModule to renew, or changes what the avatar model and try-on list show. UpdateItem also
 * records list positions of certain default items in FashionUI, which OnClick later reads.
 */
using telnorix.proto.msg;
using System;
using System.Collections.Generic;
using UnityEngine;

public class MyChestBagItemUI : MonoBehaviour
{  
    /// <summary>
    /// Row is the 1-based column and Line the 1-based row of this slot in a four-wide grid; Index
    /// is derived from them in Start.
    /// </summary>
    public int Row = 1;
    public int Line;
    public int Index;

    public Transform PropIcon;
    public Transform Choose;
    public UILabel Label;
    public UITexture IconTex;
    public GameObject OutDateBtn;
    public UILabel OutDateBtnLabel;
    public UISprite OutDateBtnBG;

    /// <summary>
    /// Set by UpdateItem when the shown item is expired and renewable; when true, a click opens the
    /// renewal prompt instead of trying the item on.
    /// </summary>
    private bool continueToBuy = false;
    void Start()
    {
        Index = (Line - 1) * 4 + Row;

        Choose = this.gameObject.transform.FindChild("choose");

        OutDateBtn = this.gameObject.transform.FindChild("OutDateBtn").gameObject;
        OutDateBtnLabel = this.gameObject.transform.FindChild("OutDateBtn/Label").GetComponent<UILabel>();
        OutDateBtnBG = this.gameObject.transform.FindChild("OutDateBtn/Background").GetComponent<UISprite>();

        PropIcon = this.gameObject.transform.FindChild("PropIcon");
        Label = this.gameObject.transform.FindChild("Label").GetComponent<UILabel>();
        IconTex = PropIcon.GetComponent<UITexture>();

        // Subscribes before the first draw so later list updates also refresh this slot; OnDestroy
        // removes the handler again.
        MyChestModule.Instance.UpdateItemUI += UpdateItem;
        UpdateItem();
    }

    public void OnDestroy()
    {
        MyChestModule.Instance.UpdateItemUI -= UpdateItem;

        // Destroying any slot empties the module's shared list, so a later redraw of the other
        // slots hides them until the list is filled again.
        MyChestModule.Instance.ChestAvatarsList.Clear();
    }

    public void UpdateItem()
    {        
        List<MyChestAvatar> MyChestAvatar = MyChestModule.Instance.ChestAvatarsList;

        // Slots past the end of the list are hidden in the else branch; with a list of 5 entries,
        // slot 7 falls there.
        if (MyChestAvatar.Count >= Index)       //如果列表人数 >= 当前返回的 编号
        {
            Label.gameObject.SetActive(true);
            Label.effectStyle = UILabel.Effect.Shadow;
            Label.effectColor = Color.black;
            Label.effectDistance = new Vector2(1, 1);
            Label.color = new Color(162 / 255f, 189 / 255f, 236 / 255f);

            PropIcon.gameObject.SetActive(true);
            
            // Remembers where these items sit in the list so OnClick can fall back to them when an
            // equipped item is clicked again. 111111 and 333333 set the hair index; 222222 and
            // 444444 set the body index.
            if (MyChestAvatar[Index - 1].AvatarID == 111111 || MyChestAvatar[Index - 1].AvatarID == 333333)     //如果选中的是男女默认发型
            {                              //设置默认角标               
                UISystem.Instance.FashionUI.DefaultHairIndex = Index - 1;                              
            }
            else if (MyChestAvatar[Index - 1].AvatarID == 222222 || MyChestAvatar[Index - 1].AvatarID == 444444)
            {
                UISystem.Instance.FashionUI.DefaultBodyIndex = Index - 1;
            }

            string icon = MyChestAvatar[Index - 1].Icon;

            IconTex.mainTexture = ResourceLoadManager.Instance.GetResources("avatarICON/" + icon, true) as Texture2D;    //显示图片

            // SurplusTime is treated as hours. Below 24 it is shown as hours; otherwise it is
            // divided by 24 with integer division, so 50 shows as 2 days.
            int RemainTime = MyChestAvatar[Index - 1].SurplusTime;  //时装过期时间

            if (RemainTime < 24)    //小于24小时
            {
                // A value of 0 with a positive DurTime is raised to 1, so the label never reads 0
                // hours for such an item.
                if (RemainTime == 0 && MyChestAvatar[Index - 1].DurTime > 0) //可用时间大于0，但是显示时间为0

                    RemainTime = 1;     //强行给它1小时显示

                Label.color = new Color(162 / 255f, 189 / 255f, 236 / 255f);
                Label.text = string.Format("{0}小时", RemainTime);   //小于24小时显示
            }
            else
            {
                Label.color = new Color(162 / 255f, 189 / 255f, 236 / 255f);
                Label.text = string.Format("{0}天", RemainTime / 24);      //大于24显示            
            }            

            // Expiry is judged on the RemainTime field, not the SurplusTime used for the label. An
            // item whose DurTime is 0 never counts as expired here, so it never shows the renewal
            // button.
            if (MyChestAvatar[Index - 1].RemainTime <= 0 && MyChestAvatar[Index - 1].DurTime != 0)
            {
                continueToBuy = true;
                OutDateBtn.gameObject.SetActive(true);
                OutDateBtnLabel.text = "点击\n续费";
                Label.gameObject.SetActive(false);
            }
            else
            {
                continueToBuy = false;
                OutDateBtn.gameObject.SetActive(false);
                Label.gameObject.SetActive(true);
            }

            // Runs after the time text is written, so these four IDs always end with the fixed
            // text instead of a duration.
            if (MyChestAvatar[Index - 1].AvatarID == 111111 || MyChestAvatar[Index - 1].AvatarID == 222222
                || MyChestAvatar[Index - 1].AvatarID == 333333 || MyChestAvatar[Index - 1].AvatarID == 444444)
            {
                Label.text = "永久";
            }

            // An IsEquipOn of 1 lights the choose marker; any other value hides it.
            if (MyChestAvatar[Index - 1].IsEquipOn == 1)
            {
                Choose.gameObject.SetActive(true);
            }
            else
            {
                Choose.gameObject.SetActive(false);
            }           
        }
        else        //不然屏蔽
        {
            Label.gameObject.SetActive(false);
            PropIcon.gameObject.SetActive(false);
            Choose.gameObject.SetActive(false);
            OutDateBtn.gameObject.SetActive(false);
        }
    }

    void OnClick()
    {
        // A renewable slot only opens the prompt, and the try-on logic below is skipped.
        if (continueToBuy)
        {
            ContinueToBuy(null);
            return;
        }

        List<MyChestAvatar> MyChestAvatar = MyChestModule.Instance.ChestAvatarsList;

        if (MyChestAvatar.Count >= Index)
        {      
            //如果时装的guid在已装备时装列表里面，则显示幽灵替换显示装备    
            if (MyChestAvatar[Index - 1].IsEquipOn == 1)
            {
                // For an equipped item, parts 1 and 3 switch the model and try-on list to the
                // element at DefaultHairIndex, and parts 2 and 4 switch to DefaultBodyIndex. Parts
                // 11 to 16 are removed from the try-on list and taken off; other part values
                // change nothing here. These indexes are only meaningful once UpdateItem has run
                // for the slots that hold those default items.
                switch (MyChestAvatar[Index - 1].Part)
                {
                    case 1:
                        {
                            MyChestModule.Instance.UpdateAvatarModel(UISystem.Instance.FashionUI.DefaultHairIndex, MyChestAvatar);
                            MyChestModule.Instance.UpdateTryOnlist(UISystem.Instance.FashionUI.DefaultHairIndex, MyChestAvatar);
                            break;
                        }
                    case 3:   //3.肤饰有成样的默认的时装               
                        {
                            MyChestModule.Instance.UpdateAvatarModel(UISystem.Instance.FashionUI.DefaultHairIndex, MyChestAvatar);
                            MyChestModule.Instance.UpdateTryOnlist(UISystem.Instance.FashionUI.DefaultHairIndex, MyChestAvatar);
                            break;
                        } 
                    case 2:
                        {
                            MyChestModule.Instance.UpdateAvatarModel(UISystem.Instance.FashionUI.DefaultBodyIndex, MyChestAvatar);
                            MyChestModule.Instance.UpdateTryOnlist(UISystem.Instance.FashionUI.DefaultBodyIndex, MyChestAvatar);
                            break;
                        }
                    case 4:
                        {
                            MyChestModule.Instance.UpdateAvatarModel(UISystem.Instance.FashionUI.DefaultBodyIndex, MyChestAvatar);
                            MyChestModule.Instance.UpdateTryOnlist(UISystem.Instance.FashionUI.DefaultBodyIndex, MyChestAvatar);
                            break;
                        }                        
                    case 11:
                        {
                            MyChestModule.Instance.RemoveTryOnList(11);
                            FashionModule.Instance.TakeOffAvatar(11);     //如果该处有时装则卸下来                                                                            
                            break;
                        }
                    case 12:
                        {
                            MyChestModule.Instance.RemoveTryOnList(12);
                            FashionModule.Instance.TakeOffAvatar(12);        //如果该处有时装则卸下来                                               
                            break;
                        }
                    case 13:
                        {
                            MyChestModule.Instance.RemoveTryOnList(13);
                            FashionModule.Instance.TakeOffAvatar(13);    //如果该处有时装则卸下来                                               
                            break;
                        }
                    case 14:
                        {
                            MyChestModule.Instance.RemoveTryOnList(14);
                            FashionModule.Instance.TakeOffAvatar(14);    //如果该处有时装则卸下来                                               
                            break;
                        }
                    case 15:
                        {
                            MyChestModule.Instance.RemoveTryOnList(15);
                            FashionModule.Instance.TakeOffAvatar(15);    //如果该处有时装则卸下来                                               
                            break;
                        }
                    case 16:
                        {
                            MyChestModule.Instance.RemoveTryOnList(16);
                            FashionModule.Instance.TakeOffAvatar(16);    //如果该处有时装则卸下来                                               
                            break;
                        }                                         
                }               
            }
            else
            {
                //移除已试装装备，显示选中装备          
                MyChestModule.Instance.UpdateAvatarModel(Index - 1, MyChestAvatar);
                MyChestModule.Instance.UpdateTryOnlist(Index - 1, MyChestAvatar);//显示装备         
            }

            // Recomputes the shown attributes after any of the model changes above.
            FashionModule.Instance.AttAlter.GetShopAvatarAttrubute();
        }
    }

    /// <summary>
    /// Builds the renewal question from the price table and opens the two-choice box with
    /// SendContinueToBuy as the confirm callback; the go argument is not read.
    /// </summary>
    public void ContinueToBuy(GameObject go)
    {
        Debug.Log("ContinueToBuy");
        uint payNo = 0;
        string paystyle = string.Empty;

        avatarPriceInfo avatarPrices = new avatarPriceInfo();

        if (FashionModule.Instance.OutDataAvatarPrices.TryGetValue(MyChestModule.Instance.ChestAvatarsList[Index - 1].AvatarID, out avatarPrices))
        {
            Debug.Log(avatarPrices.discount);
            // Computes the discounted price, treating discount as a percentage, in unsigned
            // integer math: money 200 with discount 80 gives 16000 / 100 = 160. Without a table
            // entry the prompt shows 0 and no currency.
            payNo = (avatarPrices.money * avatarPrices.discount) / 100;
            // Types 1, 2 and 3 select the currency name; any other type leaves it empty.
            switch (avatarPrices.type)
            {
                case 1:
                    paystyle = "金币";
                    break;
                case 2:
                    paystyle = "钻石";
                    break;
                case 3:
                    paystyle = "彩豆";
                    break;
            }
        }

        string ss = string.Format("是否花费{0}{1}续费时装？", payNo, paystyle);

        UISystem.Instance.ShowGameUI("MessageTwochooseUI");
        UISystem.Instance.MessageTwoChooseBoxUI.SetInfo(ss, SendContinueToBuy, null, null, "时装续费", true);
    }

    /// <summary>
    /// Confirm handler: repeats the price lookup and compares the cost with the matching MainPlayer
    /// balance. It sends the renewal through FashionModule only when the balance covers the cost;
    /// otherwise it shows a hint.
    /// </summary>
    public void SendContinueToBuy(GameObject go)
    {
        Debug.Log("SendContinueToBuy");
        uint payNo = 0;
        int SelfPayNo = 0;

        avatarPriceInfo avatarPrices = new avatarPriceInfo();

        UInt64 uuId = MyChestModule.Instance.ChestAvatarsList[Index - 1].Uuid;
        uint avaID = MyChestModule.Instance.ChestAvatarsList[Index - 1].AvatarID;

        // With no price entry, or a type other than 1, 2 or 3, nothing is sent and no hint
        // appears.
        if (FashionModule.Instance.OutDataAvatarPrices.TryGetValue(avaID, out avatarPrices))
        {
            payNo = (avatarPrices.money * avatarPrices.discount) / 100;
            switch (avatarPrices.type)
            {
                case 1:
                    SelfPayNo = MainPlayer.Instance.GoldNumber;
                    // Casting to long makes the uint cost and the int balance compare as signed
                    // 64-bit values, so neither a negative balance nor a large cost wraps.
                    if ((long)payNo > SelfPayNo)
                    {
                        MonoSingleton<HintManager>.Instance.AddHintStr("金币不足！");
                    }
                    else
                        FashionModule.Instance.ContinueToBuyOutDateAvatar(uuId, avaID);
                    break;
                case 2:
                    SelfPayNo = MainPlayer.Instance.DiamondNumber;
                    if ((long)payNo > SelfPayNo)
                    {
                        MonoSingleton<HintManager>.Instance.AddHintStr("钻石不足！");
                    }
                    else
                        FashionModule.Instance.ContinueToBuyOutDateAvatar(uuId, avaID);
                    break;
                case 3:
                    SelfPayNo = MainPlayer.Instance.ChipsNumber;
                    if ((long)payNo > SelfPayNo)
                    {
                        MonoSingleton<HintManager>.Instance.AddHintStr("彩豆不足！");
                    }
                    else
                        FashionModule.Instance.ContinueToBuyOutDateAvatar(uuId, avaID);
                    break;
            }
        }
    }
}
