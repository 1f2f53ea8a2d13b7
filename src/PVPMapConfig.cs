/*
 * Loads PVP map rows from XML/map_management_PVP into a list and answers lookups in both
 * directions. GetID finds a map ID for a mode and difficulty, and GetMode finds the mode for an ID
 * and difficulty. EnterRoom uses GetID to turn the chosen mode and difficulty into the scene ID
 * that is sent to the server.
 */
using telnorix.proto.msg;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// 存放pvp地图数据类
/// </summary>
public class PVPMapData
{
    public int id;
    /// <summary>
    /// 地图模式
    /// </summary>
    public int mapMode;
    /// <summary>
    /// 游戏难度
    /// </summary>
    public int mapDifficulty;
}

/// <summary>
/// 存放pvp地图设置
/// </summary>
public class PVPMapConfig
{
    bool IsCached = false;
    List<PVPMapData> mPVPMapConfigList = new List<PVPMapData>();

    public PVPMapConfig()
    {
        Initialize();
    }

    public void Initialize()
    {
        LoadPVPMapData();
    }

    public void LoadPVPMapData()
    {
        mPVPMapConfigList.Clear();

        XmlDocument xml = new XmlDocument();
        TextAsset asset = Resources.Load("XML/map_management_PVP") as TextAsset;
        xml.LoadXml(asset.text);
        XmlNodeList nodeList = xml.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement xl1 in nodeList)
        {
            PVPMapData tempData = new PVPMapData();
            foreach (XmlElement xl2 in xl1)
            {
                if (xl2.Name == "id")
                {
                    tempData.id = (int.Parse(xl2.InnerText));
                }
                else if (xl2.Name == "mapID")
                {
                    // The mapID tag holds the mode, which GetID matches against GameModule's
                    // CurrentMode.
                    tempData.mapMode = (int.Parse(xl2.InnerText));
                }
                else if (xl2.Name == "difficulty")
                {
                    tempData.mapDifficulty = (int.Parse(xl2.InnerText));
                }
            }
            // Rows are kept in file order without deduplication, and that order decides which
            // match the lookups return.
            mPVPMapConfigList.Add(tempData);
        }
        IsCached = true;
    }

    public bool GetID(int mapMode, telnorix.proto.msg.GameDifficulty gameDifficulty, out int id)
    {
        if (!IsCached)
        {
            LoadPVPMapData();
        }
        // Example: with rows (id 7, mode 1, difficulty 2) and then (id 9, mode 1, difficulty 2),
        // asking for mode 1 and a difficulty of value 2 returns true and 7. With no match, the out
        // value stays -1 and the method returns false.
        id = -1;
        foreach (PVPMapData record in mPVPMapConfigList)
        {
            if (record.mapMode == mapMode && record.mapDifficulty == (int)gameDifficulty)
            {
                id = record.id;
                return true;
            }
        }
        return false;
    }

    public bool GetMode(int id, telnorix.proto.msg.GameDifficulty gameDifficulty, out int mode)
    {
        if (!IsCached)
        {
            LoadPVPMapData();
        }
        mode = -1;
        foreach (PVPMapData record in mPVPMapConfigList)
        {
            // Uses the same first-match scan keyed by id and difficulty; mode stays -1 when
            // nothing matches.
            if (record.id == id && record.mapDifficulty == (int)gameDifficulty)
            {
                mode = record.mapMode;
                return true;
            }
        }
        return false;
    }
}
