/*
 * Holds one store row filled by StoreConfig.ReadStoreData: IDs, name and texture, prices, amounts
 * added, and a list of bundled ItemData.
 */
using System.Collections.Generic;


public class StoreData
{
	public int ItemID;
	public int ItemType;
    public string ItemName;
    public string ItemTextureName;
    public float NeedGold;
    public int NeedDiamond;
    public int NeedBean;

    /// <summary>
    /// 增加的大自然币
    /// </summary>
    public int AddGold;

    /// <summary>
    /// 恢复的体力
    /// </summary>
    public int AddHP;

    /// <summary>
    /// 增加的钻石
    /// </summary>
    public int AddDiamond;
	
	public List<ItemData> items = new List<ItemData>();

    public StoreData()
    {
    }

    /// <summary>
    /// Copies the fields of data into this instance, not the other way; items is appended to rather
    /// than replaced, so copying into an object that already has items keeps its old entries.
    /// </summary>
    public void CopyTo(StoreData data)
    {
        this.ItemID = data.ItemID;
        this.ItemType = data.ItemType;
        this.ItemName = data.ItemName;
        this.ItemTextureName = data.ItemTextureName;
        this.NeedGold = data.NeedGold;
        this.NeedDiamond = data.NeedDiamond;
        this.AddGold = data.AddGold;
        this.AddHP = data.AddHP;
        NeedBean = data.NeedBean;
        AddDiamond = data.AddDiamond;

        this.items.AddRange(data.items);
    }
}
