/*
 * Loads daily task rows from the XML/daily_task text resource into a table keyed by task id, once
 * at construction, and returns the Taskdata for an id or null. Each child of the Data root becomes
 * one Taskdata: id and type must be numeric, the icon and award fields are optional numbers, and
 * title, desc and award_tips are copied as text. TaskMainConfig parses the same element layout
 * from a different resource into its own table.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class TaskDailyConfig
{
    public Dictionary<uint, Taskdata> TaskDailyConfigdata = new Dictionary<uint, Taskdata>();

    /// <summary>
    /// Set after the row loop finishes, so GetTaskDailyData parses again only if no parse has
    /// completed.
    /// </summary>
    private bool IsCached = false;

    public TaskDailyConfig()
    {
        Initialize();
    }

    public void Initialize()
    {
        ParseConfig();
    }

    public void ParseConfig()
    {
        // Clearing first makes a repeat call reload rows rather than keep stale ones.
        TaskDailyConfigdata.Clear();

        XmlDocument xmlObj = new XmlDocument();
        TextAsset TextAsset = Resources.Load("XML/daily_task") as TextAsset;

        xmlObj.LoadXml(TextAsset.text);
        XmlNodeList xmlNodeList = xmlObj.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement xmlNode in xmlNodeList)
        {
            Taskdata config = new Taskdata();

            foreach (XmlElement node in xmlNode)
            {
                if (node.Name == "id")
                {
                    // uint.Parse throws FormatException on empty or non-numeric text and
                    // OverflowException on negative numbers, so id and type must hold valid
                    // unsigned values whenever the element exists; a row with no id element is
                    // keyed under 0.
                    config.tID = uint.Parse(node.InnerText);
                    continue;
                }
                if (node.Name == "type")
                {
                    config.tType = uint.Parse(node.InnerText);
                    continue;
                }
                if (node.Name == "icon")
                {
                    // Only exactly empty text is skipped, leaving the field 0; text of spaces is
                    // not empty and still reaches uint.Parse, which throws.
                    if (node.InnerText != string.Empty)
                    {
                        config.tTaskIcon = uint.Parse(node.InnerText);
                    }
                    continue;
                }
                if (node.Name == "title")
                {
                    config.tTitle = node.InnerText;
                    continue;
                }
                if (node.Name == "desc")
                {
                    config.tDesc = node.InnerText;
                    continue;
                }
                if (node.Name == "award_tips")
                {
                    config.tAward_tips = node.InnerText;
                    continue;
                }
                if (node.Name == "award_id1")
                {
                    // Same optional rule as icon: empty text leaves 0, so an absent award reads as
                    // 0.
                    if (node.InnerText != string.Empty)
                    {
                        config.tAward_id1 = uint.Parse(node.InnerText);
                    }
                    continue;
                }
                if (node.Name == "award_female_goods_id1")
                {
                    if (node.InnerText != string.Empty)
                    {
                        config.award_female_goods_id1 = uint.Parse(node.InnerText);
                    }
                    continue;
                }
                if (node.Name == "award_male_goods_id1")
                {
                    if (node.InnerText != string.Empty)
                    {
                        config.award_male_goods_id1 = uint.Parse(node.InnerText);
                    }
                    continue;
                }
                if (node.Name == "award_goods_num1")
                {
                    if (node.InnerText != string.Empty)
                    {
                        config.tAward_goods_num1 = uint.Parse(node.InnerText);
                    }
                    continue;
                }
                if (node.Name == "award_id2")
                {
                    if (node.InnerText != string.Empty)
                    {
                        config.tAward_id2 = uint.Parse(node.InnerText);
                    }
                    continue;
                }
                if (node.Name == "award_female_goods_id2")
                {
                    if (node.InnerText != string.Empty)
                    {
                        config.award_female_goods_id2 = uint.Parse(node.InnerText);
                    }
                    continue;
                }
                if (node.Name == "award_male_goods_id2")
                {
                    if (node.InnerText != string.Empty)
                    {
                        config.award_male_goods_id2 = uint.Parse(node.InnerText);
                    }
                    continue;
                }
                if (node.Name == "award_goods_num2")
                {
                    if (node.InnerText != string.Empty)
                    {
                        config.tAward_goods_num2 = uint.Parse(node.InnerText);
                    }
                    continue;
                }
            }

            // Duplicate ids keep the first row read; later rows with that id are dropped without
            // notice.
            if (!TaskDailyConfigdata.ContainsKey(config.tID))
            {
                TaskDailyConfigdata.Add(config.tID, config);
            }
        }

        IsCached = true;
    }

    public Taskdata GetTaskDailyData(uint id)
    {
        // The constructor has already parsed, so this normally goes straight to the lookup;
        // unknown ids return null.
        if (!IsCached)
        {
            ParseConfig();
        }

        if (!TaskDailyConfigdata.ContainsKey(id))
        {
            return null;
        }

        return TaskDailyConfigdata[id];
    }
}
