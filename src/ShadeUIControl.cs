/*
 * Drives the game's step-by-step newbie guides on top of other screens by toggling highlight
 * overlays and tip text held in a ShadeUI. Each guide method takes the next step number and
 * switches on it: it opens or closes screens through UISystem, shows that step's overlay or tip,
 * and writes the step into one slot of MainPlayer.Guide_schedule. Initialize must run first,
 * because every handler reads `_ui` and it is Initialize that wires the tip box and shade button
 * clicks. Clicking the tip box runs Goon, which hides the tip and reports progress to the server
 * from those slots. ShowProperty fills the item panel shown near the end of the item strengthening
 * guide.
 */
using Assets.Script.Common.StateMachine;
using telnorix.proto.msg;
using System.Collections.Generic;
using UnityEngine;

public class ShadeUIControl : UIBase
{
    /// <summary>
    /// Holds every overlay, tip label and item-panel widget this controller toggles. Initialize
    /// creates it when none is assigned, and all other methods assume it is set.
    /// </summary>
    public ShadeUI _ui;

    //新手引导scheduleId标志信息
    public enum ShadeType
    {
        ChoosePropShade, //道具强化引导第8步
        ChooseOnePropShade, //道具强化引导第13步
        ChooseSecondPropShade, //道具强化引导第15步
        Shade,
        NULL
    };

    #region 第1号新手引导
    /// <summary>
    /// Guide flag kept as a plain int; it is only declared in this class.
    /// </summary>
    public int firstlogin = 0;
    #endregion 第1号新手引导

    #region 公用变量
    //辅助prefabs
    public static List<Prop> viceProps = new List<Prop>();
    #endregion

    /// <summary>
    /// Starts as NULL and only PropNewguid changes it; nothing in this class sets it back, so after
    /// step 15 it keeps ChooseSecondPropShade until other code changes it.
    /// </summary>
    public ShadeUIControl.ShadeType Shadetype = ShadeUIControl.ShadeType.NULL;
    public bool isAllShade = false;

    /// <summary>
    /// 初始化
    /// </summary>
    public override void Initialize()
    {
        // Keeps an assigned ShadeUI and creates one only when none exists; `_ui.Initialize()` then
        // runs in both cases before any widget is used.
        if (_ui == null)
        {
            _ui = new ShadeUI();
        }
        _ui.Initialize();
        //显示对话框点击跳转对应UI
        UIEventListener.Get(_ui.TipsBox.gameObject).onClick = Goon;
        //所有引导点击事件，统一去除选框引导
        UIEventListener.Get(_ui.AllShadeBtn.gameObject).onClick = AllShadeBtnClick;
        // Three click bindings are set here. The tip box goes to Goon, the full-screen shade
        // button clears the blocking shades, and the PVE hint overlay goes to Newguid2tipsClick.
        // Assigning onClick replaces any earlier handler instead of adding another.
        UIEventListener.Get(_ui.Newguid2tipsShade.gameObject).onClick = Newguid2tipsClick;
    }

    /// <summary>
    /// Closes the final PVE hint overlay that PveNewguid step 6 shows. It also turns the PVE
    /// difficulty scroll view back on, which steps 4 and 5 of that guide switched off.
    /// </summary>
    public void Newguid2tipsClick(GameObject go)
    {
        // Uses Unity's object truth test, so the step is skipped when the overlay is unassigned or
        // destroyed.
        if (_ui.Newguid2tipsShade)
        {
            Singleton<UISystem>.Instance.PVEUI._ui.NewbieGuideDiffcultyScrollView.enabled = true;
            _ui.Newguid2tipsShade.SetActive(false);
        }
    }

    #region 控件设置
    /// <summary>
    /// Every guide uses this to show text. It turns the tip panel on and sets its label; the panel
    /// stays visible until a step or Goon hides it.
    /// </summary>
    public void ShowTips(string current)
    {
        _ui.ShadeTips.SetActive(true);
        _ui.ShadeTipslabel.text = current;
    }

    /// <summary>
    /// Shows or hides the full-screen AllShadeBtn. SendFlowerNewguid(-1) and
    /// EmailAndTaskNewguid(-1) show it together with their overlay, and clicking it runs
    /// AllShadeBtnClick.
    /// </summary>
    public void ShowTipsBG(bool display)
    {
        _ui.AllShadeBtn.gameObject.SetActive(display);
    }

    /// <summary>
    /// Clears every blocking shade in one click: the button itself, AllShade (switched on by
    /// ExtractItemRequestConfirm), and the gift and email/task overlays from the -1 entries of the
    /// two guides.
    /// </summary>
    public void AllShadeBtnClick(GameObject button)
    {
        ShowTipsBG(false);
        _ui.AllShade.SetActive(false);
        _ui.NewGiftGivingShade.SetActive(false);
        _ui.EmailAndTaskShade.SetActive(false);
    }
    #endregion

    #region 各类新手引导
    /// <summary>
    /// 好友界面互动引导
    /// </summary>
    /// <param name="next_schedule"></param>
    public void FriendNewguid(int next_schedule)
    {
        // Friend guide. Steps 1 to 9 each store their number in Guide_schedule[5]. Any other value
        // falls to default and leaves both the slot and the UI unchanged.
        switch (next_schedule)
        {
            // Step 1 stays on the hall and only highlights the route into the friend screen.
            case 1:
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                _ui.HallGotoFriendShade.SetActive(true);
                Singleton<MainPlayer>.Instance.Guide_schedule[5] = (uint)next_schedule;
                break;
            case 2:
                // Steps 2 to 7 open FriendUI in place of HallUI and then reopen ShadeUI, so
                // ShadeUI is the most recently shown UI. They also force the add-friend toggle on,
                // so the guide lands on that tab.
                Singleton<UISystem>.Instance.CloseGameUI("HallUI");
                Singleton<UISystem>.Instance.ShowGameUI("FriendUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                Singleton<UISystem>.Instance.FriendUI._ui.showAddFriend.gameObject.GetComponent<UIToggle>().value = true;
                _ui.HallGotoFriendShade.SetActive(false);
                Singleton<MainPlayer>.Instance.Guide_schedule[5] = (uint)next_schedule;
                ShowTips("欢迎来到好友界面，在这里我们可以添加、删除好友以及给好友发送消息。");
                break;
            case 3:
                Singleton<UISystem>.Instance.CloseGameUI("HallUI");
                Singleton<UISystem>.Instance.ShowGameUI("FriendUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                Singleton<UISystem>.Instance.FriendUI._ui.showAddFriend.gameObject.GetComponent<UIToggle>().value = true;
                Singleton<MainPlayer>.Instance.Guide_schedule[5] = (uint)next_schedule;
                ShowTips("添加好友界面可以添加附近的人为好友，现在我们就来添加更多的好友吧！");
                break;
            // Steps 4, 5 and 6 run the same code, so each can be repeated while the add-friend
            // overlay is up. Each disables AddFriendDrag so the list cannot scroll away from the
            // highlighted entry.
            case 4:
                Singleton<UISystem>.Instance.CloseGameUI("HallUI");
                Singleton<UISystem>.Instance.ShowGameUI("FriendUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                Singleton<UISystem>.Instance.FriendUI._ui.showAddFriend.gameObject.GetComponent<UIToggle>().value = true;
                _ui.ShadeTips.SetActive(false);
                _ui.AddFriendShade.SetActive(true);
                Singleton<UISystem>.Instance.FriendUI._ui.AddFriendDrag.enabled = false;
                Singleton<MainPlayer>.Instance.Guide_schedule[5] = (uint)next_schedule;
                break;
            case 5:
                Singleton<UISystem>.Instance.CloseGameUI("HallUI");
                Singleton<UISystem>.Instance.ShowGameUI("FriendUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                Singleton<UISystem>.Instance.FriendUI._ui.showAddFriend.gameObject.GetComponent<UIToggle>().value = true;
                _ui.ShadeTips.SetActive(false);
                _ui.AddFriendShade.SetActive(true);
                Singleton<UISystem>.Instance.FriendUI._ui.AddFriendDrag.enabled = false;
                Singleton<MainPlayer>.Instance.Guide_schedule[5] = (uint)next_schedule;
                break;
            case 6:
                Singleton<UISystem>.Instance.CloseGameUI("HallUI");
                Singleton<UISystem>.Instance.ShowGameUI("FriendUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                Singleton<UISystem>.Instance.FriendUI._ui.showAddFriend.gameObject.GetComponent<UIToggle>().value = true;
                _ui.ShadeTips.SetActive(false);
                _ui.AddFriendShade.SetActive(true);
                Singleton<UISystem>.Instance.FriendUI._ui.AddFriendDrag.enabled = false;
                Singleton<MainPlayer>.Instance.Guide_schedule[5] = (uint)next_schedule;
                break;
            case 7:
                Singleton<UISystem>.Instance.CloseGameUI("HallUI");
                Singleton<UISystem>.Instance.ShowGameUI("FriendUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                Singleton<UISystem>.Instance.FriendUI._ui.showAddFriend.gameObject.GetComponent<UIToggle>().value = true;
                _ui.AddFriendShade.SetActive(false);
                ShowTips("有了小伙伴，我在送您钻石20，多去交朋友吧！");
                // Step 7 turns dragging back on, undoing steps 4 to 6, and hides the add-friend
                // overlay before showing the reward tip.
                Singleton<UISystem>.Instance.FriendUI._ui.AddFriendDrag.enabled = true;
                Singleton<MainPlayer>.Instance.Guide_schedule[5] = (uint)next_schedule;
                break;
            case 8:
                // Step 8 swaps back from FriendUI to HallUI and highlights the task entry with the
                // Renwu overlay.
                Singleton<UISystem>.Instance.CloseGameUI("FriendUI");
                Singleton<UISystem>.Instance.ShowGameUI("HallUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                Singleton<MainPlayer>.Instance.Guide_schedule[5] = (uint)next_schedule;
                _ui.Renwu.SetActive(true);
                ShowTips("请记得每天看看其他的任务哟~完成任务可以获得丰厚的奖励！");
                break;
            // Final step: it closes ShadeUI without reopening it, then resets FriendModule's
            // friend type to Null to end the friend guide there.
            case 9:
                _ui.Renwu.SetActive(false);
                _ui.ShadeTips.SetActive(false);
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<MainPlayer>.Instance.Guide_schedule[5] = (uint)next_schedule;
                Singleton<FriendModule>.Instance.Friendtype = FriendModule.FriendType.Null;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 道具技能强化引导
    /// </summary>
    /// <param name="next_schedule"></param>
    public void PropSkillNewguid(int next_schedule)
    {
        // Item skill upgrade guide. It opens no screens and only changes overlays and tips over
        // whatever is already showing. Steps 1 to 5 write Guide_schedule[8]; other values do
        // nothing.
        switch (next_schedule)
        {
            case 1:
                ShowTips("如果想在游戏中获得更大的胜算。那么，提高道具的附加技能等级则是个不错的好办法哦！");
                Singleton<MainPlayer>.Instance.Guide_schedule[8] = (uint)next_schedule;
                break;
            case 2:
                ShowTips("升级技能会消耗不同品阶的技能书，但既然有我在，那必须得免费来一发！快去升级您的技能吧!");
                Singleton<MainPlayer>.Instance.Guide_schedule[8] = (uint)next_schedule;
                break;
            // Step 3 swaps the tip for the skill-upgrade highlight; step 4 swaps it back and also
            // highlights the special-item tab.
            case 3:
                _ui.ShadeTips.SetActive(false);
                _ui.StrengthenskillShade.SetActive(true);
                Singleton<MainPlayer>.Instance.Guide_schedule[8] = (uint)next_schedule;
                break;
            case 4:
                _ui.StrengthenskillShade.SetActive(false);
                ShowTips("如果担心技能书不够的话，可以点击“特殊物品”分页查看剩余的数量，也可以在商城里直接购买！");
                _ui.Specialprop.SetActive(true);
                Singleton<MainPlayer>.Instance.Guide_schedule[8] = (uint)next_schedule;
                break;
            case 5:
                _ui.ShadeTips.SetActive(false);
                _ui.Specialprop.SetActive(false);
                Singleton<MainPlayer>.Instance.Guide_schedule[8] = (uint)next_schedule;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 道具强化引导
    /// </summary>
    /// <param name="next_schedule"></param>
    public void PropNewguid(int next_schedule)
    {
        // Item guide with 18 steps, recorded in Guide_schedule[3]. It runs draw, equip, then
        // strengthen, in that order. Most steps show PropUI, reopen ShadeUI so it is shown after
        // PropUI, and then move the item screen to the right panel. Any value outside 1 to 18 does
        // nothing.
        switch (next_schedule)
        {
            case 1:
                Singleton<UISystem>.Instance.ShowGameUI("PropUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                // Steps 1 and 2 switch PropUI to its item list before showing the welcome tip or
                // the draw-button highlight.
                Singleton<UISystem>.Instance.PropUI.GoToSwitch(Singleton<UISystem>.Instance.PropUI.itemPrefabs);
                ShowTips("欢迎进入道具界面，您不但可以在这装备、强化您的物品，还能通过抽奖获得更多的道具！现在就快去试试你的手气吧！");
                Singleton<MainPlayer>.Instance.Guide_schedule[3] = (uint)next_schedule;
                break;
            case 2:
                Singleton<UISystem>.Instance.ShowGameUI("PropUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                Singleton<UISystem>.Instance.PropUI.GoToSwitch(Singleton<UISystem>.Instance.PropUI.itemPrefabs);
                _ui.GoGetcardShade.SetActive(true);
                Singleton<MainPlayer>.Instance.Guide_schedule[3] = (uint)next_schedule;
                break;
            case 3:
                Singleton<UISystem>.Instance.ShowGameUI("PropUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                // Steps 3 to 5 pass `_ui.SetShade` into GoToGetCard, which moves PropUI to its
                // card-draw view.
                Singleton<UISystem>.Instance.PropUI.GoToGetCard(_ui.SetShade);
                Singleton<MainPlayer>.Instance.Guide_schedule[3] = (uint)next_schedule;
                _ui.GoGetcardShade.SetActive(false);
                _ui.GetcardTypeShade.SetActive(true);
                break;
            case 4:
                Singleton<UISystem>.Instance.ShowGameUI("PropUI");
                Singleton<UISystem>.Instance.CloseGameUI("MessageTwochooseUI");
                Singleton<UISystem>.Instance.ShowGameUI("PropUI");
                // The confirm dialog opens only when OpeningUI does not list it, so it is not
                // shown twice. Its message puts the cost of cost entry 1 and the count 5 into the
                // string. Confirming calls ExtractItemRequestConfirm.
                if (!Singleton<UISystem>.Instance.OpeningUI.Contains("MessageTwochooseUI"))
                {
                    Singleton<UISystem>.Instance.ShowGameUI("MessageTwochooseUI");
                    Singleton<UISystem>.Instance.MessageTwoChooseBoxUI.SetInfo(string.Format("是否花费[ff0000]{0}{1}[-]抽取{2}抽", MonoSingleton<Boot>.Instance.GetCardQualityCostDate.GetCostData(1).costnum.ToString(), "金币", 5), ExtractItemRequestConfirm);
                }
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                Singleton<UISystem>.Instance.PropUI.GoToGetCard(_ui.SetShade);
                Singleton<MainPlayer>.Instance.Guide_schedule[3] = (uint)next_schedule;
                _ui.GetcardTypeShade.SetActive(false);
                // Step 4 hides the draw-type highlight and shows the gold gift tip; step 5 then
                // shows the same dialog with the confirm highlight.
                ShowTips("赠送您5000金币，以用于抽奖的花费！");
                break;
            case 5:
                Singleton<UISystem>.Instance.ShowGameUI("PropUI");
                Singleton<UISystem>.Instance.CloseGameUI("MessageTwochooseUI");
                if (!Singleton<UISystem>.Instance.OpeningUI.Contains("MessageTwochooseUI"))
                {
                    Singleton<UISystem>.Instance.ShowGameUI("MessageTwochooseUI");
                    Singleton<UISystem>.Instance.MessageTwoChooseBoxUI.SetInfo(string.Format("是否花费[ff0000]{0}{1}[-]抽取{2}抽", MonoSingleton<Boot>.Instance.GetCardQualityCostDate.GetCostData(1).costnum.ToString(), "金币", 5), ExtractItemRequestConfirm);
                }
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                Singleton<UISystem>.Instance.PropUI.GoToGetCard(_ui.SetShade);
                _ui.ShadeTips.SetActive(false);
                _ui.ConfirmGetcardShade.SetActive(true);
                Singleton<MainPlayer>.Instance.Guide_schedule[3] = (uint)next_schedule;
                break;
            case 6:
                Singleton<UISystem>.Instance.ShowGameUI("PropUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                Singleton<MainPlayer>.Instance.Guide_schedule[3] = (uint)next_schedule;
                _ui.ConfirmGetcardShade.SetActive(false);
                ShowTips("赶紧装备道具，让自己变得更强大吧！");
                break;
            case 7:
                Singleton<UISystem>.Instance.ShowGameUI("PropUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                Singleton<MainPlayer>.Instance.Guide_schedule[3] = (uint)next_schedule;
                _ui.ShadeTips.SetActive(false);
                // Step 7 hands ChoosePropShade to GoToSwitch and shows the highlight on the item
                // entry.
                Singleton<UISystem>.Instance.PropUI.GoToSwitch(_ui.ChoosePropShade);
                _ui.GoPropShade.SetActive(true);

                break;
            case 8:
                Singleton<UISystem>.Instance.ShowGameUI("PropUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                Singleton<UISystem>.Instance.PropUI.GoToProps1(_ui.SetShade);
                Singleton<MainPlayer>.Instance.Guide_schedule[3] = (uint)next_schedule;
                Singleton<UISystem>.Instance.PropUI._ui.ItemcardTog.value = true;
                _ui.GoPropShade.SetActive(false);
                _ui.ChoosePropShade.SetActive(true);
                // Step 8 disables dragging of the all-items panel, keeping the highlighted item in
                // place; step 18 is the step that turns it back on. Shadetype is set so other code
                // can tell the first selection is active.
                Singleton<UISystem>.Instance.PropUI._ui.AllItemsPanelDrag.enabled = false;
                Shadetype = ShadeType.ChoosePropShade;
                break;
            case 9:
                Singleton<UISystem>.Instance.ShowGameUI("PropUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                // Step 9 opens the equip view for the first bag item, propsInBag[0]. The bag must
                // hold at least one item here, and again at step 17.
                Singleton<UISystem>.Instance.PropUI.GoToShowToEquip(Singleton<MainPlayer>.Instance.propsInBag[0]);
                Singleton<MainPlayer>.Instance.Guide_schedule[3] = (uint)next_schedule;
                _ui.ChoosePropShade.SetActive(false);
                _ui.EquipPropShade.SetActive(true);

                break;
            case 10:
                Singleton<UISystem>.Instance.ShowGameUI("PropUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                Singleton<UISystem>.Instance.PropUI.GoToProps1(_ui.SetShade);
                Singleton<MainPlayer>.Instance.Guide_schedule[3] = (uint)next_schedule;
                _ui.EquipPropShade.SetActive(false);
                ShowTips("恭喜您已经学会了装备道具，下面我们来强化道具！");
                break;
            case 11:
                Singleton<UISystem>.Instance.ShowGameUI("PropUI");
                // Step 11 closes and reopens RoleMessageUI before reopening ShadeUI, so ShadeUI is
                // opened after both screens.
                Singleton<UISystem>.Instance.CloseGameUI("RoleMessageUI");
                Singleton<UISystem>.Instance.ShowGameUI("RoleMessageUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                Singleton<UISystem>.Instance.PropUI.GoToSwitch(_ui.ChoosePropShade);
                Singleton<MainPlayer>.Instance.Guide_schedule[3] = (uint)next_schedule;
                _ui.GoStrengthShade.SetActive(true);
                break;
            case 12:
                Singleton<UISystem>.Instance.ShowGameUI("PropUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                Singleton<UISystem>.Instance.PropUI.GoToStrengthen1(_ui.SetShade);
                Singleton<MainPlayer>.Instance.Guide_schedule[3] = (uint)next_schedule;
                _ui.GoStrengthShade.SetActive(false);
                ShowTips("强化道具需要消耗其他道具作为强化材料，请先选择要进强化的道具。");
                break;
            case 13:
                Singleton<UISystem>.Instance.ShowGameUI("PropUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                Singleton<MainPlayer>.Instance.Guide_schedule[3] = (uint)next_schedule;
                _ui.ShadeTips.SetActive(false);
                _ui.ChoosePropShade.SetActive(true);
                Singleton<UISystem>.Instance.PropUI._ui.ItemcardTog.value = true;
                // Steps 13 and 15 set PropUI's panel state directly: ShowStrengthen when choosing
                // the item to strengthen, StrengthenVice when choosing the material. They also
                // record the matching Shadetype.
                Singleton<UISystem>.Instance.PropUI.SetPanelState(PropUIControl.PropStates.ShowStrengthen);
                Shadetype = ShadeType.ChooseOnePropShade;
                break;
            case 14:
                Singleton<UISystem>.Instance.ShowGameUI("PropUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                _ui.ChoosePropShade.SetActive(false);
                ShowTips("再选择作为强化材料的其他道具");
                Singleton<MainPlayer>.Instance.Guide_schedule[3] = (uint)next_schedule;
                break;
            case 15:
                Singleton<UISystem>.Instance.ShowGameUI("PropUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                _ui.ShadeTips.SetActive(false);
                _ui.ChooseSecondPropShade.SetActive(true);
                Singleton<UISystem>.Instance.PropUI.SetPanelState(PropUIControl.PropStates.StrengthenVice);
                Shadetype = ShadeType.ChooseSecondPropShade;
                Singleton<MainPlayer>.Instance.Guide_schedule[3] = (uint)next_schedule;
                break;
            case 16:
                Singleton<UISystem>.Instance.ShowGameUI("PropUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                _ui.ShadeTips.SetActive(false);
                _ui.ChooseSecondPropShade.SetActive(false);
                _ui.StrengthShade.SetActive(true);
                Singleton<MainPlayer>.Instance.Guide_schedule[3] = (uint)next_schedule;
                break;
            case 17:
                Singleton<UISystem>.Instance.ShowGameUI("PropUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                Singleton<UISystem>.Instance.PropUI.GoToStrengthen1(_ui.SetShade);
                _ui.StrengthShade.SetActive(false);
                // Step 17 shows the item panel for propsInBag[0] through ShowProperty, then clears
                // the strengthen effect with DestoryStrengtheffect. Goon hides this panel again on
                // the next tip click.
                _ui.Property.SetActive(true);

                CommonFunction.DebugLog(Singleton<MainPlayer>.Instance.propsInBag.Count);

                ShowProperty(Singleton<MainPlayer>.Instance.propsInBag[0]);
                ShowTips("道具道具被成功强化到了5级，属性大幅提升的同时，道具的技能也被激活了！快去看看都有些什么技能吧~");
                Singleton<UISystem>.Instance.PropUI.DestoryStrengtheffect();
                Singleton<MainPlayer>.Instance.Guide_schedule[3] = (uint)next_schedule;
                break;
            case 18:
                // Step 18 only changes the state machine when it is not already in the hall state.
                // Otherwise it just shows HallUI, so the hall state is not entered a second time.
                if (MonoSingleton<Boot>.Instance.StateMachine.CurrentState() != MonoSingleton<Boot>.Instance.GetFSM().FindState(HallState.StateName))
                {
                    MonoSingleton<Boot>.Instance.StateMachine.ChangeState(HallState.StateName);
                }
                else
                {
                    Singleton<UISystem>.Instance.ShowGameUI("HallUI");
                }
                Singleton<UISystem>.Instance.CloseGameUI("PropUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                _ui.Property.SetActive(false);
                _ui.ShadeTips.SetActive(false);
                // Undoes the drag lock from step 8 and records 18, which Goon reads as the end of
                // the item guide.
                Singleton<UISystem>.Instance.PropUI._ui.AllItemsPanelDrag.enabled = true;
                Singleton<MainPlayer>.Instance.Guide_schedule[3] = (uint)next_schedule;
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Confirm callback for the guided draw dialog. It sends the draw request and turns AllShade on
    /// through UISystem's ShadeUI instance; AllShadeBtnClick is what hides AllShade again.
    /// </summary>
    public void ExtractItemRequestConfirm(GameObject go)
    {
        Singleton<PropModule>.Instance.Propnetwork.ExtractItemRequest();
        Singleton<UISystem>.Instance.ShadeUI._ui.AllShade.SetActive(true);
    }
    /// <summary>
    /// 单机引导
    /// </summary>
    /// <param name="next_schedule"></param>
    public void AloneGameNewguid(int next_schedule)
    {
        // Single-player guide, recorded in Guide_schedule[1] for steps 1 to 5.
        switch (next_schedule)
        {
            case 1:
                // Step 1 closes the settings and game-type screens and hides Newgameguid, the
                // overlay that WelcomeNewguid step 3 shows. It then highlights the hall route into
                // game-type selection.
                Singleton<UISystem>.Instance.CloseGameUI("PersonalInfoSettingUI");
                Singleton<UISystem>.Instance.CloseGameUI("SystemSettingsUI");
                Singleton<UISystem>.Instance.CloseGameUI("ChooseGameTypeUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                _ui.Newgameguid.SetActive(false);
                _ui.HallGotoChoosegametypeui.SetActive(true);
                Singleton<MainPlayer>.Instance.Guide_schedule[1] = (uint)next_schedule;
                break;
            case 2:
                Singleton<UISystem>.Instance.CloseGameUI("HallUI");
                Singleton<UISystem>.Instance.ShowGameUI("ChooseGameTypeUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                // Step 2 swaps HallUI for ChooseGameTypeUI, resets that screen, and highlights the
                // single-player choice.
                Singleton<UISystem>.Instance.ChooseGameTypeUI.RestUI();
                _ui.HallGotoChoosegametypeui.SetActive(false);
                Singleton<MainPlayer>.Instance.Guide_schedule[1] = (uint)next_schedule;
                _ui.Single.SetActive(true);
                break;
            case 3:
                Singleton<UISystem>.Instance.CloseGameUI("HallUI");
                Singleton<UISystem>.Instance.ShowGameUI("ChooseGameTypeUI");
                // Step 3 hides the difficulty panel and shows the single-game type list, then
                // moves the highlight onto the entry it points to.
                Singleton<UISystem>.Instance.ChooseGameTypeUI._ui.GameDiffculty.SetActive(false);
                Singleton<UISystem>.Instance.ChooseGameTypeUI._ui.SingleGameType.SetActive(true);
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                Singleton<MainPlayer>.Instance.Guide_schedule[1] = (uint)next_schedule;
                _ui.Single.SetActive(false);
                _ui.AingleChuji.SetActive(true);
                break;
            case 4:
                // Step 4 only records progress; the screens stay as step 3 left them.
                Singleton<MainPlayer>.Instance.Guide_schedule[1] = (uint)next_schedule;
                break;
            case 5:
                // Step 5 returns to HallUI, clears the remaining highlights and shows the victory
                // tip that leads into the item guide.
                Singleton<UISystem>.Instance.CloseGameUI("ChooseGameTypeUI");
                Singleton<UISystem>.Instance.ShowGameUI("HallUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                _ui.AingleChuji.SetActive(false);
                ShowTips("恭喜您获得胜利~下面我们来了解下道具的强大吧！");
                _ui.HallGotoChoosegametypeui.SetActive(false);
                Singleton<MainPlayer>.Instance.Guide_schedule[1] = (uint)next_schedule;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 赠送礼物引导
    /// </summary>
    /// <param name="next_schedule"></param>
    public void SendFlowerNewguid(int next_schedule)
    {
        // -1 is not a step. It shows the gift overlay and the full-screen dismiss button, then
        // returns before Guide_schedule[4] is touched.
        if (next_schedule == -1)
        {
            _ui.NewGiftGivingShade.SetActive(true);
            ShowTipsBG(true);
            return;
        }
        // Steps 1 to 8 write Guide_schedule[4]; all of them work on HallUI, and only the ShadeUI
        // screen is opened or closed.
        switch (next_schedule)
        {
            case 1:
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                ShowTips("去附近找找看有没有缘分就在眼前！");
                Singleton<MainPlayer>.Instance.Guide_schedule[4] = (uint)next_schedule;
                break;
            case 2:
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                _ui.NearFriend.SetActive(true);
                Singleton<MainPlayer>.Instance.Guide_schedule[4] = (uint)next_schedule;
                break;
            case 3:
                // Step 3 selects the nearby tab, locks its scroll view, and refreshes the nearby
                // list with the NearFriend overlay. It then swaps that overlay for the send-mail
                // highlight.
                Singleton<UISystem>.Instance.HallUI._ui.buttonNearBy.GetComponent<UIToggle>().value = true;
                Singleton<UISystem>.Instance.HallUI._ui.rankNearByPN.GetComponent<UIScrollView>().enabled = false;
                Singleton<UISystem>.Instance.HallUI.RefreshNearBy(_ui.NearFriend);
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                _ui.NearFriend.SetActive(false);
                _ui.SendEmailShade.SetActive(true);
                Singleton<MainPlayer>.Instance.Guide_schedule[4] = (uint)next_schedule;
                break;
            case 4:
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                // Steps 4 to 6 force the nearby tab on again each time, so the highlights stay on
                // it. They move through the gift and message highlights, one per step.
                Singleton<UISystem>.Instance.HallUI._ui.buttonNearBy.GetComponent<UIToggle>().value = true;
                _ui.SendEmailShade.SetActive(false);
                _ui.GiftGivingShade.SetActive(true);
                Singleton<MainPlayer>.Instance.Guide_schedule[4] = (uint)next_schedule;
                break;
            case 5:
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                Singleton<UISystem>.Instance.HallUI._ui.buttonNearBy.GetComponent<UIToggle>().value = true;
                _ui.GiftGivingShade.SetActive(false);
                _ui.SendMessageShade.SetActive(true);
                Singleton<MainPlayer>.Instance.Guide_schedule[4] = (uint)next_schedule;
                break;
            case 6:
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                Singleton<UISystem>.Instance.HallUI._ui.buttonNearBy.GetComponent<UIToggle>().value = true;
                _ui.SendMessageShade.SetActive(false);
                ShowTips("信件已经发送成功了，顺带一提回复邮件时是不需要消耗礼物的！");
                Singleton<MainPlayer>.Instance.Guide_schedule[4] = (uint)next_schedule;
                break;
            case 7:
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                // Step 7 closes the email item by its prefab path, then shows the reward tip.
                Singleton<UISystem>.Instance.CloseGameUI("Prefabs_UI/ItemPrefabs/EmailItem");
                ShowTips("对方收到了您的内心独白，您获得了钻石20！");
                Singleton<MainPlayer>.Instance.Guide_schedule[4] = (uint)next_schedule;
                break;
            case 8:
                // Step 8 turns the nearby scroll view back on, undoing step 3's lock.
                Singleton<UISystem>.Instance.HallUI._ui.rankNearByPN.GetComponent<UIScrollView>().enabled = true;
                Singleton<MainPlayer>.Instance.Guide_schedule[4] = (uint)next_schedule;
                ShowTips("既然大家聊得这么嗨，试试加几个好友吧！");
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 互动入口 任务功能、邮件功能引导
    /// </summary>
    /// <param name="next_schedule"></param>
    public void EmailAndTaskNewguid(int next_schedule)
    {
        // Only the -1 entry does anything. It shows the email/task overlay and the dismiss button;
        // any other value returns without change.
        if (next_schedule == -1)
        {
            _ui.EmailAndTaskShade.SetActive(true);
            ShowTipsBG(true);
            return;
        }
    }

    /// <summary>
    /// 欢迎来到游戏教程引导
    /// </summary>
    /// <param name="next_schedule"></param>
    public void WelcomeNewguid(int next_schedule)
    {
        // Welcome guide, recorded in Guide_schedule[6] for steps 1 to 3.
        switch (next_schedule)
        {
            case 1:
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                ShowTips("尊敬的主人，欢迎来到大富翁的世界，您的女仆为您服务！让我们来玩一局游戏吧！");
                Singleton<MainPlayer>.Instance.Guide_schedule[6] = (uint)next_schedule;
                break;
            case 2:
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                _ui.SetShade.SetActive(true);
                Singleton<MainPlayer>.Instance.Guide_schedule[6] = (uint)next_schedule;
                break;
            case 3:
                // Step 3 opens SystemSettingsUI under the reopened shade and swaps SetShade for
                // Newgameguid. AloneGameNewguid step 1 later closes that screen and hides that
                // overlay.
                Singleton<UISystem>.Instance.ShowGameUI("SystemSettingsUI");
                Singleton<UISystem>.Instance.CloseGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                _ui.SetShade.SetActive(false);
                _ui.Newgameguid.SetActive(true);
                Singleton<MainPlayer>.Instance.Guide_schedule[6] = (uint)next_schedule;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// PVE教程引导
    /// </summary>
    /// <param name="next_schedule"></param>
    public void PveNewguid(int next_schedule)
    {
        // PVE guide, recorded in Guide_schedule[9] for steps 1 to 6. Unlike the other guides, it
        // only shows ShadeUI and does not close it first. Steps 1, 3, 4 and 6 send a TalkingData
        // step event, numbered 2, 3, 4 and 6.
        switch (next_schedule)
        {
            case 1:
                Singleton<TalkingDataManager>.Instance.onEventSteps(2);
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                ShowTips("尊敬的主人，欢迎来到大富翁的世界，您的女仆为您服务！让我们来玩一局游戏吧！");
                Singleton<MainPlayer>.Instance.Guide_schedule[9] = (uint)next_schedule;
                break;
            case 2:
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                _ui.ShadeTips.SetActive(false); _ui.HallGotoPVEui.SetActive(true);
                Singleton<MainPlayer>.Instance.Guide_schedule[9] = (uint)next_schedule;
                break;
            case 3:
                Singleton<TalkingDataManager>.Instance.onEventSteps(3);
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                _ui.HallGotoPVEui.SetActive(false);
                _ui.PveNewguidShade.SetActive(true);
                Singleton<MainPlayer>.Instance.Guide_schedule[9] = (uint)next_schedule;
                break;
            case 4:
                Singleton<TalkingDataManager>.Instance.onEventSteps(4);
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                _ui.PveNewguidShade.SetActive(false);
                _ui.NewguidPveOneShade.SetActive(true);
                // Steps 4 and 5 both disable the PVE difficulty scroll view; Newguid2tipsClick
                // re-enables it after step 6.
                Singleton<UISystem>.Instance.PVEUI._ui.NewbieGuideDiffcultyScrollView.enabled = false;
                Singleton<MainPlayer>.Instance.Guide_schedule[9] = (uint)next_schedule;
                break;
            case 5:
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                _ui.NewguidPveOneShade.SetActive(false);
                ShowTips("恭喜您，您已顺利完成有关基本规则的练习，现在您可以继续完成其他新手练习，也可以从普通模式开始积累资本或者直接进入多人对战模式去挑战其他玩家了！");
                Singleton<UISystem>.Instance.PVEUI._ui.NewbieGuideDiffcultyScrollView.enabled = false;
                Singleton<MainPlayer>.Instance.Guide_schedule[9] = (uint)next_schedule;
                break;
            case 6:
                Singleton<TalkingDataManager>.Instance.onEventSteps(6);
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                _ui.ShadeTips.SetActive(false);
                Singleton<MainPlayer>.Instance.Guide_schedule[9] = (uint)next_schedule;
                // Step 6 clears the hall's notice flag when it is set, then shows the final hint
                // overlay. Clicking that overlay runs Newguid2tipsClick.
                if (Singleton<UISystem>.Instance.HallUI.IsShowNotice)
                {
                    Singleton<UISystem>.Instance.HallUI.IsShowNotice = false;
                }
                _ui.Newguid2tipsShade.SetActive(true);
                break;
            default:
                break;
        }
    }
    #endregion 各类新手引导

    /// <summary>
    /// Handler for clicks on the tip box. It hides the tip and reports the stored step of each
    /// guide whose conditions match. Several requests can go out from one click, because the PVE,
    /// skill and item checks are independent.
    /// </summary>
    public void Goon(GameObject button)
    {
        _ui.ShadeTips.SetActive(false);
        // Until the base-rule level guide is passed, PVE steps 0 to 5 are reported. For example,
        // with Guide_schedule[9] = 3 a GT_PVE request carries 3.
        if (!Singleton<MainPlayer>.Instance.IsLevelGuidePass(LevelGuideType.BASE_GAME_RULE)
            && Singleton<MainPlayer>.Instance.Guide_schedule[9] >= 0
            && Singleton<MainPlayer>.Instance.Guide_schedule[9] < 6)//PVE引导第0-5步传送服务器
        {
            Singleton<PropModule>.Instance.Propnetwork.OnDoNormalGuideRequest(GuideType.GT_PVE, Singleton<MainPlayer>.Instance.Guide_schedule[9]);
        }

        // Once the base rule is passed, only step 5 is reported. The two PVE conditions cannot
        // both hold, so one click sends at most one PVE request.
        if (Singleton<MainPlayer>.Instance.IsLevelGuidePass(LevelGuideType.BASE_GAME_RULE)
            && Singleton<MainPlayer>.Instance.Guide_schedule[9] == 5)
        {
            Singleton<PropModule>.Instance.Propnetwork.OnDoNormalGuideRequest(GuideType.GT_PVE, Singleton<MainPlayer>.Instance.Guide_schedule[9]);//PVE引导第5步传送服务器
        }
        //道具技能强化引导0-4步通知服务器
        if (Singleton<UISystem>.Instance.OpeningUI.Contains("PropUI") && Singleton<MainPlayer>.Instance.Guide_schedule[8] >= 0 && Singleton<MainPlayer>.Instance.Guide_schedule[8] < 5&&Singleton<MainPlayer>.Instance.Guide_schedule[3]==18)
        {
            Singleton<PropModule>.Instance.Propnetwork.OnDoNormalGuideRequest(GuideType.GT_SKILL_INTENSIVE,Singleton<MainPlayer>.Instance.Guide_schedule[8]);
        }

        //道具属性技能界面强化按钮点击
        if (Singleton<GameModule>.Instance.IsToStrenth)
        {
            if (Singleton<MainPlayer>.Instance.Guide_schedule[3] > 0 && Singleton<MainPlayer>.Instance.Guide_schedule[3] < 18)
            {
                Singleton<GameModule>.Instance.GotoStrength();
            }
            else
            {
                Singleton<PropModule>.Instance.Propnetwork.OnDoNormalGuideRequest(GuideType.GT_ITEM, Singleton<MainPlayer>.Instance.Guide_schedule[3]);
                Singleton<GameModule>.Instance.IsToStrenth = false;
            }
        }
        else
        {
            // In the normal path, item steps 1 to 17 are reported. For example, 17 is sent, while
            // 0 and 18 are not.
            if (Singleton<MainPlayer>.Instance.Guide_schedule[3] > 0 && Singleton<MainPlayer>.Instance.Guide_schedule[3] < 18)//道具强化引导第1-17步传送服务器
            {
                Singleton<PropModule>.Instance.Propnetwork.OnDoNormalGuideRequest(GuideType.GT_ITEM, Singleton<MainPlayer>.Instance.Guide_schedule[3]);
            }


            // Hides the item panel that PropNewguid step 17 opened, if the widget exists.
            if (_ui.Property)
            {
                _ui.Property.SetActive(false);
            }
        }
    }

    #region 道具显示(附带道具升级指示）
    //强化道具后显示道具信息
    public void ShowProperty(Prop tempProp)
    {
        _ui.Property.SetActive(true);
        // The item's config data is looked up three times, once each for its sprite, name and
        // description.
        _ui.PropIcon.spriteName = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData(tempProp.GetItemId()).spritename;
        _ui.PropLv.text = string.Format("Lv.{0}", tempProp.GetCurLevel());
        // The quality frame sprite is named "quality" followed by the quality number, so quality 3
        // uses "quality3".
        _ui.PropQualiy.spriteName = "quality" + tempProp.GetItemQuanlity().ToString();
        _ui.PropName.text = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData(tempProp.GetItemId()).name;
        _ui.PropSr.text = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData(tempProp.GetItemId()).specification;
        // Stays 0 when the quality matches none of the six cases.
        int m_leveluptemp = 0;
        // Exp needed for the next level comes from the vice-exp row for the current level. The
        // quality picks the column: for example, a quality 2 item at level 3 uses that row's
        // quality2 value.
        PropDate_viceExp tempPropViceExp = MonoSingleton<Boot>.Instance.PropConfigViceExpData.GetPropViceExpData(tempProp.GetCurLevel());
        switch ((PropUIControl.ItemQuality)tempProp.GetItemQuanlity())
        {
            case PropUIControl.ItemQuality.Quality1:
                m_leveluptemp = tempPropViceExp.quality1;
                break;
            case PropUIControl.ItemQuality.Quality2:
                m_leveluptemp = tempPropViceExp.quality2;
                break;
            case PropUIControl.ItemQuality.Quality3:
                m_leveluptemp = tempPropViceExp.quality3;
                break;
            case PropUIControl.ItemQuality.Quality4:
                m_leveluptemp = tempPropViceExp.quality4;
                break;
            case PropUIControl.ItemQuality.Quality5:
                m_leveluptemp = tempPropViceExp.quality5;
                break;
            case PropUIControl.ItemQuality.Quality6:
                m_leveluptemp = tempPropViceExp.quality6;
                break;
            default:
                break;
        }
        // Sets the bar to the exp fraction. For example, with 40 exp against 100 the bar is 0.4
        // and the text reads "40/100".
        _ui.PropExp_line.value = (float)tempProp.GetCurExp() / (float)m_leveluptemp;
        _ui.Currentexp.text = string.Format("{0}/{1}", tempProp.GetCurExp(), m_leveluptemp);
        // At max level the bar is forced full and the text becomes "MAX", replacing the fraction
        // just written.
        if (tempProp.GetCurLevel() == tempProp.item_maxLevel)
        {
            _ui.PropExp_line.value = 1f;
            _ui.Currentexp.text = "MAX";
        }
        // The attribute display is refreshed through PropUI only when attribute config exists for
        // the item's current level.
        if (MonoSingleton<Boot>.Instance.PropConfigAttributeData.GetPropAttribuateData((uint)tempProp.GetCurLevel()) != null)
        {
            Singleton<UISystem>.Instance.PropUI.SetAttribute(tempProp);
        }
        // The seven attribute labels are always written from the item's own attribute object,
        // whether or not the config lookup above found a row.
        _ui._discountSpecialFee.text = tempProp.GetItemAttribute().GetDiscountSpecialFee().ToString();
        _ui._escapeProb.text = tempProp.GetItemAttribute().GetEscapeProb().ToString();
        _ui._rollPrecision.text = tempProp.GetItemAttribute().GetRollPrecision().ToString();
        _ui._buildDiscount.text = tempProp.GetItemAttribute().GetBuildDiscount().ToString();
        _ui._goodcardsProb.text = tempProp.GetItemAttribute().GetGoodcardsProb().ToString();
        _ui._buyDiscount.text = tempProp.GetItemAttribute().GetBuyDiscount().ToString();
        _ui._increaseHonor.text = tempProp.GetItemAttribute().GetIncreaseHonor().ToString();
    }
    #endregion
}
