/*
 * Loads three PVE XML tables (drops, dungeons and levels) into in-memory lists and answers lookups
 * over them. Each config class parses its file from its constructor through Initialize, which
 * clears its lists before rebuilding them, so calling Initialize again reloads from the path
 * UpdateVersionManager returns. Every parser walks the children of the root Data element and
 * builds one record per child. It fills fields by matching each sub-element's name and skips names
 * it does not know. Lookups are linear scans that return the first record whose id matches, or
 * null.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// Holds one DropData per record of the drop table. Each record's rewards are flattened into its
/// item_list as ItemData entries tagged with an ItemTypeEnum.
/// </summary>
public class PVEDropConfig
{
    /// <summary>
    /// Filled in file order. Records with the same id are all kept, but GetDropDataByID only ever
    /// returns the first of them.
    /// </summary>
    public List<DropData> dropList = new List<DropData>();

    public PVEDropConfig()
    {
        Initialize();
    }

    /// <summary>
    /// Public so the table can be reparsed; the parser clears dropList first, so a reload replaces
    /// the records rather than appending to them.
    /// </summary>
    public void Initialize()
    {
        ParseDropItemsConfig();
    }

    private void ParseDropItemsConfig()
    {
        dropList.Clear();
        XmlDocument xmlDoc = new XmlDocument();
        string filePath = UpdateVersionManager.Instance.GetFilePath("PVEDropConfig");
        // XmlDocument.Load throws if the file is missing or is not well-formed XML, and the
        // exception propagates out of the constructor.
        xmlDoc.Load(filePath);

        // The foreach casts each child to XmlElement, so the Data root is expected to hold only
        // element children; a comment or text child would throw InvalidCastException.
        XmlNodeList xnl = xmlDoc.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement node in xnl)
        {
            // A fresh record per child; its sub-elements may appear in any order because each one
            // is matched by name.
            DropData data = new DropData();
            foreach (XmlElement data_node in node)
            {
                //id
                if (data_node.Name == "id")
                {
                    // int.Parse throws FormatException on empty or non-numeric text, which aborts
                    // the whole load.
                    data.id = int.Parse(data_node.InnerText);
                    continue;
                }

                //gold
                if (data_node.Name == "gold")
                {
                    // Gold entries carry the amount in number and use id 0. For the text
                    // "100;200:5", FormatedList yields [100, 200], so two Gold items with numbers
                    // 100 and 200 are added.
                    List<int> goldRange = FormatedList(data_node.InnerText);
                    if (goldRange != null)
                    {
                        foreach (int gold in goldRange)
                        {
                            AddToItemList(data, ItemTypeEnum.Gold, 0, gold);
                        }
                    }
                    continue;
                }

                //daimond
                if (data_node.Name == "diamond")
                {
                    List<int> daimondRange = FormatedList(data_node.InnerText);
                    if (daimondRange != null)
                    {
                        foreach (int daimond in daimondRange)
                        {
                            // Same shape as gold: each listed amount becomes a Daimond item with
                            // id 0.
                            AddToItemList(data, ItemTypeEnum.Daimond, 0, daimond);
                        }
                    }
                    continue;
                }

                //Items
                if (data_node.Name == "item")
                {
                    // For "3001:2;3002:1" the dictionary is {3001:2, 3002:1}, which adds Item
                    // entries with id 3001 and number 2, and with id 3002 and number 1, in the
                    // dictionary's enumeration order.
                    Dictionary<int, int> itemDic = FormatedDic(data_node.InnerText);
                    if (itemDic != null)
                    {
                        foreach (var item in itemDic)
                        {
                            AddToItemList(data, ItemTypeEnum.Item, item.Key, item.Value);
                        }
                    }
                    continue;
                }

                //male_avatar
                if (data_node.Name == "male_avatar")
                {
                    Dictionary<int, int> maleDic = FormatedDic(data_node.InnerText);
                    if (maleDic != null)
                    {
                        foreach (var item in maleDic)
                        {
                            // Avatar entries parse exactly like item entries; they differ only in
                            // the ItemTypeEnum they are tagged with.
                            AddToItemList(data, ItemTypeEnum.Avatar_Male, item.Key, item.Value);
                        }
                    }
                    continue;
                }

                //female_avatar
                if (data_node.Name == "female_avatar")
                {
                    Dictionary<int, int> femaleDic = FormatedDic(data_node.InnerText);
                    if (femaleDic != null)
                    {
                        foreach (var item in femaleDic)
                        {
                            AddToItemList(data, ItemTypeEnum.Avatar_Female, item.Key, item.Value);
                        }
                    }
                    continue;
                }

            }
            // The record is kept whatever elements it had; a missing element leaves that field as
            // the DropData constructor set it.
            dropList.Add(data);
        }
    }

    /// <summary>
    /// Splits on ';' and keeps only the text before the first ':' in each cell. Empty cells and
    /// cells that start with ':' are skipped, and any other non-numeric head makes int.Parse throw.
    /// Returns null for null or empty input; otherwise it returns a list that may be empty, e.g.
    /// ";;" gives [].
    /// </summary>
    private List<int> FormatedList(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return null;
        }

        string[] sArray = str.Split(';');
        if (sArray != null && sArray.Length > 0)
        {
            List<int> valueList = new List<int>();
            for (int i = 0; i < sArray.Length; i++)
            {
                string value = sArray[i];
                if (string.IsNullOrEmpty(value))
                {
                    continue;
                }
                else
                {
                    string[] cellArray = value.Split(':');
                    if (cellArray != null && cellArray.Length > 0)
                    {
                        string num = cellArray[0];
                        if (!string.IsNullOrEmpty(num))
                        {
                            valueList.Add(int.Parse(num));
                        }
                    }
                }
            }
            return valueList;
        }
        return null;
    }

    /// <summary>
    /// Parses "id:count" pairs separated by ';'. TryParse leaves 0 on failure, so malformed parts
    /// fail the id &gt; 0 &amp;&amp; num &gt; 0 check and the pair is dropped, as are pairs with
    /// zero or negative values. Parts after the second ':' are ignored. A repeated positive id
    /// makes Dictionary.Add throw ArgumentException. Example: "5:2;abc:1;7:0" yields {5:2}.
    /// </summary>
    private Dictionary<int, int> FormatedDic(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return null;
        }

        string[] sArray = str.Split(';');
        if (sArray != null && sArray.Length > 0)
        {
            Dictionary<int, int> valueDic = new Dictionary<int, int>();
            for (int i = 0; i < sArray.Length; i++)
            {
                string[] sArray2 = sArray[i].Split(':');
                if (sArray2 != null && sArray2.Length >= 2)
                {
                    int id = -1;
                    int num = -1;
                    int.TryParse(sArray2[0],out id);
                    int.TryParse(sArray2[1],out num);
                    if (id > 0 && num > 0)
                    {
                        valueDic.Add(id, num);
                    }
                }
            }
            return valueDic;
        }
        return null;
    }

    /// <summary>
    /// Builds one ItemData with an empty icon and appends it to the record's item_list, which must
    /// already be a non-null list.
    /// </summary>
    private void AddToItemList(DropData target, ItemTypeEnum mType, int mID, int mNum)
    {
        ItemData item_data = new ItemData();
        item_data.type = mType;
        item_data.id = mID;
        item_data.number = mNum;
        item_data.icon = string.Empty;
        target.item_list.Add(item_data);
    }

    /// <summary>
    /// Returns the first record with a matching id. Returns null when none matches or when the list
    /// is empty.
    /// </summary>
    public DropData GetDropDataByID(int dropID)
    {
        if (dropList == null || dropList.Count == 0)
        {
            return null;
        }

        // i holds the count, read once before the loop; j is the index being checked.
        for (int i = dropList.Count, j = 0; j < i; j++)
        {
            DropData data = dropList[j];
            if (data.id == dropID)
            {
                return data;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns only the Item and avatar entries of a drop, leaving out Gold and Daimond. Returns
    /// null when the id is unknown, and an empty list when the drop has none of those entries.
    /// </summary>
    public List<ItemData> GetDropItemsByID(int dropID)
    {
        DropData dropData = GetDropDataByID(dropID);
        if (dropData == null)
        {
            return null;
        }

        List<ItemData> itemList = new List<ItemData>();

        List<ItemData> dropItemList = dropData.item_list;
        if(dropItemList != null)
        {
            foreach(ItemData itemData in dropItemList)
            {
                if (itemData.type == ItemTypeEnum.Item || itemData.type == ItemTypeEnum.Avatar_Female || itemData.type == ItemTypeEnum.Avatar_Male)
                {
                    itemList.Add(itemData);
                }
            }
        }
        return itemList;
    }
}

/// <summary>
/// One row of the dungeon table: its place in a pre/next chain, the level ids it contains, and its
/// limit and cost tables keyed by enum.
/// </summary>
public class DungeonData
{
    public int id = 0;
    public int index;
    public int pre_id = 0;
    public int next_id = 0;
    /// <summary>
    /// Stays null unless the record has a level_id element.
    /// </summary>
    public List<int> level_list = null;
    public DungeonTypeEnum type;
    public string name = null;
    public string icon = null;
    public string description = null;
    public SwitchTypeEnum dungeon_switch = SwitchTypeEnum.Close;
    public Dictionary<LimitTypeEnum, int> limit_dic = null;
    public Dictionary<CostTypeEnum, int> cost_dic = null;

    /// <summary>
    /// Starts with empty limit and cost tables and the switch closed. The parser replaces the
    /// tables with whatever CommonFunction returns when limit or cost elements are present.
    /// </summary>
    public DungeonData()
    {
        limit_dic = new Dictionary<LimitTypeEnum, int>();
        cost_dic = new Dictionary<CostTypeEnum, int>();
        dungeon_switch = SwitchTypeEnum.Close;
    }
}

/// <summary>
/// Sorts dungeon records into three lists by DungeonTypeEnum, each kept in file order.
/// </summary>
public class PVEDungeonConfig
{
    public List<DungeonData> dungeon_Normal_List = new List<DungeonData>();
    public List<DungeonData> dungeon_Elite_List = new List<DungeonData>();
    public List<DungeonData> dungeon_Activity_List = new List<DungeonData>();
    
    public PVEDungeonConfig()
    {
        Initialize();
    }

    public void Initialize()
    {
        ParseDungeonConfig();
    }

    private void ParseDungeonConfig()
    {
        // Clearing all three lists first keeps a reload from duplicating entries.
        dungeon_Normal_List.Clear();
        dungeon_Elite_List.Clear();
        dungeon_Activity_List.Clear();
        XmlDocument xmlDoc = new XmlDocument();
        string filePath = UpdateVersionManager.Instance.GetFilePath("PVEDungeonConfig");
        xmlDoc.Load(filePath);

        XmlNodeList xnl = xmlDoc.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement node in xnl)
        {
            DungeonData data = new DungeonData();
            foreach (XmlElement data_node in node)
            {
                //id
                if (data_node.Name == "id")
                {
                    data.id = int.Parse(data_node.InnerText);
                    continue;
                }

                //pre id
                if (data_node.Name == "pre_level_id")
                {
                    // pre_level_id and follow_level_id link dungeons into a chain; each field
                    // stays 0 when its element is absent.
                    data.pre_id = int.Parse(data_node.InnerText);
                    continue;
                }

                //next id
                if (data_node.Name == "follow_level_id")
                {
                    data.next_id = int.Parse(data_node.InnerText);
                    continue;
                }

                //name
                if (data_node.Name == "name")
                {
                    data.name = data_node.InnerText;
                    continue;
                }

                //desc
                if (data_node.Name == "description")
                {
                    data.description = data_node.InnerText;
                    continue;
                }

                //index
                if (data_node.Name == "index")
                {
                    data.index = int.Parse(data_node.InnerText);
                    continue;
                }

                //type
                if (data_node.Name == "type")
                {
                    // The number is cast straight to DungeonTypeEnum without a range check, so an
                    // unnamed value is kept as is and later matches none of the three lists.
                    data.type = (DungeonTypeEnum)(int.Parse(data_node.InnerText));
                    continue;
                }

                //switch
                if (data_node.Name == "switch")
                {
                    data.dungeon_switch = (SwitchTypeEnum)(int.Parse(data_node.InnerText));
                    continue;
                }

                //levelids
                if (data_node.Name == "level_id")
                {
                    data.level_list = CommonFunction.GetSplitedList(data_node.InnerText, ';');
                    continue;
                }

                //limit
                if (data_node.Name == "limit")
                {
                    data.limit_dic = CommonFunction.FormatedPVELimitDic(data_node.InnerText);
                    continue;
                }

                //cost
                if (data_node.Name == "cost")
                {
                    data.cost_dic = CommonFunction.FormatedPVECostDic(data_node.InnerText);
                    continue;
                }
            }

            //根据type，插入到不同的list
            if(data.type == DungeonTypeEnum.Normal)
            {
                dungeon_Normal_List.Add(data);
            }
            else if(data.type == DungeonTypeEnum.Elite)
            {
                dungeon_Elite_List.Add(data);
            }
            else if (data.type == DungeonTypeEnum.Activity)
            {
                dungeon_Activity_List.Add(data);
            }
        }
    }

    /// <summary>
    /// Searches Normal, then Elite, then Activity. If an id appears in more than one list, the
    /// earlier list wins. Returns null when nothing matches.
    /// </summary>
    public DungeonData GetDungeonDataByID(int dungeonID)
    {
        if (dungeon_Normal_List != null)
        {
            foreach (DungeonData data in dungeon_Normal_List)
            {
                if (data.id == dungeonID)
                {
                    return data;
                }
            }
        }

        if (dungeon_Elite_List != null)
        {
            foreach (DungeonData data in dungeon_Elite_List)
            {
                if (data.id == dungeonID)
                {
                    return data;
                }
            }
        }

        if (dungeon_Activity_List != null)
        {
            foreach (DungeonData data in dungeon_Activity_List)
            {
                if (data.id == dungeonID)
                {
                    return data;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// The default dungeon of a type is the first one of that type in file order. Returns null when
    /// that list is empty or the type is not one of the three handled.
    /// </summary>
    public DungeonData GetDefaultDungeon(DungeonTypeEnum type)
    {
        DungeonData result = null;
        switch(type)
        {
            case DungeonTypeEnum.Normal:
                if(dungeon_Normal_List != null && dungeon_Normal_List.Count > 0)
                {
                    result = dungeon_Normal_List[0];
                }
                break;
            case DungeonTypeEnum.Elite:
                if (dungeon_Elite_List != null && dungeon_Elite_List.Count > 0)
                {
                    result = dungeon_Elite_List[0];
                }
                break;
            case DungeonTypeEnum.Activity:
                if (dungeon_Activity_List != null && dungeon_Activity_List.Count > 0)
                {
                    result = dungeon_Activity_List[0];
                }
                break;
        }
        return result;
    }
}

/// <summary>
/// One row of the level table: chain links, drop and start-info ids, round and time limits, display
/// text, and limit, cost and pass tables.
/// </summary>
public class LevelData
{
    public int id = 0;
    public int index; //关卡序号，从1开始
    public int type; //类型：（1-新手关卡，2-普通关卡）
    public int chapter;   //归属章节
    public int dungeon;   //归属副本，取代chapter
    public int pre_id = 0; //前置关卡
    public int next_id = 0;   //后续关卡
    public int drop_id = 0;//掉落价格
    public int startInfo = 0; //初始化数据
    public int map_id = 0;
    public int totalRounds;
    public int totalSeconds;
    public string name = null;
    public string icon = null;
    public string desc = null;
    public string script = null;
    public string background = null;
    public string flag;
    public List<int> assess_list = null;//评估
    public Dictionary<LimitTypeEnum, int> limit_dic = null;    //限制
    public Dictionary<CostTypeEnum, int> cost_dic = null;  //消耗
    public Dictionary<PassTypeEnum, int> pass_dic = null;  //破僵
    public List<string> descList = new List<string>();
    public SwitchTypeEnum level_switch = SwitchTypeEnum.Close;

    /// <summary>
    /// Tables start empty and the switch closed. The parser may replace the tables with
    /// CommonFunction results when limit, cost or pass_condition elements are present.
    /// </summary>
    public LevelData()
    {
        limit_dic = new Dictionary<LimitTypeEnum, int>();
        cost_dic = new Dictionary<CostTypeEnum, int>();
        pass_dic = new Dictionary<PassTypeEnum, int>();
        descList = new List<string>();
        level_switch = SwitchTypeEnum.Close;
    }

    /// <summary>
    /// Returns the cost stored for a type, or 0 when the table is null or has no entry for that
    /// type. For cost_dic {A:5}, asking for A gives 5 and any other type gives 0.
    /// </summary>
    public int GetCostByType(CostTypeEnum type)
    {
        if (cost_dic == null)
        {
            return 0;
        }

        foreach (var cost in cost_dic)
        {
            if (cost.Key == type)
            {
                return cost.Value;
            }
        }
        return 0;
    }
}

/// <summary>
/// Keeps every level record in file order and filters them by id, dungeon, chapter and switch
/// state.
/// </summary>
public class PVELevelConfig
{
    public List<LevelData> levelList = new List<LevelData>();

    public PVELevelConfig()
    {
        Initialize();
    }

    public void Initialize()
    {
        ParseLevelConfig();
    }

    private void ParseLevelConfig()
    {
        levelList.Clear();
        XmlDocument xmlDoc = new XmlDocument();
        string filePath = UpdateVersionManager.Instance.GetFilePath("PVELevelConfig");
        xmlDoc.Load(filePath);

        XmlNodeList xnl = xmlDoc.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement node in xnl)
        {
            LevelData data = new LevelData();
            foreach (XmlElement data_node in node)
            {
                //id
                if (data_node.Name == "id")
                {
                    data.id = int.Parse(data_node.InnerText);
                    continue;
                }

                //type
                if (data_node.Name == "type")
                {
                    // Unlike the dungeon table, the level type stays a raw int.
                    data.type = int.Parse(data_node.InnerText);
                    continue;
                }

                //flag
                if (data_node.Name == "flag")
                {
                    data.flag = data_node.InnerText;
                    continue;
                }

                //chapter
                if (data_node.Name == "chapter")
                {
                    data.chapter = int.Parse(data_node.InnerText);
                    continue;
                }

                //index
                if (data_node.Name == "index")
                {
                    data.index = int.Parse(data_node.InnerText);
                    continue;
                }

                //dungeon_id
                if (data_node.Name == "dungeon_id")
                {
                    data.dungeon = int.Parse(data_node.InnerText);
                    continue;
                }

                //pre id
                if (data_node.Name == "pre_id")
                {
                    data.pre_id = int.Parse(data_node.InnerText);
                    continue;
                }

                //next id
                if (data_node.Name == "follow_id")
                {
                    data.next_id = int.Parse(data_node.InnerText);
                    continue;
                }

                //drop_id
                if (data_node.Name == "drop_id")
                {
                    data.drop_id = int.Parse(data_node.InnerText);
                    continue;
                }

                //limit_bout
                if (data_node.Name == "limit_bout")
                {
                    // limit_bout and limit_time fill totalRounds and totalSeconds; both stay 0
                    // when their elements are absent.
                    data.totalRounds = int.Parse(data_node.InnerText);
                    continue;
                }

                //limit_time
                if (data_node.Name == "limit_time")
                {
                    data.totalSeconds = int.Parse(data_node.InnerText);
                    continue;
                }

                //init_info_id
                if (data_node.Name == "init_info_id")
                {
                    data.startInfo = int.Parse(data_node.InnerText);
                    continue;
                }

                //switch
                if (data_node.Name == "switch")
                {
                    data.level_switch = (SwitchTypeEnum)(int.Parse(data_node.InnerText));
                    continue;
                }

                //name
                if (data_node.Name == "name")
                {
                    data.name = data_node.InnerText;
                    continue;
                }

                //icon
                if (data_node.Name == "icon")
                {
                    data.icon = data_node.InnerText;
                    continue;
                }

                //background
                if (data_node.Name == "background")
                {
                    data.background = data_node.InnerText;
                    continue;
                }

                //description
                if (data_node.Name == "description")
                {
                    // desc turns each "@n" marker into a newline. descList instead turns "@n" into
                    // '@' and splits on '@', so a bare '@' also starts a new entry: "A@nB@C" gives
                    // desc "A\nB@C" and descList ["A", "B", "C"]. Text without a marker becomes a
                    // single entry.
                    data.desc = data_node.InnerText.Replace("@n", "\n");
                    string[] descArray = data_node.InnerText.Replace("@n", "@").Split('@');
                    if(descArray != null || descArray.Length > 0)
                    {
                        for(int i = 0;i < descArray.Length;i++)
                        {
                            // Entries are appended, so a record with two description elements
                            // keeps the lines of both.
                            data.descList.Add(descArray[i]);
                        }
                    }
                    continue;
                }

                //script
                if (data_node.Name == "script")
                {
                    data.script = data_node.InnerText;
                    continue;
                }

                //map
                if (data_node.Name == "map")
                {
                    data.map_id = int.Parse(data_node.InnerText);
                    continue;
                }

                //assess
                if (data_node.Name == "assess")
                {
                    data.assess_list = CommonFunction.GetSplitedList(data_node.InnerText, ';');
                    continue;
                }

                //limit
                if (data_node.Name == "limit")
                {
                    data.limit_dic = CommonFunction.FormatedPVELimitDic(data_node.InnerText);
                    continue;
                }

                //cost
                if (data_node.Name == "cost")
                {
                    data.cost_dic = CommonFunction.FormatedPVECostDic(data_node.InnerText);
                    continue;
                }

                //pass
                if (data_node.Name == "pass_condition")
                {
                    data.pass_dic = CommonFunction.FormatedPVEPassDic(data_node.InnerText);
                    continue;
                }
            }
            levelList.Add(data);
        }
    }

  

    /// <summary>
    /// Linear scan returning the first level with the id, or null.
    /// </summary>
    public LevelData GetLevelByID(int levelID)
    {
        if (levelList == null || levelList.Count == 0)
        {
            return null;
        }

        for (int i = levelList.Count, j = 0; j < i; j++)
        {
            LevelData data = levelList[j];
            if (data.id == levelID)
            {
                return data;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the levels that match both chapter and dungeon, in file order. Returns null only
    /// when the table is empty; when nothing matches, the result is an empty list.
    /// </summary>
    public List<LevelData> GetLevelsByChapter(int dungeonID, int chapterID)
    {
        if (levelList == null || levelList.Count == 0)
        {
            return null;
        }

        int len = levelList.Count;
        List<LevelData> resultList = new List<LevelData>();

        for (int i = 0; i < len; i++)
        {
            LevelData data = levelList[i];
            if (data.chapter == chapterID && data.dungeon == dungeonID)
            {
                resultList.Add(data);
            }
        }

        return resultList;
    }

    /// <summary>
    /// Same filter with one more condition: level_switch must equal the given switch state.
    /// </summary>
    public List<LevelData> GetLevelsByChapter(int dungeonID, int chapterID, SwitchTypeEnum switchType)
    {
        if (levelList == null || levelList.Count == 0)
        {
            return null;
        }

        int len = levelList.Count;
        List<LevelData> resultList = new List<LevelData>();

        for (int i = 0; i < len; i++)
        {
            LevelData data = levelList[i];
            if (data.chapter == chapterID && data.level_switch == switchType && data.dungeon == dungeonID)
            {
                resultList.Add(data);
            }
        }

        return resultList;
    }
    /// <summary>
    /// Matches on dungeon and switch state only and ignores chapter, so the result spans every
    /// chapter of the dungeon.
    /// </summary>
    public List<LevelData> GetLevelsByDungeon(int dungeonID, SwitchTypeEnum switchType)
    {
        if (levelList == null || levelList.Count == 0)
        {
            return null;
        }

        int len = levelList.Count;
        List<LevelData> resultList = new List<LevelData>();

        for (int i = 0; i < len; i++)
        {
            LevelData data = levelList[i];
            if (data.level_switch == switchType && data.dungeon == dungeonID)
            {
                resultList.Add(data);
            }
        }

        return resultList;
    }
}
