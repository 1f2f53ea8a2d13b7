/*
 * Loads shared text entries from the XML/CommonLanguage resource into CLConfig, keyed by tips_id
 * with tips_info as the text, and GetCommomDate returns the entry or null.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;


/// <summary>
/// 全局通用文本数据
/// </summary>
public class CommonDate
{
	public int CID;
	public string CInfo;
}

/// <summary>
/// 全局通用文本配置文档
/// </summary>
public class CommonLanguageConfig
{
	
	private bool IsCached = false;
	
	public Dictionary<int,CommonDate> CLConfig  = new Dictionary<int,CommonDate>();

	public CommonLanguageConfig()
	{
		Initialize();
	}
	
	public void Initialize()
	{
		ParseConfig();
	}
	
	public void ParseConfig()
	{
		CLConfig.Clear();
		XmlDocument xmlDocument = new XmlDocument();
		TextAsset text = Resources.Load("XML/CommonLanguage") as TextAsset;
		xmlDocument.LoadXml(text.text);
		XmlNodeList nodeList = xmlDocument.SelectSingleNode("Data").ChildNodes;
		foreach(XmlElement eachNode in nodeList)
		{
			CommonDate config = new CommonDate();
			foreach(XmlElement node in eachNode.ChildNodes)
			{
				if(node.Name == "tips_id")
				{
					config.CID = int.Parse(node.InnerText);
				}
				if(node.Name == "tips_info")
				{
					config.CInfo = node.InnerText;
				}
			}
			// Duplicate tips_id rows keep the first one; a row lacking tips_id is stored under 0.
			if(!CLConfig.ContainsKey(config.CID))
			{
				CLConfig.Add(config.CID,config);
			}
		}

	}
	
	public CommonDate GetCommomDate(int n)
	{
		// Whenever IsCached is false this calls ParseConfig, which clears and rebuilds CLConfig
		// from the resource before the lookup.
		if(!IsCached)
		{
			ParseConfig ();
		}
		if(!CLConfig.ContainsKey(n))
		{
			return null;
		}
		return CLConfig[n];
	}
}
