/*
 * Loads map definitions and per-map land tables from XML files located through
 * UpdateVersionManager.GetFilePath rather than from Resources. The constructor first reads
 * map_management into mMapDatas. It then reads, for each map, the file named by its MapName into a
 * land dictionary keyed by land id, stored in landsDic under that MapName. GetMapInfoByID joins
 * the two: it finds the MapData by ID and attaches the land dictionary for its MapName.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Collections.Generic;

public class LandDate
{
	/// <summary>
	/// 土地的id
	/// </summary>
	public int ID;

	/// <summary>
	/// 土地名字
	/// </summary>
	public string Name;

	public int AreaID;
	/// <summary>
	/// 土地价格
	/// </summary>
	public int LandPrice;
	/// <summary>
	/// 建筑lv1价格
	/// </summary>
	public int Landlv1Price;
	/// <summary>
	/// 建筑lv2价格
	/// </summary>
	public int Landlv2Price;
	/// <summary>
	/// 建筑lv3价格
	/// </summary>
	public int Landlv3Price;
	/// <summary>
	/// 路标价格
	/// </summary>
	public int LandmarkPrice;
	/// <summary>
	/// 土地过路费
	/// </summary>
	public int LandToll;
	/// <summary>
	/// 建筑LV1过路费
	/// </summary>
	public int Landlv1Toll;
	/// <summary>
	/// 建筑LV2过路费
	/// </summary>
	public int Landlv2Toll;
	/// <summary>
	/// 建筑LV3过路费
	/// </summary>
	public int Landlv3Toll;
	/// <summary>
	/// 路标过路费
	/// </summary>
	public int LandmarkToll;
	/// <summary>
	/// 土地的颜色 1-红，2-绿，3-蓝，4-紫
	/// </summary>
	public int LandColor;
	/// <summary>
	/// 土地的类型
	/// </summary>
	public int LandType;
	/// <summary>
	/// 初始化的土地名称是
	/// </summary>
	public string Buildinglv0;
	/// <summary>
	/// 一级土地名称是
	/// </summary>
	public string Buildinglv1;
	/// <summary>
	/// 二级土地名称是
	/// </summary>
	public string Buildinglv2;
	/// <summary>
	/// 三级土地名字是
	/// </summary>
	public string Buildinglv3;
	/// <summary>
	/// 土地路标名字是
	/// </summary>
	public string Buildinglandmark;
}

/// <summary>
/// 地图数据
/// </summary>
public class MapData
{
	public int ID;					// 地图ID
	public string MapName;			// 脚本组件的名字
	public string MapResourceName;	// 地图资源名称
	public int RollSpeed;			//速度系数
}

public class MapInfo
{
	public MapData mMapdata = null;	//地图数据
	/// <summary>
	/// GetMapInfoByID replaces this with the cached dictionary from landsDic, or with null when
	/// none exists for the map name.
	/// </summary>
	public Dictionary<int,LandDate> mMapInfo = new Dictionary<int,LandDate>();	//土地数据
}

//地图数据管理
public class LandConfig
{
	//是否缓存过数据
	private bool IsCached = false;

	/// <summary>
	/// Keyed by MapName, not by map ID, so maps sharing a MapName share one land dictionary.
	/// </summary>
	private Dictionary<string, Dictionary<int, LandDate>> landsDic = new Dictionary<string, Dictionary<int, LandDate>>();		//地图名 :土地数据

	// 地图配置数据
	private Dictionary<int, MapData> mMapDatas = new Dictionary<int, MapData>();

	public LandConfig()
	{
		// Must run before LoadLandConfig, which builds one land table per entry already in
		// mMapDatas; with the order reversed no land data would load.
		LoadMapData ();
		LoadLandConfig();
	}

	// 加载地图配置
	public void LoadMapData()
	{
		XmlDocument xmlDocument = new XmlDocument();
		// The returned path is read by XmlDocument.Load; a missing file throws here and the
		// constructor fails.
		string path = MonoSingleton<UpdateVersionManager>.Instance.GetFilePath("map_management");
		xmlDocument.Load(path);
		XmlNodeList nodeList = xmlDocument.SelectSingleNode("Data").ChildNodes;
		foreach(XmlElement eachNode in nodeList)
		{
			MapData config = new MapData();
			foreach(XmlElement node in eachNode.ChildNodes)
			{
				if(node.Name == "id")
				{
					config.ID = int.Parse(node.InnerText);
				}
				else if(node.Name == "map_name")
				{
					config.MapName = node.InnerText;
				}
				else if(node.Name == "map_resource")
				{
					config.MapResourceName = node.InnerText;
				}
				else if(node.Name == "rollspeed")
				{
					config.RollSpeed = int.Parse(node.InnerText);
				}
			}
			// Duplicate map IDs keep the first row, and since mMapDatas is not cleared first,
			// calling LoadMapData again only adds IDs not yet present.
			if(!mMapDatas.ContainsKey(config.ID))
			{
				mMapDatas.Add(config.ID, config);
			}
		}
		IsCached = true; // 地图配置数据加载完成
	}

	//加载土地配置数据
	public void LoadLandConfig()
	{
		foreach(KeyValuePair<int, MapData> mapData in mMapDatas)
		{
			Dictionary<int,LandDate> targetData = new Dictionary<int, LandDate>();
			// ParseMapConfig fills the new dictionary and stores it itself; nothing is returned
			// here.
			ParseMapConfig (targetData, mapData.Value.MapName);
		}
	}


	/// <summary>
	/// 从配置文档中读取数据
	/// </summary>
	/// <param name="targetData">Target data.</param>
	/// <param name="name">Name.</param>
	private void ParseMapConfig(Dictionary<int,LandDate> targetData,string name)
	{
		// Skipping names already loaded means a second map with the same MapName reuses the first
		// map's land table, and its file is not read again.
		if(landsDic.ContainsKey(name)) return;
		// ParseMapConfig fills the caller's dictionary in place and then stores that same instance
		// in landsDic.
		targetData.Clear();
		XmlDocument xmlDocument = new XmlDocument();
		string mName = MonoSingleton<UpdateVersionManager>.Instance.GetFilePath(name);
		xmlDocument.Load(mName);
		XmlNodeList nodeList = xmlDocument.SelectSingleNode("Data").ChildNodes;
		foreach(XmlElement eachNode in nodeList)
		{
			LandDate config = new LandDate();
			foreach(XmlElement node in eachNode.ChildNodes)
			{
				if(node.Name == "name")
				{
					config.Name = node.InnerText;
				}
				else if(node.Name == "id")
				{
					config.ID = int.Parse(node.InnerText);
				}
				else if(node.Name == "area_id")
				{
					config.AreaID = int.Parse(node.InnerText);
				}
				else if(node.Name == "land_price")
				{
					config.LandPrice = int.Parse(node.InnerText);
				}
				else if(node.Name == "landlv1_price")
				{
					config.Landlv1Price = int.Parse(node.InnerText);
				}
				else if(node.Name == "landlv2_price")
				{
					config.Landlv2Price = int.Parse(node.InnerText);
				}
				else if(node.Name == "landlv3_price")
				{
					config.Landlv3Price = int.Parse(node.InnerText);
				}
				else if(node.Name == "landmark_price")
				{
					config.LandmarkPrice = int.Parse(node.InnerText);
				}
				else if(node.Name == "land_toll")
				{
					config.LandToll = int.Parse(node.InnerText);
				}
				else if(node.Name == "landlv1_toll")
				{
					config.Landlv1Toll = int.Parse(node.InnerText);
				}
				else if(node.Name == "landlv2_toll")
				{
					config.Landlv2Toll = int.Parse(node.InnerText);
				}
				else if(node.Name == "landlv3_toll")
				{
					config.Landlv3Toll = int.Parse(node.InnerText);
				}
				else if(node.Name == "landmark_toll")
				{
					config.LandmarkToll = int.Parse(node.InnerText);
				}
				else if(node.Name == "color")
				{
					config.LandColor = int.Parse(node.InnerText);
				}
				else if(node.Name == "land_type")
				{
					config.LandType = int.Parse(node.InnerText);
				}
				else if(node.Name == "buildinglv0")
				{
					config.Buildinglv0 = node.InnerText;
				}
				else if(node.Name == "buildinglv1")
				{
					config.Buildinglv1 = node.InnerText;
				}
				else if(node.Name == "buildinglv2")
				{
					config.Buildinglv2 = node.InnerText;
				}
				else if(node.Name == "buildinglv3")
				{
					config.Buildinglv3 = node.InnerText;
				}
				else if(node.Name == "buildinglandmark")
				{
					config.Buildinglandmark = node.InnerText;
				}
			}
			// Duplicate land IDs within one file keep the first row; a row without an id element
			// is stored under 0.
			if(!targetData.ContainsKey(config.ID))
			{
				targetData.Add(config.ID,config);
			}
		}
		landsDic.Add (name, targetData);
		IsCached = true;

	}

	/// <summary>
	/// 获取地图中所有的土地
	/// </summary>
	/// <returns>The land date.</returns>
	public Dictionary<int, LandDate> GetCurrentLand(string mName)
	{
		// Returns null both when nothing is loaded and when mName is unknown, since TryGetValue
		// leaves lands null on a miss.
		if(landsDic == null || landsDic.Count == 0) return null;
		Dictionary<int,LandDate> lands;
		landsDic.TryGetValue (mName, out lands);

		return lands;
	}

	/// <summary>
	/// 获取指定ID的地图
	/// </summary>
	/// <returns>The map info by ID.</returns>
	/// <param name="id">Identifier.</param>
	public MapInfo GetMapInfoByID(int id)
	{
		// TryGetValue leaves mapData null for an unknown ID, and the next check turns that into a
		// null result.
		if(mMapDatas == null || mMapDatas.Count <= 0) return null;

		MapData mapData;
		mMapDatas.TryGetValue (id, out mapData);

		if(mapData == null) return null;

		
		// A new MapInfo is built on each call, but mMapInfo is the cached dictionary itself, so a
		// caller that edits it changes the land data every later call sees.
		MapInfo info = new MapInfo();
		info.mMapdata = mapData;
		info.mMapInfo = GetCurrentLand (mapData.MapName);
		return 	info;
	}
}
