/*
 * Builds a table of TaskSignAwardDesc keyed by sign_times from the children of a Data root in the
 * XmlDocument, storing sign_award_desc text with it, and returns an entry or null.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class TaskSignAwardDescConfig
{
    public Dictionary<uint, TaskSignAwardDesc> TaskSignAwardDescdata = new Dictionary<uint, TaskSignAwardDesc>();

    private bool IsCached = false;

    public TaskSignAwardDescConfig()
    {
        Initialize();
    }

    public void Initialize()
    {
        ParseConfig();
    }

    public void ParseConfig()
    {
        TaskSignAwardDescdata.Clear();

        XmlDocument xmlObj = new XmlDocument();
        XmlNodeList xmlNodeList = xmlObj.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement xmlNode in xmlNodeList)
        {
            TaskSignAwardDesc config = new TaskSignAwardDesc();

            foreach (XmlElement node in xmlNode)
            {
                if (node.Name == "sign_times")
                {
                    // uint.Parse throws on empty, non-numeric or negative text; a row without
                    // sign_times is keyed under 0.
                    config.sign_times = uint.Parse(node.InnerText);
                    continue;
                }
                if (node.Name == "sign_award_desc")
                {
                    config.sign_award_desc = node.InnerText;
                    continue;
                }

            }
            // On repeated sign_times the first row is kept.
            if (!TaskSignAwardDescdata.ContainsKey(config.sign_times))
            {
                TaskSignAwardDescdata.Add(config.sign_times, config);
            }
        }

        // Set once the loop has read every row.
        IsCached = true;
    }

    public TaskSignAwardDesc GetTaskSignAwardDescData(uint t)
    {
        // Parses again only if IsCached is false; unknown counts give null.
        if (!IsCached)
        {
            ParseConfig();
        }

        if (!TaskSignAwardDescdata.ContainsKey(t))
        {
            return null;
        }


        return TaskSignAwardDescdata[t];

    }
}
