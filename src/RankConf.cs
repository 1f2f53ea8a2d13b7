/*
 * Parses the XML/RankAwardClient resource into one reward list per ranking type, plus two tip
 * strings. Each row's rankType decides how it is handled: score rows become method descriptions,
 * max-type rows set tips1 or tips2, and every other row is read as a reward row through lenient
 * helpers and then sorted into a list by type. ParseConfig clears every list first, so it can run
 * again; the constructor runs it once.
 */
using System.Collections.Generic;
using System;
using System.Xml;
using UnityEngine;
using telnorix.proto.msg;

public class RankDetialItem
{
	public int rankType;
	public string rank;
	public int hp;
	public int gold;
	public int diamond;
	public int cardID1;
	public int cardNum1;
	public int cardLevel1;
	public int cardID2;
	public int cardNum2;
	public int cardLevel2;
	public string avatarID1;
	public int avatarID1M;
	public int avatarID1F;
	
	public int avatarNum1;
	public int avatarDate1;
	public string avatarID2;
	public int avatarID2M;
	public int avatarID2F;
	public int avatarNum2;
	public int avatarDate2;
	public string methodName;
	public string methodTitle;
	public string methodContent;
	public bool isGift;
}

public class RankDetialConfig
{	
	bool IsCached;
	public string tips1;
	public string tips2;
	public List<RankDetialItem> worldHonourRankAward = new List<RankDetialItem>();
	public List<RankDetialItem> worldCharmRankAward = new List<RankDetialItem>();
	public List<RankDetialItem> friendHonourRankAward = new List<RankDetialItem>();
	public List<RankDetialItem> friendCharmRankAward = new List<RankDetialItem>();
	public List<RankDetialItem> scoreRankAward = new List<RankDetialItem>();
	public List<RankDetialItem> scoreDetialRankAward = new List<RankDetialItem>();
	
	public RankDetialConfig()
    {
       Initialize();
    }
	
	public void Initialize()
    {
        	ParseConfig();
    }
	
	public void ParseConfig()
    {
		worldHonourRankAward.Clear();
		worldCharmRankAward.Clear();
		friendHonourRankAward.Clear();
		friendCharmRankAward.Clear();
		scoreRankAward.Clear();
		scoreDetialRankAward.Clear();
        XmlDocument document = new XmlDocument();
		
		document.LoadXml((Resources.Load("XML/RankAwardClient") as TextAsset).text);
        XmlNodeList nodelist = document.SelectSingleNode("Data").ChildNodes;
        foreach (XmlElement nodechild in nodelist)
        {
			RankDetialItem rankItem = new RankDetialItem();
			// rankType is read strictly, so a row without it, or with non-numeric text, throws and
			// stops the parse.
			rankItem.rankType = int.Parse(nodechild.SelectSingleNode("rankType").InnerText);
			if(rankItem.rankType == (int)RANK_TYPE.RANK_TYPE_SCORE){
				rankItem.methodName = nodechild.SelectSingleNode("name").InnerText;
				rankItem.methodTitle = nodechild.SelectSingleNode("desc").InnerText;
				// Literal "@n" markers become line breaks, so "Win@nDraw" turns into two lines.
				rankItem.methodContent = nodechild.SelectSingleNode("info").InnerText.Replace("@n","\n");
				scoreDetialRankAward.Add(rankItem);
				
			}else if(rankItem.rankType == (int)RANK_TYPE.RANK_TYPE_MAX){
				// Rows of this type carry no reward; a name of "1" sets tips2 and any other name
				// sets tips1, so a later row overwrites an earlier one of the same kind.
				if(nodechild.SelectSingleNode("name").InnerText=="1")
					tips2=nodechild.SelectSingleNode("desc").InnerText;
				else
					tips1=nodechild.SelectSingleNode("desc").InnerText;
			}else{
			// rank is read without the lenient helper, so a reward row missing it throws.
			rankItem.rank = nodechild.SelectSingleNode("rank").InnerText;
			rankItem.gold = parseNullXMLElement(nodechild,"get_gold");
			rankItem.diamond = parseNullXMLElement(nodechild,"get_diamond");
			rankItem.hp = parseNullXMLElement(nodechild,"get_hp");
			rankItem.cardID1 = parseNullXMLElement(nodechild,"get_cardID_1");
			rankItem.cardNum1 = parseNullXMLElement(nodechild,"get_cardNum_1");
			rankItem.cardLevel1 = parseNullXMLElement(nodechild,"get_cardLevel_1");
			rankItem.cardID2 = parseNullXMLElement(nodechild,"get_cardID_2");
			rankItem.cardNum2 = parseNullXMLElement(nodechild,"get_cardNum_2");
			rankItem.cardLevel2 = parseNullXMLElement(nodechild,"get_cardLevel_2");
			rankItem.avatarID1 = parseNullXMLElementString(nodechild,"get_avatarID_1");
			rankItem.avatarNum1 = parseNullXMLElement(nodechild,"get_avatarNum_1");
			rankItem.avatarDate1 = parseNullXMLElement(nodechild,"get_avatarDate_1");
			rankItem.avatarID2 = parseNullXMLElementString(nodechild,"get_avatarID_2");
			rankItem.avatarNum2 = parseNullXMLElement(nodechild,"get_avatarNum_2");
			rankItem.avatarDate2 = parseNullXMLElement(nodechild,"get_avatarDate_2");
			parseAvatarID(rankItem);
			// Reward rows whose type matches none of these cases are parsed but then dropped.
			switch(rankItem.rankType){
			case (int)RANK_TYPE.RANK_TYPE_WORLD_HONOUR:
				worldHonourRankAward.Add(rankItem);
				break;
			case (int)RANK_TYPE.RANK_TYPE_WORLD_CHARM:
				worldCharmRankAward.Add(rankItem);
				break;
			case (int)RANK_TYPE.RANK_TYPE_FRIENDS_COIN:
				friendHonourRankAward.Add(rankItem);
				break;
			case (int)RANK_TYPE.RANK_TYPE_FRIENDS_MONEY:
				friendCharmRankAward.Add(rankItem);
				break;
			case (int)RANK_TYPE.RANK_TYPE_LEVEL:
				scoreRankAward.Add(rankItem);
				break;
			default:
				
				break;
			}
			}
		}
		// Only the first level-type reward in file order is flagged as a gift.
		if(scoreRankAward.Count!=0)
			scoreRankAward[0].isGift = true;
	}
	
	/// <summary>
	/// A missing tag makes SelectSingleNode return null; the catch turns that, or any parse
	/// failure, into 0, so an absent get_gold gives 0 gold.
	/// </summary>
	private int parseNullXMLElement(XmlElement element,string name){
		try{
			string text = element.SelectSingleNode(name).InnerText;
			return int.Parse(text);		
		}
		catch(Exception){
			return 0;
		}
	}
	
	/// <summary>
	/// Returns the text unchanged, or "0" when the tag is missing or empty; parseAvatarID treats
	/// "0" as no avatar.
	/// </summary>
	private string parseNullXMLElementString(XmlElement element,string name){
		try{
			string text = element.SelectSingleNode(name).InnerText;
			if(text == string.Empty){
				return "0";
			}
			return text;		
		}
		catch(Exception){
			return "0";
		}
	}
	
	/// <summary>
	/// Each set avatar id is two numbers separated by ';', so "1201;1202" sets the M field to 1201
	/// and the F field to 1202. Empty parts are dropped before indexing, and unlike the helpers
	/// above, a value with fewer than two parts or a non-number throws here.
	/// </summary>
	private void parseAvatarID(RankDetialItem item){
		if(item.avatarID1 != "0"){
			string[] temp1 = item.avatarID1.Split(new char[]{';'},StringSplitOptions.RemoveEmptyEntries);
			item.avatarID1M = int.Parse(temp1[0]);
			item.avatarID1F = int.Parse(temp1[1]);
		}
		if(item.avatarID2 != "0"){
			string[] temp2 = item.avatarID2.Split(new char[]{';'},StringSplitOptions.RemoveEmptyEntries);
			item.avatarID2M = int.Parse(temp2[0]);
			item.avatarID2F = int.Parse(temp2[1]);
		}
		
	}
	
	
}
