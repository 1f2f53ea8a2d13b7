/*
 * Builds Prop cards from the prop config held by the Boot singleton. GetCard turns parallel id
 * arrays into cards and appends them to the shared cards list. GetCardprop builds one card with a
 * level and experience given by the caller. Both mark each skill unlocked or locked by comparing
 * the card's level with that skill's unlock level.
 */
using System.Collections.Generic;
using UnityEngine;
using telnorix.proto.msg;

public class GetPropCard {
	/// <summary>
	/// Kept across calls, so each GetCard call appends to earlier results and returns this same
	/// list.
	/// </summary>
	public List<Prop> cards = new List<Prop>();

	public GetPropCard() {
	}

	/// <summary>
	/// uniqueId needs at least as many entries as itemId. The card level comes from config, not
	/// from the caller.
	/// </summary>
	public List<Prop> GetCard(ulong[] uniqueId, int[] itemId) {
		for (int i = 0; i < itemId.Length; i++) {
			Prop tempProp = new Prop();
			PropData tempPropData= MonoSingleton<Boot>.Instance.PropConfigData.GetPropData(itemId[i]);
			tempProp.uniqueID = uniqueId[i];
			tempProp.item_id = itemId[i];
			tempProp.item_Levellimit = tempPropData.levellimit;
			tempProp.iconName = tempPropData.spritename;
			tempProp.item_name = tempPropData.name;
			tempProp.attribute_account = (int)tempPropData.attributeAmount;
			tempProp.item_quanlity = (int)tempPropData.quanlity;
			
			tempProp.item_curLevel = (int)tempPropData.itemCurlevel;
			tempProp.item_maxLevel = (int)tempPropData.itemMaxlevel;

			tempProp.item_attributes.SetAttributeAll(tempPropData.attributeData);
			tempProp.Skillid.Clear();
			// New ItemSkill objects are made so that setting state below leaves the config's own
			// skill entries unchanged.
			foreach (ItemSkill skill in tempPropData.Skillid)
				tempProp.Skillid.Add(new ItemSkill { id = skill.id, level = skill.level });
			for (int j = 0; j < tempProp.Skillid.Count; j++) {
				// The unlock level is looked up at skill level 1. For example, a card at level 5
				// gets state 1 when the unlock level is 3, and state 0 when it is 8.
				if (tempProp.item_curLevel >= MonoSingleton<Boot>.Instance.PropSkillConfigData.GetPropskillData(tempProp.Skillid[j].id,1).skillunlocklevel) {
					tempProp.Skillid[j].state = 1;
				} else {
					tempProp.Skillid[j].state = 0;
				}
			}

			tempProp.skill_unlockLevel = (int)tempPropData.unlockLevel;

			tempProp.isEquiped = false;
			if (!cards.Contains(tempProp))
				cards.Add(tempProp);
		}
		return cards;
	}
	public Prop GetCardprop(int itemId, int exp, int lv, List<ItemSkill> skillid = null) {
		Prop tempProp = new Prop();
		PropData tempPropData = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData(itemId);
		tempProp.item_id = itemId;

		tempProp.iconName = tempPropData.spritename;
		tempProp.item_name = tempPropData.name;
		tempProp.item_Levellimit = tempPropData.levellimit;
		tempProp.attribute_account = (int)tempPropData.attributeAmount;
		tempProp.item_quanlity = (int)tempPropData.quanlity;
		tempProp.item_curLevel = lv;
		tempProp.item_maxLevel = (int)tempPropData.itemMaxlevel;
		tempProp.item_attributes.SetAttributeAll(tempPropData.attributeData);
		tempProp.Skillid.Clear();
		// A passed list is added by reference, so the state set below is written onto the caller's
		// ItemSkill objects.
		if (skillid != null)
			tempProp.Skillid.AddRange(skillid);
		else
			foreach (ItemSkill skill in tempPropData.Skillid)
				tempProp.Skillid.Add(new ItemSkill { id = skill.id, level = skill.level });
		for (int i = 0; i < tempProp.Skillid.Count; i++) {
			if (tempProp.item_curLevel >= MonoSingleton<Boot>.Instance.PropSkillConfigData.GetPropskillData(tempProp.Skillid[i].id, 1).skillunlocklevel) {
				tempProp.Skillid[i].state = 1;
			} else {
				tempProp.Skillid[i].state = 0;
			}
		}
		tempProp.skill_unlockLevel = (int)tempPropData.unlockLevel;
		tempProp.isEquiped = false;
		tempProp.curExp = exp;

		return tempProp;
	}
}
