/*
 * Loads role level rows from the XML/role resource into a dictionary keyed by level, plus a list
 * of total-experience values in file order. The constructor reads the file and sets MaxExp to the
 * last total. Each of the three Vaule lookups inserts the given value into that list, sorts it
 * with CommonFunction.CompareByHonour, reads a neighbouring entry by position and removes the
 * value again, so all three share and reorder the same list. GetRolelevelDataByIndex feeds one of
 * them into GetRoleLevelData.
 */
using System.Collections.Generic;
using System;
using System.Xml;
using UnityEngine;

public class RoleLevelData 
{
    public int Rolelevel;
    public int NextLevelExp;
    public int TotalExp;
    public int escape_prob;
    public int increase_honor;    
    public int roll_precision;   
    public int build_discount;    
    public int buy_discount;   
    public int goodcards_prob;   
    public int discount_special_fee;    
    public int AwardType;
	public int AwardNum;
	public int Hp;
	
	 

}
public class RoleLevelConfig
{
   /// <summary>
   /// Maps level to row; when a level repeats, the first row is kept without error.
   /// </summary>
   Dictionary<int ,RoleLevelData> RolelevelConfig = new  Dictionary<int, RoleLevelData>();
   /// <summary>
   /// Holds every row's TotalExp in file order, repeats included. It stays sorted by
   /// CompareByHonour after the first lookup call. ReadRoleLevelData does not clear it, so a second
   /// read appends a second copy.
   /// </summary>
   List<int> RoleLevelvaules = new List<int>();
	
    bool IsReadRoleLevel = false;
	public int MaxExp ;
	
    public RoleLevelConfig()
    {
       Initialize();
		// The last total in file order; reading it throws if the file has no rows.
		MaxExp = RoleLevelvaules[RoleLevelvaules.Count-1];
    }
	
    public void Initialize()
    {
        ReadRoleLevelData();
    }
	
    public void ReadRoleLevelData()
    {
        RolelevelConfig.Clear();
        XmlDocument document = new XmlDocument();
		 document.LoadXml((Resources.Load("XML/role") as TextAsset).text);
        XmlNodeList nodelist = document.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement nodechild in nodelist)
        {
            RoleLevelData item = new RoleLevelData();
            foreach (XmlElement element in nodechild)
            {
                if (element.Name == "level")
                {
                    item.Rolelevel = int.Parse(element.InnerText);
                }
                else if (element.Name == "next_level_exp")
                {
                    item.NextLevelExp = int.Parse(element.InnerText);
                }
                else if (element.Name == "total_exp")
                {
                    item.TotalExp = int.Parse(element.InnerText);
                }
                else if (element.Name == "escape_prob")
                {
                    item.escape_prob = int.Parse(element.InnerText);
                }
                else if (element.Name == "increase_honor")
                {
                    item.increase_honor = int.Parse(element.InnerText);
                }
                else if (element.Name == "roll_precision")
                {
                    item.roll_precision = int.Parse(element.InnerText);
                }
                else if (element.Name == "build_discount")
                {
                    item.build_discount = int.Parse(element.InnerText);
                }
                else if (element.Name == "buy_discount")
                {
                    item.buy_discount = int.Parse(element.InnerText);
                }
                else if (element.Name == "goodcards_prob")
                {
                    item.goodcards_prob = int.Parse(element.InnerText);
                }
                else if (element.Name == "discount_special_fee")
                {
                    item.discount_special_fee = int.Parse(element.InnerText);
                }
				else if (element.Name == "award_id")
                {
					// Empty award_id, award_goods_num or increase_hp text is skipped, leaving the
					// field at 0; the other tags use int.Parse and throw on empty text.
					if (element.InnerText != string.Empty)
					{
						item.AwardType = int.Parse(element.InnerText);
					}
				}
				else if (element.Name == "award_goods_num")
                {
					if (element.InnerText != string.Empty)
					{
						item.AwardNum = int.Parse(element.InnerText);
					}	
					
				}
				
				else if (element.Name == "increase_hp")
                {
					if (element.InnerText != string.Empty)
					{
						item.Hp = int.Parse(element.InnerText);
					}
					
				}

            }
			if (!RolelevelConfig.ContainsKey(item.Rolelevel))
            {
                RolelevelConfig.Add(item.Rolelevel, item);
            }
            RoleLevelvaules.Add(item.TotalExp);
        }
        IsReadRoleLevel = true;
    }
	
	/// <summary>
	/// Clamps vVaule to the entry at Count - 2, then returns the entry after it if it sorts first,
	/// the value itself if it equals an existing total, and otherwise the entry just before it. For
	/// instance, if the sorted totals read 0, 100, 300, 600, then 150 is inserted between 100 and
	/// 300 and gives 100, while an input of exactly 300 returns 300.
	/// </summary>
	public int   GetRolelevelVauleIndex(int vVaule)
	{
		int Resultvaules = 0;
		if(vVaule > RoleLevelvaules[RoleLevelvaules.Count-2])
		{
			vVaule = RoleLevelvaules[RoleLevelvaules.Count-2];
		}
		// The value is inserted only for the lookup and removed by value before every return;
		// Remove takes the first equal entry, which leaves the same set of totals as before.
		RoleLevelvaules.Add(vVaule);
		//对List价格进行一下排序
		RoleLevelvaules.Sort(CommonFunction.CompareByHonour);
		//找出当前索引的所在位置
		var Index =  RoleLevelvaules.IndexOf(vVaule);
		//在第一个位置
		if(Index == 0)
		{
			//返回下一级价格
			Resultvaules = RoleLevelvaules[1];
			RoleLevelvaules.Remove(vVaule);
			return Resultvaules;
		}
		//如果价格是经验满级对应的价格
		else if(vVaule == RoleLevelvaules[Index+1] && Index <RoleLevelvaules.Count)
		{
			Resultvaules  = vVaule;
			RoleLevelvaules.Remove(vVaule);
			return Resultvaules;
		}
		else
		{
			//返回下一级的前一个价格区间--
			Resultvaules = RoleLevelvaules[Index-1];
			RoleLevelvaules.Remove(vVaule);
			return Resultvaules;
		}
		
	}
	
	/// <summary>
	/// Clamps to the last entry, then returns the total that follows vVaule. If it sorts first, the
	/// result is the entry after it, or the one after that when the two are equal; if it equals an
	/// existing total, the result is the value itself; otherwise it is the entry just after it.
	/// With sorted totals 0, 100, 300, 600, an input of 150 gives 300, and an input above 600 is
	/// clamped to 600 and returns 600.
	/// </summary>
	public int GetNextLevelVauleIndex(int vVaule)
	{
		int Resultvaules = 0;
		//如果价格大于当前最大等级
		if(vVaule > RoleLevelvaules[RoleLevelvaules.Count-1])
		{
			vVaule = RoleLevelvaules[RoleLevelvaules.Count-1];
		}
		//将价格添加进入，进行排序
		RoleLevelvaules.Add(vVaule);
		RoleLevelvaules.Sort(CommonFunction.CompareByHonour);
		//查找出此价格的位置
		var Index =  RoleLevelvaules.IndexOf(vVaule);
		//如果是在第一个价格位置
		if(Index == 0)
		{
			if(vVaule == RoleLevelvaules[1])
			{
				Resultvaules = RoleLevelvaules[2];
			}
			else
			{
				Resultvaules = RoleLevelvaules[1];
			}
			RoleLevelvaules.Remove(vVaule);
			return Resultvaules;
			
		}
		//如果是当前的最高级别
		else if(vVaule == RoleLevelvaules[Index+1] && Index <RoleLevelvaules.Count)
		{
			Resultvaules  = vVaule;
			RoleLevelvaules.Remove(vVaule);
			return Resultvaules;
		}
		else
		{
			//返回下一级的价格区间
			Resultvaules = RoleLevelvaules[Index+1];
			RoleLevelvaules.Remove(vVaule);
			return Resultvaules;
		}
	}
	
	/// <summary>
	/// Returns the total before vVaule. The result is 0 when vVaule sorts first below every entry,
	/// the first entry when it equals that entry, and otherwise the entry just before it. With
	/// sorted totals 0, 100, 300, 600, the inputs 150 and 300 both give 100.
	/// </summary>
	public int GetLastLevelVauleIndex(int vVaule)
	{
		int Resultvaules = 0;
		if(vVaule >RoleLevelvaules[RoleLevelvaules.Count-1])
		{
			vVaule = RoleLevelvaules[RoleLevelvaules.Count-1];
		}
		//将价格添加进去进行排序
		RoleLevelvaules.Add(vVaule);
		RoleLevelvaules.Sort(CommonFunction.CompareByHonour);
		var Index =  RoleLevelvaules.IndexOf(vVaule);
		//如果是第一个价格
		if(Index == 0)
		{
			if(vVaule == RoleLevelvaules[1])
			{
				Resultvaules = RoleLevelvaules[1];
			}
			else
			{
				Resultvaules = 0;
			}
			RoleLevelvaules.Remove(vVaule);
			return Resultvaules;
		}
		else if(vVaule == RoleLevelvaules[Index+1] && Index <RoleLevelvaules.Count)
		{
			Resultvaules  = RoleLevelvaules[Index-1];
			RoleLevelvaules.Remove(vVaule);
			return Resultvaules;
		}
		else
		{
			//返回上一级别的价格区间
			Resultvaules = RoleLevelvaules[Index-1];
			RoleLevelvaules.Remove(vVaule);
			return Resultvaules;
		}
		
	}
	
	public RoleLevelData GetRoleLevelData(int n)
    {
        if (!IsReadRoleLevel)
        {
            ReadRoleLevelData();
        }

        // An unknown level is logged and returns null.
        if (!RolelevelConfig.ContainsKey(n))
        {
            CommonFunction.DebugLog("Dose not exist data with the key", LogType.Log);
            return null;
        }
		RoleLevelData tempData = null;
		RolelevelConfig.TryGetValue(n,out tempData);
        return tempData;
    }
	
	public RoleLevelData GetRolelevelDataByIndex(int vValue)
	{
		// The total returned by GetRolelevelVauleIndex is passed on directly as the level key.
		var Resultvalue = GetRolelevelVauleIndex(vValue);
		return GetRoleLevelData(Resultvalue);
	}
}
