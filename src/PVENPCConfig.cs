/*
 * Loads NPC definitions from the PVENpcConfig XML table into NPCList and looks them up by account
 * id. The constructor runs Initialize, which clears the list and reparses. Each child of the Data
 * root becomes one NPCData whose fields are set by matching sub-element names, and unknown names
 * are skipped. Integer fields go through int.Parse, so an empty or non-numeric value aborts the
 * load with FormatException. The id-list fields are comma-separated, and skills are ';'-separated
 * "id,value" pairs.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class NPCData
{
    //accid 	角色账户id; 每一个NPC，和“NPC.xml-> accid”对应
    public int id;
    //charname 角色名称
    public string name;
    //signature 角色的签名
    public string signture;
    //gender  	性别
    public int gender;
    //level  角色的业务等级
    public int level;
    //honor_rank
    public int honor_rank;
    //escape_prob  	逃跑概率
    public int escape_prob;
    //goodcards_prob    	好牌概率
    public int goodcards_prob;
    //discount_special_fee  
    public int discount_special_fee;
    //build_discount  
    public int build_discount;
    //buy_discount
    public int buy_discount;
    //increase_honor	   赢一场盟内赛可以获得的盟战值(选手荣誉)
    public int increase_honor;

    //roll_precision  	区间摇骰子概率
    public int roll_precision;
    //npc_ai  	核心AI ID  
    public int npc_ai;
    //init_item_inroom 
    public int init_item_inroom;

    //npc_dialogue   	Npc对话ids列表 	逗号分隔，可能为空
    public List<int> dialogueList;
    //skills  	技能id及对应概率
    public Dictionary<int, int> skill_dic;
    //init_item  	初始道具id列表  
    public List<int> init_item_List;
    //avatar  	avatar配装列表
    public List<int> avatarList;

    /// <summary>
    /// The three id lists start empty, but the parser replaces each one that has an element with
    /// FormatList's result, which is null for an empty element. skill_dic stays null unless a
    /// skills element is present.
    /// </summary>
    public NPCData()
    {
        avatarList = new List<int>();
        dialogueList = new List<int>();
        init_item_List = new List<int>();
    }
}
public class PVENPCConfig
{
    /// <summary>
    /// Records with the same accid are all kept; GetNPCDataByID returns the first of them.
    /// </summary>
    public List<NPCData> NPCList = new List<NPCData>();

    public PVENPCConfig()
    {
        Initialize();
    }

    public void Initialize()
    {
        ParseNPCConfig();
    }

    private void ParseNPCConfig()
    {
        NPCList.Clear();
        XmlDocument xmlDoc = new XmlDocument();
        string filePath = UpdateVersionManager.Instance.GetFilePath("PVENpcConfig");
        xmlDoc.Load(filePath);

        XmlNodeList xnl = xmlDoc.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement node in xnl)
        {
            NPCData data = new NPCData();
            foreach (XmlElement data_node in node)
            {
                //accid
                if (data_node.Name == "accid")
                {
                    data.id = int.Parse(data_node.InnerText);
                    continue;
                }

                //charname
                if (data_node.Name == "charname")
                {
                    data.name = data_node.InnerText;
                    continue;
                }

                //level
                if (data_node.Name == "level")
                {
                    data.level = int.Parse(data_node.InnerText);
                    continue;
                }

                //gender
                if (data_node.Name == "gender")
                {
                    data.gender = int.Parse(data_node.InnerText);
                    continue;
                }

                //honor_rank
                if (data_node.Name == "honor_rank")
                {
                    data.honor_rank = int.Parse(data_node.InnerText);
                    continue;
                }

                //signature
                if (data_node.Name == "signature")
                {
                    data.signture = data_node.InnerText;
                    continue;
                }

                //escape_prob
                if (data_node.Name == "escape_prob")
                {
                    data.escape_prob = int.Parse(data_node.InnerText);
                    continue;
                }
                
                //increase_honor
                if (data_node.Name == "increase_honor")
                {
                    data.increase_honor = int.Parse(data_node.InnerText);
                    continue;
                }

                //roll_precision
                if (data_node.Name == "roll_precision")
                {
                    data.roll_precision = int.Parse(data_node.InnerText);
                    continue;
                }

                //build_discount
                if (data_node.Name == "build_discount")
                {
                    data.build_discount = int.Parse(data_node.InnerText);
                    continue;
                }

                //buy_discount
                if (data_node.Name == "buy_discount")
                {
                    data.buy_discount = int.Parse(data_node.InnerText);
                    continue;
                }

                //goodcards_prob
                if (data_node.Name == "goodcards_prob")
                {
                    data.goodcards_prob = int.Parse(data_node.InnerText);
                    continue;
                }

                //discount_special_fee
                if (data_node.Name == "discount_special_fee")
                {
                    data.discount_special_fee = int.Parse(data_node.InnerText);
                    continue;
                }
                
                //npc_ai
                if (data_node.Name == "npc_ai")
                {
                    data.npc_ai = int.Parse(data_node.InnerText);
                    continue;
                }

                //init_item_inroom
                if (data_node.Name == "init_item_inroom")
                {
                    data.init_item_inroom = int.Parse(data_node.InnerText);
                    continue;
                }

                //npc_dialogue
                if (data_node.Name == "npc_dialogue")
                {
                    // npc_dialogue, init_item and avatar share one comma-separated format, e.g.
                    // "5,6,,7" gives [5, 6, 7].
                    data.dialogueList = FormatList(data_node.InnerText, ',');
                    continue;
                }

                //init_item
                if (data_node.Name == "init_item")
                {
                    data.init_item_List = FormatList(data_node.InnerText, ',');
                    continue;
                }

                //avatar
                if (data_node.Name == "avatar")
                {
                    data.avatarList = FormatList(data_node.InnerText, ',');
                    continue;
                }
                
                //skills
                if (data_node.Name == "skills")
                {
                    data.skill_dic = FormatSkillDic(data_node.InnerText);
                    continue;
                }
            }
            NPCList.Add(data);
        }
    }

    /// <summary>
    /// Splits on splitChar, skips empty cells and parses the rest with int.Parse, which throws on a
    /// non-numeric cell such as one with a space. Returns null for null or empty input; otherwise
    /// it returns a list that may be empty.
    /// </summary>
    private List<int> FormatList(string str,char splitChar)
    {
        if (string.IsNullOrEmpty(str))
        {
            return null;
        }

        string[] sArray = str.Split(splitChar);
        if (sArray != null && sArray.Length > 0)
        {
            List<int> valueList = new List<int>();
            for (int i = 0; i < sArray.Length; i++)
            {
                string value = sArray[i];
                if (!string.IsNullOrEmpty(value))
                {
                    valueList.Add(int.Parse(value));
                }
            }
            return valueList;
        }
        return null;
    }

    /// <summary>
    /// Each ';'-separated entry is "skillId,value". Parts after the second are ignored, and entries
    /// with fewer than two parts or an empty part are skipped. "101,30;102,70" gives {101:30,
    /// 102:70}. A repeated skill id makes Dictionary.Add throw ArgumentException. Returns null for
    /// empty input; otherwise it returns a dictionary that may be empty.
    /// </summary>
    private Dictionary<int, int> FormatSkillDic(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return null;
        }
        Dictionary<int, int> resultDic = new Dictionary<int, int>();
        string[] array = str.Split(';');
        if (array != null && array.Length > 0)
        {
            for (int i = 0; i < array.Length; i++)
            {
                string[] sArray = array[i].Split(',');
                if (sArray != null && sArray.Length >= 2)
                {
                    string key = sArray[0];
                    string value = sArray[1];
                    if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                    {
                        resultDic.Add(int.Parse(key), int.Parse(value));
                    }
                }
            }
        }
        return resultDic;
    }

    /// <summary>
    /// Linear scan returning the first NPC whose id equals npcID, or null.
    /// </summary>
    public NPCData GetNPCDataByID(int npcID)
    {
        if (NPCList == null || NPCList.Count == 0)
        {
            return null;
        }

        for (int i = NPCList.Count, j = 0; j < i; j++)
        {
            NPCData data = NPCList[j];
            if (data.id == npcID)
            {
                return data;
            }
        }
        return null;
    }
}
