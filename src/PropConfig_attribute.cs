/*
 * Loads per-level growth values from the XML/itemGrow resource, one PropDate_attribute per row
 * with six quality columns, and keys each row by its next_level value. Construction parses at once
 * through Initialize. GetPropAttribuateData re-parses only when IsCached is false and returns null
 * for unknown levels.
 */
using System.Collections.Generic;
using System;
using System.Xml;
using UnityEngine;
using telnorix.proto;
using telnorix.proto.msg;
using telnorix.proto.config;

/// <summary>
/// One growth row; curLevel holds the value of the next_level tag, which is also its dictionary
/// key.
/// </summary>
public class PropDate_attribute
{
    
    public uint curLevel;  
    public uint quality1;
    public uint quality2;
    public uint quality3;
    public uint quality4;
    public uint quality5;
    public uint quality6;
	 
}
public class PropConfig_attribute
{
    Dictionary<uint, PropDate_attribute> PropConfigdata = new Dictionary<uint, PropDate_attribute>();
    bool IsCached;

    public PropConfig_attribute()
    {
        Initialize();
    }

    public void Initialize()
    {
        ParseConfig();
    }

    public void ParseConfig()
    {
        PropConfigdata.Clear();
        XmlDocument document = new XmlDocument();
        // A missing or non-text resource makes the cast yield null, and the .text access then
        // throws.
        document.LoadXml((Resources.Load("XML/itemGrow") as TextAsset).text);
        XmlNodeList nodelist = document.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement nodechild in nodelist)
        {
            PropDate_attribute item = new PropDate_attribute();
            foreach (XmlElement element in nodechild)
            {
                if (element.Name == "next_level")
                {
                    // Every tag goes through uint.Parse, so empty, negative or non-numeric text
                    // throws and stops the whole parse.
                    item.curLevel = uint.Parse(element.InnerText);
                }
                else if (element.Name == "quality1")
                {
                    item.quality1 = uint.Parse(element.InnerText);
                }
                else if (element.Name == "quality2")
                {
                    item.quality2 = uint.Parse(element.InnerText);
                }
                else if (element.Name == "quality3")
                {
                    item.quality3 = uint.Parse(element.InnerText);
                }
                else if (element.Name == "quality4")
                {
                    item.quality4 = uint.Parse(element.InnerText);
                }
                else if (element.Name == "quality5")
                {
                    item.quality5 = uint.Parse(element.InnerText);
                }
                else if (element.Name == "quality6")
                {
                    item.quality6 = uint.Parse(element.InnerText);
                }
            }
            // Two rows with the same next_level value throw, and that run does not set IsCached.
            if (!PropConfigdata.ContainsKey(item.curLevel))
            {
                PropConfigdata.Add(item.curLevel, item);
            }
            else
            {
                throw new Exception("装备配置表中没有包含指定的装备id"); ;
            }
        }
        IsCached = true;
    }

    public PropDate_attribute GetPropAttribuateData(uint n)
    {
        if (!IsCached)
        {
            ParseConfig();
        }

        // A missing key is logged through CommonFunction.DebugLog and returns null.
        if (!PropConfigdata.ContainsKey(n))
        {
            CommonFunction.DebugLog("Dose not exist data with the key", LogType.Log);
            return null;
        }
        return PropConfigdata[n];
    }
}
