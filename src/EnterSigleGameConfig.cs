/*
 * Loads the gold earned per cleared stage for each stand-alone difficulty from the
 * XML/singlegetgold resource into a dictionary. It follows the same pattern as EnterGameConfig:
 * the data loads in the constructor and GetDate serves cached lookups.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Xml;

/// <summary>
/// 存放单机模式关卡配置数据类
/// </summary>
public class EnterSigleGameData
{
    /// <summary>
    /// 难度
    /// </summary>
    public int Difficult;

    /// <summary>
    /// 单机游戏每完成1关获得金币数
    /// </summary>
    public int getgoldnum;

}

/// <summary>
/// 存放单机难度进入游戏等级设置类
/// </summary>
public class EnterSigleGameConfig
{
    bool IsCached = false;
    Dictionary<int, EnterSigleGameData> entersigleGameConfig = new Dictionary<int, EnterSigleGameData>();

    public EnterSigleGameConfig()
    {
        Initialize();
    }

    public void Initialize()
    {

        EnterGameDate();
    }
    public void EnterGameDate()
    {
        entersigleGameConfig.Clear();

        XmlDocument xml = new XmlDocument();
        TextAsset asset = Resources.Load("XML/singlegetgold") as TextAsset;
        xml.LoadXml(asset.text);
        XmlNodeList nodeList = xml.SelectSingleNode("Data").ChildNodes;
        // Only the difficulty and get tags are read. Other tags are ignored, a missing tag leaves
        // 0, and non-numeric text makes int.Parse throw.
        foreach (XmlElement xl1 in nodeList)
        {
            EnterSigleGameData temdata = new EnterSigleGameData();
            foreach (XmlElement xl2 in xl1)
            {
                if (xl2.Name == "difficulty")
                {
                    temdata.Difficult = int.Parse(xl2.InnerText);
                }
                else if (xl2.Name == "get")
                {
                    temdata.getgoldnum = int.Parse(xl2.InnerText);
                }
            }
            // A repeated difficulty keeps its first row.
            if (!entersigleGameConfig.ContainsKey(temdata.Difficult))
            {
                entersigleGameConfig.Add(temdata.Difficult, temdata);
            }
        }
        IsCached = true;
    }
    public EnterSigleGameData GetDate(int n)
    {
        if (!IsCached)
        {
            EnterGameDate();
        }
        // A missing difficulty is logged and returns null.
        if (!entersigleGameConfig.ContainsKey(n))
        {
            CommonFunction.DebugLog("Dose not exist data with the key", LogType.Log);
            return null;
        }
        return entersigleGameConfig[n];
    }
}
