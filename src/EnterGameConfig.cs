/*
 * Loads the entry requirements for each difficulty from the XML/EnterGame resource into a
 * dictionary keyed by difficulty, and GetDate serves them. ChooseGameTypeModule reads the level,
 * diamond, gold and stamina limits for CheckLimit and the chip threshold for the gift notice.
 * Loading happens in the constructor, so GetDate's reload path runs only while the cache flag is
 * still false.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Xml;

/// <summary>
/// 存放单机模式关卡配置数据类
/// </summary>
public class EnterGameData
{
    /// <summary>
    /// 难度
    /// </summary>
    public int Difficult;
    /// <summary>
    /// 进入游戏等级限制
    /// </summary>
    public int LevelLimit;
    /// <summary>
    /// 进入游戏钻石限制
    /// </summary>
    public int DiamondLimit;
    /// <summary>
    /// 进入游戏金币限制
    /// </summary>
    public int GoldLimit;
    /// <summary>
    /// 进入游戏彩豆限制
    /// </summary>
    public int ChipsLimit;
    /// <summary>
    /// 进入游戏体力限制
    /// </summary>
    public int HpLimit;

    /// <summary>
    /// 单机游戏每完成1关获得金币数
    /// </summary>
    public int Gamemoney;

}

/// <summary>
/// 存放单机难度进入游戏等级设置类
/// </summary>
public class EnterGameConfig
{
    bool IsCached = false;
    Dictionary<int, EnterGameData> enterGameConfig = new Dictionary<int, EnterGameData>();

    public EnterGameConfig()
    {
        Initialize();
    }

    public void Initialize()
    {

        EnterGameDate();
    }
    public void EnterGameDate()
    {
        // Clearing first makes a reload replace the data instead of merging into it.
        enterGameConfig.Clear();

        XmlDocument xml = new XmlDocument();
        TextAsset asset = Resources.Load("XML/EnterGame") as TextAsset;
        xml.LoadXml(asset.text);
        XmlNodeList nodeList = xml.SelectSingleNode("Data").ChildNodes;
        // Every child of Data is cast to XmlElement, so a comment or text node there fails the
        // cast. Unlisted tags are ignored, a missing tag leaves its field at 0, and int.Parse
        // throws on non-numeric text.
        foreach (XmlElement xl1 in nodeList)
        {
            EnterGameData temdata = new EnterGameData();
            foreach (XmlElement xl2 in xl1)
            {
                if (xl2.Name == "difficulty")
                {
                    temdata.Difficult = int.Parse(xl2.InnerText);
                }
                else if (xl2.Name == "need_level")
                {
                    temdata.LevelLimit = int.Parse(xl2.InnerText);
                }
                else if (xl2.Name == "need_diamond")
                {
                    temdata.DiamondLimit = int.Parse(xl2.InnerText);
                }
                else if (xl2.Name == "need_gold")
                {
                    temdata.GoldLimit = int.Parse(xl2.InnerText);
                }
                else if (xl2.Name == "need_chips")
                {
                    temdata.ChipsLimit = int.Parse(xl2.InnerText);
                }
                else if (xl2.Name == "need_hp")
                {
                    temdata.HpLimit = int.Parse(xl2.InnerText);
                }
                else if (xl2.Name == "gold_init")
                {
                    temdata.Gamemoney = int.Parse(xl2.InnerText);
                }
            }
            // When difficulties repeat, the first row is kept and later ones are dropped.
            if (!enterGameConfig.ContainsKey(temdata.Difficult))
            {
                enterGameConfig.Add(temdata.Difficult, temdata);
            }
        }
        IsCached = true;
    }
    public EnterGameData GetDate(int n)
    {
        if (!IsCached)
        {
            EnterGameDate();
        }
        // An unknown difficulty is logged and returns null, so callers get no default row.
        if (!enterGameConfig.ContainsKey(n))
        {
            CommonFunction.DebugLog("Dose not exist data with the key", LogType.Log);
            return null;
        }
        return enterGameConfig[n];
    }
}
