/*
 * Holds one card's data: config values copied in by GetPropCard, its skills with their unlock
 * state, and per-player state such as equipped, strengthening and experience. The getters and
 * setters read or write the public fields directly, with no checks.
 */
using UnityEngine;
using System.Collections.Generic;
using telnorix.proto.msg;

public class Prop {
	public int item_id;//配置表的id
	public string item_name;//名字
	public int item_quanlity;//卡片品质
	public int attribute_account;
	public int item_curLevel;//当前等级
	public int item_Levellimit;//玩家等级限制
	public int item_maxLevel;//最大等级
	public int skill_unlockLevel;//技能解锁等级
	public string iconName;
	public bool isEquiped;//是否装备
	public bool isStrengtnening;//是否在强化队列
	public int upgradeExp;//升到下一级需要的经验
	public int curExp; //当前卡片拥有的总经验
	public int materialExp;//作为升级材料能提供的经验

	public ulong uniqueID;
	public bool is_choose;

	public bool is_shade;

	/// <summary>
	/// Each Prop starts with its own attribute object. SetItemAttribute replaces it with the
	/// caller's object rather than a copy.
	/// </summary>
	public TAttribute item_attributes = new TAttribute();
	/// <summary>
	/// GetPropCard sets each entry's state to 1 when unlocked and 0 when locked.
	/// </summary>
	public List<ItemSkill> Skillid = new List<ItemSkill>();

	public Prop() { }


	public int GetItemId() {
		return item_id;
	}

	public string GetItemName() {
		return item_name;
	}

	public bool GetIsStrengtnening() {
		return isStrengtnening;
	}

	public void SetIsStrengtnening(bool isOrNot) {
		this.isStrengtnening = isOrNot;
	}

	public int GetItemQuanlity() {
		return item_quanlity;
	}

	public int GetAttributeAccount() {
		return attribute_account;
	}

	public void SetAttributeAccount(int attributeAccount) {
		this.attribute_account = attributeAccount;
	}

	public int GetCurLevel() {
		return item_curLevel;
	}

	public int GetLevellimit() {
		return item_Levellimit;
	}

	public void SetCurLevel(int curLevel) {
		this.item_curLevel = curLevel;
	}

	public int GetMaxLevel() {
		return item_maxLevel;
	}

	public TAttribute GetItemAttribute() {
		return item_attributes;
	}

	public void SetItemAttribute(TAttribute itemAttribute) {
		this.item_attributes = itemAttribute;
	}

	/// <summary>
	/// These three getters index Skillid directly, so on a card with fewer skills they throw
	/// ArgumentOutOfRangeException for the missing ones.
	/// </summary>
	public int GetSkill1Id() {
		return (int)Skillid[0].id;
	}
	public int GetSkill2Id() {
		return (int)Skillid[1].id;
	}
	public int GetSkill3Id() {
		return (int)Skillid[2].id;
	}

	public int GetSkillUnlockLevel() {
		return skill_unlockLevel;
	}

	public string GetIconName() {
		return iconName;
	}

	public bool GetIsEquiped() {
		return isEquiped;
	}

	public void SetIsEquiped(bool equipedOrNot) {
		this.isEquiped = equipedOrNot;
	}

	public int GetUpgradeExp() {
		return upgradeExp;
	}

	public int GetCurExp() {
		return curExp;
	}

	public void SetCurExp(int curruntExp) {
		this.curExp = curruntExp;
	}

	public int GetMaterialExp() {
		return materialExp;
	}

	public void SetMaterialExp(int mExp) {
		this.materialExp = mExp;
	}

	/// <summary>
	/// Only writes a log line; no fields are cleared.
	/// </summary>
	public void Uninitialize() {
		CommonFunction.DebugLog("道具被删除，开始反初始化", LogType.Log);
	}
}
