/*
 * Loads dialog lines into a list in file order from the file that UpdateVersionManager.GetFilePath
 * resolves for the name talk. GetDialogByID scans that list and returns the first entry with the
 * given id, or null.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Collections.Generic;

public class DialogData
{
	public int id;				
	/// <summary>
	/// Stays 3 when a row has no type element.
	/// </summary>
	public int type = 3;				//1：本轮出门说，2：离开时说，3：在格子停下说
	/// <summary>
	/// Defaults to empty rather than null, so a row without content still yields a usable string.
	/// </summary>
	public string context = string.Empty;	//文本

	public override string ToString ()
	{
		return 	"Dialog id = " + id + 
				";type = " + type + 
				";context = " + context;
	}
}

public class PVEDialogConfig
{
	public List<DialogData> dialogList;

	public PVEDialogConfig()
	{
		dialogList = new List<DialogData> ();
		Initialize();
	}
	
	public void Initialize()
	{
		ParseDialogConfig();
	}

	private void ParseDialogConfig()
	{
		dialogList.Clear();
		XmlDocument xmlDocument = new XmlDocument();
		string path = MonoSingleton<UpdateVersionManager>.Instance.GetFilePath ("talk");
		// XmlDocument.Load reads the resolved path; a missing file throws and the constructor
		// fails.
		xmlDocument.Load(path);

		XmlNodeList nodeList = xmlDocument.SelectSingleNode("Data").ChildNodes;
		foreach(XmlElement eachNode in nodeList)
		{
			DialogData config = new DialogData();
			foreach(XmlElement node in eachNode.ChildNodes)
			{
				if(node.Name == "id")
				{
					config.id = int.Parse(node.InnerText);
				}
				if(node.Name == "type")
				{
					config.type = int.Parse(node.InnerText);
				}
				if(node.Name == "content")
				{
					config.context = node.InnerText;
				}
			}
			dialogList.Add(config);
		}
	}

	public DialogData GetDialogByID(int id)
	{
		if(dialogList == null || dialogList.Count <= 0) return null;

		// i holds the count, read once before the loop, while j walks up from 0, so the earliest
		// matching row wins.
		for (int i = dialogList.Count,j=0; j < i; j++) {
			DialogData data = dialogList[j];
			if(data.id == id)
				return data;
		}
		return null;
	}
}
