/*
 * Holds the board. It collects the Ceil components under the Ceils object into a dictionary keyed
 * by CeilId and binds each one to its land data from the current map's config. It also keeps
 * references to special cells, the card objects and the GameScene. Other code reaches cells
 * through GetCeil and GetCeilStyle, which return null or CeilStyle.Null for unknown ids. The step
 * helpers treat ids as a ring from 1 to the cell count. Initialize must run before any lookup, and
 * Uninitialize clears the dictionary and removes the MapControl updater.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.Script.Common;

public class Map
{
    public MapControl mapControl;

    public Ceil ActiveCeil = null;
    public Ceil PrisonCeil = null;
    public Ceil OlympicCeil = null;
    public Ceil AirportCeil = null;
    public Ceil StartCeil = null;
	public Ceil GameCeil = null;
	public Ceil RevenueCeil = null;
	public Ceil ChanceCeil = null;

    public CeilAction OlympicCity = null;
    public CeilAction FreeTollCity = null;
    public CeilAction HalfTollCity = null;
    public CeilAction ThirtyPercentOffTollCity = null;

    public GameObject GameScene;

    public Transform Card1Transform = null;
    public Transform Card2Transform = null;
    public Transform Card3Transform = null;
    public Transform Card4Transform = null;

    private GameObject _ceils = null;

    /// <summary>
    /// Filled only by Initialize and emptied by Uninitialize; every lookup in this class goes
    /// through it.
    /// </summary>
    private Dictionary<int, Ceil> _ceilDictionary = new Dictionary<int, Ceil>();
    public GameObject MapPlane = null;

    public GameObject Player1Card = null;
    public GameObject Player2Card = null;
    public GameObject Player3Card = null;
    public GameObject Player4Card = null;

    public void Initialize()
    {
        // GameObject.Find only returns active objects, so the cards are looked up before they are
        // hidden below.
        Player1Card = GameObject.Find("Cards/Card1");
        Player2Card = GameObject.Find("Cards/Card2");
        Player3Card = GameObject.Find("Cards/Card3");
        Player4Card = GameObject.Find("Cards/Card4");

        Player1Card.SetActive(false);
        Player2Card.SetActive(false);
        Player3Card.SetActive(false);
        Player4Card.SetActive(false);

        mapControl = new MapControl();
        mapControl.Initialize();
        
        MapPlane = GameObject.Find("Map");
        ActiveCeil = null;
        _ceils = GameObject.Find("Ceils");

        Ceil[] _ceilsComponents = _ceils.GetComponentsInChildren<Ceil>();
        for (int i = 0; i < _ceilsComponents.Length; ++i)
        {
            // The first cell with a given id is kept, and later duplicates are ignored.
            if (!_ceilDictionary.ContainsKey(_ceilsComponents[i].CeilId))
            {
                _ceilDictionary.Add(_ceilsComponents[i].CeilId, _ceilsComponents[i]);
            }
        }
        
        // If the current map has no config, the cells stay unbound, and GameScene and the card
        // transforms below are left unset.
        MapInfo mapInfo = Singleton<PVEDataManager>.Instance.LandConfigData.GetMapInfoByID(Singleton<GameModule>.Instance.CurrentMapID);
        if (mapInfo == null)
        {
            CommonFunction.DebugLog("Map Info is null = " + Singleton<GameModule>.Instance.CurrentMapID, LogType.Log);
            return;
        }
        if (mapInfo.mMapInfo != null)
        {
            // Assumes ids run from 1 to Count without gaps and that mMapInfo uses the same ids;
            // with 32 cells it binds mMapInfo[1] through mMapInfo[32].
            for (int i = 1; i < _ceilDictionary.Count + 1; ++i)
            {
                _ceilDictionary[i].LData = mapInfo.mMapInfo[i];
                _ceilDictionary[i].Initialize();
            }
        }
        OlympicCity = null;
        FreeTollCity = null;

        GameScene = GameObject.Find("GameScene").gameObject;

        // Transform.FindChild also finds inactive children, so these resolve even though the cards
        // were deactivated above.
        Card1Transform = GameScene.transform.FindChild("Cards/Card1").transform;
        Card2Transform = GameScene.transform.FindChild("Cards/Card2").transform;
        Card3Transform = GameScene.transform.FindChild("Cards/Card3").transform;
        Card4Transform = GameScene.transform.FindChild("Cards/Card4").transform;
    }

    /// <summary>
    /// Removes the MapControl updater and drops cell and scene references; Initialize must run
    /// again before any cell lookup.
    /// </summary>
    public void Uninitialize()
    {
        mapControl.Uninitialize();
        ActiveCeil = null;
        OlympicCity = null;
        FreeTollCity = null;
        _ceilDictionary.Clear();
        GameScene = null;
    }

    public void CloseAllActiveEffect()
    {
        // Returns early when no game is running, because the lookups below assume a loaded board.
        if (!Singleton<GameModule>.Instance.isInGame)
        {
            return;
        }
        // Walks a fixed range of ids, 1 to 32, whatever the dictionary size.
        for (int i = 1; i <= 32; i++)
        {
            Singleton<GameModule>.Instance.GMap.GetCeil(i).Action.CloseActiveEffect();
        }
    }

    public void CloseAllSelectEffect()
    {
        for (int i = 1; i <= 32; i++)
        {
            // Handles City and Park cells by casting their action to the matching type; cells of
            // other styles are skipped.
            if (Singleton<GameModule>.Instance.GMap.GetCeil(i).Style == CeilStyle.City)
            {
                (Singleton<GameModule>.Instance.GMap.GetCeil(i).Action as CityAction).CloseSelectedEffect();
            }

            if (Singleton<GameModule>.Instance.GMap.GetCeil(i).Style == CeilStyle.Park)
            {
                (Singleton<GameModule>.Instance.GMap.GetCeil(i).Action as ParkAction).CloseSelectedEffect();
            }
        }
    }

    public void CloseAllSellLandTips()
    {
        for (int i = 1; i <= 32; i++)
        {
            // Same filtering as CloseAllSelectEffect, but it closes the sell-land tips.
            if (Singleton<GameModule>.Instance.GMap.GetCeil(i).Style == CeilStyle.City)
            {
                (Singleton<GameModule>.Instance.GMap.GetCeil(i).Action as CityAction).CloseSellLandTips();
            }

            if (Singleton<GameModule>.Instance.GMap.GetCeil(i).Style == CeilStyle.Park)
            {
                (Singleton<GameModule>.Instance.GMap.GetCeil(i).Action as ParkAction).CloseSellLandTips();
            }
        }
    }

    public Ceil GetCeil(int i)
    {
        // Unknown ids return null, so callers must check the result before using it.
        if (!_ceilDictionary.ContainsKey(i))
        {
            return null;
        }
        return _ceilDictionary[i];
    }

    /// <summary>
    /// 格子下的基本类型 like CeilStyle City of CeilStyle.Park...
    /// </summary>
    /// <param name="i"></param>
    /// <returns></returns>
    public CeilStyle GetCeilStyle(int i)
    {
        if (!_ceilDictionary.ContainsKey(i))
        {
            return CeilStyle.Null;
        }
        return _ceilDictionary[i].Style;
    }

    /// <summary>
    /// Values 1 to 8 pick the matching ChainEffPos marker; any other value passes a null target to
    /// GuideShowChain.
    /// </summary>
    public void ShowCityChain(int color)
    {
        PlaySoundManager.PlaySoundOneShot("sys_doubleareaeff");

        Transform cityChainEffTarget = null;
        if (color == 1)
        {
            cityChainEffTarget = GameObject.Find("GameScene/ChainEffPos/1").transform;
        }
        else if (color == 2)
        {
            cityChainEffTarget = GameObject.Find("GameScene/ChainEffPos/2").transform;
        }
        else if (color == 3)
        {
            cityChainEffTarget = GameObject.Find("GameScene/ChainEffPos/3").transform;
        }
        else if (color == 4)
        {
            cityChainEffTarget = GameObject.Find("GameScene/ChainEffPos/4").transform;
        }
        else if (color == 5)
        {
            cityChainEffTarget = GameObject.Find("GameScene/ChainEffPos/5").transform;
        }
        else if (color == 6)
        {
            cityChainEffTarget = GameObject.Find("GameScene/ChainEffPos/6").transform;
        }
        else if (color == 7)
        {
            cityChainEffTarget = GameObject.Find("GameScene/ChainEffPos/7").transform;
        }
        else if (color == 8)
        {
            cityChainEffTarget = GameObject.Find("GameScene/ChainEffPos/8").transform;
        }
        Singleton<UISystem>.Instance.GameUI.GuideShowChain(cityChainEffTarget, 1);
    }

    /// <summary>
    /// 获得可数到的格子 dictionary
    /// </summary>
    /// <param name="currentID">现在地图ID</param>
    /// <returns></returns>
    public Dictionary<int, Ceil> GetAttainableCeils(int currentID)
    {
        Dictionary<int, Ceil> _returnDic = new Dictionary<int, Ceil>();
        
        if(null == _ceilDictionary)
        {
            return null;
        }
        int mapCount = _ceilDictionary.Count;

        // Starts two cells ahead and covers 11 cells, which is steps 2 to 12.
        int stepCount = 11;

        for (int i = 0; i < stepCount; ++i)
        {
            // Example: currentID 30 on 32 cells gives ids 32, then 33 to 42, which wrap to 1
            // through 10.
            int nId = NormalLizeID(currentID + 2 + i, mapCount);
            Ceil ceil = _ceilDictionary[nId];
            // Ids can repeat only on boards with fewer than 11 cells, where the key check drops
            // the repeats.
            if(!_returnDic.ContainsKey(nId))
            {
                _returnDic.Add(nId, ceil);
            }
        }
        return _returnDic;
    }

    public void ShowStepTips(int currentID)
    {
        Dictionary<int, Ceil> _attainableCeils = GetAttainableCeils(currentID);
        foreach (KeyValuePair<int, Ceil> pair in _attainableCeils)
        {
            // Recovers the forward step from the wrapped id: for currentID 30, id 1 gives 1 - 30 =
            // -29, plus 32 gives 3.
            int _step = pair.Key - currentID;
            if(_step < 0)
            {
                _step += _ceilDictionary.Count;
            }
            pair.Value.ShowStepTip(_step);
        }
    }

    public void HideStepTips()
    {
        if (null == _ceilDictionary)
        {
            return;
        }
        foreach (KeyValuePair<int, Ceil> pair in _ceilDictionary)
        {
            pair.Value.HideStepTip();
        }
    }

    /// <summary>
    /// 返回该再走多少步走到地图对应ID指示的格子
    /// </summary>
    /// <param name="playrCurrentID"></param>
    /// <param name="targetID"></param>
    /// <returns></returns>
    public int GetTargetStep(int playrCurrentID, int targetID)
    {
        // Counts forward around the ring. From 30 to 5 on 32 cells this is 32 - 30 + 5 = 7; equal
        // ids give a full lap of Count steps.
        int _step = 0;
        if (playrCurrentID < targetID)
        {
            _step = targetID - playrCurrentID;
        }
        else
        {
            _step = _ceilDictionary.Count - playrCurrentID + targetID;
        }
        return _step;
    }

    /// <summary>
    /// 正规ID(1 - count)
    /// </summary>
    /// <param name="index"></param>
    /// <param name="count"></param>
    /// <returns></returns>
    public int NormalLizeID(int index, int count)
    {
        // A negative index or a count below 1 is logged and returns 0.
        if (count < 1 || index < 0)
        {
            CommonFunction.DebugLog("Wrong Parameters ID = " + index + "count = " + count, LogType.Log);
            return 0;
        }
        // Indexes up to count pass through unchanged; larger ones wrap with modulo, so 34 on 32
        // cells becomes 2.
        if (index > count)
        {
            index %= count;
        }
        return index;
    }
}
