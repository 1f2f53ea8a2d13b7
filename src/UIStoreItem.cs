/*
 * A shop entry component and a small group holder. StoreItem caches its child widgets in Awake,
 * and SetInfo stores one StoreData and sets the price icon, price text, picture and name.
 * RefleshRechargeInfo shows the first-pay mark when the player's recharge record for that item has
 * times 0, and OnEnable reruns that check. StoreItemGroup forwards data to one of its items by
 * index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.Script.Common;

public class StoreItem : MonoBehaviour
{
    public enum ItemType
    {
        /// <summary>
        /// 金钱
        /// </summary>
        Glod = 1,
        /// <summary>
        /// 钻石
        /// </summary>
        Diamond = 2,
        /// <summary>
        /// 体力
        /// </summary>
        Hp = 3
    }

    public UILabel ItemNumber;          //物品名称
    public UISprite ItemIcon;           //物品图标
    public UITexture ItemTex;           // 物品图片
    public UISprite FirstPayTex;        //首冲标志
    public UILabel NeedResNumber;       //需要消耗数量

    private StoreData _data;            //单个道具商城数据

    public StoreData data
    {
        get
        {
            return _data;
        }
    }
    public void Awake()
    {
        GetComponents();
    }

    /// <summary>
    /// 获取UI组件
    /// </summary>
    public void GetComponents()
    {
        // Each child must exist under these names; a missing one makes the .gameObject access
        // throw NullReferenceException.
        ItemNumber = transform.FindChild("Number").gameObject.GetComponent<UILabel>();
        ItemIcon = transform.FindChild("icon").gameObject.GetComponent<UISprite>();
        ItemTex = transform.FindChild("ItemTex").gameObject.GetComponent<UITexture>();
        NeedResNumber = transform.FindChild("NeedGold").gameObject.GetComponent<UILabel>();
        FirstPayTex = transform.FindChild("firstPayTex").gameObject.GetComponent<UISprite>();
    }

    /// <summary>
    /// 设置物品信息
    /// </summary>
	/// <param name="vData">单个道具商城数据</param>
    public void SetInfo(StoreData vData)
    {
        _data = vData;
        // When more than one price is above zero, the later check wins, so bean overrides gold and
        // gold overrides diamond.
        if (vData.NeedDiamond > 0)
        {
            ItemIcon.spriteName = "diamond";
            NeedResNumber.text = vData.NeedDiamond.ToString();
        }

        if (vData.NeedGold > 0)
        {
            ItemIcon.spriteName = "icon_￥";
            NeedResNumber.text = vData.NeedGold.ToString();
        }

        if (vData.NeedBean > 0)
        {
            ItemIcon.spriteName = "caidou";
            NeedResNumber.text = vData.NeedBean.ToString();
        }

        Texture _texture = ResourceLoadManager.Instance.LoadTexture("Textures/StoreItem/" + vData.ItemTextureName);
        ItemTex.mainTexture = _texture;
        // Sizes the texture at 110 percent, truncated: a 101 by 50 texture becomes 111 by 55.
        ItemTex.width = (int)(_texture.width*1.1f);
        ItemTex.height = (int)(_texture.height * 1.1f);

        ItemNumber.text = vData.ItemName;
        RefleshRechargeInfo();
    }

    void OnEnable()
    {
        // When a clone is created active, Unity calls OnEnable right after Awake, before SetInfo
        // can run, so RefleshUI skips the check while _data is null.
        RefleshUI();
    }

    public void RefleshUI()
    {
        if (_data != null)
        {
            RefleshRechargeInfo();
        }
    }

    /**
     * 刷新充值标志
     **/
    public void RefleshRechargeInfo()
    {
        // The mark is hidden first, so an item with no record or a nonzero count shows no mark.
        FirstPayTex.gameObject.SetActive(false);
        telnorix.proto.msg.RechargeInfo info;
        if (Singleton<MainPlayer>.Instance.RechargeInfos.TryGetValue((UInt32)_data.ItemID, out info))
        {
            if (info.times == 0)
            {
                FirstPayTex.gameObject.SetActive(true);
            }
        }
    }
}

/// <summary>
/// 一组3个道具
/// </summary>
public class StoreItemGroup : MonoBehaviour
{
    public List<StoreItem> items = new List<StoreItem>();
    public int currentPage;

    /// <summary>
    /// 设置item数据
    /// </summary>
    /// <param name="index">第几个item</param>
    /// <param name="data">数据</param>
    public void SetData(int index, StoreData data)
    {
        // index must be within items; otherwise List throws ArgumentOutOfRangeException.
        items[index].SetInfo(data);
    }
}
