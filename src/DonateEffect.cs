/*
 * Plays a land recolour. ShowDonateEff hides every building image, then shows either the city tier
 * images or the park image for the given map cell, using textures from the old colour's folder,
 * and starts ShowNewColor. One second later the coroutine reads the same cell again and swaps
 * those images to the new colour's folder. The images are children found once in Awake. Texture
 * paths are built from Prefabs_Ui/BuildingIcon, then the colour string, then a file name. Cells
 * that are neither city nor park, and cities with the fifth build flag set, end up with every
 * image hidden.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Script.Common;
using UnityEngine;
using telnorix.proto.msg;
using telnorix.proto.config;

/// <summary>
/// 土地改色动画.
/// </summary>
public class DonateEffect : MonoBehaviour
{
    private GameObject city0;
    private GameObject city1;
    private GameObject city2;
    private GameObject city3;
    private GameObject park;
    string city0name = "city0";
    string city1name = "city1";
    string city2name = "city2";
    string city3name = "city3";
    /// <summary>
    /// The three park name patterns take the scene-specific path from
    /// CommonFunction.GetParkPathByScene in their {0} slot.
    /// </summary>
    string park1name = "park1_{0}";
    string park2name = "park2_{0}";
    string park3name = "park3_{0}";
    private void Awake()
    {
        // Every named child must exist, because .gameObject on a missing child's null result
        // throws here.
        city0 = transform.FindChild("city0").gameObject;
        city1 = transform.FindChild("city1").gameObject;
        city2 = transform.FindChild("city2").gameObject;
        city3 = transform.FindChild("city3").gameObject;
        park = transform.FindChild("park").gameObject;
    }

    /// <summary>
    /// 展示捐献效果.
    /// </summary>
    public void ShowDonateEff(int landid, string oldcolor, string newcolor)
    {
        // Hiding everything first keeps images from an earlier call off screen when this cell uses
        // fewer of them.
        city0.SetActive(false);
        city1.SetActive(false);
        city2.SetActive(false);
        city3.SetActive(false);
        park.SetActive(false);
        CeilStyle style=CeilStyle.Null;
        if (Singleton<GameModule>.Instance.GMap.GetCeil(landid).Style == CeilStyle.City)
        {
            CityAction CA = Singleton<GameModule>.Instance.GMap.GetCeil(landid).Action as CityAction;
            if (CA == null)
            {
                return;
            }
            // When the fifth build flag is set, nothing is shown and no recolour is started.
            if (CA.IsBuild[4])
            {
                return;
            }
            // city0 appears only when the first flag is the only one set among the first four.
            // Tiers 1 to 3 can show together: flags true, true, false, true show city1 and city3.
            if (CA.IsBuild[0] && !CA.IsBuild[1] && !CA.IsBuild[2] && !CA.IsBuild[3])
            {
                city0.SetActive(true);
                city0.GetComponent<UITexture>().mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + oldcolor + "/" + city0name) as Texture;
            }
            if (CA.IsBuild[1])
            {
                city1.SetActive(true);
                city1.GetComponent<UITexture>().mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + oldcolor + "/" + city1name)as Texture;
            }
            if (CA.IsBuild[2])
            {
                city2.SetActive(true);
                city2.GetComponent<UITexture>().mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + oldcolor + "/" + city2name)as Texture;
            }
            if (CA.IsBuild[3])
            {
                city3.SetActive(true);
                city3.GetComponent<UITexture>().mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + oldcolor + "/" + city3name)as Texture;
            }
            style = CeilStyle.City;

        }
        else if (Singleton<GameModule>.Instance.GMap.GetCeil(landid).Style == CeilStyle.Park)
        {
            ParkAction PA = Singleton<GameModule>.Instance.GMap.GetCeil(landid).Action as ParkAction;
            if (PA == null)
            {
                return;
            }

            string path=string.Empty;
            string mapSourucePath = CommonFunction.GetParkPathByScene(MonoSingleton<SceneManager>.Instance.NowSceneName);
            // Levels 1, 2 and 3 choose the matching park pattern; any other level matches no
            // pattern.
            if (PA.ParkLevel == 1)
            {
                path = string.Format(park1name, mapSourucePath);
            }
            else if (PA.ParkLevel == 2)
            {
                path = string.Format(park2name, mapSourucePath);
            }
            else if (PA.ParkLevel == 3)
            {
                path = string.Format(park3name, mapSourucePath);
            }
            park.GetComponent<UITexture>().mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + oldcolor + "/" + path)as Texture;
            park.SetActive(true);
            style = CeilStyle.Park;
        }
        // style stays Null only for cells that are neither city nor park, so no coroutine starts
        // for them. The early returns above skip it as well.
        if (style != CeilStyle.Null)
        {
            // Earlier coroutines are not stopped. Two quick calls each apply their own new colour
            // when their wait ends, and the later one finishes last.
            StartCoroutine(ShowNewColor(style, landid, newcolor));
        }
    }

    /// <summary>
    /// This runs after ShowDonateEff has activated the matching images. It only swaps textures and
    /// never shows or hides an image.
    /// </summary>
    IEnumerator ShowNewColor(CeilStyle style, int landid, string newcolor)
    {
        yield return new WaitForSeconds(1f);
        if (style == CeilStyle.City)
        {
            // The cell is read again rather than reused, so the build flags after the wait decide
            // which images get the new colour. An image shown in the first step but no longer
            // flagged keeps the old colour.
            CityAction CA = Singleton<GameModule>.Instance.GMap.GetCeil(landid).Action as CityAction;
            if (CA == null)
            {
                yield break;
            }

            // If the fifth flag became set during the wait, the images stay shown in the old
            // colour.
            if (CA.IsBuild[4])
            {
                yield break;
            }

            if (CA.IsBuild[0] && !CA.IsBuild[1] && !CA.IsBuild[2] && !CA.IsBuild[3])
            {
                city0.GetComponent<UITexture>().mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + newcolor + "/" + city0name)as Texture;
            }
            if (CA.IsBuild[1])
            {
                city1.GetComponent<UITexture>().mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + newcolor + "/" + city1name)as Texture;
            }
            if (CA.IsBuild[2])
            {
                city2.GetComponent<UITexture>().mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + newcolor + "/" + city2name)as Texture;
            }
            if (CA.IsBuild[3])
            {
                city3.GetComponent<UITexture>().mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + newcolor + "/" + city3name) as Texture;
            }
        }
        else if (style == CeilStyle.Park)
        {
            // Park levels are read again after the wait, so a level change picks a different file
            // name than the first step did.
            ParkAction PA = Singleton<GameModule>.Instance.GMap.GetCeil(landid).Action as ParkAction;
            if (PA == null)
            {
                yield break;
            }
            string path=string.Empty;
            string mapSourucePath = CommonFunction.GetParkPathByScene(MonoSingleton<SceneManager>.Instance.NowSceneName);
            if (PA.ParkLevel == 1)
            {
                path = string.Format(park1name, mapSourucePath);
            }
            else if (PA.ParkLevel == 2)
            {
                path = string.Format(park2name, mapSourucePath);
            }
            else if (PA.ParkLevel == 3)
            {
                path = string.Format(park3name, mapSourucePath);
            }
            // Only the texture changes, because the park image is still active from the first
            // step.
            park.GetComponent<UITexture>().mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + newcolor + "/" + path)as Texture;

        }
    }

}
