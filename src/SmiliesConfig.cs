/*
 * Builds an ID-keyed table of SmiliesData from the XML/Smilies text resource when constructed,
 * reading ID and IconName from each child of the Data root. GetSmiliesDate parses again only while
 * IsCached is false, and returns null for unknown IDs.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class SmiliesConfig
{
    public Dictionary<int, SmiliesData> SmiliesDatas = new Dictionary<int, SmiliesData>();

    /// <summary>
    /// Set inside the row loop, so it stays false when Data has no children, and every lookup then
    /// parses the resource again.
    /// </summary>
    private bool IsCached = false;

    public SmiliesConfig()
    {
        Initialize();
    }

    public void Initialize()
    {
        ParseConfig();
    }

    public void ParseConfig()
    {
        SmiliesDatas.Clear();

        XmlDocument xmlObj = new XmlDocument();
        TextAsset TextAsset = Resources.Load("XML/Smilies") as TextAsset;

        xmlObj.LoadXml(TextAsset.text);
        XmlNodeList xmlNodeList = xmlObj.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement xmlNode in xmlNodeList)
        {
            SmiliesData config = new SmiliesData();

            foreach (XmlElement node in xmlNode)
            {
                if (node.Name == "ID")
                {
                    // int.Parse throws on empty or non-numeric text; a row with no ID element
                    // keeps ID 0.
                    config.ID = int.Parse(node.InnerText);
                    continue;
                }
                if (node.Name == "IconName")
                {
                    config.IconName = node.InnerText;
                    continue;
                }
            }
            // On a duplicate ID the first row read is kept and later ones are dropped.
            if (!SmiliesDatas.ContainsKey(config.ID))
            {
                SmiliesDatas.Add(config.ID, config);
            }
            IsCached = true;
        }
    }

    public SmiliesData GetSmiliesDate(int n)
    {
        if (!IsCached)
        {
            ParseConfig();
        }

        if (!SmiliesDatas.ContainsKey(n))
        {
            CommonFunction.DebugLog("Dose not exist data with the key", LogType.Log);
            return null;
        }

        return SmiliesDatas[n];
    }
}
