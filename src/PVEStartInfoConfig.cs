/*
 * Loads the PVEGameInitConfig table, which holds the starting state of each PVE game, into
 * startInfoList and looks records up by id. Per-account values arrive as parallel ';'-separated
 * lists that are paired by position with the accids list. Within each record, the accids element
 * must therefore come before roll_order, init_money, init_seat and init_building. Otherwise
 * accid_list is still empty, and those fields come out null or are skipped. Initialize clears the
 * list before reparsing.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class StartInfoData
{
    public int id = 0;
    public List<int> double_list = null;
    public List<int> accid_list = null;
    public Dictionary<int, int> roll_dic = null;
    public Dictionary<int, int> cash_dic = null;
    public Dictionary<int, int> position_dic = null;
    /// <summary>
    /// Maps each account id to its own building table, as built by FormatBulidingDic.
    /// </summary>
    public Dictionary<int, Dictionary<int, int>> building_dic = null;

    public StartInfoData()
    {
        double_list = new List<int>();
        accid_list = new List<int>();
        cash_dic = new Dictionary<int, int>();
        roll_dic = new Dictionary<int, int>();
        position_dic = new Dictionary<int, int>();
        building_dic = new Dictionary<int, Dictionary<int, int>>();
    }
}

public class PVEStartInfoConfig
{
    public List<StartInfoData> startInfoList = new List<StartInfoData>();

    public PVEStartInfoConfig()
    {
        Initialize();
    }

    public void Initialize()
    {
        ParseStartInfoConfig();
    }

    private void ParseStartInfoConfig()
    {
        startInfoList.Clear();
        XmlDocument xmlDoc = new XmlDocument();
        string filePath = UpdateVersionManager.Instance.GetFilePath("PVEGameInitConfig");
        xmlDoc.Load(filePath);

        XmlNodeList xnl = xmlDoc.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement node in xnl)
        {
            StartInfoData data = new StartInfoData();
            foreach (XmlElement data_node in node)
            {
                //id
                if (data_node.Name == "id")
                {
                    data.id = int.Parse(data_node.InnerText);
                    continue;
                }

                //account list
                if (data_node.Name == "accids")
                {
                    data.accid_list = CommonFunction.GetSplitedList(data_node.InnerText, ';');
                    continue;
                }

                //bulding list
                if (data_node.Name == "duoble_building")
                {
                    // Unlike the per-account fields, this list is split on ',' and is not paired
                    // with accid_list.
                    data.double_list = CommonFunction.GetSplitedList(data_node.InnerText, ',');
                    continue;
                }

                //roll dic
                if (data_node.Name == "roll_order")
                {
                    List<int> roll_list = CommonFunction.GetSplitedList(data_node.InnerText, ';');
                    // For accids "11;12" and roll_order "2;1" this gives {11:2, 12:1}; a length
                    // mismatch gives null.
                    data.roll_dic = CreateDicByList(data.accid_list, roll_list);
                    continue;
                }

                //init cash
                if (data_node.Name == "init_money")
                {
                    List<int> cash_list = CommonFunction.GetSplitedList(data_node.InnerText, ';');
                    data.cash_dic = CreateDicByList(data.accid_list, cash_list);
                    continue;
                }

                //position dic
                if (data_node.Name == "init_seat")
                {
                    List<int> position_list = CommonFunction.GetSplitedList(data_node.InnerText, ';');
                    data.position_dic = CreateDicByList(data.accid_list, position_list);
                    continue;
                }

                // init building
                if (data_node.Name == "init_building")
                {
                    if (string.IsNullOrEmpty(data_node.InnerText))
                    {
                        continue;
                    }

                    // There is one semicolon-separated cell per account, in accid_list order. A count
                    // mismatch skips the whole field.
                    string[] sArray = data_node.InnerText.Split(';');
                    if (sArray == null || sArray.Length != data.accid_list.Count)
                    {
                        continue;
                    }

                    for (int i = 0; i < data.accid_list.Count; i++)
                    {
                        Dictionary<int, int> building_dic = FormatBulidingDic(data.accid_list[i],sArray[i]);
                        // A repeated account id in accid_list makes Add throw. The stored table is
                        // null when its cell yielded no parts.
                        data.building_dic.Add(data.accid_list[i], building_dic);
                    }
                    continue;
                }
            }
            startInfoList.Add(data);
        }
    }

    /// <summary>
    /// Pairs keys and values by index. Returns null if either list is null or empty or if their
    /// lengths differ; a duplicate key throws ArgumentException.
    /// </summary>
    private Dictionary<int, int> CreateDicByList(List<int> keyList, List<int> valueList)
    {
        if (keyList == null || keyList.Count == 0)
        {
            return null;
        }
        if (valueList == null || valueList.Count == 0)
        {
            return null;
        }
        if (valueList.Count != keyList.Count)
        {
            return null;
        }
        int len = keyList.Count;
        Dictionary<int, int> result=new Dictionary<int,int>();
        for (int i = 0; i < len; i++)
        {
            result.Add(keyList[i], valueList[i]);
        }
        return result;
    }

    /// <summary>
    /// Cells come from CommonFunction.GetRegexStrArray. A cell is kept only if it splits on ','
    /// into exactly two non-empty parts, which are then parsed with int.Parse. Returns null when no
    /// cells come back; otherwise it returns a table that may be empty.
    /// </summary>
    private Dictionary<int, int> FormatBulidingDic(int id,string bulidingStr)
    {
        Dictionary<int, int> result = new Dictionary<int, int>();
        string[] array = CommonFunction.GetRegexStrArray(bulidingStr);
        if(array == null || array.Length == 0)
        {
            return null;
        }
        for(int i = 0;i < array.Length;i++)
        {
            string cell = array[i];
            if(cell == null)
            {
                continue;
            }
            string[] cellArray = cell.Split(',');
            if(cellArray != null && cellArray.Length == 2)
            {
                string key = cellArray[0];
                string value = cellArray[1];
                if(!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    result.Add(int.Parse(key), int.Parse(value));
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Linear scan returning the first start-info record with the id, or null.
    /// </summary>
    public StartInfoData GetStartInfoByID(int infoID)
    {
        if (startInfoList == null || startInfoList.Count == 0)
        {
            return null;
        }

        for (int i = startInfoList.Count, j = 0; j < i; j++)
        {
            StartInfoData data = startInfoList[j];
            if (data.id == infoID)
            {
                return data;
            }
        }
        return null;
    }
}
