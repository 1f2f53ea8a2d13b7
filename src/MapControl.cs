/*
 * Handles clicks on the board. Update is registered with the Scheduler in Initialize and removed
 * in Uninitialize. On each left-button press it raycasts from the game scene camera, and when a
 * cell is hit it opens that cell's introduction. During the guide, steps 29, 34 and 35 run
 * scripted actions instead, each needing a click on cell 32 and consuming GameUI.GuideCanClick.
 * IsHitUI raycasts from the UI camera so a click on UI doesn't also open a cell panel, and
 * OnTimerGuideNext advances the guide after step 34.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.Script.Common;

public class MapControl
{

    public MapControl()
    {
    }

    public void Initialize()
    {
        // Update is called by the Scheduler only while it is registered here.
        Scheduler.Instance.AddUpdator(new Scheduler.OnScheduler(Update));
    }

    public void Uninitialize()
    {
        // A new delegate for the same method is passed in order to remove the one added in
        // Initialize.
        Scheduler.Instance.RemoveUpdator(new Scheduler.OnScheduler(Update));
        CommonFunction.DebugLog("Remove..................", LogType.Log);
    }

    public void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Before the game scene camera exists, clicks are ignored.
            if(null == Singleton<GameModule>.Instance.GameSceneCamera)
            {
                return;
            }

            Ray ray = Singleton<GameModule>.Instance.GameSceneCamera.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // Mask 1 << 11 limits hits to layer 11 within 100 units; the hit collider is expected
            // to carry a Ceil component.
            if (Physics.Raycast(ray, out hit, 100.0f, 1 << 11))
            {

                // Outside the guide, the introduction opens only when no UI is under the pointer
                // and no city is being chosen.
                if (!Singleton<GameModule>.Instance.IsGuide && !IsHitUI() && false == Singleton<GameModule>.Instance.IsChooseingCity)
                {
                    Singleton<UISystem>.Instance.GameUI.ShowCommonIntroduce(hit.collider.gameObject.GetComponent<Ceil>().CeilId);
                }
				#region //引导交互
                if (Singleton<GameModule>.Instance.IsGuide)
                {
                    // Step 29: a click on cell 32 moves the active player to its target and clears
                    // the choosing state and airport tips. It also removes the local player from
                    // AirportPlayers and shows fixed money values. A click on any other cell shows
                    // a hint.
                    if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 29)
                    {
                        if (hit.collider.gameObject.GetComponent<Ceil>().CeilId == 32)
                        {
                            if (Singleton<UISystem>.Instance.GameUI.GuideCanClick)
                            {
                                // Clearing the flag first means repeated clicks can't run the step
                                // twice.
                                Singleton<UISystem>.Instance.GameUI.GuideCanClick = false;
                                //机场动作
                                Singleton<GameModule>.Instance.GGameRule.ActivePlayer.MoveToTarget(Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.TargetPos);
                                Singleton<GameModule>.Instance.IsChooseingCity = false;
                                Singleton<GameModule>.Instance.GMap.CloseAllActiveEffect();
                                Singleton<UISystem>.Instance.GameUI.CloseAairporttips();
                                Singleton<GameModule>.Instance.AirportPlayers.Remove(Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID));
                                (Singleton<GameModule>.Instance.GMap.AirportCeil.Action as AirportAction).ShowFlyToEffect();
                                //显示生财
                                Singleton<UISystem>.Instance.GameUI.GuideRefreshMoney(Singleton<MainPlayer>.Instance.AccountID, 1950000, 1950000, 1, 1772000, 1772000);
                            }
                        }
                        else
                        {
                            MonoSingleton<HintManager>.Instance.AddHintStr("请选择提示的城市！");
                        }
                    }

                    // Step 34: a click on cell 32 calls HostOlympic(4) on it, closes the Olympic
                    // effect, refreshes the money display and schedules OnTimerGuideNext after 2
                    // seconds. For other cells, GameUI.PrisonBreak decides which hint is shown.
                    if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 34)
                    {
                        if (hit.collider.gameObject.GetComponent<Ceil>().CeilId == 32)
                        {
                            if (Singleton<UISystem>.Instance.GameUI.GuideCanClick)
                            {
                                Singleton<UISystem>.Instance.GameUI.GuideCanClick = false;
                                (Singleton<GameModule>.Instance.GMap.GetCeil(32).Action as CityAction).HostOlympic(4);
                                (Singleton<GameModule>.Instance.GMap.OlympicCeil.Action as OlympicAction).CloseOnOlympicEffect();
                                Singleton<GameModule>.Instance.IsChooseingCity = false;
                                Singleton<GameModule>.Instance.GMap.CloseAllActiveEffect();
                                Scheduler.Instance.AddTimer(2.0f, false, OnTimerGuideNext);
                                Singleton<UISystem>.Instance.GameUI.GuideRefreshMoney(Singleton<MainPlayer>.Instance.AccountID, 1310000, 1310000, 1, 638000, 638000);
                            }
                        }
                        else
                        {
                            if (Singleton<UISystem>.Instance.GameUI.PrisonBreak)
                            {
                                MonoSingleton<HintManager>.Instance.AddHintStr("请选择提示的城市！");
                            }
                            else
                            {
                                MonoSingleton<HintManager>.Instance.AddHintStr("请选择提示的方法！");
                            }
                        }
                    }

                    // Step 35 only opens the introduction of cell 32.
                    if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 35)
                    {
                        if (hit.collider.gameObject.GetComponent<Ceil>().CeilId == 32)
                        {
                            if (Singleton<UISystem>.Instance.GameUI.GuideCanClick)
                            {
                                Singleton<UISystem>.Instance.GameUI.GuideCanClick = false;
                                Singleton<UISystem>.Instance.GameUI.ShowCommonIntroduce(32);
                            }
                        }
                        else
                        {
                            MonoSingleton<HintManager>.Instance.AddHintStr("请选择提示的城市！");
                        }
                    }
                    // Any other guide step falls back to the normal introduction rule.
                    if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep != 35 && Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep != 29 && Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep != 34 && !IsHitUI() && false == Singleton<GameModule>.Instance.IsChooseingCity)
                    {
                        Singleton<UISystem>.Instance.GameUI.ShowCommonIntroduce(hit.collider.gameObject.GetComponent<Ceil>().CeilId);
                    }
                }
				#endregion
            }
        }
    }

	public void OnTimerGuideNext()
	{
        // The 2-second timer can fire after the game has ended, and then it does nothing.
        if (!Singleton<GameModule>.Instance.isInGame)
        {
            return;
        }
		// Sends the client's current guide step through the guide network object.
		Singleton<LoadingModule>.Instance.NewGuidenetWork.SendLevelGuideRequest(Singleton<LoadingModule>.Instance.NewGuidenetWork.ClientGuideStep);
	}

    public bool IsHitUI()
    {
        // Uses UICamera.currentCamera and layer 8 only; any hit within 100 units counts as a UI
        // click.
        Ray UIRay = UICamera.currentCamera.ScreenPointToRay(Input.mousePosition);
        RaycastHit UIHit;
        if (Physics.Raycast(UIRay, out UIHit, 100.0f, 1 << 8))
        {
            return true;
        }
        return false;
    }
}
