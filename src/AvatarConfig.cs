/*
 * Loads the avatar table from the XML/Avatar text resource into two dictionaries keyed by EquipID.
 * One dictionary holds display data (prefab, part, gender, icon, texture, effects) and the other
 * holds the numeric attribute bonuses carried in a Properties message. The constructor parses
 * once, and each getter reparses only if IsCached is false before it looks up the key. Both
 * dictionaries are public and each ParseConfig call rebuilds them from scratch.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;

public class AvatarData
{
	public int EquipID;
	public string PrefabName;
	public int Part;
	public string SerialNum;
	public int Gender;
	public string Icon;
	public string _Texture;
	public string Effects;
}

public class AvatarAttributeData
{
	public int EquipID;
	/// <summary>
	/// Created with each instance so the parser can assign fields directly; fields absent from a
	/// row keep the Properties defaults.
	/// </summary>
	public telnorix.proto.msg.Properties Attrubutedata = new telnorix.proto.msg.Properties();
}

public class AvatarConfig
{

	/// <summary>
	/// Set only at the end of ParseConfig, so a parse that throws leaves it false and the next
	/// getter call tries again.
	/// </summary>
	private bool IsCached = false;
	
	public Dictionary<int,AvatarData> AvatarConfigdata = new Dictionary<int,AvatarData>();

	public Dictionary<int,AvatarAttributeData> AvatarAttributeConf = new Dictionary<int, AvatarAttributeData> ();
	
	public AvatarConfig()
	{
		Initialize();
	}
	
	public void Initialize()
	{
		ParseConfig();
	}
	
	public void ParseConfig()
	{
		// Clearing first lets ParseConfig be called again without Add throwing on keys already
		// present.
		AvatarConfigdata.Clear();
		AvatarAttributeConf.Clear();
		XmlDocument xmlDocument = new XmlDocument();
		TextAsset text = Resources.Load("XML/Avatar") as TextAsset;
		xmlDocument.LoadXml(text.text);
		XmlNodeList nodeList = xmlDocument.SelectSingleNode("Data").ChildNodes;
		// Each child of the root Data element is one avatar row; foreach casts every child to
		// XmlElement, so a comment or text node there throws InvalidCastException.
		foreach(XmlElement eachNode in nodeList)
		{
			AvatarData config = new AvatarData();
			AvatarAttributeData attribute = new AvatarAttributeData();
			foreach(XmlElement node in eachNode.ChildNodes)
			{
				// This is a separate if rather than part of the else-if chain; EquipID is written
				// to both records so they share one key.
				if(node.Name == "EquipID")
				{
					config.EquipID = int.Parse(node.InnerText);
					attribute.EquipID = int.Parse(node.InnerText);
				}
				if(node.Name == "PrefabName")
				{
					config.PrefabName = node.InnerText;
				}
				else if(node.Name == "Part")
				{
					config.Part = int.Parse(node.InnerText);
				}
				else if(node.Name == "SerialNum")
				{
					config.SerialNum = node.InnerText;
				}
				else if(node.Name == "Gender")
				{
					config.Gender = int.Parse(node.InnerText);
				}
				else if(node.Name == "Icon")
				{
					config.Icon = node.InnerText;
				}
				else if(node.Name == "Texture")
				{
					config._Texture = node.InnerText;
				}
				else if(node.Name == "Effects")
				{
					config.Effects = node.InnerText;
				}
				else if(node.Name == "escape_prob")
				{
					// uint.Parse throws on negative or non-numeric text, which aborts the whole
					// parse.
					attribute.Attrubutedata.escape_prob = uint.Parse(node.InnerText);
				}
				else if(node.Name == "goodcards_prob")
				{
					attribute.Attrubutedata.goodcards_prob = uint.Parse(node.InnerText);
				}
				else if(node.Name == "discount_special_fee")
				{
					attribute.Attrubutedata.discount_special_fee = uint.Parse(node.InnerText);
				}
				else if(node.Name == "build_discount")
				{
					attribute.Attrubutedata.build_discount = uint.Parse(node.InnerText);
				}
				else if(node.Name == "roll_precision")
				{
					attribute.Attrubutedata.roll_precision = uint.Parse(node.InnerText);
				}
				else if(node.Name == "buy_discount")
				{
					attribute.Attrubutedata.buy_discount = uint.Parse(node.InnerText);
				}
				else if(node.Name == "increase_honor")
				{
					attribute.Attrubutedata.increase_honor = uint.Parse(node.InnerText);
				}
			}
			// A row without an EquipID element is stored under 0; on duplicate IDs the first row
			// in the file wins and later ones are dropped without a message.
			if(!AvatarConfigdata.ContainsKey(config.EquipID))
			{
				AvatarConfigdata.Add(config.EquipID,config);
			}
			if(!AvatarAttributeConf.ContainsKey(attribute.EquipID))
			{
				AvatarAttributeConf.Add(attribute.EquipID, attribute);
			}
		}
		IsCached = true;
	}
	
	/// <summary>
	/// Returns null for an unknown ID rather than throwing.
	/// </summary>
	public AvatarData GetAvatarDate(int n)
	{
		if(!IsCached)
		{
			ParseConfig ();
		}
		if(!AvatarConfigdata.ContainsKey(n))
		{
			return null;
		}
		return AvatarConfigdata[n];
	}

	public AvatarAttributeData GetAvatarAttributeDate(int n)
	{
		if(!IsCached)
		{
			ParseConfig ();
		}
		if(!AvatarAttributeConf.ContainsKey(n))
		{
			return null;
		}
		return AvatarAttributeConf[n];
	}
	
}
