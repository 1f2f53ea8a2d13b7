/*
 * Drives one cell of a prop grid, where each cell maps to a bag prop or a special card by a
 * 1-based Index built from Line and Row, four cells per line. Awake finds the child widgets and
 * subscribes UpdateShow to PropUI.delegateUpdateShow, so one broadcast redraws every cell;
 * OnDestroy removes it. UpdateShow reads the panel state (ShowProps, ShowStrengthen,
 * StrengthenVice) and the card type to set which widgets are visible, then fills them through
 * ShowPropInbag or ShowPropInStrengtnenBag. OnClick follows the same states to open the equip or
 * special-card view, pick the main card to strengthen, or toggle vice cards, keeping the choice in
 * the static main_prop and viceProps shared by all cells, and then redraws this cell.
 */
using UnityEngine;
using System.Collections.Generic;

public class PropItemUI : MonoBehaviour
{
    /// <summary>
    /// Rebuilt on every click from GetPropCanStrengtnen, so the click indexes the same ordering
    /// that the strengthen views display.
    /// </summary>
    private List<Prop> propsCanStrenging = new List<Prop>();
    private bool isVisible;
    /// <summary>
    /// Line picks the group of four and Row the place within it; they only matter through Index.
    /// </summary>
    public int Line;
    public int Row;
    public int Index;
    public UILabel Lv;
    public UILabel Num;
    private GameObject _propicon;
    private GameObject _quanlity;
    public UISprite _qualityBG;
    private GameObject _tip;
    private GameObject _tip_strengthening;
    private GameObject _tip_isChoose;
    public GameObject currenteffect;
    public GameObject shade;


    /// <summary>
    /// Static so every cell sees the one main card chosen in ShowStrengthen; vice clicks are
    /// ignored while it is null.
    /// </summary>
    public static Prop main_prop;
    /// <summary>
    /// Shared list of chosen vice cards, also static; each entry has is_choose set, and it is
    /// passed whole to ShowStrengthenCost after every toggle.
    /// </summary>
    public static List<Prop> viceProps = new List<Prop>();

    void Awake()
    {
        // Children are looked up by name, so a renamed or missing child makes Awake throw before
        // the cell subscribes.
        Lv = gameObject.transform.FindChild("Lv").gameObject.GetComponent<UILabel>();
        Num = gameObject.transform.FindChild("num").gameObject.GetComponent<UILabel>();
        _propicon = gameObject.transform.FindChild("propicon").gameObject;
        _quanlity = gameObject.transform.FindChild("quality").gameObject;
        _qualityBG = gameObject.transform.FindChild("background").gameObject.GetComponent<UISprite>();
        _tip = gameObject.transform.FindChild("Tip").gameObject;
        _tip_strengthening = gameObject.transform.FindChild("Tip_strengthening").gameObject;
        _tip_isChoose = gameObject.transform.FindChild("Tip_isChoose").gameObject;
        shade = gameObject.transform.FindChild("shade").gameObject;
        Index = (Line - 1) * 4 + Row;
        // Subscribing before the first draw means later panel refreshes reach this cell too;
        // UpdateShow recomputes Index each time.
        Singleton<UISystem>.Instance.PropUI.delegateUpdateShow += UpdateShow;

        UpdateShow();
    }

    void OnDestroy()
    {
        // Unsubscribing stops the shared delegate from calling into a destroyed cell's widgets.
        Singleton<UISystem>.Instance.PropUI.delegateUpdateShow -= UpdateShow;
    }


    /// <summary>
    /// Sets widget visibility for the current panel state and card type, then fills content;
    /// out-of-range cells get every widget hidden.
    /// </summary>
    void UpdateShow()
    {
        Index = (Line - 1) * 4 + Row;
        if (Singleton<UISystem>.Instance.PropUI.GetPanelState() == PropUIControl.PropStates.ShowProps)
        {
            
            if (Singleton<PropModule>.Instance.showCardTpye == PropModule.ShowCardTpye.NormalCard)
            {



                // Valid slots run from 1 to the bag count; for example with 5 props, Index 6 is
                // drawn empty.
                if (Index <= 0 || Index > Singleton<MainPlayer>.Instance.propsInBag.Count)
                {
                    Lv.gameObject.SetActive(false);
                    _propicon.SetActive(false);
                    _quanlity.SetActive(false);
                    _tip.SetActive(false);
                    Num.gameObject.SetActive(false);
                    _tip_strengthening.SetActive(false);
                    _tip_isChoose.SetActive(false);

                }
                else
                {
                    
                    // Bag view shows level, icon, quality and tip; ShowPropInbag then narrows the
                    // level label and tip per prop.
                    Lv.gameObject.SetActive(true);
                    _propicon.SetActive(true);
                    _quanlity.SetActive(true);
                    _tip.SetActive(true);
                    Num.gameObject.SetActive(false);
                    _tip_strengthening.SetActive(false);
                    _tip_isChoose.SetActive(false);
                }
            }
            else if (Singleton<PropModule>.Instance.showCardTpye == PropModule.ShowCardTpye.SpecialCard)
            {
              

                if (Index <= 0 || Index > Singleton<MainPlayer>.Instance.MySpecialProp.Count)
                {
                    Lv.gameObject.SetActive(false);
                    _propicon.SetActive(false);
                    _quanlity.SetActive(false);
                    _tip.SetActive(false);
                    Num.gameObject.SetActive(false);
                    _tip_strengthening.SetActive(false);
                    _tip_isChoose.SetActive(false);
                }
                else
                {
                    // Special cards show only their icon and a count label, never level or
                    // quality.
                    Lv.gameObject.SetActive(false);
                    _propicon.SetActive(true);
                    _quanlity.SetActive(false);
                    _tip.SetActive(false);
                    Num.gameObject.SetActive(true);
                    _tip_strengthening.SetActive(false);
                    _tip_isChoose.SetActive(false);
                }

                
            }

            // Called for empty cells as well, so their background is reset to "propBG".
            ShowPropInbag();

        }
        else if (Singleton<UISystem>.Instance.PropUI.GetPanelState() == PropUIControl.PropStates.ShowStrengthen)
        {


            if (Singleton<PropModule>.Instance.showCardTpye == PropModule.ShowCardTpye.NormalCard)
            {


                // Uses the same list as ShowPropInStrengtnenBag and OnClick, so visible slots and
                // clickable slots line up.
                if (Index <= 0 || Index > GetPropCanStrengtnen(Singleton<MainPlayer>.Instance.propsInBag).Count)
                {
                    Lv.gameObject.SetActive(false);
                    _propicon.SetActive(false);
                    _quanlity.SetActive(false);
                    _tip.SetActive(false);
                    Num.gameObject.SetActive(false);
                    _tip_strengthening.SetActive(false);
                    _tip_isChoose.SetActive(false);
                }
                else
                {
                    Lv.gameObject.SetActive(true);
                    _propicon.SetActive(true);
                    _quanlity.SetActive(true);
                    _tip.SetActive(false);
                    Num.gameObject.SetActive(false);
                    _tip_strengthening.SetActive(false);
                    _tip_isChoose.SetActive(false);
                }
            }
            else if (Singleton<PropModule>.Instance.showCardTpye == PropModule.ShowCardTpye.SpecialCard)
            {


                if (Index <= 0 || Index > Singleton<MainPlayer>.Instance.MySpecialProp.Count)
                {
                    Lv.gameObject.SetActive(false);
                    _propicon.SetActive(false);
                    _quanlity.SetActive(false);
                    _tip.SetActive(false);
                    Num.gameObject.SetActive(false);
                    _tip_strengthening.SetActive(false);
                    _tip_isChoose.SetActive(false);
                }
                else
                {
                    Lv.gameObject.SetActive(false);
                    _propicon.SetActive(true);
                    _quanlity.SetActive(false);
                    _tip.SetActive(false);
                    Num.gameObject.SetActive(true);
                    _tip_strengthening.SetActive(false);
                    _tip_isChoose.SetActive(false);
                }

                
            }

            
                ShowPropInStrengtnenBag();
            

           
        }
        else if (Singleton<UISystem>.Instance.PropUI.GetPanelState() == PropUIControl.PropStates.StrengthenVice)
        {
            // Only out-of-range cells are hidden here; in-range cells get all their visibility
            // from ShowPropInStrengtnenBag below.
            if (Singleton<PropModule>.Instance.showCardTpye == PropModule.ShowCardTpye.NormalCard)
            {


                if (Index <= 0 || Index > GetPropCanStrengtnen(Singleton<MainPlayer>.Instance.propsInBag).Count)
                {
                    Lv.gameObject.SetActive(false);
                    _propicon.SetActive(false);
                    _quanlity.SetActive(false);
                    _tip.SetActive(false);
                    Num.gameObject.SetActive(false);
                    _tip_strengthening.SetActive(false);
                    _tip_isChoose.SetActive(false);
                }
            }
            else
            {


                if (Index <= 0 || Index > Singleton<MainPlayer>.Instance.MySpecialProp.Count)
                {
                    Lv.gameObject.SetActive(false);
                    _propicon.SetActive(false);
                    _quanlity.SetActive(false);
                    _tip.SetActive(false);
                    Num.gameObject.SetActive(false);
                    _tip_strengthening.SetActive(false);
                    _tip_isChoose.SetActive(false);
                }

            }

            
           
            
                ShowPropInStrengtnenBag();
            
        }


       
    }

    /// <summary>
    /// Fills a cell for both strengthen states: normal cards get icon, quality, level, equip,
    /// strengthening and chosen tips plus the shade; special cards get icon, count and shade.
    /// </summary>
    void ShowPropInStrengtnenBag()
    {
        if (Singleton<PropModule>.Instance.showCardTpye == PropModule.ShowCardTpye.NormalCard)
        {
            if (Index > 0 && Index <= GetPropCanStrengtnen(Singleton<MainPlayer>.Instance.propsInBag).Count)
            {

                Prop prop = GetPropCanStrengtnen(Singleton<MainPlayer>.Instance.propsInBag)[Index - 1];
                Lv.gameObject.SetActive(true);
                _propicon.SetActive(true);
                _quanlity.SetActive(true);
                _tip.SetActive(true);
                Num.gameObject.SetActive(false);


                // is_choose is toggled by vice clicks, so the chosen tick follows membership in
                // viceProps.
                if (prop.is_choose)
                {
                   
                    _tip_isChoose.SetActive(true);
                    
                }
                else
                {
                    _tip_isChoose.SetActive(false);
                }

                // With shade mode on, every prop is dimmed unless flagged is_shade; OnClick sets
                // that flag on the main card so it stays lit.
                if (Singleton<PropModule>.Instance.isshowshadeui&&!prop.is_shade)
                {
                    shade.SetActive(true);
                    
                }
                else
                {
                    
                    shade.SetActive(false);
                }


                _propicon.GetComponent<UISprite>().spriteName = Boot.Instance.PropConfigData.GetPropData(prop.GetItemId()).spritename;
                // Overrides the tip turned on above, since the later SetActive wins; only equipped
                // props keep it.
                _tip.gameObject.SetActive(prop.GetIsEquiped());
                _tip_strengthening.gameObject.SetActive(prop.GetIsStrengtnening());
                // Sprite names come from the quality number, for example quality 3 gives
                // "quality3" and "qualityBG3".
                _quanlity.GetComponent<UISprite>().spriteName = string.Format("quality{0}", prop.GetItemQuanlity().ToString());
                _qualityBG.spriteName = string.Format("qualityBG{0}", prop.GetItemQuanlity().ToString());

                // Level 0 hides the label; OnClick also refuses level-0 props as the main card.
                if (prop.GetCurLevel() != 0)
                {
                    Lv.gameObject.SetActive(true);
                    Lv.text = string.Format("Lv.{0}",prop.GetCurLevel());
                }
                else
                {
                    Lv.gameObject.SetActive(false);
                }

                // Flags the prop as equipped when its uniqueID is in propsEquiped; this only ever
                // sets true and runs after the tip was drawn, so the tip reflects it on the next
                // redraw.
                for (int i = 0; i < Singleton<MainPlayer>.Instance.propsEquiped.Count;i++ )
                {
                    if (Singleton<MainPlayer>.Instance.propsEquiped[i].uniqueID == prop.uniqueID)

                    {
                     
                        prop.SetIsEquiped(true);
                    }
                }
                
            }
            else
            {
                // An empty cell drops its shade and resets the background so it keeps no quality
                // colour from an earlier prop.
                if (Singleton<PropModule>.Instance.isshowshadeui)
                {
                    shade.SetActive(false);
                    
                }
               
                _qualityBG.spriteName = "propBG";
            }
        }
        else if (Singleton<PropModule>.Instance.showCardTpye == PropModule.ShowCardTpye.SpecialCard)
        {
         
            if (Index > 0 && Index <= Singleton<MainPlayer>.Instance.MySpecialProp.Count)
            {
                Lv.gameObject.SetActive(false);
                _propicon.SetActive(true);
                _quanlity.SetActive(false);
                _tip.SetActive(false);
                Num.gameObject.SetActive(true);
                _tip_isChoose.SetActive(false);
                _tip_strengthening.SetActive(false);
                // MySpecialPropID[Index - 1] serves both as config ID for the icon and as the key
                // into MySpecialProp for the count, so it must list that dictionary's keys in slot
                // order.
                _propicon.GetComponent<UISprite>().spriteName = Boot.Instance.PropConfigData.GetPropData((int)Singleton<MainPlayer>.Instance.MySpecialPropID[Index - 1]).spritename;
                Num.text = Singleton<MainPlayer>.Instance.MySpecialProp[Singleton<MainPlayer>.Instance.MySpecialPropID[Index - 1]].num.ToString();


                // Special cards are dimmed whenever shade mode is on, matching OnClick, which
                // rejects them as main or vice cards.
                if (Singleton<PropModule>.Instance.isshowshadeui)
                {
                    shade.SetActive(true);
                }
                else
                {

                    shade.SetActive(false);
                }
            }
            else
            {
                if (Singleton<PropModule>.Instance.isshowshadeui)
                {
                    shade.SetActive(false);

                }
            }

            _qualityBG.spriteName = "propBG";
        }
    }

    /// <summary>
    /// Returns a new list holding every bag prop in bag order, so Index - 1 here equals the bag
    /// index and callers can keep the list without sharing the bag's.
    /// </summary>
    List<Prop> GetPropCanStrengtnen(List<Prop> propInbag)
    {
        List<Prop> propCanStrengtnen = new List<Prop>();

        for (int i = 0; i < propInbag.Count; i++)
        {
                propCanStrengtnen.Add(propInbag[i]);
        }
        return propCanStrengtnen;
    }
    /// <summary>
    ///显示背包界面 道具
    /// </summary>
    void ShowPropInbag()
    {

        // For normal cards, fills icon, quality sprites, equip tip and level from propsInBag[Index
        // - 1]; for special cards, icon and count.
        if (Singleton<PropModule>.Instance.showCardTpye == PropModule.ShowCardTpye.NormalCard)
        {
            if (Index > 0 && Index <= Singleton<MainPlayer>.Instance.propsInBag.Count)
            {

                Prop prop = Singleton<MainPlayer>.Instance.propsInBag[Index - 1];
                _propicon.GetComponent<UISprite>().spriteName = Boot.Instance.PropConfigData.GetPropData(prop.GetItemId()).spritename;
                _tip.gameObject.SetActive(prop.GetIsEquiped());
                _quanlity.GetComponent<UISprite>().spriteName = string.Format("quality{0}", prop.GetItemQuanlity().ToString());
                _qualityBG.spriteName = string.Format("qualityBG{0}", prop.GetItemQuanlity().ToString());
                if (prop.GetCurLevel() != 0)
                {
                    Lv.gameObject.SetActive(true);
                    Lv.text = string.Format("Lv.{0}", prop.GetCurLevel());
                }
                else
                {
                    Lv.gameObject.SetActive(false);
                }
                // Same equip scan as in the strengthen view: sets the flag only, never clears it.
                for (int i = 0; i < Singleton<MainPlayer>.Instance.propsEquiped.Count; i++)
                {
                    if (Singleton<MainPlayer>.Instance.propsEquiped[i].uniqueID == prop.uniqueID)
                    {
                        prop.SetIsEquiped(true);
                    }
                }
            }
            else
            {

                // Empty bag cell gets the plain background in place of a quality one.
                _qualityBG.spriteName = "propBG";
            }
        }
        else if (Singleton<PropModule>.Instance.showCardTpye == PropModule.ShowCardTpye.SpecialCard)
        {
           
            if (Index > 0 && Index <= Singleton<MainPlayer>.Instance.MySpecialProp.Count)
            {
                _propicon.GetComponent<UISprite>().spriteName = Boot.Instance.PropConfigData.GetPropData((int)Singleton<MainPlayer>.Instance.MySpecialPropID[Index - 1]).spritename;
                Num.text = Singleton<MainPlayer>.Instance.MySpecialProp[Singleton<MainPlayer>.Instance.MySpecialPropID[Index - 1]].num.ToString();
            }
            // Special cards always use the plain background, filled or not.
            _qualityBG.spriteName = "propBG";
        }
    }

    /// <summary>
    /// Clears the chosen flag on every bag prop; viceProps itself is left as it is.
    /// </summary>
    public void SetFalse()
    {
        for (int i = 0; i < Singleton<MainPlayer>.Instance.propsInBag.Count; i++)
        {
            Singleton<MainPlayer>.Instance.propsInBag[i].is_choose = false;
        }
    }

    /// <summary>
    /// Spawns the strengthen effect prefab under this cell, 26 units below its centre;
    /// currenteffect then points at the newest instance.
    /// </summary>
    public void InstantiationStrengthPropeffect()
    {
        currenteffect = CommonFunction.InstantiateObject(Singleton<UISystem>.Instance.PropUI.FukaStrengtheffect, gameObject.transform) as GameObject;
        currenteffect.transform.localPosition = new Vector3(0f,-26f,0f);

    }
    /// <summary>
    /// Acts on the current panel state: opens views in ShowProps, picks the main card in
    /// ShowStrengthen, toggles vice cards in StrengthenVice, then may report a guide step.
    /// </summary>
    void OnClick()
    {
        if(Singleton<UISystem>.Instance.PropUI.GetPanelState() == PropUIControl.PropStates.ShowProps)
        {
            if(Singleton<PropModule>.Instance.showCardTpye == PropModule.ShowCardTpye.NormalCard)
            {
                if (Index <= Singleton<MainPlayer>.Instance.propsInBag.Count && Index > 0)
                {
                    Prop selectProp = Singleton<MainPlayer>.Instance.propsInBag[Index - 1];
                    // CurrentIndex is zero-based, one less than the cell's Index.
                    Singleton<UISystem>.Instance.PropUI.CurrentIndex = Index - 1;
                    // The equip view opens only while the equipped count is within
                    // EquipPropMaxNumber.
                    if(Singleton<MainPlayer>.Instance.propsEquiped.Count <= Singleton<MainPlayer>.Instance.EquipPropMaxNumber)
                    Singleton<UISystem>.Instance.PropUI.GoToShowToEquip(selectProp);
                }
            }
            else if(Singleton<PropModule>.Instance.showCardTpye == PropModule.ShowCardTpye.SpecialCard)
            {
                if (Index <= Singleton<MainPlayer>.Instance.MySpecialProp.Count && Index > 0)
                {
                    Singleton<UISystem>.Instance.PropUI.CurrentIndex = Index - 1;
                        Singleton<UISystem>.Instance.PropUI.GoToShowSpecialCard((int)Singleton<MainPlayer>.Instance.MySpecialPropID[Index - 1]);
                }
                   
            }
          
         
        }
        // Rebuilt before the strengthen branches so their Index - 1 lookup matches the current
        // bag.
        propsCanStrenging = GetPropCanStrengtnen(Singleton<MainPlayer>.Instance.propsInBag);
        // A main card can only be picked while no strengthening is in progress.
        if (Singleton<UISystem>.Instance.PropUI.GetPanelState() == PropUIControl.PropStates.ShowStrengthen && !Singleton<UISystem>.Instance.PropUI.IsStrengthening())
        {
            if (Singleton<PropModule>.Instance.showCardTpye == PropModule.ShowCardTpye.NormalCard)
            {
                if (Index <= propsCanStrenging.Count && Index > 0)
                {
                    Prop selectProp = propsCanStrenging[Index - 1];

                    // Level-0 props are refused as main card with a hint.
                    if (selectProp.GetCurLevel() != 0)
                    {
                        // The PropUI fields are set before GoToShowToStrengthen so that view reads
                        // the chosen prop, level and experience.
                        Singleton<UISystem>.Instance.PropUI.CurrentStrengthProp = selectProp;
                        Singleton<UISystem>.Instance.PropUI.CurrentLv = selectProp.GetCurLevel();

                        Singleton<UISystem>.Instance.PropUI.CurrentStrengthProp.SetCurExp(selectProp.GetCurExp());
                        Singleton<UISystem>.Instance.PropUI.GoToShowToStrengthen(selectProp);
                        Singleton<PropModule>.Instance.strengthenType = PropModule.StrengthenType.Prop;
                        selectProp.SetIsStrengtnening(true);
                        // Setting main_prop unlocks vice selection; is_shade keeps this card lit
                        // in shade mode.
                        main_prop = selectProp;
                        selectProp.is_shade = true;
                    }

                    else
                    {

                        HintManager.Instance.AddHintStr("该道具卡不能作为强化主卡");
                    }


                }
            }
            else
            {
                if (Index <= Singleton<MainPlayer>.Instance.MySpecialProp.Count && Index > 0)
                {

                    HintManager.Instance.AddHintStr("该道具卡不能作为强化主卡");

                }
            }
           
            
        }
        else if (Singleton<UISystem>.Instance.PropUI.GetPanelState() == PropUIControl.PropStates.StrengthenVice && main_prop != null && Singleton<PropModule>.Instance.strengthenType == PropModule.StrengthenType.Prop)
        {
            if (Singleton<PropModule>.Instance.showCardTpye == PropModule.ShowCardTpye.NormalCard)
            {
                if (Index <= propsCanStrenging.Count && Index > 0)
                {
                    if (Singleton<UISystem>.Instance.PropUI.CurrentStrengthProp.item_curLevel != Singleton<UISystem>.Instance.PropUI.CurrentStrengthProp.item_maxLevel)  //强化主卡不是不满级
                    {
                        Prop selectProp = propsCanStrenging[Index - 1];
                        if (!selectProp.Equals(main_prop) && !selectProp.GetIsEquiped())    //主卡不能作为副卡，已经装备的副卡不能选
                        {
                            // First click adds the card to viceProps, a second click removes it;
                            // Isfull blocks only adding, removing is always allowed.
                            if (!selectProp.is_choose)
                            {
                                if (!Singleton<UISystem>.Instance.PropUI.Isfull)       //判断经验满了
                                {
                                    selectProp.is_choose = true;
                                    viceProps.Add(selectProp);

                                }
                                else
                                {
                                    HintManager.Instance.AddHintStr("该道具经验已满！");
                                }

                            }
                            else
                            {
                                selectProp.is_choose = false;
                                viceProps.Remove(selectProp);
                            }

                            // Cost is recomputed after every toggle, including one blocked by
                            // Isfull.
                            Singleton<UISystem>.Instance.PropUI.ShowStrengthenCost(viceProps);

                        }
                        else if (selectProp.GetIsEquiped())
                        {
                            HintManager.Instance.AddHintStr("该道具已经装备，请先卸载该道具！");
                        }
                        else if (selectProp.Equals(main_prop))
                        {
                            HintManager.Instance.AddHintStr("该道具已经是在强化中！");
                        }
                    }
                    else
                    {
                        HintManager.Instance.AddHintStr("该道具经验已满！");
                    }


                }
            }
            else
            {
                if (Index <= Singleton<MainPlayer>.Instance.MySpecialProp.Count && Index > 0)
                {

                    HintManager.Instance.AddHintStr("该道具卡不能作为强化副卡");

                }
            }
        }


        // While Guide_schedule[3] is in 0..17, a click also sends the current guide step with
        // GT_ITEM, depending on the shade type.
        if (Singleton<MainPlayer>.Instance.Guide_schedule[3] >= 0 && Singleton<MainPlayer>.Instance.Guide_schedule[3] < 18)
        {
            if (Singleton<UISystem>.Instance.ShadeUI.Shadetype == ShadeUIControl.ShadeType.Shade)
            {
                Singleton<PropModule>.Instance.Propnetwork.OnDoNormalGuideRequest(telnorix.proto.msg.GuideType.GT_ITEM, Singleton<MainPlayer>.Instance.Guide_schedule[3]);
            }

            else if (Singleton<UISystem>.Instance.ShadeUI.Shadetype == ShadeUIControl.ShadeType.ChooseOnePropShade)
            {
                Singleton<PropModule>.Instance.Propnetwork.OnDoNormalGuideRequest(telnorix.proto.msg.GuideType.GT_ITEM, Singleton<MainPlayer>.Instance.Guide_schedule[3]);
            }
            else if (Singleton<UISystem>.Instance.ShadeUI.Shadetype == ShadeUIControl.ShadeType.ChooseSecondPropShade)
            {
                // Counts chosen bag props; the request is sent only when exactly four are chosen,
                // so the fourth pick sends it and a fifth does not.
                int chooseNumber = 0;
                for (int i = 0; i < Singleton<MainPlayer>.Instance.propsInBag.Count; i++)
                {
                    if (Singleton<MainPlayer>.Instance.propsInBag[i].is_choose)
                    {
                        chooseNumber ++;
                    }
                }

                if (chooseNumber == 4)
                {

                    Singleton<PropModule>.Instance.Propnetwork.OnDoNormalGuideRequest(telnorix.proto.msg.GuideType.GT_ITEM, Singleton<MainPlayer>.Instance.Guide_schedule[3]);
                }
                
            }
        }
        // Redraws just this cell so its tick, shade and tips reflect the click at once.
        UpdateShow();
    }
}
