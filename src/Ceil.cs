/*
 * Ceil is a board cell component set up by Initialize, which must run after LData is assigned.
 * Initialize looks up child objects (Center, StepTips, GuideActiveEff) and maps LData.LandType to
 * a CeilStyle. It then creates the matching CeilAction subclass, giving it this cell's transform
 * and id. Special cells also register themselves on GameModule's GMap so other code can reach
 * them, and ShowStepTip and HideStepTip toggle the bobbing step arrow.
 */
using System;
using UnityEngine;

public class Ceil : MonoBehaviour
{
    public LandDate LData;

    public String Name;

    //格子的ID
    public int CeilId;

    //格子的风格
    public CeilStyle Style;

    //格子的入口函数方法提供接口
    public CeilAction Action;

    //用于获得格子的实际坐标
    public Transform CeilCenter;

    //提示箭头
    public GameObject StepTips;

    //格子上的数字Label
    public UILabel StepLabel;

    //激活特效的引导效果 
    public GameObject GuideActiveEff;

    //刷新格子
    public void Initialize()
    {
        // A "Center" child is required, because CeilCenter is dereferenced for the Name lookup
        // before any null check.
        CeilCenter = transform.FindChild("Center");
        if (transform.FindChild("DoubleEffect/GuideActiveEff") != null)
        {
            GuideActiveEff = transform.FindChild("DoubleEffect/GuideActiveEff").gameObject;
        }
        if (CeilCenter.FindChild("Name") != null)
        {
            CeilCenter.FindChild("Name").GetComponent<UILabel>().text = LData.Name;
        }

        //箭头和数字分离
        if (StepTips == null && CeilCenter != null)
        {
            Transform tipsTransform = CeilCenter.FindChild("StepTips");
            if (tipsTransform != null)
            {
                StepTips = tipsTransform.gameObject;
                ArrowMove am = StepTips.AddComponent<ArrowMove>();
                am.Speed = 0.05f;
                // The arrow bobs between its current local y and 0.05 above it, for example 0.3 to
                // 0.35, at speed 0.05.
                am.DownRange = StepTips.transform.localPosition.y;
                am.UpRange = StepTips.transform.localPosition.y + 0.05f;
                // StepTips must have a "StepLabel" child with a UILabel.
                StepLabel = StepTips.transform.FindChild("StepLabel").GetComponent<UILabel>();
                // The arrow stays hidden until ShowStepTip receives a step in range.
                StepTips.SetActive(false);
            }
        }
        if (StepLabel != null)
        {
            StepLabel.text = String.Empty;
        }

        Name = LData.Name;
        // LandType values 1 to 9 map to styles. Any other value leaves Style unchanged.
        switch (LData.LandType)
        {
            case 1:
                Style = CeilStyle.Start;
                break;

            case 2:
                Style = CeilStyle.City;
                break;

            case 3:
                Style = CeilStyle.Park;
                break;

            case 4:
                Style = CeilStyle.Revenue;
                break;

            case 5:
                Style = CeilStyle.Airport;
                break;

            case 6:
                Style = CeilStyle.Prison;
                break;

            case 7:
                Style = CeilStyle.Olympic;
                break;

            case 8:
                Style = CeilStyle.Game;
                break;

            case 9:
                Style = CeilStyle.Chance;
                break;
        }
        switch (Style)
        {
            case CeilStyle.City:
                Action = new CityAction();
                // CeilTransform and CeilID are set before Initialize(LData), so the action can use
                // them during its own setup.
                Action.CeilTransform = transform;
                Action.CeilID = CeilId;
                Action.Initialize(LData);
                break;

            case CeilStyle.Park:
                Action = new ParkAction();
                Action.CeilID = CeilId;
                Action.CeilTransform = transform;
                Action.Initialize(LData);
                break;

            case CeilStyle.Chance:
                // Special cells store themselves on GMap, for example AirportCeil, which
                // AirportAction reads. If several cells share a style, the last one initialized is
                // the one kept.
                Singleton<GameModule>.Instance.GMap.ChanceCeil = this;
                Action = new ChanceAction();
                Action.CeilID = CeilId;
                Action.CeilTransform = transform;
                Action.Initialize(LData);
                break;

            case CeilStyle.Airport:
                Singleton<GameModule>.Instance.GMap.AirportCeil = this;
                Action = new AirportAction();
                Action.CeilID = CeilId;
                Action.CeilTransform = transform;
                Action.Initialize(LData);
                break;

            case CeilStyle.Game:
                Singleton<GameModule>.Instance.GMap.GameCeil = this;
                Action = new GameAction();
                Action.CeilID = CeilId;
                Action.CeilTransform = transform;
                Action.Initialize(LData);
                break;

            case CeilStyle.Olympic:
                Singleton<GameModule>.Instance.GMap.OlympicCeil = this;
                Action = new OlympicAction();
                Action.CeilID = CeilId;
                Action.CeilTransform = transform;
                Action.Initialize(LData);
                break;

            case CeilStyle.Prison:
                Singleton<GameModule>.Instance.GMap.PrisonCeil = this;
                Action = new PrisonAction();
                Action.CeilID = CeilId;
                Action.CeilTransform = transform;
                Action.Initialize(LData);
                break;

            case CeilStyle.Revenue:
                Singleton<GameModule>.Instance.GMap.RevenueCeil = this;
                Action = new RevenueAction();
                Action.CeilID = CeilId;
                Action.CeilTransform = transform;
                Action.Initialize(LData);
                break;

            case CeilStyle.Start:
                Singleton<GameModule>.Instance.GMap.StartCeil = this;
                Action = new StartAction();
                Action.CeilID = CeilId;
                Action.CeilTransform = transform;
                Action.Initialize(LData);
                break;
        }
    }

    //回收格子
    public void Uninitialize()
    {
    }

    //显示引导激活的特效
    public void ShowGuideActiveEff()
    {
        if (GuideActiveEff != null)
        {
            GuideActiveEff.SetActive(true);
        }

    }

    //关闭引导激活的特效
    public void CloseGuideActiveEff()
    {
        if (GuideActiveEff != null)
        {
            GuideActiveEff.SetActive(false);
        }
    }

    //获得格子的ID
    public int GetCeilId()
    {
        return CeilId;
    }

    //获得立方体的位置
    public Vector3 GetCubPos()
    {
        return transform.position;
    }

    //显示提示
    public void ShowStepTip(int step)
    {
        if (StepTips == null)
        {
            return;
        }
        // Only steps 2 to 12 show the arrow. For example, 7 shows "7", while 1 or 13 hides it.
        if (step < 2 || step > 12)
        {
            StepTips.SetActive(false);
            return;
        }
        StepTips.SetActive(true);
        // Appending String.Empty turns the int into its text form for the label.
        StepLabel.text = step + String.Empty;
    }

    //隐藏提示
    public void HideStepTip()
    {
        if (StepTips == null)
        {
            return;
        }
        StepTips.SetActive(false);
    }
}
