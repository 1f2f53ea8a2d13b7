/*
 * Loads the beginner level-guide entries from the XML/LevelGuide resource into a public list in
 * file order. It offers two linear lookups, by guide type and by id, and each returns the first
 * match or null. Parsing happens once in the constructor; there is no cache flag, and Initialize
 * reparses from scratch.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Collections.Generic;

public class LevelGuideInfo
{
	/// <summary>
	/// Pairs a guide type with a pass value; no method in this file fills it.
	/// </summary>
	public telnorix.proto.msg.LevelGuideType type;
	public int	pass;
}
//关卡数据
public class LevelGuideData
{
	public int id;
	public string name;
	public telnorix.proto.msg.LevelGuideType type;
	public string background;
	public string map;
	public string icon;
	public int gold_reward;
	public int diamond_reward;
	public int honor_reward;
	public int chip_reward;

	public override string ToString ()
	{
		return 	"LevelGuideData id = " + id + 
				";name = " + name + 
				";type = " + type + 
				";gold = " + gold_reward + 
				";daimond = " + diamond_reward + 
				";honor = " + honor_reward + 
				";chip = " + chip_reward +
				";backgroud = " + background +
				";icon = " + icon +
				";map = " + map;
	}
}

//新手关卡配置
public class LevelGuideConfig
{
	public List<LevelGuideData> levelGuideList =  new List<LevelGuideData>();

	public LevelGuideConfig(){
		Initialize();
	}

	public void Initialize(){
		ParseLevelGuideConfig();
	}

	public LevelGuideData GetInfoByType(telnorix.proto.msg.LevelGuideType type)
	{
		// Several entries may share a type; the scan returns only the first in file order.
		if(levelGuideList == null || levelGuideList.Count < 1) return null;
		for (int i = 0; i < levelGuideList.Count; i++) {
			LevelGuideData data = levelGuideList[i];
			if(data.type == type)
				return data;
		}
		return null;
	}

	public LevelGuideData GetInfoByID(int id)
	{
		if(levelGuideList == null || levelGuideList.Count < 1) return null;
		for (int i = 0; i < levelGuideList.Count; i++) {
			LevelGuideData data = levelGuideList[i];
			if(data.id == id)
				return data;
		}
		return null;
	}

	//读取本地配置
	private void ParseLevelGuideConfig(){
		levelGuideList.Clear();
		XmlDocument xmlDocument = new XmlDocument();
		TextAsset text = Resources.Load("XML/LevelGuide") as TextAsset;
		xmlDocument.LoadXml(text.text);
		XmlNodeList nodeList = xmlDocument.SelectSingleNode("Data").ChildNodes;
		foreach(XmlElement eachNode in nodeList)
		{
			LevelGuideData config = new LevelGuideData();
			foreach(XmlElement node in eachNode.ChildNodes)
			{

				if(node.Name == "id")
				{
					config.id = int.Parse(node.InnerText);
				}
				if(node.Name == "name")
				{
					config.name = node.InnerText;
				}
				if(node.Name == "background")
				{
					config.background = node.InnerText;
				}
				if(node.Name == "icon")
				{
					config.icon = node.InnerText;
				}
				if(node.Name == "map")
				{
					config.map = node.InnerText;
				}
				if(node.Name == "gold_reward")
				{
					config.gold_reward = int.Parse(node.InnerText);
				}
				if(node.Name == "diamond_reward")
				{
					config.diamond_reward = int.Parse(node.InnerText);
				}
				// The XML tag is spelled honour_reward while the field is honor_reward; renaming
				// either side breaks the mapping and the reward stays 0.
				if(node.Name == "honour_reward")
				{
					config.honor_reward = int.Parse(node.InnerText);
				}
				if(node.Name == "chip_reward")
				{
					config.chip_reward = int.Parse(node.InnerText);
				}
				if(node.Name == "type")
				{
					// The integer is cast straight to the enum with no range check, so a value
					// with no named member is kept as it is.
					config.type = (telnorix.proto.msg.LevelGuideType)(int.Parse(node.InnerText));
				}
			}
			// All rows are appended, duplicates included, so GetInfoByID also returns the first of
			// any repeated ids.
			levelGuideList.Add(config);
		}
	}
}
