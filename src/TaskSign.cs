/*
 * Holds one sign-in reward row: the sign count that keys it, a description, and per-tier lists of
 * award types, goods ids and counts, filled in document order by TaskSignConfig.
 */
using System.Collections.Generic;

public class TaskSign
{
	
    public uint Sign_times;
	public string Sign_award_desc;
	
	/// <summary>
	/// 普通奖励
	/// </summary>
	public List<uint> nor_Award_type = new List<uint>();
	public List<uint> nor_Award_goods_id = new List<uint>();    // 奖励物品的id
	public List<uint> nor_Award_goods_num = new List<uint>();//奖励数量
    public List<uint> nor_Award_female_goods_id = new List<uint>();     // 奖励物品的id 
    public List<uint> nor_Award_male_goods_id = new List<uint>();        // 奖励物品的id
    /// <summary>
    /// Only the normal tier has due times; the vip tiers have no such list.
    /// </summary>
    public List<uint> nor_award_goods_duetime = new List<uint>();
	
	/// <summary>
	/// vip1奖励
	/// </summary>
	public List<uint> vip1_Award_type = new List<uint>();
	/// <summary>
	/// TaskSignConfig skips empty elements, so the lists of one tier line up by index only when the
	/// XML fills every field of each award.
	/// </summary>
	public List<uint> vip1_Award_female_goods_id = new List<uint>();
    public List<uint> vip1_Award_male_goods_id = new List<uint>();
	public List<uint> vip1_Award_goods_num = new List<uint>();
	
	/// <summary>
	/// vip2奖励
	/// </summary>
	public List<uint> vip2_Award_type = new List<uint>();
	public List<uint> vip2_Award_female_goods_id = new List<uint>();
    public List<uint> vip2_Award_male_goods_id = new List<uint>();
	public List<uint> vip2_Award_goods_num = new List<uint>();
	
	/// <summary>
	/// vip3奖励
	/// </summary>
	public List<uint> vip3_Award_type = new List<uint>();
	public List<uint> vip3_Award_female_goods_id = new List<uint>();
    public List<uint> vip3_Award_male_goods_id = new List<uint>();
	public List<uint> vip3_Award_goods_num = new List<uint>();
	

    public TaskSign()
    {
    }
	
}
