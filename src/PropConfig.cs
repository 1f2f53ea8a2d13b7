/*
 * Loads item definitions from the XML/item text resource into a dictionary keyed by item id, and
 * serves lookups from it. The constructor runs Initialize, which runs ParseConfig, so the table is
 * filled as soon as an instance exists. GetPropData parses again only if IsCached is still false.
 * Each child of the Data root is one item, and each of its child elements is matched by tag name
 * onto a PropData field, its attributeData block or its Skillid list. A repeated item id stops the
 * parse with an exception.
 */
using System.Collections.Generic;
using System;
using System.Xml;
using UnityEngine;
using telnorix.proto.msg;
using telnorix.proto.config;


public class PropConfig 
{
	
    /// <summary>
    /// Maps item id to parsed PropData; it is cleared at the start of every ParseConfig, so a
    /// re-parse replaces entries rather than merging them.
    /// </summary>
    Dictionary<int, PropData> PropConfigdata = new Dictionary<int, PropData>();
    /// <summary>
    /// Set only after a parse gets through every row; a parse that throws does not set it.
    /// </summary>
    bool IsCached;
	
    public PropConfig()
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
        // Resources.Load gives null for a missing asset and the as-cast gives null for a
        // non-TextAsset, so either case throws here before any row is read.
        document.LoadXml((Resources.Load("XML/item") as TextAsset).text);
        XmlNodeList nodelist = document.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement nodechild in nodelist)
        {
            // Shared scratch value for the two TryParse calls; a failed parse writes 0 into it, so
            // bad item_id or level_limit text becomes 0 instead of throwing.
            int num;
            PropData item = new PropData();
            foreach (XmlElement element in nodechild)
            {
                if (element.Name == "item_id")
                {
                    // TrimEnd with an empty array strips trailing white space, so "1001 " parses
                    // as 1001.
                    int.TryParse(element.InnerText.TrimEnd(new char[0]), out num);
                    item.id = num;
                }
                else if (element.Name == "item_name")
                {
                    item.name = element.InnerText;
                }
                // This starts a second if-chain, but each tag matches at most one branch across
                // both chains, so every element still sets at most one field.
                if (element.Name == "level_limit")
                {
                    int.TryParse(element.InnerText.TrimEnd(new char[0]), out num);
                    item.levellimit = num;
                }
                else if (element.Name == "item_quanlity")
                {
                    // uint.Parse throws on empty, negative or non-numeric text, so all these tags
                    // must hold plain non-negative numbers.
                    item.quanlity = uint.Parse(element.InnerText);
                }
                else if (element.Name == "attribute_amount")
                {
                    item.attributeAmount = uint.Parse(element.InnerText);
                }
                else if (element.Name == "item_curlevel")
                {
                    item.itemCurlevel = uint.Parse(element.InnerText);
                }
                else if (element.Name == "item_maxlevel")
                {
                    item.itemMaxlevel = uint.Parse(element.InnerText);
                }
                else if (element.Name == "escape_prob")
                {
                    item.attributeData.escape_prob = uint.Parse(element.InnerText);
                }
                else if (element.Name == "goodcards_prob")
                {
                    item.attributeData.goodcards_prob = uint.Parse(element.InnerText);
                }
                else if (element.Name == "discount_special_fee")
                {
                    item.attributeData.discount_special_fee = uint.Parse(element.InnerText);
                }
                else if (element.Name == "build_discount")
                {
                    item.attributeData.build_discount = uint.Parse(element.InnerText);
                }
                else if (element.Name == "roll_precision")
                {
                    item.attributeData.roll_precision = uint.Parse(element.InnerText);
                }
                else if (element.Name == "buy_discount")
                {
                    item.attributeData.buy_discount = uint.Parse(element.InnerText);
                }
                else if (element.Name == "increase_honor")
                {
                    item.attributeData.increase_honor = uint.Parse(element.InnerText);
                }
                else if (element.Name == "skill1_id")
                {
                    // A zero skill id means the slot is empty. For example, skill1_id 0, skill2_id
                    // 12 and skill3_id 0 yield a single ItemSkill with id 12, level 1 and state 0.
                    if (uint.Parse(element.InnerText) != 0)
                    {
                        ItemSkill item2 = new ItemSkill();
                        item2.id = uint.Parse(element.InnerText);
                        item2.level = 1;
                        item2.state = 0;
                        item.Skillid.Add(item2);
                    }
                }
                else if (element.Name == "skill2_id")
                {
                    if (uint.Parse(element.InnerText) != 0)
                    {
                        ItemSkill item3 = new ItemSkill();
                        item3.id = uint.Parse(element.InnerText);
                        item3.level = 1;
                        item3.state = 0;
                        item.Skillid.Add(item3);
                    }
                }
                else if (element.Name == "skill3_id")
                {
                    if (uint.Parse(element.InnerText) != 0)
                    {
                        ItemSkill item4 = new ItemSkill();
                        item4.id = uint.Parse(element.InnerText);
                        item4.level = 1;
                        item4.state = 0;
                        item.Skillid.Add(item4);
                    }
                }
                else if (element.Name == "skill_unlocklevel")
                {
                    item.unlockLevel = uint.Parse(element.InnerText);
                }
                else if (element.Name == "skill_spritename")
                {
                    item.spritename = element.InnerText;
                }
                else if (element.Name == "specification")
                {
                    item.specification = element.InnerText;
                }
                else if (element.Name == "Triggertips")
                {
                    item.triggertips = element.InnerText;
                }

            }
            // A duplicate item id throws; rows already added stay in the dictionary, but this run
            // does not set IsCached.
            if (!PropConfigdata.ContainsKey(item.id))
            {
                PropConfigdata.Add(item.id, item);
            }
            else
            {
                throw new Exception("装备配置表中没有包含指定的装备id"); ;
            }
        }
        IsCached = true;
    }
	
    public PropData GetPropData(int n)
    {
        if (!IsCached)
        {
            ParseConfig();
        }

        // An unknown id is logged and returns null, so callers must check the result.
        if (!PropConfigdata.ContainsKey(n))
        {
            Debug.Log("Dose not exist data with the key");
            return null;
        }
        return PropConfigdata[n];
    }
}
