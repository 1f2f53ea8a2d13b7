/*
 * Holds reward items and drop groups: DropData owns a list of ItemData and works on it in three
 * ways. It can pick distinct random items, build a list of random distinct items that ends with a
 * given item, or find an item by id. The random pickers compare items by reference, while
 * DataEqual compares type, id and number.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ItemData
{
	public int id;	
	public int number;
	public ItemTypeEnum type;
	public string icon;

	public override string ToString ()
	{
		return 	"Item id = " + id + 
				";type = " + type + 
				";number = " + number +
				";icon = " + icon;
	}

	/// <summary>
	/// Copies field by field into a new instance, so callers can change number or type without
	/// touching the entry stored in a drop list.
	/// </summary>
	public ItemData Copy()
	{
		ItemData temp = new ItemData();
		temp.id = id;
		temp.number = number;
		temp.type = type;
		temp.icon = icon;
		return temp;
	}

}

public class DropData
{
	public int id;	
	public List<ItemData> item_list;

	public DropData()
	{
		item_list = new List<ItemData>();
	}

	public List<ItemData> GetRandomList(int count)
	{
		if(item_list == null || item_list.Count < 1) return null;
		if(count <= 0) return null;

		List<ItemData> temp = new List<ItemData>();
		// Runs until count distinct entries are collected, so count must not exceed the number of
		// entries in item_list. Contains uses reference equality because ItemData does not
		// override Equals. UnityEngine.Random.Range with int arguments excludes the upper bound,
		// giving valid indices.
		while (temp.Count < count) {
			int randomIndex = UnityEngine.Random.Range ( 0, item_list.Count );
			ItemData item = item_list[randomIndex];
			if(!temp.Contains(item))
				temp.Add(item);
		}
		return temp;
	}

	public List<ItemData> GetTragetItemList(int count,ItemData originalItem)
	{
		if(item_list == null || item_list.Count < 1) return null;
		// For count 3 this collects two distinct items that differ from originalItem by DataEqual,
		// then appends originalItem last.
		if(count <= 1) return null;//总长为1的列表，不需要添加

		List<ItemData> temp = new List<ItemData>();
		// Requires at least count - 1 entries in item_list that are not DataEqual to originalItem,
		// because the loop ends only once that many are collected.
		while (temp.Count < (count - 1)) {
			int randomIndex = UnityEngine.Random.Range ( 0, item_list.Count );
			ItemData item = item_list[randomIndex];
			if(!temp.Contains(item) && !DataEqual(originalItem,item))
				temp.Add(item);
		}
		temp.Add (originalItem);
		return temp;
	}

	//判断与原始数据是否一致
	public bool DataEqual(ItemData data_1, ItemData data_2)
	{
		if(data_1 == null || data_2 == null) return false;

		// Icon is not compared, so two items with equal type, id and number but different icons
		// count as equal.
		if(data_1.type == data_2.type && data_1.id == data_2.id && data_1.number == data_2.number)
			return true;
		return false;
	}

	/// <summary>
	/// 根据id 读取itemdata
	/// </summary>
	/// <returns>The item data by I.</returns>
	/// <param name="id">Identifier.</param>
	public ItemData GetItemDataByID(int id)
	{
		if(item_list == null || item_list.Count < 1) return null;
		
		for (int i = 0; i < item_list.Count; i++) {
			ItemData data = item_list[i];
			if(data.id == id)
				return data;
		}
		return null;
	}
}
