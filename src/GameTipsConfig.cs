/*
 * Loads game tips from the XML/gametips resource into a private dictionary keyed by tips_id and
 * returns them through GetGamePlayerTips, which logs and returns null for unknown IDs.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Collections.Generic;

public class GamePlayerTips
{
	public int ID;
	public string Content;
}

public class GameTipsConfig
{
	private bool IsCached = false;

	private Dictionary<int, GamePlayerTips> gamePlayerTipsData  = new Dictionary<int, GamePlayerTips>();

	public GameTipsConfig()
	{
		Initialize();
	}
	
	public void Initialize()
	{
		ParseConfig();
	}
	
	public void ParseConfig()
	{
		gamePlayerTipsData.Clear();
		XmlDocument xmlDocument = new XmlDocument();
		TextAsset text = Resources.Load("XML/gametips") as TextAsset;
		xmlDocument.LoadXml(text.text);
		XmlNodeList nodeList = xmlDocument.SelectSingleNode("Data").ChildNodes;
		foreach(XmlElement eachNode in nodeList)
		{
			GamePlayerTips config = new GamePlayerTips();
			foreach(XmlElement node in eachNode.ChildNodes)
			{
				if(node.Name == "tips_id")
				{
					config.ID = int.Parse(node.InnerText);
				}
				else if(node.Name == "tips_content")
				{
					// Turns the two-character sequence backslash-n stored in the XML text into a
					// real newline, so a tip written as Line one\nLine two displays on two lines.
					config.Content = node.InnerText.Replace("\\n","\n");
				}
			}
			// The first row wins on duplicate IDs; later duplicates are skipped without a message.
			if(!gamePlayerTipsData.ContainsKey(config.ID))
			{
				gamePlayerTipsData.Add(config.ID,config);
			}
		}
		IsCached = true;
	}
	
	public GamePlayerTips GetGamePlayerTips(int n)
	{
		if(!IsCached)
		{
			ParseConfig ();
		}
		if(!gamePlayerTipsData.ContainsKey(n))
		{
			CommonFunction.DebugLog("Dose not exist data with the key.." + n, LogType.Error);
			return null;
		}
		return gamePlayerTipsData[n];
	}
}
