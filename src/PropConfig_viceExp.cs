/*
 * Reads the XML/ItemExp resource into PropDate_viceExp rows keyed by cur_level. Each row holds six
 * per-quality values and six matching total values. The dictionary is static, so all instances
 * share it: constructing a new PropConfig_viceExp clears and refills the same table that earlier
 * instances read from, while IsCached is kept per instance. GetPropViceExpData parses only if its
 * own instance never finished a parse, and returns null for levels not in the file.
 */
using System.Collections.Generic;
using System;
using System.Xml;
using UnityEngine;
using telnorix.proto;
using telnorix.proto.msg;
using telnorix.proto.config;

/// <summary>
/// One row of the experience table; the quality fields come from the quality1 to quality6 tags, and
/// the total fields come from the quality1_total to quality6_total tags.
/// </summary>
public class PropDate_viceExp 
{
    public int curLevel;  
    public int quality1;
    public int quality2;
    public int quality3;
    public int quality4;
    public int quality5;
    public int quality6;
    public int quality1total;
    public int quality2total;
    public int quality3total;
    public int quality4total;
    public int quality5total;
    public int quality6total;
}
public class PropDateQuality1
{
	public int curLevel;
	public int quality1;
	
}

public class PropConfig_viceExp
{

    public PropConfig_viceExp()
    {
        Initialize();
    }
    /// <summary>
    /// Static and shared by every instance; ParseConfig on any instance clears it first, so if that
    /// parse throws, all instances see only the rows read before the failure.
    /// </summary>
    static Dictionary<int, PropDate_viceExp> PropConfigdata = new Dictionary<int, PropDate_viceExp>();
    /// <summary>
    /// Kept per instance, unlike the table, so it does not show whether the shared table is
    /// complete right now.
    /// </summary>
    bool IsCached;

    public void Initialize()
    {
        ParseConfig();
    }

    public void ParseConfig()
    {
        PropConfigdata.Clear();
        XmlDocument document = new XmlDocument();
        document.LoadXml((Resources.Load("XML/ItemExp") as TextAsset).text);
        XmlNodeList nodelist = document.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement nodechild in nodelist)
        {
            PropDate_viceExp item = new PropDate_viceExp();
            foreach (XmlElement element in nodechild)
            {
                if (element.Name == "cur_level")
                {
                    // All tags use int.Parse, so empty or non-numeric text throws, while negative
                    // values are accepted.
                    item.curLevel = int.Parse(element.InnerText);
                }
                else if (element.Name == "quality1")
                {
                    item.quality1 = int.Parse(element.InnerText);
                }
                else if (element.Name == "quality2")
                {
                    item.quality2 = int.Parse(element.InnerText);
                }
                else if (element.Name == "quality3")
                {
                    item.quality3 = int.Parse(element.InnerText);
                }
                else if (element.Name == "quality4")
                {
                    item.quality4 = int.Parse(element.InnerText);
                }
                else if (element.Name == "quality5")
                {
                    item.quality5 = int.Parse(element.InnerText);
                }
                else if (element.Name == "quality6")
                {
                    item.quality6 = int.Parse(element.InnerText);
                }
                else if (element.Name == "quality1_total")
                {
                    item.quality1total = int.Parse(element.InnerText);
                }
                else if (element.Name == "quality2_total")
                {
                    item.quality2total = int.Parse(element.InnerText);
                }
                else if (element.Name == "quality3_total")
                {
                    item.quality3total = int.Parse(element.InnerText);
                }
                else if (element.Name == "quality4_total")
                {
                    item.quality4total = int.Parse(element.InnerText);
                }
                else if (element.Name == "quality5_total")
                {
                    item.quality5total = int.Parse(element.InnerText);
                }
                else if (element.Name == "quality6_total")
                {
                    item.quality6total = int.Parse(element.InnerText);
                }

            }
            // A repeated cur_level throws, which leaves the shared table holding only the rows
            // before it.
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


    public PropDate_viceExp GetPropViceExpData(int n)
    {
        if (!IsCached)
        {
            ParseConfig();
        }
        if (!PropConfigdata.ContainsKey(n))
        {
            // The log line has the requested level appended, so key 7 logs the message followed by
            // 7.
            CommonFunction.DebugLog("Dose not exist data with the key" + n, LogType.Log);
            return null;
        }
        return PropConfigdata[n];
    }
}
