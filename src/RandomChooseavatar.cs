/*
 * Reads the XML/LoginChooseavatar resource twice, once for the boyavatarid column and once for the
 * girlavatarid column. Each read fills its own dictionary, keyed by the shared id column. The
 * getters return the entry for an id or null, reparsing a table when the flag they check is false.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;

public class LoginChooseavatarDate
{
	public int id;
	
	public int avatarid;
	
}


public class LoginChooseavatarConfig
{
	
	
	
	/// <summary>
	/// Set by ReadboyLoginchooseavatarConfig once its dictionary is built.
	/// </summary>
	private bool IsCachedboy = false;
	
	public Dictionary<int,LoginChooseavatarDate> boyLoginchooseavatarConfig = new Dictionary<int,LoginChooseavatarDate>();
	
	
	private bool IsCachedgirl = false;
	
	public Dictionary<int,LoginChooseavatarDate> girlLoginchooseavatarConfig = new Dictionary<int,LoginChooseavatarDate>();
	
	public LoginChooseavatarConfig()
	{
		Initialize();
	}
	
	public void Initialize()
	{
		// Both tables come from the same file, so each row's id maps to one boy avatar and one
		// girl avatar.
		ReadboyLoginchooseavatarConfig();
		ReadgirlLoginchooseavatarConfig();
	}
	
	public void ReadboyLoginchooseavatarConfig()
	{
		boyLoginchooseavatarConfig.Clear();
		XmlDocument xmlDocument = new XmlDocument();
		TextAsset text = Resources.Load("XML/LoginChooseavatar") as TextAsset;
		xmlDocument.LoadXml(text.text);
		XmlNodeList nodeList = xmlDocument.SelectSingleNode("Data").ChildNodes;
		foreach(XmlElement eachNode in nodeList)
		{
			LoginChooseavatarDate config = new LoginChooseavatarDate();
			foreach(XmlElement node in eachNode.ChildNodes)
			{
				if(node.Name == "id")
				{
					config.id = int.Parse(node.InnerText);
				}
				else if(node.Name == "boyavatarid")
				{
					// Only boyavatarid is read here; girlavatarid and any other tags fall through,
					// and a row lacking boyavatarid gets avatarid 0.
					config.avatarid = int.Parse(node.InnerText);
				}
							
			}
			// Duplicate ids keep the first row.
			if(!boyLoginchooseavatarConfig.ContainsKey(config.id))
			{
				boyLoginchooseavatarConfig.Add(config.id,config);
			}
		}
		IsCachedboy = true;
	}
	
	public void ReadgirlLoginchooseavatarConfig()
	{
		girlLoginchooseavatarConfig.Clear();
		XmlDocument xmlDocument = new XmlDocument();
		TextAsset text = Resources.Load("XML/LoginChooseavatar") as TextAsset;
		xmlDocument.LoadXml(text.text);
		XmlNodeList nodeList = xmlDocument.SelectSingleNode("Data").ChildNodes;
		foreach(XmlElement eachNode in nodeList)
		{
			LoginChooseavatarDate config = new LoginChooseavatarDate();
			foreach(XmlElement node in eachNode.ChildNodes)
			{
				if(node.Name == "id")
				{
					config.id = int.Parse(node.InnerText);
				}
				else if(node.Name == "girlavatarid")
				{
					// Mirrors the boy reader: only girlavatarid fills avatarid.
					config.avatarid = int.Parse(node.InnerText);
				}
						
			}
			if(!girlLoginchooseavatarConfig.ContainsKey(config.id))
			{
				girlLoginchooseavatarConfig.Add(config.id,config);
			}
		}
		IsCachedgirl = true;
	}
	
	public LoginChooseavatarDate GetboyDate(int n)
	{	
		if(!IsCachedboy)
		{
			ReadboyLoginchooseavatarConfig();
		}
		if(!boyLoginchooseavatarConfig.ContainsKey(n))
		{
			return null;
		}
		return boyLoginchooseavatarConfig[n];
	}
	
	/// <summary>
	/// Returns null when the id has no row in the girl table.
	/// </summary>
	public LoginChooseavatarDate GetgirlDate(int n)
	{	
		if(!IsCachedboy)
		{
			ReadgirlLoginchooseavatarConfig();
		}
		if(!girlLoginchooseavatarConfig.ContainsKey(n))
		{
			return null;
		}
		return girlLoginchooseavatarConfig[n];
	}
}
