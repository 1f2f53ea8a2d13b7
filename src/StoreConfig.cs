/*
 * Loads store rows from the XML/client_store_Android text resource into StoreDatas at
 * construction, one StoreData per child of the Data root, and answers queries over that list.
 * ReadStoreData fills numeric fields with TryParse and passes the item_items text to
 * StrToItemData, which splits it into ItemData entries. The lookups scan StoreDatas linearly and
 * return null when it holds no rows, but an empty list when rows exist and none match.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class StoreConfig
{
    public List<StoreData> StoreDatas = new List<StoreData>();

    public StoreConfig()
    {
        Initialize();
    }

    public void Initialize()
    {
        ReadStoreData(); 
    }

    public List<StoreData> GetDataByType(int type)
    {
        // Null rather than an empty list signals that no rows are loaded; when rows exist but none
        // match, an empty list is returned.
        if (StoreDatas == null || StoreDatas.Count < 1)
        {
            return null;
        }

        List<StoreData> list = new List<StoreData>();
        foreach (StoreData data in StoreDatas)
        {
            if (data.ItemType == type)
            {
                list.Add(data);
            }
        }

        return list;
    }

    public List<StoreData> GetIOSItemDataList()
    {
        if (StoreDatas == null || StoreDatas.Count < 1)
        {
            return null;
        }
        // Each ID is looked up in this order, so the result follows this array, not file order.
        int[] ids = new int[]{7,8,9,10,11,12};
        List<StoreData> list = new List<StoreData>();
        for (int j = 0; j < ids.Length; j++)
        {
            StoreData data = GetStoreDataByID(ids[j]);
            // GetStoreDataByID returns null for an absent ID; that null is added once, and the
            // Contains check keeps later nulls and repeated rows out.
            if (!list.Contains(data))
            {
                list.Add(data);
            }
        }

        return list;
    }

    public List<StoreData> GetDataByTypes(int[] types)
    {
        if (StoreDatas == null || StoreDatas.Count < 1)
        {
            return null;
        }
        if (types == null || types.Length < 1)
        {
            return null;
        }

        List<StoreData> list = new List<StoreData>();
        // Rows are scanned in list order, so the result keeps StoreDatas order whatever the order
        // of types; the Contains check means a repeated type such as {2, 2} adds each match once.
        for (int i = 0; i < StoreDatas.Count; i++)
        {
            StoreData data = StoreDatas[i];
            for (int j = 0; j < types.Length; j++)
            {
                int type = types[j];
                if (data.ItemType == type)
                {
                    if (!list.Contains(data))
                    {
                        list.Add(data);
                    }
                }
            }
        }

        return list;
    }

    public void ReadStoreData()
    {
        // Clearing first makes a repeat call replace the rows instead of appending a second copy.
        StoreDatas.Clear();

        XmlDocument xmlObj = new XmlDocument();
        TextAsset TextAsset = Resources.Load("XML/" + GetStoreXmlName()) as TextAsset;

        xmlObj.LoadXml(TextAsset.text);

        XmlNodeList xmlNodeList = xmlObj.SelectSingleNode("Data").ChildNodes;

        // No duplicate check here: every row is appended, so GetStoreDataByID finds the first row
        // with a given item_id.
        foreach (XmlElement xmlNode in xmlNodeList)
        {
            StoreData storeData = new StoreData();

            foreach (XmlElement node in xmlNode)
            {
                if (node.Name == "item_id")
                {
                    // TryParse sets the field to 0 when the text is not a number, so bad values
                    // load as 0 without an error.
                    int.TryParse(node.InnerText, out storeData.ItemID);
                    continue;
                }
                if (node.Name == "item_type")
                {
                    int.TryParse(node.InnerText, out storeData.ItemType);
                    continue;
                }
                if (node.Name == "item_name")
                {
                    storeData.ItemName = node.InnerText;
                    continue;
                }

                if (node.Name == "item_texture")
                {
                    storeData.ItemTextureName = node.InnerText;
                    continue;
                }
                if (node.Name == "item_need_gold")
                {
                    float.TryParse(node.InnerText, out storeData.NeedGold);
                    continue;
                }
                if (node.Name == "item_need_diamond")
                {
                    int.TryParse(node.InnerText, out storeData.NeedDiamond);
                    continue;
                }
                if (node.Name == "item_need_bean")
                {
                    int.TryParse(node.InnerText, out storeData.NeedBean);
                    continue;
                }
                if (node.Name == "item_add_gold")
                {
                    int.TryParse(node.InnerText, out storeData.AddGold);
                    continue;
                }
                if (node.Name == "item_add_hp")
                {
                    int.TryParse(node.InnerText, out storeData.AddHP);
                    continue;
                }
                if (node.Name == "item_add_diamond")
                {
                    int.TryParse(node.InnerText, out storeData.AddDiamond);
                    continue;
                }

                if (node.Name == "item_items")
                {
                    string str = node.InnerText;
                    // Appends, so several item_items elements in one row add up.
                    storeData.items.AddRange(this.StrToItemData(str));
                    continue;
                }
            }

            StoreDatas.Add(storeData);
        }
    }

    /// <summary>
    /// Splits text like "1:1001:5;2:2002:1" on ';' into entries and each entry on ':' into type, id
    /// and number, giving two ItemData here. Entries with fewer than three parts, such as the empty
    /// piece after a trailing ';', are skipped, parts past the third are ignored, and unparsed
    /// numbers become 0. Null or empty input gives an empty list.
    /// </summary>
    public List<ItemData> StrToItemData(string str)
    {
        List<ItemData> list = new List<ItemData>();
        if (string.IsNullOrEmpty(str))
        {
            return list;
        }

        string[] items = str.Split(';');
        int size = items.Length;
        for (int i = 0; i < size; i++)
        {
            ItemData data = new ItemData();

            string[] itemInfo = items[i].Split(':');
            if (itemInfo.Length < 3)
            {
                continue;
            }
            int itemtype = 0;

            int.TryParse(itemInfo[0].TrimEnd(), out itemtype);
            int.TryParse(itemInfo[1].TrimEnd(), out data.id);
            int.TryParse(itemInfo[2].TrimEnd(), out data.number);

            // The cast keeps any integer, including values with no named ItemTypeEnum member.
            data.type = (ItemTypeEnum)itemtype;

            list.Add(data);
        }

        return list;
    }

    private string GetStoreXmlName()
    {
        // Fixed name, so ReadStoreData always loads XML/client_store_Android.
        return "client_store_Android";
    }

    public StoreData GetStoreDataByID(int id)
    {
        if (StoreDatas == null || StoreDatas.Count < 1)
        {
            return null;
        }

        // Linear scan returning the first row with the ID, or null when none has it.
        for (int i = 0; i < StoreDatas.Count; i++)
        {
            StoreData data = StoreDatas[i];
            if (data.ItemID == id)
            {
                return data;
            }
        }

        return null;
    }
}
