/*
 * Loads skill rows from the XML/ItemSkill resource into a list and finds a row by skill id and
 * current level. Rows keep their file order. Lookup is a linear scan that returns the first row
 * whose skill_id and cur_level both match, so if two rows share that pair, the later one is never
 * returned. Parsing happens in the constructor, and again in GetPropskillData only while IsCached
 * is false.
 */
using System.Collections.Generic;
using System;
using System.Xml;
using UnityEngine;
using telnorix.proto.msg;
using telnorix.proto.config;

/// <summary>
/// One parsed row; cur_level, max_level and unlock_level feed skillcurrentlevel, skillmaxlevel and
/// skillunlocklevel, and the other tags feed the field of the same name.
/// </summary>
public class Itemskill
{
   
    public int id;
    public uint skillid;
	public int skillcurrentlevel;
	public int skillmaxlevel;
	public int skillunlocklevel;
	public int strength_gold;
	public uint strength_itemid;
	public int strength_itemnum;
	public int upgrade_level;
	public string skill_description;
}
public class PropSkillConfig
{
    bool IsCached;
    /// <summary>
    /// A list rather than a dictionary, because rows are found by two fields together.
    /// </summary>
    List<Itemskill> PropskillConfigdata = new List<Itemskill>();
	public PropSkillConfig()
    {
		Initialize();
    }

	public void Initialize()
    {
        ParseConfig();
    }
	
	public void ParseConfig()
    {
        PropskillConfigdata.Clear();
        XmlDocument document = new XmlDocument();
        document.LoadXml((Resources.Load("XML/ItemSkill") as TextAsset).text);
        XmlNodeList nodelist = document.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement nodechild in nodelist)
        {
            Itemskill item = new Itemskill();
            foreach (XmlElement element in nodechild)
            {
                if (element.Name == "id")
                {
                    // The int and uint parses throw on bad text; skill_id and strength_itemid use
                    // uint, so negative text there also throws.
                    item.id =  int.Parse(element.InnerText);
                }
                else if (element.Name == "skill_id")
                {
                    item.skillid = uint.Parse(element.InnerText);
                }
                else if (element.Name == "cur_level")
                {
				item.skillcurrentlevel = int.Parse(element.InnerText);
				
                }
                else if (element.Name == "max_level")
                {
				item.skillmaxlevel = int.Parse(element.InnerText);
                }
                else if (element.Name == "unlock_level")
                {
				item.skillunlocklevel = int.Parse(element.InnerText);
                }
                else if (element.Name == "strength_gold")
                {
				item.strength_gold = int.Parse(element.InnerText);
                }
                else if (element.Name == "strength_itemid")
                {
				item.strength_itemid = uint.Parse(element.InnerText);
                }
                else if (element.Name == "strength_itemnum")
                {
				item.strength_itemnum = int.Parse(element.InnerText);
                }
                else if (element.Name == "upgrade_level")
                {
				item.upgrade_level =  int.Parse(element.InnerText);
                }
                else if (element.Name == "skill_description")
                {
				item.skill_description = element.InnerText;
                }
                
            }
            if (!PropskillConfigdata.Contains(item))
            {
                PropskillConfigdata.Add(item);
            }
            else
            {
                Debug.Log(PropskillConfigdata.Count);
                throw new Exception("装备配置表中没有包含指定的装备id"); ;
            }
        }
        IsCached = true;
    }
	
	public Itemskill GetPropskillData(uint skillid,uint level)
    {
		ItemSkill itemskill = new ItemSkill();
        if (!IsCached)
        {
            ParseConfig();
        }
		for(int i = 0;i<PropskillConfigdata.Count;i++)
		{
			// level is cast to int for the comparison; a level above int.MaxValue wraps to a
			// negative number in the default unchecked context and so matches no row.
			if(PropskillConfigdata[i].skillid == skillid && PropskillConfigdata[i].skillcurrentlevel == (int)level)
			{
				return PropskillConfigdata[i];
			}
		}
		// Returns null when no row has the requested pair.
		return null;
    }

}
