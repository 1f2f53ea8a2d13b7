/*
 * Builds a table of TaskAwardTips keyed by tips_id from the children of a Data root in the
 * XmlDocument, reading tips_id and award_tips text from each, and answers lookups by that key with
 * null for unknown keys.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class TaskAwardTipsConfig
{
    public Dictionary<string, TaskAwardTips> TaskAwardTipsdata = new Dictionary<string, TaskAwardTips>();

    private bool IsCached = false;

    public TaskAwardTipsConfig()
    {
        Initialize();
    }

    public void Initialize()
    {
        ParseConfig();
    }

    public void ParseConfig()
    {
        TaskAwardTipsdata.Clear();

        XmlDocument xmlObj = new XmlDocument();
        XmlNodeList xmlNodeList = xmlObj.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement xmlNode in xmlNodeList)
        {
            TaskAwardTips config = new TaskAwardTips();

            foreach (XmlElement node in xmlNode)
            {
                if (node.Name == "tips_id")
                {
                    config.Tips_id = node.InnerText;
                    continue;
                }
                if (node.Name == "award_tips")
                {
                    config.AwardTips = node.InnerText;
                    continue;
                }

            }
            // The first row with a given tips_id wins; a row with no tips_id element has a null
            // key, and ContainsKey then throws ArgumentNullException.
            if (!TaskAwardTipsdata.ContainsKey(config.Tips_id))
            {
                TaskAwardTipsdata.Add(config.Tips_id, config);
            }
        }

        IsCached = true;
    }

    public TaskAwardTips GetTaskAwardTipsData(string t)
    {
        // Parses again only when IsCached is false; a null t makes ContainsKey throw.
        if (!IsCached)
        {
            ParseConfig();
        }

        if (!TaskAwardTipsdata.ContainsKey(t))
        {
            return null;
        }


        return TaskAwardTipsdata[t];

    }
}
