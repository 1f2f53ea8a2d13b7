/*
 * Keeps the player's wardrobe on the client. ChestAvatarsList mirrors the owned items in
 * MainPlayer.MyAvtar, adding the config icon and part. EquipOnList holds what is worn. TryOnList,
 * with TryOnPart and EquipUuidList beside it, holds an unsaved outfit. ReadMyChestData rebuilds
 * the chest from MyAvtar and dresses the model. Clicks go through UpdateTryOnlist, SendMsg sends
 * the try-on uuids, and UpdateEquipOnList commits them when the reply reports success. Server
 * pushes for new or expired items edit MyAvtar, then rebuild and call UpdateItemUI. Initialize
 * must run before SendMsg.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using telnorix.proto.msg;
using telnorix.proto.config;


//我的行囊
public class MyChestModule : Singleton<MyChestModule>
{
    //行囊物品显示类
    public List<MyChestAvatar> ChestAvatarsList = new List<MyChestAvatar>();
    /// <summary>
    /// ReadMyChestData fills this with the same objects it puts in ChestAvatarsList, so a flag
    /// changed through one list shows in the other.
    /// </summary>
    public List<MyChestAvatar> EquipOnList = new List<MyChestAvatar>();
    /// <summary>
    /// Created by Initialize and used by SendMsg.
    /// </summary>
    public AvatarNetwork Avatarnetwork;
    public int ChestListIndex;
    /// <summary>
    /// TryOnList, TryOnPart and EquipUuidList change together: each try-on item adds its object,
    /// its part and its uuid. UpdateTryOnlist keeps one queued item per part.
    /// </summary>
    public List<MyChestAvatar> TryOnList = new List<MyChestAvatar>();
    public List<int> TryOnPart = new List<int>();
    public List<ulong> EquipUuidList = new List<ulong>();

    /// <summary>
    /// The value of LoadAvatarResponse.result that UpdateEquipOnList treats as success.
    /// </summary>
    public const int ResultRight = 0;
    /// <summary>
    /// The values held by IsEquipOn on MyChestAvatar and by is_equipon on Item.
    /// </summary>
    public const int IsEquipOn = 1;
    public const int IsNotEquipOn = 0;

    public delegate void UpdateMyChestBag();
    /// <summary>
    /// Redraw callback for the chest view. UpdateTryOnlist and MyChestNeaten call it without a null
    /// test, so it must be set before they run.
    /// </summary>
    public UpdateMyChestBag UpdateItemUI;

    /// <summary>
    /// ClearMyChestAllList resets this to 5.
    /// </summary>
    public int NeedMyClosetItemLineNumber = 5;
    /// <summary>
    /// Gates SendMsg. EquipDueNotice sets it to false when an expired item was being worn.
    /// </summary>
    public bool MyChestAllItemsPageOn = true;
    /// <summary>
    /// Selects which sort MyChestNeaten applies next. It flips after every call.
    /// </summary>
    public bool orderbyPart = true;
    public bool CanClick = true;

    public ulong AvatarUUID_Hair;
    public ulong AvatarID_Hair;
    public ulong AvatarUUID_Body;
    public ulong AvatarID_Body;

    public int Female_Hair = 111111;
    public int Female_Body = 222222;
    public int Male_Hair = 333333;
    public int Male_body = 444444;

    #region 申请数据
    /// <summary>
    /// Empties all five lists. MyChestAllItemsPageOn, orderbyPart and UpdateItemUI are left as they
    /// were.
    /// </summary>
    public void ClearMyChestAllList()
    {
        ChestAvatarsList.Clear();
        EquipOnList.Clear();
        TryOnList.Clear();
        TryOnPart.Clear();
        EquipUuidList.Clear();
        NeedMyClosetItemLineNumber = 5;
    }

    public void Initialize()
    {
        // Each call creates a new AvatarNetwork and registers its handlers.
        Avatarnetwork = new AvatarNetwork();
        Avatarnetwork.RegisterMsg();
    }
    public void ReadMyChestData()
    {
        // MyAvtar is the source here. Only ChestAvatarsList and EquipOnList are rebuilt; the
        // try-on lists are left as they were.
        ChestAvatarsList.Clear();
        EquipOnList.Clear();
        List<Item> tempAvatarList = Singleton<MainPlayer>.Instance.MyAvtar;
        // OutDateCount is recounted from zero on every rebuild.
        Singleton<FashionModule>.Instance.OutDateCount = 0;
        for (int i = 0; i < tempAvatarList.Count; i++)
        {
            MyChestAvatar avatars = new MyChestAvatar();
            avatars.AvatarID = tempAvatarList[i].id;
            avatars.Icon = MonoSingleton<Boot>.Instance.AvatarConfigDate.GetAvatarDate((int)tempAvatarList[i].id).Icon;
            avatars.IsEquipOn = tempAvatarList[i].is_equipon;
            avatars.RemainTime = tempAvatarList[i].remain_time;
            avatars.DurTime = tempAvatarList[i].dur_time;
            // Integer division by 3600, e.g. remain_time 7200 gives 2 and 3599 gives 0.
            // CompareBySurplusTime sorts on this value.
            avatars.SurplusTime = tempAvatarList[i].remain_time / 3600;
            avatars.Uuid = tempAvatarList[i].uuid;
            avatars.Part = MonoSingleton<Boot>.Instance.AvatarConfigDate.GetAvatarDate((int)tempAvatarList[i].id).Part;

            // An item counts as expired when it has no time left but does have a duration. Items
            // with DurTime 0 are never counted. Expired items are shown unequipped in the chest
            // copy, but their flag in MyAvtar is not changed.
            if (avatars.RemainTime <= 0 && avatars.DurTime != 0)
            {
                Singleton<FashionModule>.Instance.OutDateCount++;
                if (avatars.IsEquipOn == IsEquipOn)
                { avatars.IsEquipOn = IsNotEquipOn; }
            }

            // With default reference equality this test passes for every freshly built object. It
            // filters only if MyChestAvatar overrides Equals.
            if (!ChestAvatarsList.Contains(avatars))
            {
                ChestAvatarsList.Add(avatars);
                if (avatars.IsEquipOn == IsEquipOn)
                {
                    EquipOnList.Add(avatars);
                }
            }
        }
        // Runs after EquipOnList is complete, so the model wears the rebuilt set.
        InitAvatarEquip();

        // Refreshes the hall's fashion notice only while the hall UI is open.
        if (Singleton<UISystem>.Instance.UIIsOpen(HallUI.UIName))
        {
            Singleton<UISystem>.Instance.HallUI.SetFashionNotice();
        }

    }
    //购买换装服饰的时候
    public void AddNewItemToList(BuyCommodityResponse buyCommodityResponse)
    {
        // Handles a buy reply. Each result whose id exists in the avatar config becomes both a
        // chest entry and an Item appended to MainPlayer.MyAvtar, with the server's is_equipon
        // copied. Ids missing from the config are skipped without notice. Unlike the AddAvatar
        // overload, this one triggers no UI refresh.
        Dictionary<int, AvatarData> avatars = MonoSingleton<Boot>.Instance.AvatarConfigDate.AvatarConfigdata;

        for (int i = 0; i < buyCommodityResponse.result_list.Count; i++)
        {
            if (avatars.ContainsKey((int)buyCommodityResponse.result_list[i].id))
            {
                MyChestAvatar newAvatar = new MyChestAvatar();
                newAvatar.AvatarID = buyCommodityResponse.result_list[i].id;
                newAvatar.Uuid = buyCommodityResponse.result_list[i].uuid;
                newAvatar.IsEquipOn = buyCommodityResponse.result_list[i].is_equipon;
                // Uses the same whole-hour truncation as ReadMyChestData.
                newAvatar.SurplusTime = buyCommodityResponse.result_list[i].remain_time / 3600;
                
                newAvatar.DurTime = buyCommodityResponse.result_list[i].dur_time;
                newAvatar.RemainTime = buyCommodityResponse.result_list[i].remain_time;

                newAvatar.Icon = avatars[(int)buyCommodityResponse.result_list[i].id].Icon;
                // Icon and Part come from the config, not from the server reply.
                newAvatar.Part = avatars[(int)buyCommodityResponse.result_list[i].id].Part;

                //默认脱掉
                Item myAvatar = new Item();
                myAvatar.uuid = newAvatar.Uuid;
                myAvatar.id = newAvatar.AvatarID;
                myAvatar.is_equipon = newAvatar.IsEquipOn;
                myAvatar.remain_time = buyCommodityResponse.result_list[i].remain_time;
                myAvatar.dur_time = buyCommodityResponse.result_list[i].dur_time;
                myAvatar.part = (uint)newAvatar.Part;

                if (!ChestAvatarsList.Contains(newAvatar))
                {
                    ChestAvatarsList.Add(newAvatar);
                }

                if (!Singleton<MainPlayer>.Instance.MyAvtar.Contains(myAvatar))
                {
                    Singleton<MainPlayer>.Instance.MyAvtar.Add(myAvatar);
                }

            }
        }
    }

    //购买栏外的时候
    public void AddNewItemToList(AddAvatar addAvatar)
    {
        // Applies the same conversion as the buy overload to items pushed in an AddAvatar message.
        // Afterwards it redraws the chest and, if the fashion UI is open, refreshes its chest view
        // and closet rows.
        Dictionary<int, AvatarData> avatars = MonoSingleton<Boot>.Instance.AvatarConfigDate.AvatarConfigdata;

        for (int i = 0; i < addAvatar.itemlist.Count; i++)
        {
            if (avatars.ContainsKey((int)addAvatar.itemlist[i].id))
            {
                MyChestAvatar newAvatar = new MyChestAvatar();
                newAvatar.AvatarID = addAvatar.itemlist[i].id;
                newAvatar.Uuid = addAvatar.itemlist[i].uuid;
                newAvatar.IsEquipOn = addAvatar.itemlist[i].is_equipon;
                // Explicit int cast of the hour count, e.g. 86400 gives 24.
                newAvatar.SurplusTime = (int)(addAvatar.itemlist[i].remain_time / 3600);
                newAvatar.DurTime = addAvatar.itemlist[i].dur_time;
                newAvatar.RemainTime = addAvatar.itemlist[i].remain_time;

                newAvatar.Icon = avatars[(int)addAvatar.itemlist[i].id].Icon;
                newAvatar.Part = avatars[(int)addAvatar.itemlist[i].id].Part;
                //默认脱掉
                Item myAvatar = new Item();
                myAvatar.uuid = newAvatar.Uuid;
                myAvatar.id = newAvatar.AvatarID;
                myAvatar.is_equipon = newAvatar.IsEquipOn;
                myAvatar.dur_time = addAvatar.itemlist[i].dur_time;
                myAvatar.remain_time = addAvatar.itemlist[i].remain_time;
                myAvatar.part = (uint)newAvatar.Part;

                if (!ChestAvatarsList.Contains(newAvatar))
                {
                    ChestAvatarsList.Add(newAvatar);
                }

                if (!Singleton<MainPlayer>.Instance.MyAvtar.Contains(myAvatar))
                {
                    Singleton<MainPlayer>.Instance.MyAvtar.Add(myAvatar);
                }
            }
        }
        if (UpdateItemUI != null)
        { UpdateItemUI(); }

        if (Singleton<UISystem>.Instance.UIIsOpen(FashionUI.UIName))
        {
            Singleton<UISystem>.Instance.FashionUI.MyChestView();
            Singleton<UISystem>.Instance.FashionUI.AutoAddMyClosetItems();
        }
    }
    #endregion

    #region 申请 行囊装备失效数量提示
    /// <summary>
    /// Handles a server expiry notice. On the first send it shows the expiry dialog. It records a
    /// renewal price for each expired avatar id and swaps any worn expired item for a fallback item
    /// of the same part. It then removes or zeroes the expired entries, rebuilds the chest from
    /// MyAvtar and redraws.
    /// </summary>
    public void EquipDueNotice(EquipDueNotice equipDue)
    {

        // The dialog appears only when first_send is 1; later notices update the data silently.
        if (equipDue.first_send == 1)
        {
            Singleton<UISystem>.Instance.ShowGameUI(EquipDueUI.UIName);
            Singleton<UISystem>.Instance.EquipDueUI.SetInfo(equipDue);
        }
        for (int i = 0; i < equipDue.avatar_list.Count; i++)
        {
            // Only the first price seen for an ava_id is kept; later prices for the same id are
            // ignored.
            if (!Singleton<FashionModule>.Instance.OutDataAvatarPrices.ContainsKey(equipDue.avatar_list[i].ava_id))
            {
                Singleton<FashionModule>.Instance.OutDataAvatarPrices.Add(equipDue.avatar_list[i].ava_id, equipDue.avatar_list[i].ava_price);
            }
        }
        List<MyChestAvatar> tempList = new List<MyChestAvatar>();
        // First pass over the chest copy. Matching is by uuid, which identifies the owned instance
        // rather than the catalogue id.
        for (int i = 0; i < ChestAvatarsList.Count; i++)
        {
            for (int j = 0; j < equipDue.avatar_list.Count; j++)
            {
                if (ChestAvatarsList[i].Uuid == equipDue.avatar_list[j].ava_uuid)
                {
                    if (EquipOnList.Contains(ChestAvatarsList[i]))
                    {
                        // Setting this to false stops SendMsg from sending the try-on uuids until
                        // something sets it back.
                        MyChestAllItemsPageOn = false;
                        Singleton<UISystem>.Instance.FashionUI.TakeOffAvatarIcon(ChestAvatarsList[i].Part);
                        //过期把脱掉的装备替换成系统默认的
                        Singleton<FashionModule>.Instance.TakeOffFittingAvatarEquip(ChestAvatarsList[i].Part);
                        EquipOnList.Remove(ChestAvatarsList[i]);
                        // Fallback for each part: the first chest entry with the literal id listed
                        // for that part is marked worn and added to EquipOnList. If no such entry
                        // is owned, the part is left empty.
                        if (ChestAvatarsList[i].Part == DataLookupsDefine.AVATAR_PART_HAIR)
                        {
                            for (int k = 0; k < ChestAvatarsList.Count; k++)
                            {
                                if (ChestAvatarsList[k].AvatarID == 333333)
                                {
                                    ChestAvatarsList[k].IsEquipOn = IsEquipOn;
                                    EquipOnList.Add(ChestAvatarsList[k]);
                                    break;
                                }
                            }
                        }
                        else if (ChestAvatarsList[i].Part == DataLookupsDefine.AVATAR_PART_BODY)
                        {
                            for (int k = 0; k < ChestAvatarsList.Count; k++)
                            {
                                if (ChestAvatarsList[k].AvatarID == 111111)
                                {
                                    ChestAvatarsList[k].IsEquipOn = IsEquipOn;
                                    EquipOnList.Add(ChestAvatarsList[k]);
                                    break;
                                }
                            }
                        }
                        else if (ChestAvatarsList[i].Part == DataLookupsDefine.AVATAR_PART_PET)
                        {
                            for (int k = 0; k < ChestAvatarsList.Count; k++)
                            {
                                if (ChestAvatarsList[k].AvatarID == 444444)
                                {
                                    ChestAvatarsList[k].IsEquipOn = IsEquipOn;
                                    EquipOnList.Add(ChestAvatarsList[k]);
                                    break;
                                }
                            }
                        }
                        else if (ChestAvatarsList[i].Part == DataLookupsDefine.AVATAR_PART_BONE)
                        {
                            for (int k = 0; k < ChestAvatarsList.Count; k++)
                            {
                                if (ChestAvatarsList[k].AvatarID == 222222)
                                {
                                    ChestAvatarsList[k].IsEquipOn = IsEquipOn;
                                    EquipOnList.Add(ChestAvatarsList[k]);
                                    break;
                                }
                            }
                        }
                    }
                    // Every matched entry is queued for removal, worn or not. Removal waits until
                    // the loop ends so the index walk above is not disturbed.
                    tempList.Add(ChestAvatarsList[i]);
                }
            }
        }
        for (int i = 0; i < tempList.Count; i++)
        {
            if (ChestAvatarsList.Contains(tempList[i]))
            {
                ChestAvatarsList.Remove(tempList[i]);
            }
            else
            {
                tempList.Clear();
            }
        }

        // Second pass applies the same fallback to MainPlayer.MyAvtar, which ReadMyChestData later
        // reads.
        List<Item> tempList1 = new List<Item>();
        for (int i = 0; i < Singleton<MainPlayer>.Instance.MyAvtar.Count; i++)
        {
            for (int j = 0; j < equipDue.avatar_list.Count; j++)
            {
                if (Singleton<MainPlayer>.Instance.MyAvtar[i].uuid == equipDue.avatar_list[j].ava_uuid)
                {
                    // Only a worn expired item triggers the fallback. The expired item keeps its
                    // own flag here; below it is either removed or has its remain_time zeroed.
                    if (Singleton<MainPlayer>.Instance.MyAvtar[i].is_equipon == IsEquipOn)
                    {
                        if (Singleton<MainPlayer>.Instance.MyAvtar[i].part == DataLookupsDefine.AVATAR_PART_HAIR)
                        {
                            for (int k = 0; k < Singleton<MainPlayer>.Instance.MyAvtar.Count; k++)
                            {
                                if (Singleton<MainPlayer>.Instance.MyAvtar[k].id == 333333)
                                {
                                    Singleton<MainPlayer>.Instance.MyAvtar[k].is_equipon = IsEquipOn;
                                    break;
                                }
                            }
                        }
                        else if (Singleton<MainPlayer>.Instance.MyAvtar[i].part == DataLookupsDefine.AVATAR_PART_BODY)
                        {
                            for (int k = 0; k < Singleton<MainPlayer>.Instance.MyAvtar.Count; k++)
                            {
                                if (Singleton<MainPlayer>.Instance.MyAvtar[k].id == 111111)
                                {
                                    Singleton<MainPlayer>.Instance.MyAvtar[k].is_equipon = IsEquipOn;
                                    break;
                                }
                            }
                        }
                        else if (Singleton<MainPlayer>.Instance.MyAvtar[i].part == DataLookupsDefine.AVATAR_PART_PET)
                        {
                            for (int k = 0; k < Singleton<MainPlayer>.Instance.MyAvtar.Count; k++)
                            {
                                if (Singleton<MainPlayer>.Instance.MyAvtar[k].id == 444444)
                                {
                                    Singleton<MainPlayer>.Instance.MyAvtar[k].is_equipon = IsEquipOn;
                                    break;
                                }
                            }
                        }
                        else if (Singleton<MainPlayer>.Instance.MyAvtar[i].part == DataLookupsDefine.AVATAR_PART_BONE)
                        {
                            for (int k = 0; k < Singleton<MainPlayer>.Instance.MyAvtar.Count; k++)
                            {
                                if (Singleton<MainPlayer>.Instance.MyAvtar[k].id == 222222)
                                {
                                    Singleton<MainPlayer>.Instance.MyAvtar[k].is_equipon = IsEquipOn;
                                    break;
                                }
                            }
                        }
                    }
                    tempList1.Add(Singleton<MainPlayer>.Instance.MyAvtar[i]);
                }
            }
        }
        for (int i = 0; i < tempList1.Count; i++)
        {
            if (Singleton<MainPlayer>.Instance.MyAvtar.Contains(tempList1[i]))
            {
                for (int j = 0; j < equipDue.avatar_list.Count; j++)
                {
                    // An entry is removed when a notice with its uuid has is_clear set to 1. The
                    // else branch runs for every other pairing as well, so any queued entry that
                    // is not removed ends with remain_time 0. ReadMyChestData then counts it as
                    // expired if its dur_time is nonzero.
                    if ((tempList1[i].uuid == equipDue.avatar_list[j].ava_uuid) && (equipDue.avatar_list[j].is_clear == 1))
                    {
                        Singleton<MainPlayer>.Instance.MyAvtar.Remove(tempList1[i]);
                    }
                    else
                    {
                        tempList1[i].remain_time = 0;
                    }

                }
            }
            else
            {
                tempList1.Clear();
            }

        }
        // Rebuilds ChestAvatarsList and EquipOnList from the edited MyAvtar. The flags set in the
        // second pass therefore decide what ends up worn, and the first pass's list edits are
        // replaced.
        ReadMyChestData();
        // Tells FashionModule to show the out-of-date tip.
        Singleton<FashionModule>.Instance.NeedShowOutDateTip = true;

        if (UpdateItemUI != null)
            UpdateItemUI();
        else
            CommonFunction.DebugLog("MyChestModule.Instance.UpdateItemUI ==null", UnityEngine.LogType.Log);

        // Refreshes the fashion view's chest panel only while it is open.
        if (Singleton<UISystem>.Instance.OpeningUI.Contains(FashionUI.UIName))
        {
            Singleton<UISystem>.Instance.FashionUI.MyChestView();
        }
    }
    #endregion

    #region 申请Avatar数据发送
    //在 申请数据发送 bool类型的MyChestAllItemSPage 通过bool判断发送数据类型
    public void SendMsg()
    {
        // Sends EquipUuidList only while MyChestAllItemsPageOn is true; otherwise nothing is sent.
        if (MyChestAllItemsPageOn)
        { Avatarnetwork.SendWearAvatarMsg(EquipUuidList); }
    }
    #endregion

    //我常用装备队列列表（以前）
    public void InitAvatarEquip()
    {
        // The character model must be passed to the avatar manager before the WearAvatar calls.
        GetAvatarModel();
        for (int i = 0; i < EquipOnList.Count; i++)
        {
            MonoSingleton<Boot>.Instance.NativeUserControl.AvaManager.WearAvatar(MonoSingleton<Boot>.Instance.NativeUserControl.CreatAvatarbyKey((int)EquipOnList[i].AvatarID));
        }
    }
    /// <summary>
    /// If the chest item at listNum is not worn, it becomes the only worn item of its part, and the
    /// change is copied into MyAvtar. If it is already worn, nothing changes.
    /// </summary>
    public void UpdateChestList(int listNum)
    {
        //更新选择或者未选择的当前对象
        uint avatarId = ChestAvatarsList[listNum].AvatarID;
        if (ChestAvatarsList[listNum].IsEquipOn == IsNotEquipOn)
        {
            for (int i = 0; i < ChestAvatarsList.Count; i++)
            {
                if (ChestAvatarsList[i].Part == ChestAvatarsList[listNum].Part)
                {
                    ChestAvatarsList[i].IsEquipOn = IsNotEquipOn;
                }
            }

            // Within one iteration the part check runs before the id check, so the chosen item,
            // which has that part, ends up flagged worn. Matching is by id, so every MyAvtar entry
            // with that id is flagged, not only the clicked instance.
            for (int i = 0; i < Singleton<MainPlayer>.Instance.MyAvtar.Count; i++)
            {
                if (Singleton<MainPlayer>.Instance.MyAvtar[i].part == MonoSingleton<Boot>.Instance.AvatarConfigDate.GetAvatarDate((int)avatarId).Part)
                {
                    Singleton<MainPlayer>.Instance.MyAvtar[i].is_equipon = IsNotEquipOn;
                }
                if (Singleton<MainPlayer>.Instance.MyAvtar[i].id == avatarId)
                {
                    Singleton<MainPlayer>.Instance.MyAvtar[i].is_equipon = IsEquipOn;

                }
            }
            ChestAvatarsList[listNum].IsEquipOn = IsEquipOn;
        }
    }
    public void GetAvatarModel()
    {
        //传入角色信息。
        MonoSingleton<Boot>.Instance.NativeUserControl.AvaManager.SetCharactorModel(MonoSingleton<Boot>.Instance.NativeUserControl.ModelPlayer.Character);
    }


    public void SetListIndex(int index)
    { ChestListIndex = index; }

    /// <summary>
    /// Resets the try-on state to the committed outfit. The three try-on lists become copies of
    /// EquipOnList. Then the worn flags in the chest and in MyAvtar are set by whether each uuid
    /// appears in EquipOnList.
    /// </summary>
    public void EquipToTryList()
    {
        TryOnList.Clear();
        EquipUuidList.Clear();
        TryOnPart.Clear();
        //赋值给tryOnList
        for (int i = 0; i < EquipOnList.Count; i++)
        {
            TryOnList.Add(EquipOnList[i]);
            EquipUuidList.Add(EquipOnList[i].Uuid);
            TryOnPart.Add(EquipOnList[i].Part);
        }
        //更新EquipOnList状态
        for (int i = 0; i < ChestAvatarsList.Count; i++)
        {
            // The flag is rewritten at each inner step, and the loop breaks on a match. It ends
            // worn if any EquipOnList uuid matches and unworn otherwise. If EquipOnList is empty,
            // the inner loop never runs and the old flags stay.
            for (int j = 0; j < EquipOnList.Count; j++)
            {
                if (EquipOnList[j].Uuid == ChestAvatarsList[i].Uuid)
                {
                    ChestAvatarsList[i].IsEquipOn = IsEquipOn;
                    break;
                }
                else
                {
                    ChestAvatarsList[i].IsEquipOn = IsNotEquipOn;
                }
            }
        }

        // The same rule is applied to MyAvtar.
        for (int i = 0; i < Singleton<MainPlayer>.Instance.MyAvtar.Count; i++)
        {
            for (int j = 0; j < EquipOnList.Count; j++)
            {
                if (EquipOnList[j].Uuid == Singleton<MainPlayer>.Instance.MyAvtar[i].uuid)
                {
                    Singleton<MainPlayer>.Instance.MyAvtar[i].is_equipon = IsEquipOn;
                    break;
                }
                else
                {
                    Singleton<MainPlayer>.Instance.MyAvtar[i].is_equipon = IsNotEquipOn;
                }
            }
        }
        if (UpdateItemUI != null)
        { UpdateItemUI(); }
    }

    //换装模型
    public void UpdateAvatarModel(int num, List<MyChestAvatar> avatar)
    {

        // Rebinds the character, then wears avatar[num] on the model. The lists are not changed.
        GetAvatarModel();
        MonoSingleton<Boot>.Instance.NativeUserControl.AvaManager.WearAvatar(MonoSingleton<Boot>.Instance.NativeUserControl.CreatAvatarbyKey((int)avatar[num].AvatarID));
    }
    //点击行囊更新试装队列
    public void UpdateTryOnlist(int num, List<MyChestAvatar> avatar)
    {
        //把第一个装备添加到队列 
        if (TryOnList.Count <= 0)
        {
            TryOnList.Add(avatar[num]);
            TryOnPart.Add(avatar[num].Part);
            EquipUuidList.Add(avatar[num].Uuid);
        }
        //队列有装备的时候
        else if (TryOnList.Count > 0)
        {
            //选择的Avatar在队列里面不存在
            if (!TryOnList.Contains(avatar[num]))
            {
                //列表里没有的时候
                if (!TryOnPart.Contains(avatar[num].Part))
                {
                    // A part not yet queued is appended to all three lists.
                    TryOnList.Add(avatar[num]);
                    TryOnPart.Add(avatar[num].Part);
                    EquipUuidList.Add(avatar[num].Uuid);
                }
                else if (TryOnPart.Contains(avatar[num].Part))
                {
                    // If the part is already queued, the queued item of that part is swapped for
                    // the new one in TryOnList and EquipUuidList. TryOnPart already holds the
                    // part, so it is left alone. Clicking an item that is already queued changes
                    // no list.
                    for (int i = 0; i < TryOnList.Count; i++)
                    {
                        if (TryOnList[i].Part == avatar[num].Part)
                        {
                            EquipUuidList.Remove(TryOnList[i].Uuid);
                            EquipUuidList.Add(avatar[num].Uuid);
                            TryOnList.Remove(TryOnList[i]);
                            TryOnList.Add(avatar[num]);
                        }
                    }
                }
            }
        }

        // num indexes the passed list and, through UpdateChestList, ChestAvatarsList too. Callers
        // therefore pass ChestAvatarsList or a list in the same order.
        UpdateChestList(num);
        //装备换装icon
        UpdateAvatarIcon(avatar[num]);
        UpdateItemUI();
        CommonFunction.DebugLog(TryOnList.Count, UnityEngine.LogType.Log);
    
    
    }
    //更换 常用装备队列
    public void UpdateEquipOnList(LoadAvatarResponse LAva)
    {
        if (LAva.result == ResultRight)
        {
            // On success the try-on outfit becomes the worn set.
            EquipOnList.Clear();

            for (int i = 0; i < TryOnList.Count; i++)
            {
                EquipOnList.Add(TryOnList[i]);
            }
            
            // Re-syncs the try-on lists and worn flags with the committed set before
            // MainPlayer.MyEquipedAvatar is rewritten.
            EquipToTryList();
            UpdateMyEquipedAvatar(EquipOnList);
            Singleton<UISystem>.Instance.FashionUI.MyChestSaveSuccess(ResultRight);
        }
        else if (LAva.result == 1)
             Singleton<UISystem>.Instance.FashionUI.MyChestSaveSuccess(1);
        // Attributes are recomputed whatever the result.
        Singleton<FashionModule>.Instance.AttAlter.GetShopAvatarAttrubute();
    }
    //以前保存avatar的队列列表,注意用new list。。深复制
    public void UpdateMyEquipedAvatar(List<MyChestAvatar> list)
    {
        // Stores only each worn item's AvatarID, in new Item objects, so later edits to the chest
        // list do not change it.
        Singleton<MainPlayer>.Instance.MyEquipedAvatar.Clear();
        for (int i = 0; i < list.Count; i++)
        {
            Item item = new Item();
            item.id = list[i].AvatarID;
            Singleton<MainPlayer>.Instance.MyEquipedAvatar.Add(item);
        }
    }

    public void RemoveTryOnList(int part)
    {
        // Drops every try-on item of the given part and clears its worn flag in the chest, but not
        // in MyAvtar. It then removes the part once and stops. A part that is not queued only
        // triggers the redraw.
        for (int i = 0; i < TryOnPart.Count; i++)
        {
            if (TryOnPart[i] == part)
            {
                for (int j = 0; j < TryOnList.Count; j++)
                {
                    if (TryOnList[j].Part == part)
                    {
                        EquipUuidList.Remove(TryOnList[j].Uuid);
                        for (int k = 0; k < ChestAvatarsList.Count; k++)
                        {
                            if (ChestAvatarsList[k].Uuid == TryOnList[j].Uuid)
                            {
                                ChestAvatarsList[k].IsEquipOn = IsNotEquipOn;
                                break;
                            }
                        }
                        TryOnList.Remove(TryOnList[j]);
                    }
                }
                TryOnPart.Remove(TryOnPart[i]);
                break;
            }
        }

        if (UpdateItemUI != null)
        { UpdateItemUI(); }
    }
    //更新换装
    public void UpdateAvatarIcon(MyChestAvatar equip)
    {
        // PutOnIcon runs once for each TryOnList entry with the same part. An item whose part is
        // not queued gets no icon.
        for (int j = 0; j < TryOnList.Count; j++)
        {
            if (TryOnList[j].Part == equip.Part)
            {
                Singleton<FashionModule>.Instance.PutOnIcon(equip.Part, equip.Icon);
            }
        }
    }
    //重置装备换装
    public void ResetAvatarIcon()
    {
        // Clears the icon slots, then redraws the committed outfit. The clearing step is skipped
        // when TakeOffAvatar is unset. Which pair of part slots is cleared depends on gender;
        // slots 11 to 16 are then cleared by number.
        if (Singleton<FashionModule>.Instance.TakeOffAvatar != null)
        {
            if (Singleton<MainPlayer>.Instance.Gender == (int)LoginModule.ChooseGener.boy)
            {
                //男性
                Singleton<FashionModule>.Instance.TakeOffAvatar(DataLookupsDefine.AVATAR_PART_HAIR);
                Singleton<FashionModule>.Instance.TakeOffAvatar(DataLookupsDefine.AVATAR_PART_PET);
            }
            else
            {
                //女性
                Singleton<FashionModule>.Instance.TakeOffAvatar(DataLookupsDefine.AVATAR_PART_BODY);
                Singleton<FashionModule>.Instance.TakeOffAvatar(DataLookupsDefine.AVATAR_PART_BONE);
            }
            Singleton<FashionModule>.Instance.TakeOffAvatar(11);
            Singleton<FashionModule>.Instance.TakeOffAvatar(12);
            Singleton<FashionModule>.Instance.TakeOffAvatar(13);
            Singleton<FashionModule>.Instance.TakeOffAvatar(14);
            Singleton<FashionModule>.Instance.TakeOffAvatar(15);
            Singleton<FashionModule>.Instance.TakeOffAvatar(16);
        }

        // Icons are drawn from EquipOnList, not TryOnList, so any unsaved try-on view is dropped.
        for (int i = 0; i < EquipOnList.Count; i++)
        {
            if (Singleton<FashionModule>.Instance.PutOnIcon != null)
            {
                Singleton<FashionModule>.Instance.PutOnIcon(EquipOnList[i].Part, EquipOnList[i].Icon);
            }
        }
    }
    //更新属性值
    public void UpdateFinalAttribute(telnorix.proto.msg.Properties vProperties)
    {
        // Replaces all of the user's attributes with the server's values.
        MonoSingleton<Boot>.Instance.NativeUserControl.AttrbtManager.UserAtt.SetAttributeAll(vProperties);
    }
    public void MyChestNeaten()
    {
        //按照分类排序
        if (orderbyPart)
        {
            ChestAvatarsList.Sort(new Comparison<MyChestAvatar>(CompareByPart));
            orderbyPart = false;
        }
        else
        {
            //按照时间排序
            ChestAvatarsList.Sort(new Comparison<MyChestAvatar>(CompareBySurplusTime));
            orderbyPart = true;
        }
        UpdateItemUI();
    }

    //以部件排序
    public static int CompareByPart(MyChestAvatar x, MyChestAvatar y)
    {
        // Null entries sort after every non-null entry; the others sort ascending by Part.
        if (x == null)
        {
            if (y == null)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
        else
        {
            if (y == null)
            {
                return -1;
            }
            else
            {
                return x.Part.CompareTo(y.Part);
            }
        }
    }
    //以剩余天数排序
    public static int CompareBySurplusTime(MyChestAvatar x, MyChestAvatar y)
    {
        // Same null handling. Sorting is ascending by SurplusTime, so items with the fewest whole
        // hours left come first.
        if (x == null)
        {
            if (y == null)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
        else
        {
            if (y == null)
            {
                return -1;
            }
            else
            {
                return x.SurplusTime.CompareTo(y.SurplusTime);
            }
        }

    }

}
