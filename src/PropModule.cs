/*
 * Keeps the client's prop inventory in MainPlayer in step with the server. Request methods check
 * local gold, diamonds or skill books and then forward to PropNetwork. The matching response
 * handlers rewrite MainPlayer's bag, equipped and special-item collections, then refresh PropUI or
 * show message boxes and hints. Initialize must run before any request, since it is what creates
 * Propnetwork. Each prop list is paired with a list of unique ids (propsInBag with propsInBagID,
 * propsEquiped with propsEquipedID), and handlers update both together. A strengthen result is
 * applied in two steps: the main prop changes at once, and a one-second timer later removes the
 * consumed props.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using telnorix.proto.msg;
using Assets.Script.Common;

//道具模块
public class PropModule : Singleton<PropModule>
{

	public PropModule() {}
	
	public void Initialize()
	{
		// PropNetwork is created and registered only once, so calling Initialize again does not
		// register its messages twice. The three defaults below are reset on every call.
		if (Propnetwork == null)
		{
			Propnetwork = new PropNetwork();
			Propnetwork.RegisterMsg();
		}
        // 默认为null
		strengthenType = StrengthenType.NULL;
        // 默认照品质排序
		sortMyPropByQuality = SortMyPropByQuality.QualityLowToHight;
        // 默认照等级排序
		sortMyPropByLevel = SortMyPropByLevel.LevelLowToHight;
	}
	
	/// <summary>
	/// Upgrades one skill of the prop open in PropUI, chosen by PropUI.currentskillid as an index
	/// into CurrentStrengthProp.Skillid; propuuid is sent as given. The checks run in order: skill
	/// level below prop level, skill book owned, enough books, then enough gold. The request is
	/// sent only when all of them pass, and each failure opens its own dialog.
	/// </summary>
	public void IntensityItemSkillRequest(ulong propuuid)
	{
		// Both initial values are overwritten at once from the selected skill entry.
		uint skillid = 0;
		uint skilllevel = 1;
		skillid = Singleton<UISystem>.Instance.PropUI.CurrentStrengthProp.Skillid[Singleton<UISystem>.Instance.PropUI.currentskillid].id;
		skilllevel = Singleton<UISystem>.Instance.PropUI.CurrentStrengthProp.Skillid[Singleton<UISystem>.Instance.PropUI.currentskillid].level;
		// Strictly greater: a level 5 prop lets a level 4 skill be upgraded, but a level 5 skill
		// falls to the message box below.
		if (Singleton<UISystem>.Instance.PropUI.CurrentStrengthProp.item_curLevel > skilllevel)
		{
			// The cost row is looked up by the skill's id and its current level, giving the book
			// id, book count and gold checked next.
			Itemskill costskilldata = MonoSingleton<Boot>.Instance.PropSkillConfigData.GetPropskillData(skillid, skilllevel);
			// A missing book entry and too few books both end in ShowNoSkillbooks with the same
			// book id.
			if (Singleton<MainPlayer>.Instance.MySpecialProp.ContainsKey(costskilldata.strength_itemid))
			{
				if (Singleton<MainPlayer>.Instance.MySpecialProp[costskilldata.strength_itemid].num >= costskilldata.strength_itemnum)
				{
					if (Singleton<MainPlayer>.Instance.GoldNumber >= costskilldata.strength_gold)
					{
						Propnetwork.IntensityItemSkillRequest(propuuid, skillid);
					}
					else
					{
						Singleton<UISystem>.Instance.ShowGameUI("MessageTwochooseUI");
						Singleton<UISystem>.Instance.MessageTwoChooseBoxUI.SetInfo(1, "金币不足", "是否前往商店购买？", new UIEventListener.VoidDelegate(Singleton<UISystem>.Instance.PropUI.GotoStoreGold), new UIEventListener.VoidDelegate(Singleton<UISystem>.Instance.PropUI.TipCancel));
					}
				}
				else
				{
					ShowNoSkillbooks((int)costskilldata.strength_itemid);
				}
			}
			else
			{
				ShowNoSkillbooks((int)costskilldata.strength_itemid);
			}
		}
		else
		{
			Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
			Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("技能等级无法高于道具本身等级\n\n请先提升道具的等级", "技能升级失败", string.Empty, new UIEventListener.VoidDelegate(Singleton<UISystem>.Instance.PropUI.TipCancel), MsgBoxDisType.TEXT, MessageBoxType.None, string.Empty);
		}
	}

	/// <summary>
	/// 技能书不足
	/// </summary>
	/// <param name="skillbookid">Skillbookid.</param>
	public void ShowNoSkillbooks(int skillbookid)
	{
		// The book id goes in SetInfo's first argument, where the gold prompts pass 1 and the
		// diamond prompt passes 0.
		Singleton<UISystem>.Instance.ShowGameUI("MessageTwochooseUI");
		Singleton<UISystem>.Instance.MessageTwoChooseBoxUI.SetInfo(skillbookid, "技能书不足", "是否前往商店购买？", new UIEventListener.VoidDelegate(Singleton<UISystem>.Instance.PropUI.GotoStoreSkillbook), new UIEventListener.VoidDelegate(Singleton<UISystem>.Instance.PropUI.TipCancel));
	}
	
	/// <summary>
	/// 接收道具信息
	/// </summary>
	/// <param name="current"></param>
	public void SendItemInfo(SendItemInfo current)
	{
		//发送获得的玩家道具信息
		Singleton<MainPlayer>.Instance.MySpecialProp.Clear();
		// The special-item dictionary is cleared above and rebuilt from this snapshot, and a
		// repeated id keeps its first entry. MySpecialPropID is not cleared, so ids from earlier
		// snapshots stay in it.
		for (int i = 0; i < current.item_info.special_list.Count; i++)
		{
			if (!Singleton<MainPlayer>.Instance.MySpecialProp.ContainsKey(current.item_info.special_list[i].id))
			{
				Singleton<MainPlayer>.Instance.MySpecialProp.Add(current.item_info.special_list[i].id, current.item_info.special_list[i]);
			}
			if (!Singleton<MainPlayer>.Instance.MySpecialPropID.Contains(current.item_info.special_list[i].id))
			{
				Singleton<MainPlayer>.Instance.MySpecialPropID.Add(current.item_info.special_list[i].id);
			}
		}
		//玩家已装备栏的个数
		Singleton<MainPlayer>.Instance.EquipPropMaxNumber = current.item_info.slots_num;
		//如果是第一次初始化道具列表，则初始化道具信息到列表中
		if(Singleton<MainPlayer>.Instance.propsInBag.Count == 0)
		{
			// Props are built only while the bag is empty. A later snapshot refreshes special
			// items and slot count but leaves an existing bag untouched until ClearAllPropList
			// empties it.
			for (int i = 0; i < current.item_info.item.Count; i++)
			{
				// Only is_equipon == 1 counts as equipped; any other value means unequipped.
				bool is_equiped = false;
				if (current.item_info.item[i].is_equipon == 1)
				{
					is_equiped = true;
				}
				else
				{
					is_equiped = false;
				}
				Prop temp = new Prop();
				// Name, icon, quality, attributes and limits come from local config by item id.
				// The message supplies only uuid, id, level, exp, skills and the equip flag.
				PropData tempData = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)current.item_info.item[i].id);
				temp.uniqueID = current.item_info.item[i].uuid;
				temp.item_id = (int)current.item_info.item[i].id;
				temp.item_Levellimit = tempData.levellimit; 
				temp.iconName = tempData.spritename;
				temp.item_name = tempData.name;
				temp.attribute_account = (int)tempData.attributeAmount;
				temp.item_quanlity = (int)tempData.quanlity;
				temp.item_maxLevel =(int) tempData.itemMaxlevel;
				// The server level is capped at the config maximum; for example, level 12 with
				// itemMaxlevel 10 stores 10.
				if(current.item_info.item[i].level > (int)tempData.itemMaxlevel)
				{
					temp.item_curLevel = (int)tempData.itemMaxlevel;
				}
				else
				{
					temp.item_curLevel = (int)current.item_info.item[i].level;
				}
				temp.item_attributes.SetAttributeAll(tempData.attributeData);
				temp.Skillid = current.item_info.item[i].skill_list;
				temp.skill_unlockLevel = (int)tempData.unlockLevel;
				temp.curExp = current.item_info.item[i].exp;
				temp.isEquiped = is_equiped;
                // 将玩家背包初始化
				if (!Singleton<MainPlayer>.Instance.propsInBag.Contains(temp) 
					&& !Singleton<MainPlayer>.Instance.propsInBagID.Contains(temp.uniqueID))
				{
					// A uuid already in propsInBagID is skipped, so a uuid repeated in the
					// snapshot yields one prop.
					Singleton<MainPlayer>.Instance.propsInBag.Add(temp);
					Singleton<MainPlayer>.Instance.propsInBagID.Add(temp.uniqueID);
				}
			}
            // 初始化已经装备的道具
			for (int i = 0; i < Singleton<MainPlayer>.Instance.propsInBag.Count; i++)
			{
				// propsEquiped receives the same Prop instances held in propsInBag, so later
				// changes to an equipped prop show through both lists.
				if (Singleton<MainPlayer>.Instance.propsInBag[i].GetIsEquiped())
				{
					if (!Singleton<MainPlayer>.Instance.propsEquipedID.Contains(Singleton<MainPlayer>.Instance.propsInBag[i].uniqueID))
					{
						Singleton<MainPlayer>.Instance.propsEquiped.Add(Singleton<MainPlayer>.Instance.propsInBag[i]);
						Singleton<MainPlayer>.Instance.propsEquipedID.Add(Singleton<MainPlayer>.Instance.propsInBag[i].uniqueID);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// 清空所有的道具列表
	/// </summary>
	public void ClearAllPropList()
	{
		// Emptying the bag lists re-enables the initial build in SendItemInfo. Special items and
		// strengthenType are left as they are, while both sort orders return to the Initialize
		// defaults.
		Singleton<MainPlayer>.Instance.propsEquiped.Clear();
		Singleton<MainPlayer>.Instance.propsEquipedID.Clear();
		Singleton<MainPlayer>.Instance.propsInBag.Clear();
		Singleton<MainPlayer>.Instance.propsInBagID.Clear();
		sortMyPropByQuality = SortMyPropByQuality.QualityLowToHight;
		sortMyPropByLevel = SortMyPropByLevel.LevelLowToHight;
		Singleton<UISystem>.Instance.PropUI.RestAll();
	}
	
    /// <summary>
    /// 新手引导商店道具替换
    /// </summary>
	public void SortNewguidProp()
	{
		// Moves given item ids into the first five bag slots. Slots 1 to 3 each take a different
		// prop with the same id, since ChangeList only searches after the slot it fills. The bag
		// must hold at least five props.
		ChangeList(0, 10001);
		ChangeList(1, 10006);
		ChangeList(2, 10006);
		ChangeList(3, 10006);
		ChangeList(4, 10076);
	}
	
	public void ChangeList(int num, int id)
	{
		// If the slot already holds the id, nothing moves. Otherwise the first later match is
		// swapped in and the displaced prop takes the match's old place; with no later match the
		// bag is unchanged.
		if (Singleton<MainPlayer>.Instance.propsInBag[num].item_id != id)
		{
			Prop tempPropInfo = Singleton<MainPlayer>.Instance.propsInBag[num];
			for (int i = num+1; i < Singleton<MainPlayer>.Instance.propsInBag.Count; i++)
			{
				if (Singleton<MainPlayer>.Instance.propsInBag[i].item_id == id)
				{
					Singleton<MainPlayer>.Instance.propsInBag[num] = Singleton<MainPlayer>.Instance.propsInBag[i];
					Singleton<MainPlayer>.Instance.propsInBag[i] = tempPropInfo;
					tempPropInfo = null; break;
				}
			}
		}
	}
	
	/// <summary>
	/// 抽道具
	/// </summary>
	/// <param name="type"></param>
	public void GetCard(uint type)
	{
		// The draw is only requested here; ExtractItemResponse handles the result.
		Propnetwork.OnExtractItemRequest(type);
		CommonFunction.DebugLog(type);
	}
	
	/// <summary>
	/// 装备道具
	/// </summary>
	public void Equip(ulong uuid)
	{
		//安装
		Propnetwork.OnInstallItemRequest(uuid);
	}
	
	/// <summary>
	/// 卸载装备道具
	/// </summary>
	public void UnEquip(ulong uuid)
	{
		//卸载
		Propnetwork.OnUninstallItemRequest(uuid);
	}
	
	/// <summary>
	/// 强化道具
	/// </summary>
	/// <param name="uuid_main"></param>
	/// <param name="uuids_vice"></param>
	/// <param name="type"></param>
	public void Strengthen(ulong uuid_main, ulong[] uuids_vice, uint type)
	{
		//强化道具请求
		Propnetwork.OnIntensifyItemRequest(uuid_main, uuids_vice, type);
	}
	
	/// <summary>
	/// 强化道具技能书强化技能（新手引导）
	/// </summary>
	/// <param name="uuid"></param>
	public void Guidstrengthskill(ulong uuid, uint skillid)
	{
		Propnetwork.IntensifyItemSkillGuideRequest(uuid, skillid);
	}
	
	/// <summary>
	/// 安装道具返回
	/// </summary>
	/// <param name="current"></param>
	public void InstallItemResponse(InstallItemResponse current)
	{
		//如果安装成功
		if(current.result == 0)
		{
			// The prop is found in the bag by uuid, its equip flag is flipped rather than set, and
			// it is appended to the equipped lists.
			Prop temp = Singleton<MainPlayer>.Instance.propsInBag[GetIndexByUniqueId(Singleton<MainPlayer>.Instance.propsInBag, current.uuid)];
			temp.SetIsEquiped(!temp.GetIsEquiped());
			Singleton<MainPlayer>.Instance.propsEquiped.Add(temp);
			Singleton<MainPlayer>.Instance.propsEquipedID.Add(temp.uniqueID);
			
			Singleton<UISystem>.Instance.PropUI.PropgotostrengthStrengthprop = null;
			
		}
		else if (current.result == 801)
		{
			Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
			Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("装备道具达到最大限制", string.Empty, string.Empty,null,MsgBoxDisType.TEXT,MessageBoxType.None,string.Empty);
		}
		else
		{
			CommonFunction.DebugLog("安装回复类型错误", LogType.Log);
		}
		// The UI refresh runs for every result, failures included.
		Singleton<UISystem>.Instance.PropUI.delegateUpdateShow();
	}
	
	/// <summary>
	/// 卸载道具返回
	/// </summary>
	/// <param name="current"></param>
	public void UninstallItemResponse(UninstallItemResponse current)
	{
		if(current.result == 0)
		{
			// The equipped index is taken before removal. The prop leaves propsEquiped by index
			// and propsEquipedID by value, and its bag entry is then marked unequipped.
			int indexEquiped = GetIndexByUniqueId(Singleton<MainPlayer>.Instance.propsEquiped, current.uuid);
			Prop tempEquied = Singleton<MainPlayer>.Instance.propsInBag[GetIndexByUniqueId(Singleton<MainPlayer>.Instance.propsInBag, current.uuid)];
			Singleton<MainPlayer>.Instance.propsEquiped.RemoveAt(indexEquiped);
			Singleton<MainPlayer>.Instance.propsEquipedID.Remove(current.uuid);
			
			int indexInBag = GetIndexByUniqueId(Singleton<MainPlayer>.Instance.propsInBag, current.uuid);
			Singleton<MainPlayer>.Instance.propsInBag[indexInBag].SetIsEquiped(false);
			// Clears the selection marker and isChoosed on every sibling of the Equiped1 slot, so
			// no equipped slot stays highlighted.
			GameObject tempObj = Singleton<UISystem>.Instance.PropUI._ui.Equiped1.transform.parent.gameObject;
			for (int i = 0; i < tempObj.transform.childCount; i++)
			{
				for (int j = 0; j < tempObj.transform.childCount; j++)
				{
					tempObj.transform.GetChild(i).FindChild("isChoose").gameObject.SetActive(false);
					tempObj.transform.GetChild(i).GetComponent<PropItemUI_equiped>().isChoosed = false;
				}
			}
		}
		// Returns to the props view whatever the result.
		Singleton<UISystem>.Instance.PropUI.GoToProps(Singleton<UISystem>.Instance.PropUI._ui.ShowProp);
	}
	
	/// <summary>
	/// Holds the last strengthen success until LaterIntensifyItemResponse consumes it and sets it
	/// to null. A second success before the timer fires replaces it.
	/// </summary>
	public IntensifyItemResponse latercurrent;
	/// <summary>
	/// 强化道具返回
	/// </summary>
	/// <param name="current"></param>
	public void IntensifyItemResponse(IntensifyItemResponse current)
	{
		// Result 805 takes the same path as 0.
		if(current.result == 0 || current.result== 805)
		{
			Singleton<TalkingDataManager>.Instance.OnEventUpgradeEnd();
			latercurrent = current;
			// Level and exp from the server overwrite the local values of the main prop found by
			// intensify_uuid.
			int indexMain = GetIndexByUniqueId(Singleton<MainPlayer>.Instance.propsInBag, current.intensify_uuid);
			Prop mainProp = Singleton<MainPlayer>.Instance.propsInBag[indexMain];
			// The level before the update is kept so the hint below can tell a level-up from a
			// plain exp gain.
			int oldlevel = mainProp.item_curLevel;
			mainProp.SetCurLevel((int)current.level);
			mainProp.SetCurExp((int)current.exp);
			Singleton<UISystem>.Instance.PropUI.GoToShowToStrengthen(mainProp);
			
			Singleton<UISystem>.Instance.PropUI._ui.Gold_Cost.text = 0.ToString();
			Singleton<UISystem>.Instance.PropUI._ui.Dianmond_Cost.text = 0.ToString();
			
			// The effect object is parented under Maincardtrs and kept in CurrentEffect so its
			// position can be set below.
			CurrentEffect = CommonFunction.InstantiateObject(Singleton<UISystem>.Instance.PropUI.Strengtheffect, Singleton<UISystem>.Instance.PropUI._ui.Maincardtrs);
			// Stored before LaterShowMultiple runs, because that method reads MultipleNo for its
			// text.
			this.MultipleNo = current.multiple;
			
            // 暴击特效
			if (current.multiple > 1)
			{
				LaterShowMultiple();
			}
			
			CurrentEffect.transform.localPosition = new Vector3(0, 6.0f, 0);
			// The property panel is shown only while Guide_schedule[3] is from 0 to 17.
			if (Singleton<MainPlayer>.Instance.Guide_schedule[3] >= 0 
				&& Singleton<MainPlayer>.Instance.Guide_schedule[3] < 18)
			{
				Singleton<UISystem>.Instance.ShadeUI.ShowProperty(mainProp);
			}

			if (showCardTpye == ShowCardTpye.NormalCard)
			{
				Singleton<UISystem>.Instance.PropUI.InstantiationStrengthPropeffect();
			}
			// A skill is marked unlocked (1) when the prop level reaches the unlock level of that
			// skill's level 1 row. For example, an unlock level of 10 gives state 1 at prop level
			// 10 and 0 at level 9.
			for (int i = 0; i < mainProp.Skillid.Count; i++)
			{
				if (mainProp.item_curLevel >= MonoSingleton<Boot>.Instance.PropSkillConfigData.GetPropskillData(mainProp.Skillid[i].id,1).skillunlocklevel)
				{
					mainProp.Skillid[i].state = 1;
				}
				else
				{
					mainProp.Skillid[i].state = 0;
				}
			}
			// Four hints in all: level-up or not, each with or without the multiplier when it is
			// above 1.
			if (current.level > oldlevel)
			{
				if (current.multiple > 1)
				{
					MonoSingleton<HintManager>.Instance.AddHintStr(string.Format(
						"恭喜你强化到{0}级，暴击{1}倍", current.level, current.multiple));
				}
				else
				{
					MonoSingleton<HintManager>.Instance.AddHintStr(
						string.Format("恭喜你强化到{0}级", current.level));
				}
			}
			else
			{
				if (current.multiple > 1)
				{
					MonoSingleton<HintManager>.Instance.AddHintStr(string.Format
						("强化成功，暴击{0}倍", current.multiple));
				}
				else
				{
					MonoSingleton<HintManager>.Instance.AddHintStr(string.Format("强化成功"));
				}
			}
			
			// The consumed props stay in the bag for one second, then the timer callback removes
			// them.
			Scheduler.Instance.AddTimer(1.0f, false, LaterIntensifyItemResponse);
		}
		else if (current.result == 803)
		{
			Singleton<UISystem>.Instance.ShowGameUI("MessageTwochooseUI");
			// No cancel callback is given, unlike the skill upgrade prompts.
			Singleton<UISystem>.Instance.MessageTwoChooseBoxUI.SetInfo(1,"金币不足", "是否前往商店购买？", GotoStoreGold, null);
			
		}
		else if (current.result == 804)
		{
			Singleton<UISystem>.Instance.ShowGameUI("MessageTwochooseUI");
			Singleton<UISystem>.Instance.MessageTwoChooseBoxUI.SetInfo(0,"钻石不足", "是否前往商店购买？", GotoStoreDiamond, null);
		}
		else
		{
			CommonFunction.DebugLog("强化返回result为未知类型");
		}
	}
	
	/// <summary>
	/// 1秒后删除材料道具
	/// </summary>
	public void LaterIntensifyItemResponse()
	{
		// The null guard makes the timer callback do nothing if the stored response was already
		// consumed.
		if (latercurrent !=null)
		{
			for (int j = 0; j < latercurrent.consume_uuid_list.Count; j++)
			{
				// Each consumed uuid must still be in the bag, because the index from
				// GetIndexByUniqueId is used directly.
				Singleton<MainPlayer>.Instance.propsInBag.RemoveAt(GetIndexByUniqueId(Singleton<MainPlayer>.Instance.propsInBag, latercurrent.consume_uuid_list[j]));
				Singleton<MainPlayer>.Instance.propsInBagID.Remove(latercurrent.consume_uuid_list[j]);
			}
			Singleton<UISystem>.Instance.PropUI.SetViceFalse();
			Singleton<UISystem>.Instance.PropUI.AutoRefreshRowOfBag();
			Singleton<UISystem>.Instance.PropUI.delegateUpdateShow();
			
			// The drag panel is reset two frames later, after the refresh above has rebuilt the
			// rows.
			Scheduler.Instance.AddFrame(2,false,Singleton<UISystem>.Instance.PropUI._ui.AllItemsPanelDrag.ResetPosition);
			
			latercurrent = null;
		}
	}
	
	/// <summary>
	/// 显示暴击
	/// </summary>
	public void LaterShowMultiple()
	{
		// The text is scaled to half before the tween begins, and SetfalseMultipleTips hides it
		// again after 0.8 seconds.
		Singleton<UISystem>.Instance.PropUI._ui.MultipleTipsNo.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		Singleton<UISystem>.Instance.PropUI._ui.MultipleTips.SetActive(true);
		Singleton<UISystem>.Instance.PropUI._ui.MultipleTipsNo.text = string.Format("{0}倍暴击", MultipleNo);
		UITweener.Begin<TweenScale>(Singleton<UISystem>.Instance.PropUI._ui.MultipleTipsNo.gameObject, 0.5f);
		Scheduler.Instance.AddTimer(0.8f, false, SetfalseMultipleTips);
	}
	
	/// <summary>
	/// 设置取消暴击图片
	/// </summary>
	public void SetfalseMultipleTips()
	{
		Singleton<UISystem>.Instance.PropUI._ui.MultipleTips.SetActive(false);
	}
	
	/// <summary>
	/// 跳转到钻石商店界面
	/// </summary>
	/// <param name="go"></param>
	public void GotoStoreDiamond(GameObject go)
	{
		// The store tab is chosen before the store UI is shown.
		Singleton<UISystem>.Instance.StoreUI.OpenStoreUIOfType(STOREITEMTYPE.Diamond);
		Singleton<UISystem>.Instance.ShowGameUI("StoreUI");
		
	}
	
	/// <summary>
	/// 跳转到金币商店界面
	/// </summary>
	/// <param name="go"></param>
	public void GotoStoreGold(GameObject go)
	{
		Singleton<UISystem>.Instance.StoreUI.OpenStoreUIOfType(STOREITEMTYPE.Gold);
		Singleton<UISystem>.Instance.ShowGameUI("StoreUI");
	}
	
	/// <summary>
	/// 技能强化返回
	/// </summary>
	/// <param name="current"></param>
	public void IntensityItemSkillResponse(IntensifyItemSkillResponse current)
	{
		// Result codes other than 0, 808 and 809 produce no message.
		switch(current.result)
		{
		case 0:
            #region 强化技能成功
            int indexMain = GetIndexByUniqueId(Singleton<MainPlayer>.Instance.propsInBag, current.item_uuid);
            Prop mainProp = Singleton<MainPlayer>.Instance.propsInBag[indexMain];
            // Every skill entry with the returned id takes the new level.
            for (int i = 0; i < mainProp.Skillid.Count; i++)
            {
				if (mainProp.Skillid[i].id == current.skill_id)
				{
					mainProp.Skillid[i].level = current.skill_level;
				}
            }
            if (Singleton<UISystem>.Instance.PropUI.delegateUpdateShow != null)
            {
                Singleton<UISystem>.Instance.PropUI.delegateUpdateShow();
            }
			// Uses the same PropUI.currentskillid index that IntensityItemSkillRequest read from.
			Singleton<UISystem>.Instance.PropUI.Showstrengthenskillmessage(Singleton<UISystem>.Instance.PropUI.currentskillid);
			MonoSingleton<HintManager>.Instance.AddHintStr("技能强化成功");
            #endregion
			break;
		case 808:
			MonoSingleton<HintManager>.Instance.AddHintStr("技能已达到最大级");
			break;
        case 809:
			MonoSingleton<HintManager>.Instance.AddHintStr("技能书数量不足");
			break;
		}
	}
	
	/// <summary>
	/// 抽道具返回
	/// </summary>
	/// <param name="current"></param>
	public void ExtractItemResponse(ExtractItemResponse current)
	{
		// Also closes any open gold prompt before the result is handled.
		CommonFunction.DebugLog("抽取回复result  " + current.itemlist.Count);
		//将金钱不足弹出的提示框关掉
		Singleton<UISystem>.Instance.CloseGameUI("MessageTwochooseUI");
		
		// The full shade is hidden only while Guide_schedule[3] is from 1 to 17 and the shade
		// object exists.
		if (Singleton<MainPlayer>.Instance.Guide_schedule[3] > 0 
			&& Singleton<MainPlayer>.Instance.Guide_schedule[3] < 18 
			&& Singleton<UISystem>.Instance.ShadeUI._ui.AllShade)
		{
			Singleton<UISystem>.Instance.ShadeUI._ui.AllShade.SetActive(false);
		}
		
		// 抽卡成功
		if (current.result == 0)
		{
			// The cardType, isFreeGet and currentCardPrice fields must be set before the draw
			// request, since the analytics event reads them here.
			Singleton<TalkingDataManager>.Instance.onEventGetCard((int)cardType, isFreeGet, currentCardPrice);
            PlaySoundManager.PlaySoundOneShot("sys_extractcard");
            // uniqueIds and itemIds are parallel arrays in itemlist order.
            ulong[] uniqueIds = new ulong[current.itemlist.Count];
            int[] itemIds = new int[current.itemlist.Count];
            for (int i = 0; i < current.itemlist.Count; i++)
            {
                uniqueIds[i] = current.itemlist[i].uuid;
                itemIds[i] = (int)current.itemlist[i].item_id;
            }
            GetPropCard getProps = new GetPropCard();
            // The drawn props are built and passed to ShowGetCard; this method does not add them
            // to propsInBag itself.
            List<Prop> propCard = getProps.GetCard(uniqueIds, itemIds);
            Singleton<UISystem>.Instance.PropUI.ShowGetCard(current.result, propCard
				,current.type);
			Singleton<UISystem>.Instance.PropUI.AutoRefreshRowOfBag();
		}
		else if (current.result == 802)
		{
			// Failure results still call ShowGetCard with an empty list, so the UI always receives
			// the result code and type.
			List<Prop> propCard = new List<Prop>();
			Singleton<UISystem>.Instance.PropUI.ShowGetCard(current.result, propCard
				,current.type);
			//装备背包已满
			Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
			Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("道具背包已满", "抽取道具", string.Empty,null,MsgBoxDisType.TEXT,MessageBoxType.None,string.Empty);
		}
		else if (current.result == 803)
		{
			List<Prop> propCard = new List<Prop>() ;
			//金币不足
			Singleton<UISystem>.Instance.PropUI.ShowGetCard(current.result, propCard
				,current.type);
			Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
			Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("金币不足！", "抽取道具", "前往商店", 
				GotoStoreGold,MsgBoxDisType.TELETEXTGOLD,MessageBoxType.None,string.Empty);
		}
		else if (current.result == 804)
		{
			List<Prop> propCard = new List<Prop>() ;
			//钻石不足
			Singleton<UISystem>.Instance.PropUI.ShowGetCard(current.result, propCard
				,current.type);
			Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
			Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("钻石不足！", "抽取道具", "前往商店", 
				GotoStoreDiamond,MsgBoxDisType.TELETEXTDIAMOND,MessageBoxType.None,string.Empty);
		}
		else
		{
			CommonFunction.DebugLog("抽卡返回result为未知类型", LogType.Log);
			List<Prop> propCard = new List<Prop>() ;
			Singleton<UISystem>.Instance.PropUI.ShowGetCard(current.result, propCard
				,current.type);
		}
	}
	
	/// <summary>
	/// 推送获得道具
	/// </summary>
	/// <param name="current"></param>
	public void AddItem(AddItem current)
	{
		// Unlike OperateLevelItem, all props are appended without a uuid check. Only the id list
		// skips duplicates, so a repeated uuid can appear twice in propsInBag but once in
		// propsInBagID.
		ulong[] uniqueIds = new ulong[current.itemlist.Count];
		int[] itemIds = new int[current.itemlist.Count];
		for(int i = 0;i<current.itemlist.Count;i++)
		{
			uniqueIds[i] = current.itemlist[i].uuid;
			itemIds[i] = (int)current.itemlist[i].item_id;
		}
		
		GetPropCard getProps = new GetPropCard();
		List<Prop> propCard = getProps.GetCard(uniqueIds,itemIds);
		Singleton<MainPlayer>.Instance.propsInBag.AddRange(propCard);
		for (int i = 0; i < propCard.Count; i++)
		{
			if (!Singleton<MainPlayer>.Instance.propsInBagID.Contains(propCard[i].uniqueID))
			{
				Singleton<MainPlayer>.Instance.propsInBagID.Add(propCard[i].uniqueID);
			}
		}
	}
	
	/// <summary>
	/// 推送删除或新增加道具
	/// </summary>
	/// <param name="current"></param>
	public void OperateLevelItem(OperateLevelItem current)
	{
        // 推送添加或者删除道具信息
		for (int i = 0; i < current.item.Count; i++)
		{
			// The operation type belongs to the whole message, so every item in it is either added
			// or deleted.
			if (current.type == telnorix.proto.msg.OperateLevelItem.OperateType.ADD_ITEM)
			{
				Prop temp = new Prop();
				GetPropCard getProps = new GetPropCard();
				PropData tempData = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)current.item[i].id);
				// GetCardprop receives the raw server level, so the level is capped again below;
				// for example, level 15 with a maximum of 10 stores 10.
				temp = getProps.GetCardprop((int)current.item[i].id, current.item[i].exp, 
					current.item[i].level, null);
				temp.uniqueID = current.item[i].uuid;
				if(current.item[i].level > (int)tempData.itemMaxlevel)
				{
					temp.item_curLevel = (int)tempData.itemMaxlevel;
				}
				else
				{
					temp.item_curLevel = (int)current.item[i].level;
				}
				if (!Singleton<MainPlayer>.Instance.propsInBag.Contains(temp) 
					&& !Singleton<MainPlayer>.Instance.propsInBagID.Contains(temp.uniqueID))
				{
					Singleton<MainPlayer>.Instance.propsInBag.Add(temp);
					Singleton<MainPlayer>.Instance.propsInBagID.Add(temp.uniqueID);
				}
			}
			else if(current.type == telnorix.proto.msg.OperateLevelItem.OperateType.DELETE_ITEM)
			{
				// The ID list is updated by UUID, and the bag loop removes the first prop whose
				// UUID matches, so only one prop per pushed entry is removed.
				if (Singleton<MainPlayer>.Instance.propsInBagID.Contains(current.item[i].uuid))
				{
					Singleton<MainPlayer>.Instance.propsInBagID.Remove(current.item[i].uuid);
				}
				// j only advances when the current prop does not match, and the loop stops after
				// the first removal.
				for (int j = 0; j < Singleton<MainPlayer>.Instance.propsInBag.Count;)
				{
					if (Singleton<MainPlayer>.Instance.propsInBag[j].uniqueID == current.item[i].uuid)
					{
						Singleton<MainPlayer>.Instance.propsInBag.Remove(Singleton<MainPlayer>.Instance.propsInBag[j]);
						break;
					}
					j++;
				}
			}
		}
		//刷新界面需要
		if (Singleton<UISystem>.Instance.PropUI.delegateUpdateShow != null)
        {
			// The refresh delegate is called only when PropUI has set one.
			Singleton<UISystem>.Instance.PropUI.delegateUpdateShow();
        }
	}
	
	/// <summary>
	/// 通过唯一id查找道具在链表中的索引
	/// </summary>
	/// <param name="propList"></param>
	/// <param name="uniqueId"></param>
	/// <returns></returns>
	private int GetIndexByUniqueId(List<Prop> propList, ulong uniqueId)
	{
		// A linear scan that returns the first match. Callers index lists with the result
		// directly, so the uuid is expected to be present.
		for (int i = 0; i < propList.Count; i++)
		{
			if (propList[i].uniqueID == uniqueId)
			{
				return i;
			}
		}
		CommonFunction.DebugLog("道具链表里没有该唯一ID", LogType.Log);
		// Returns -1 after logging when no prop has the id.
		return -1;
	}
	
	/// <summary>
	/// Initialize and the constructor path leave this at NULL.
	/// </summary>
	public enum StrengthenType
	{
		Prop,
		Specialprop,
		NULL
	}
    
    public enum SortMyPropByLevel
    {
		LevelHightToLow, //等级高到低
		LevelLowToHight, //等级低到高
	}
	
	public enum SortMyPropByQuality
	{
		QualityHightToLow, //品质高到低
		QualityLowToHight, //品质低到高
	}
	
	public enum ShowCardTpye
	{
		NormalCard,
		SpecialCard,
		NULL	
	}
	
	/// <summary>
	/// The values are set explicitly rather than in order, and are cast to int for the draw
	/// analytics event.
	/// </summary>
	public enum CardType
	{
		Diamond5 = 3,
		Diamond20 = 4,
		Gold5 = 1,
		Gold20 = 2,
		Gold1 = 6,
		Diamond1 = 7,
	}
	
	public PropModule.StrengthenType strengthenType;
	
	public PropModule.SortMyPropByLevel sortMyPropByLevel;
	
	public PropModule.CardType cardType;
	
	public bool isFreeGet;
	
	public long currentCardPrice;
	
	/// <summary>
	/// Only NormalCard triggers the extra strengthen effect in IntensifyItemResponse.
	/// </summary>
	public PropModule.ShowCardTpye showCardTpye = ShowCardTpye.NULL;
	
	public bool ReturnPos1 = false;
	
	public double MultipleNo = 0;
	
	public GetPropCard getProps;
	
	public GameObject CurrentEffect;
	
	public PropNetwork Propnetwork;
	
	public PropModule.SortMyPropByQuality sortMyPropByQuality;
	
	public bool isshowshadeui;
	
	/// <summary>
	/// Overwritten by each ItemInfoNotifyResponse.
	/// </summary>
	public int getCardFreeCount = 0;

    public void ExtractItemInfoRequest()
    {
        Propnetwork.ExtractItemInfoRequest();
    }

    public void UpdateGetCardTypeUI()
    {
        // Each guard is checked before the next is read, so a closed PropUI or missing panel skips
        // the refresh.
        if (Singleton<UISystem>.Instance.UIIsOpen("PropUI")
            && Singleton<UISystem>.Instance.PropUI != null
            && Singleton<UISystem>.Instance.PropUI._ui != null
            && Singleton<UISystem>.Instance.PropUI._ui.GetPropCardItems != null)
        { 
            for (int i = 0; i < Singleton<UISystem>.Instance.PropUI._ui.GetPropCardItems.Count; i++)
            { 
                Singleton<UISystem>.Instance.PropUI._ui.GetPropCardItems[i].InitCostInfo();
            }
        }
    }

    /// <summary>
    /// The diamond check uses neednum locally; only the slot number No is sent to the server.
    /// </summary>
    public void ItemSoltsUnlockRequest(uint No, int neednum)
    {
        if (Singleton<MainPlayer>.Instance.DiamondNumber >= neednum)
        {
            Propnetwork.ItemSoltsUnlockRequest(No);
        }
        else
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("钻石不足！");
        }
    }

    public void ItemSoltsUnlockResponse(ItemSoltsUnlockResponse current)
    {
        if (current.result == 0)
        {
            // The server's slot count replaces the local maximum, and any other result is only
            // logged.
            Singleton<MainPlayer>.Instance.EquipPropMaxNumber = current.slots_num;
            Singleton<UISystem>.Instance.PropUI.delegateUpdateShow();
        }
        else
            Debug.Log(current.result);
    }

    /// <summary>
    /// 请求道具抽卡提示是否免费抽卡的FLAG
    /// </summary>
    public void ItemInfoNotifyRequest()
    {
        Propnetwork.ItemInfoNotifyRequest();
    }

    /// <summary>
    /// 道具抽卡是否免费的标志位
    /// </summary>
    /// <param name="infoNotifyResponse"></param>
    public void ItemInfoNotifyResponse(ItemInfoNotifyResponse infoNotifyResponse)
    {
        // The hall notice is refreshed only if HallUI is open; otherwise the new count waits in
        // getCardFreeCount.
        getCardFreeCount = (int)infoNotifyResponse.num;
        if (Singleton<UISystem>.Instance.UIIsOpen("HallUI"))
        {
            Singleton<UISystem>.Instance.HallUI.SetPropNotice();
        }
    }
}
