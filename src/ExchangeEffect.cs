/*
 * Shows the building icons of two board cells during an exchange. The icons of land1id are drawn
 * first, loaded with oldcolor; a coroutine then draws the icons of land2id, loaded with newcolor,
 * one second later on the same child widgets. Awake caches the four city children and the park
 * child, so both methods need Awake to have run. Each texture comes from a Resources path built as
 * "Prefabs_Ui/BuildingIcon" + color + "/" + icon name. Each display step hides all five children
 * first, so only the current cell's icons remain visible.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ExchangeEffect : MonoBehaviour
{
    GameObject city0; GameObject city1; GameObject city2; GameObject city3; GameObject park;

    string city0name = "city0";
    string city1name = "city1";
    string city2name = "city2";
    string city3name = "city3";
    /// <summary>
    /// Format strings for park levels 1 to 3; {0} receives the scene-dependent path returned by
    /// CommonFunction.GetParkPathByScene.
    /// </summary>
    string park1name = "park1_{0}";
    string park2name = "park2_{0}";
    string park3name = "park3_{0}";

    void Awake()
    {
        // FindChild returns null for a missing child, and reading .gameObject then throws, so the
        // prefab needs children named city0 to city3 and park.
        city0 = transform.FindChild("city0").gameObject;
        city1 = transform.FindChild("city1").gameObject;
        city2 = transform.FindChild("city2").gameObject;
        city3 = transform.FindChild("city3").gameObject;
        park = transform.FindChild("park").gameObject;
    }

    public void ShowExchangeEff(int land1id, int land2id, string oldcolor, string newcolor)
    {
        city0.SetActive(false);
        city1.SetActive(false);
        city2.SetActive(false);
        city3.SetActive(false);
        park.SetActive(false);

        // Only assigned from land2id's cell further down; if it stays Null, no second step is
        // scheduled.
        CeilStyle style = CeilStyle.Null;

        if (Singleton<GameModule>.Instance.GMap.GetCeil(land1id).Style == CeilStyle.City)
        {
            CityAction ca = Singleton<GameModule>.Instance.GMap.GetCeil(land1id).Action as CityAction;
            // A null or non-city action, or IsBuild[4] being set, returns before the coroutine is
            // started at the end, so land2id is then not shown either.
            if (ca == null) return;
            if (ca.IsBuild[4]==true)
            {
                return;
            }
            // city0 is shown only when IsBuild[0] is the sole set flag among indices 0 to 3;
            // otherwise one icon is shown per set flag from 1 to 3, so flags true,true,false,true
            // give city1 and city3 but not city0.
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
        }
        else if (Singleton<GameModule>.Instance.GMap.GetCeil(land1id).Style == CeilStyle.Park)
        {
            ParkAction pa = Singleton<GameModule>.Instance.GMap.GetCeil(land1id).Action as ParkAction;
            if (pa == null) return;
            string path = string.Empty;
            string mapSourucePath = CommonFunction.GetParkPathByScene(SceneManager.Instance.NowSceneName);
            // The park level picks one of the three formats; for level 2 and a scene path S, the
            // icon name becomes park2_S.
            if (pa.ParkLevel == 1)
            {
                
                path = string.Format(park1name,mapSourucePath);
            }
            else if (pa.ParkLevel == 2)
            {
                path = string.Format(park2name,mapSourucePath);
            }
            else if (pa.ParkLevel == 3)
            {
                path = string.Format(park3name,mapSourucePath);
            }
            park.GetComponent<UITexture>().mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + oldcolor + "/" + path) as Texture;
            park.SetActive(true);
        }

        // Only the style of land2id is read now; its action, build flags and park level are read
        // again after the one-second delay.
        style = Singleton<GameModule>.Instance.GMap.GetCeil(land2id).Style;

        if (style != CeilStyle.Null)
        {
            StartCoroutine(ShowNewColor(style, land2id, newcolor));
        }
    }
	
    /// <summary>
    /// Waits one second, hides everything shown for land1id, then applies the same selection rules
    /// to landid with newcolor. Unity stops the coroutine if this GameObject is deactivated or
    /// destroyed before the delay ends, and the land1id icons then stay as they are.
    /// </summary>
    IEnumerator ShowNewColor(CeilStyle style,int landid,string newcolor)
    {
        yield return new WaitForSeconds(1);

        city0.SetActive(false);
        city1.SetActive(false);
        city2.SetActive(false);
        city3.SetActive(false);
        park.SetActive(false);

        if (style == CeilStyle.City)
        {
            CityAction ca = Singleton<GameModule>.Instance.GMap.GetCeil(landid).Action as CityAction;
            if (ca == null) yield break;
            // The same early exits apply here, and because everything was hidden above, they leave
            // all icons hidden.
            if (ca.IsBuild[4])
            {
                yield break;
            }
            if (ca.IsBuild[0] && ca.IsBuild[1] == false && ca.IsBuild[2] == false && ca.IsBuild[3] == false)
            {
                city0.GetComponent<UITexture>().mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + newcolor + "/" + city0name) as Texture;
                city0.SetActive(true);
            }
            if (ca.IsBuild[1])
            {
                city1.GetComponent<UITexture>().mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + newcolor + "/" + city1name) as Texture;
                city1.SetActive(true);
            }
            if (ca.IsBuild[2] )
            {
                city2.GetComponent<UITexture>().mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + newcolor + "/" + city2name) as Texture;
                city2.SetActive(true);
            }
            if (ca.IsBuild[3])
            {
                city3.GetComponent<UITexture>().mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + newcolor + "/" + city3name) as Texture;
                city3.SetActive(true);
            }
        }
        else if (style == CeilStyle.Park)
        {
            ParkAction pa = Singleton<GameModule>.Instance.GMap.GetCeil(landid).Action as ParkAction;
            if (pa == null) yield break;
            string path = string.Empty;
            string mapSourucePath = CommonFunction.GetParkPathByScene(SceneManager.Instance.NowSceneName);
            if (pa.ParkLevel == 1)
            {
                path = string.Format(park1name,mapSourucePath);
            }
            else if (pa.ParkLevel == 2)
            {
                path = string.Format(park2name,mapSourucePath);
            }
            else if (pa.ParkLevel == 3)
            {
                path = string.Format(park3name,mapSourucePath);
            }
            park.GetComponent<UITexture>().mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + newcolor + "/" + path) as Texture;
            park.SetActive(true);
        }
        
    }
}
