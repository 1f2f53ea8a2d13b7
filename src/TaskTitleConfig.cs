/*
 * Builds a TaskTitle table keyed by title_id from the children of a Data root in the XmlDocument,
 * copying title text, and returns the entry for a key or null.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class TaskTitleConfig
{
    public Dictionary<string, TaskTitle> TaskTitledata = new Dictionary<string, TaskTitle>();

    private bool IsCached = false;

    public TaskTitleConfig()
    {
        Initialize();
    }

    public void Initialize()
    {
        ParseConfig();
    }

    public void ParseConfig()
    {
        TaskTitledata.Clear();

        XmlDocument xmlObj = new XmlDocument();
        XmlNodeList xmlNodeList = xmlObj.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement xmlNode in xmlNodeList)
        {
            TaskTitle config = new TaskTitle();

            foreach (XmlElement node in xmlNode)
            {
                if (node.Name == "title_id")
                {
                    config.Id = node.InnerText;
                    continue;
                }
                if (node.Name == "title")
                {
                    config.Title = node.InnerText;
                    continue;
                }

            }
            // The first row per title_id is kept; a row missing title_id has a null key, and
            // ContainsKey throws ArgumentNullException.
            if (!TaskTitledata.ContainsKey(config.Id))
            {
                TaskTitledata.Add(config.Id, config);
            }
        }

        // Set once every row is read.
        IsCached = true;
    }

    public TaskTitle GetTaskTitleData(string t)
    {
        // Parses again only while IsCached is false; a null t throws from ContainsKey.
        if (!IsCached)
        {
            ParseConfig();
        }

        if (!TaskTitledata.ContainsKey(t))
        {
            return null;
        }


        return TaskTitledata[t];

    }
}
