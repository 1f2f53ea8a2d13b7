/*
 * Loads card records from the XML/ItemInRoom resource into a dictionary keyed by item_id as soon
 * as the object is constructed. GetDate serves lookups from that dictionary and rereads the file
 * if nothing has been cached yet.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// One record from the XML. Any field whose child element is missing keeps its default value of 0
/// or null.
/// </summary>
public class RandomCardData
{
    public int item_id;
    public string item_name;
    public int item_type;
    public int quality;
    public string property;
    public string Cardename;
    public string backgroundname;
    public string cardinroom;
}

public class RandomCardConfig
{
    private bool IsCached = false;
    private Dictionary<int, RandomCardData> RandomcardConfig = new Dictionary<int, RandomCardData>();

    public RandomCardConfig()
    {
        Initialize();
    }

    public void Initialize()
    {
        ReadRandomCardData();
    }

    public void ReadRandomCardData()
    {
        // Clearing first means that rereading replaces the old records instead of merging with
        // them.
        RandomcardConfig.Clear();
        XmlDocument xmlDoc = new XmlDocument();
        // A null XmlResolver stops the XmlDocument from resolving external DTDs or entities while
        // loading.
        xmlDoc.XmlResolver = null;
        // If the resource is missing, the as cast yields null and the next line throws on
        // Doc.text.
        TextAsset Doc = Resources.Load("XML/ItemInRoom") as TextAsset;
        xmlDoc.LoadXml(Doc.text);

        XmlNodeList nodes = xmlDoc.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement ele in nodes)
        {
            RandomCardData data = new RandomCardData();
            // Matches child elements by name. Unknown names are ignored, and int.Parse throws on
            // non-numeric id, type or quality text.
            foreach (XmlElement childNode in ele)
            {
                if (childNode.Name == "item_id")
                {
                    data.item_id = int.Parse(childNode.InnerText);
                }
                else if (childNode.Name == "item_name")
                {
                    data.item_name = childNode.InnerText;
                }
                else if (childNode.Name == "item_type")
                {
                    data.item_type = int.Parse(childNode.InnerText);
                }
                else if (childNode.Name == "quality")
                {
                    data.quality = int.Parse(childNode.InnerText);
                }
                else if (childNode.Name == "property")
                {
                    data.property = childNode.InnerText;
                }
                else if (childNode.Name == "Cardename")
                {
                    data.Cardename = childNode.InnerText;
                }
                else if (childNode.Name == "backgroundname")
                {
                    data.backgroundname = childNode.InnerText;
                }
                else if (childNode.Name == "cardinroom")
                {
                    data.cardinroom = childNode.InnerText;
                }
            }

            // When item_ids are duplicated, the first record wins. A record with no item_id
            // element is stored under key 0.
            if (!RandomcardConfig.ContainsKey(data.item_id))
            {
                RandomcardConfig.Add(data.item_id, data);
            }
        }
        IsCached = true;
    }

    /// <summary>
    /// Returns null after logging when the key is absent, so callers must check the result.
    /// </summary>
    public RandomCardData GetDate(int n)
    {
        if (!IsCached)
        {
            ReadRandomCardData();
        }

        if (!RandomcardConfig.ContainsKey(n))
        {
            CommonFunction.DebugLog("Dose not exist data with the key", LogType.Log);
            return null;
        }
        return RandomcardConfig[n];
    }
}
