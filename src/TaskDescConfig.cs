/*
 * Builds a TaskDesc table keyed by desc_id from the child elements of a Data root in the
 * XmlDocument and returns the entry for a key, or null when absent.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class TaskDescConfig
{
    public Dictionary<string, TaskDesc> TaskDescdata = new Dictionary<string, TaskDesc>();

    private bool IsCached = false;

    public TaskDescConfig()
    {
        Initialize();
    }

    public void Initialize()
    {
        ParseConfig();
    }

    public void ParseConfig()
    {
        TaskDescdata.Clear();

        XmlDocument xmlObj = new XmlDocument();
        XmlNodeList xmlNodeList = xmlObj.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement xmlNode in xmlNodeList)
        {
            TaskDesc config = new TaskDesc();

            foreach (XmlElement node in xmlNode)
            {
                if (node.Name == "desc_id")
                {
                    config.Desc_Id = node.InnerText;
                    continue;
                }
                if (node.Name == "desc")
                {
                    config.Desc = node.InnerText;
                    continue;
                }

            }
            // Keeps the first row per desc_id; a row lacking desc_id has a null key, which makes
            // ContainsKey throw ArgumentNullException.
            if (!TaskDescdata.ContainsKey(config.Desc_Id))
            {
                TaskDescdata.Add(config.Desc_Id, config);
            }
        }

        IsCached = true;
    }

    public TaskDesc GetTaskDescData(string t)
    {
        // Parses again only while IsCached is false; passing a null t throws from ContainsKey.
        if (!IsCached)
        {
            ParseConfig();
        }
        if (!TaskDescdata.ContainsKey(t))
        {
            return null;
        }
        return TaskDescdata[t];
    }
}
