/*
 * Shows a city cell's building icons during a forced purchase. The icons are first loaded with
 * oldcolor; after one second the same widgets get their textures swapped to newcolor. Awake caches
 * the four city children, and both methods rely on them. There is no park widget, so non-city
 * cells show nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ForceBuyEffect : MonoBehaviour
{
	GameObject city0;GameObject city1;GameObject city2;GameObject city3;

	string city0name = "city0";
	string city1name = "city1";
	string city2name = "city2";
	string city3name = "city3";

	void Awake()
	{
		city0 = transform.FindChild("city0").gameObject;
		city1 = transform.FindChild("city1").gameObject;
		city2 = transform.FindChild("city2").gameObject;
		city3 = transform.FindChild("city3").gameObject;
	}

	public void ShowForceBuyEff(int landid, string oldcolor, string newcolor)
	{
		city0.SetActive(false);
		city1.SetActive(false);
		city2.SetActive(false);
		city3.SetActive(false);

		// Everything is hidden first, so a non-city cell, a null action or IsBuild[4] leaves all
		// icons hidden and starts no recoloring.
		if (Singleton<GameModule>.Instance.GMap.GetCeil(landid).Style != CeilStyle.City)
		{
			return;
		}

		CityAction ca = Singleton<GameModule>.Instance.GMap.GetCeil(landid).Action as CityAction;
		if (ca == null) return;
		if (ca.IsBuild[4])
		{
			return;
		}
		// city0 appears only when IsBuild[0] is the only set flag among 0 to 3; each of flags 1 to
		// 3 shows its own icon.
		if(ca.IsBuild[0]==true && ca.IsBuild[1]==false && ca.IsBuild[2]==false && ca.IsBuild[3]==false)
		{
			city0.SetActive(true);
			city0.GetComponent<UITexture>().mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + oldcolor +"/"+city0name) as Texture;
		}
		
		if (ca.IsBuild[1])
		{
			city1.SetActive(true);
			city1.GetComponent<UITexture>().mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + oldcolor + "/" + city1name) as Texture;
		}
		if (ca.IsBuild[2])
		{
			city2.SetActive(true);
			city2.GetComponent<UITexture>().mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + oldcolor + "/" + city2name) as Texture;
		}
		if (ca.IsBuild[3])
		{
			city3.SetActive(true);
			city3.GetComponent<UITexture>().mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + oldcolor + "/" + city3name) as Texture;
		}

		StartCoroutine(ShowNewColor(landid, newcolor));
	}
	
	/// <summary>
	/// Neither hides nor activates anything: the widgets left visible by ShowForceBuyEff stay
	/// visible and only their textures change. The cell's style and flags are read again after the
	/// delay, so a change in between alters which textures are swapped but not which widgets are
	/// visible.
	/// </summary>
	IEnumerator ShowNewColor(int landid, string newcolor)
	{
		yield return new WaitForSeconds(1);

		if (Singleton<GameModule>.Instance.GMap.GetCeil(landid).Style != CeilStyle.City)
		{
			yield break;
		}

		CityAction ca = Singleton<GameModule>.Instance.GMap.GetCeil(landid).Action as CityAction;
		if (ca == null) yield break;
		if (ca.IsBuild[4])
		{
			yield break;
		}
		if (ca.IsBuild[0] && ca.IsBuild[1] == false && ca.IsBuild[2] == false && ca.IsBuild[3] == false)
		{
			city0.GetComponent<UITexture>().mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + newcolor + "/" + city0name) as Texture;
		}
		if (ca.IsBuild[1])
		{
			city1.GetComponent<UITexture>().mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + newcolor + "/" + city1name) as Texture;
		}
		if (ca.IsBuild[2] )
		{
			city2.GetComponent<UITexture>().mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + newcolor + "/" + city2name) as Texture;
		}
		if (ca.IsBuild[3])
		{
			city3.GetComponent<UITexture>().mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + newcolor + "/" + city3name) as Texture;
		}
		
	}
}
