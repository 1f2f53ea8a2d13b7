/*
 * Loads the cost table for drawing item cards from the XML/extractItem resource into a dictionary
 * keyed by the type column, and serves lookups through GetCostData. Unlike the tables that skip
 * duplicates, a repeated type here logs the value and throws, so the file must have one row per
 * type.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Collections.Generic;

public class CostData
{
	public int type;
	//费用类型
	public int costtype;
	//费用数目
	public int costnum;
	//增加一次免费抽奖 多加次免费抽奖需要多的

	public int freenum;

	public int cardnum;
}
/// <summary>
/// 抽取道具卡时的费用
/// </summary>
public class GetCardQualityCost
{
	private bool IsCached = false;

	private Dictionary<int,CostData> GetCardQualityCostConfigdata  = new Dictionary<int, CostData>();

	public GetCardQualityCost()
	{
		Initialize();
	}
	
	public void Initialize()
	{
		ParseConfig();
	}
	
	public void ParseConfig()
	{
		GetCardQualityCostConfigdata.Clear();
		XmlDocument xmlDocument = new XmlDocument();
		TextAsset text = Resources.Load("XML/extractItem") as TextAsset;
		xmlDocument.LoadXml(text.text);
		XmlNodeList nodeList = xmlDocument.SelectSingleNode("Data").ChildNodes;
		foreach(XmlElement eachNode in nodeList)
		{

			CostData config = new CostData();
			foreach(XmlElement node in eachNode.ChildNodes)
			{
				// This is a stand-alone if; the else-if chain below handles the remaining tags,
				// and any tag outside these five is ignored.
				if(node.Name == "type")
				{
					config.type = int.Parse(node.InnerText);
				}
				if(node.Name == "money_type")
				{
					config.costtype = int.Parse(node.InnerText);
				}
				else if(node.Name == "money_data")
				{
					config.costnum = int.Parse(node.InnerText);
				}
				else if(node.Name == "free_times")
				{
					config.freenum = int.Parse(node.InnerText);
				}
				else if(node.Name == "item_num")
				{
					config.cardnum = int.Parse(node.InnerText);
				}
			}
			// A row missing its type element is stored under 0, so two such rows also trigger the
			// exception below.
			if(!GetCardQualityCostConfigdata.ContainsKey(config.type))
			{
				GetCardQualityCostConfigdata.Add(config.type, config);
			}
			else
			{
				Debug.Log((object)config.type);
				// Thrown from inside ParseConfig, so the constructor fails and IsCached stays
				// false.
				throw new Exception("装备配置表中没有包含指定的装备id");
			}
		}
		IsCached = true;
	}
	
	
	public CostData GetCostData(int n)
	{
		if(!IsCached)
		{
			ParseConfig ();
		}

		if(!GetCardQualityCostConfigdata.ContainsKey(n))
		{
			// The message does not include the requested key, and the caller gets null.
			CommonFunction.DebugLog("Dose not exist data with the key", LogType.Error);
			return null;
		}
		
		return (GetCardQualityCostConfigdata[n]);
		
		
	}
	
	
}
