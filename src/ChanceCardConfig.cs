/*
 * Reads the item card table from the XML/ItemRandom text resource into a private dictionary keyed
 * by item_id and serves lookups through GetItemCardData. That method logs an error and returns
 * null for unknown IDs. Parsing happens in the constructor, and again on lookup only while
 * IsCached is false.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;


/// <summary>
/// 道具卡数据
/// </summary>
public class CardData
{
	public int ItemType;
	public string CardName;
	public string CardIntroduce;
	public int CardQuality;
	public int ItemID;
	public int ObjectType;
}

/// <summary>
/// 道具卡配置文档
/// </summary>
public class ChanceCardConfig
{
	private bool IsCached = false;
	
	private Dictionary<int, CardData> ItemCardConfigdata = new Dictionary<int, CardData>();       	//  ID,CardData

	public ChanceCardConfig()
	{
		Initialize();
	}
	
	public void Initialize()
	{
		ReadChanceCardData();
	}
	
	
	/// <summary>
	/// 从xml中读取道具卡
	/// </summary>
	public void ReadChanceCardData()
	{
		ItemCardConfigdata.Clear();
		XmlDocument xmlDocument = new XmlDocument();
		TextAsset text = Resources.Load("XML/ItemRandom") as TextAsset;
		xmlDocument.LoadXml(text.text);
		XmlNodeList nodeList = xmlDocument.SelectSingleNode("Data").ChildNodes;
		foreach(XmlElement eachNode in nodeList)
		{
			CardData config = new CardData();
			// These are independent ifs, so every tag is tested; unknown tags are ignored and
			// missing ones leave the CardData default of 0 or null.
			foreach(XmlElement node in eachNode.ChildNodes)
			{
				
				if(node.Name == "item_name")
				{
					config.CardName = node.InnerText;
				}
				if(node.Name == "describle")
				{
					config.CardIntroduce = node.InnerText;
				}
				if(node.Name == "item_type")
				{
					config.ItemType = int.Parse(node.InnerText);
				}
				if(node.Name == "quality")
				{
					config.CardQuality = int.Parse(node.InnerText);
				}
				if(node.Name == "item_id")
				{
					config.ItemID = int.Parse(node.InnerText);
				}
				if(node.Name == "object_type")
				{
					config.ObjectType = int.Parse(node.InnerText);
				}
			}
			// Dictionary.Add throws ArgumentException on a repeated item_id, unlike the tables
			// that keep the first row; the exception stops parsing and leaves IsCached false.
			ItemCardConfigdata.Add(config.ItemID,config);
		}
		IsCached = true;
	}
	
	/// <summary>
	/// 得到道具卡道具卡数据
	/// </summary>
	/// <param name='n'>
	/// N.
	/// </param>
	public CardData GetItemCardData(int n)
	{
		if(!IsCached)
		{
			ReadChanceCardData ();
		}
		// Missing keys are reported through CommonFunction.DebugLog at error level before null is
		// returned.
		if(!ItemCardConfigdata.ContainsKey(n))
		{
			CommonFunction.DebugLog("Dose not exist data with the key.." + n, LogType.Error);
			return null;
		}
		return ItemCardConfigdata[n];
	}



}
