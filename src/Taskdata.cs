/// <summary>
/// Holds one task row filled by TaskDailyConfig or TaskMainConfig: id, type, icon, title,
/// description, award tips text, and two award slots, each with an id, female and male goods ids
/// and a count.
/// </summary>
public class Taskdata
{
	
    public uint tID;
	public uint tType;
	
	public uint tTaskIcon; 
	public string tTitle;
	public string tDesc;
	
    public string tAward_tips;  // 奖励
    public uint tAward_id1;       // 奖励 1 
    public uint award_female_goods_id1; 
    public uint award_male_goods_id1;    // 奖励物品的id 
    public uint tAward_goods_num1;//奖励数量
    public uint tAward_id2;  //奖励 2 
    public uint award_female_goods_id2;
    public uint award_male_goods_id2; // 奖励物品的id
	public uint tAward_goods_id2;
    public uint tAward_goods_num2;
	public Taskdata()
    {
    }
	
}
