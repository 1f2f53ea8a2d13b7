/*
 * Drives the top resource bar. MainPlayerMessageUI looks up the diamond, gold, chips, level and
 * stamina widgets under RoleMessageUI. MainPlayerMessageUIControl wires their add buttons to the
 * store and fills the labels from the MainPlayer singleton. Initialize must run before any Change
 * method, since each Change method returns early while _ui is still null. The control also resets
 * the shared AnnouncementManger on setup and switches announcement creation off on teardown, so
 * scrolling announcement items only spawn while this bar is up.
 */
using UnityEngine;
using Assets.Script.Common;
using System;

/// <summary>
/// Plain holder of widget references with no behaviour beyond finding them; the control reads and
/// writes its public fields directly.
/// </summary>
public class MainPlayerMessageUI
{
    public static String UIName
    {
        get { return typeof(MainPlayerMessageUI).Name; }
    }

    public void Initialize()
    {
        // GameObject.Find only returns active objects, so this panel path must be active when
        // Initialize runs; every later FindChild is relative to this root.
        _uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/RoleMessageUI/RoleMessageUI");
        Diamond = _uiRoot.transform.FindChild("Diamond").gameObject;
        Diamond_add = Diamond.transform.FindChild("Add").GetComponent<UIButton>();
        DiamondNumber = Diamond.transform.FindChild("Diamondnumber").GetComponent<UILabel>();
        Gold = _uiRoot.transform.FindChild("Gold").gameObject;
        Gold_add = Gold.transform.FindChild("Add").GetComponent<UIButton>();
        GoldNumber = Gold.transform.FindChild("Goldnumber").GetComponent<UILabel>();
        Chips = _uiRoot.transform.FindChild("Chips").gameObject;
        ChipsStore = Chips.transform.FindChild("Add").GetComponent<UIButton>();
        ChipsNumber = Chips.transform.FindChild("chipsnumber").GetComponent<UILabel>();
        Level = _uiRoot.transform.FindChild("Level").gameObject;
        Level_number = Level.transform.FindChild("level/Lvumber").GetComponent<UILabel>();
        Levelitem = Level.transform.FindChild("Levelitem").GetComponent<UISprite>();
        PhysicalStrength = _uiRoot.transform.FindChild("PhysicalStrength").gameObject;
        PhysicalStrength_add = PhysicalStrength.transform.FindChild("Add").GetComponent<UIButton>();
        HpNumber = PhysicalStrength.transform.FindChild("HpNumber").GetComponent<UILabel>();
        // Five clover sprites, indexed 0 to 4, are the stamina pips that ChangeHp fills; the array
        // must keep five entries to match its fixed loops.
        Clover[0] = PhysicalStrength.transform.FindChild("Clover/Clover1").GetComponent<UISprite>();
        Clover[1] = PhysicalStrength.transform.FindChild("Clover/Clover2").GetComponent<UISprite>();
        Clover[2] = PhysicalStrength.transform.FindChild("Clover/Clover3").GetComponent<UISprite>();
        Clover[3] = PhysicalStrength.transform.FindChild("Clover/Clover4").GetComponent<UISprite>();
        Clover[4] = PhysicalStrength.transform.FindChild("Clover/Clover5").GetComponent<UISprite>();
        //公告信息
        AnnouncementObj = _uiRoot.transform.FindChild("Announcement/Panel/AnnouncementInfo");
    }



    public GameObject _uiRoot;
    public GameObject Diamond;
    public UIButton Diamond_add;
    public GameObject Gold;
    public UIButton Gold_add;
    public GameObject PhysicalStrength;
    public UIButton PhysicalStrength_add;
    public GameObject Level;
    public UILabel Level_number;
    public UISprite Levelitem;
    public UILabel DiamondNumber;
    public UILabel GoldNumber;

    public UILabel HpNumber;
    public UISprite[] Clover = new UISprite[5];
    public GameObject Chips;
    public UIButton ChipsStore;
    public UILabel ChipsNumber;
    //公告
    public Transform AnnouncementObj;
}


/// <summary>
/// Controller hooked into the UI system through UIBase; it binds the widget holder to player data
/// and to the store buttons.
/// </summary>
public class MainPlayerMessageUIControl : UIBase
{
    public MainPlayerMessageUI _ui;
    public MainPlayerMessageUIControl()
    {

    }
    public override void Initialize()
    {



        // The holder is created once and reused, but its widgets are looked up again on every
        // Initialize, so re-entering refreshes the references.
        if (_ui == null)
        {
            _ui = new MainPlayerMessageUI();
        }
        _ui.Initialize();
        // Assigning onClick with = replaces any earlier handler, so repeated Initialize calls do
        // not stack duplicate store openings.
        UIEventListener.Get(_ui.Diamond_add.gameObject).onClick = Diamond_add;
        UIEventListener.Get(_ui.Gold_add.gameObject).onClick = Gold_add;
        UIEventListener.Get(_ui.PhysicalStrength_add.gameObject).onClick = PhysicalStrength_add;
        UIEventListener.Get(_ui.ChipsStore.gameObject).onClick = Chips_add;
        ShowRoleMessageUI();
        // Old announcement items are removed before the manager is reinitialized, and isCreat is
        // set last so creation is switched back on only after the reset.
        MonoSingleton<AnnouncementManger>.Instance.DeleteAnnouncementItem();
        MonoSingleton<AnnouncementManger>.Instance.Initialize();
        MonoSingleton<AnnouncementManger>.Instance.isCreat = true;
    }

    public void ShowRoleMessageUI()
    {
        if (_ui == null)
        {
            return;
        }
        // Labels are refreshed only while RoleMessageUI is listed as open; otherwise the call does
        // nothing.
        if (Singleton<UISystem>.Instance.OpeningUI.Contains("RoleMessageUI"))
        {
            ChangeDiamond();
            ChangeHp();
            ChangeGold();
            // ChangeDianmond runs after ChangeDiamond and writes the same label, so its grouped
            // format is what stays on screen.
            ChangeDianmond();
            ChangeChips();
            ChangeRoomui();
            // When the hall is open, its own player details are refreshed too, keeping both
            // displays in step.
            if(Singleton<UISystem>.Instance.UIIsOpen("HallUI"))
            {
                Singleton<UISystem>.Instance.HallUI.SetMySelfInfoDetails();
            }
        }
    }

    public void ChangeDiamond()
    {
        if (_ui == null)
        {
            return;
        }
        // Writes the raw number with no digit grouping.
        _ui.DiamondNumber.text = (Singleton<MainPlayer>.Instance.DiamondNumber).ToString();
    }

    public void ChangeLevel()
    {
        if (_ui == null)
        {
            return;
        }
        RoleLevelConfig config = MonoSingleton<Boot>.Instance.RoleLevelData;

        _ui.Level_number.text = "Lv" + Singleton<MainPlayer>.Instance.RoleLevel.ToString();
        // Fill is the share of experience earned between the two config values for the current
        // Exp. With Exp 150, a lower value of 100 and an upper value of 200, fillAmount is
        // (150-100)/(200-100) = 0.5. The float cast on the numerator keeps the division from
        // truncating to 0.
        _ui.Levelitem.fillAmount = 
            ((float)Singleton<MainPlayer>.Instance.Exp - 
            (float)config.GetLastLevelVauleIndex(Singleton<MainPlayer>.Instance.Exp)) / (config.GetNextLevelVauleIndex(Singleton<MainPlayer>.Instance.Exp) - config.GetLastLevelVauleIndex(Singleton<MainPlayer>.Instance.Exp));
    }

    public void ChangeChips()
    {
        if (_ui == null)
        {
            return;
        }
        _ui.ChipsNumber.text = Singleton<MainPlayer>.Instance.ChipsNumber.ToString();
    }

    public void ChangeRoomui()
    {

         if (GameObject.Find("RoomUI"))
         {
             
         }


    }

    public void ChangeGold()
    {
        if (_ui == null)
        {
            return;
        }
        // There are three bands. From 0 to 999 the number is printed as is. From 1000 up to 999998
        // it is split into thousands and a zero-padded remainder. At 999999 and above it is
        // divided by 10000 with W appended. A negative value matches no band and leaves the label
        // unchanged.
        if (Singleton<MainPlayer>.Instance.GoldNumber >= 0 && Singleton<MainPlayer>.Instance.GoldNumber <= 999)
        {
            _ui.GoldNumber.text = (Singleton<MainPlayer>.Instance.GoldNumber).ToString();
        }
        else if (Singleton<MainPlayer>.Instance.GoldNumber > 999 && Singleton<MainPlayer>.Instance.GoldNumber < 999999)
        {
             // The remainder is padded by hand to three digits: 12005 shows 12,005, 12045 shows
             // 12,045, and 12345 falls to the last branch and shows 12,345.
             if ((Singleton<MainPlayer>.Instance.GoldNumber) % 1000 < 10)
            {
                 _ui.GoldNumber.text = string.Format("{0},{1}", (Singleton<MainPlayer>.Instance.GoldNumber) / 1000, string.Format("00{0}", (Singleton<MainPlayer>.Instance.GoldNumber) % 1000)); ;
            }
             else if ((Singleton<MainPlayer>.Instance.GoldNumber) % 1000 < 100 && (Singleton<MainPlayer>.Instance.GoldNumber) % 1000 >= 10)
            {
                 _ui.GoldNumber.text = string.Format("{0},{1}", (Singleton<MainPlayer>.Instance.GoldNumber) / 1000, string.Format("0{0}", (Singleton<MainPlayer>.Instance.GoldNumber) % 1000));
            }
             else
             {
                 _ui.GoldNumber.text = string.Format("{0},{1}", (Singleton<MainPlayer>.Instance.GoldNumber) / 1000, (Singleton<MainPlayer>.Instance.GoldNumber) % 1000);
             }
        }
        else if (Singleton<MainPlayer>.Instance.GoldNumber >= 999999)
        {
             // Integer division drops the rest, so 1234567 shows as 123 W.
             _ui.GoldNumber.text = string.Format("{0} W", (Singleton<MainPlayer>.Instance.GoldNumber) / 10000);
        }
    
      
    }
    /// <summary>
    /// 钻石显示为3位一分类
    /// </summary>
    public void ChangeDianmond()
    {
        if (_ui == null)
        {
            return;
        }
        // Same banding and padding as the gold label: 5000 shows 5,000, 5070 shows 5,070 and
        // 2000000 shows 200 W.
        if (Singleton<MainPlayer>.Instance.DiamondNumber >= 0 && Singleton<MainPlayer>.Instance.DiamondNumber <= 999)
        {
            _ui.DiamondNumber.text = (Singleton<MainPlayer>.Instance.DiamondNumber).ToString();
        }
        else if (Singleton<MainPlayer>.Instance.DiamondNumber > 999 && Singleton<MainPlayer>.Instance.DiamondNumber < 999999)
        {
            if ((Singleton<MainPlayer>.Instance.DiamondNumber) % 1000 < 10)
            {
                _ui.DiamondNumber.text = string.Format("{0},{1}", (Singleton<MainPlayer>.Instance.DiamondNumber) / 1000, string.Format("00{0}", (Singleton<MainPlayer>.Instance.DiamondNumber) % 1000));
            }
            else if ((Singleton<MainPlayer>.Instance.DiamondNumber) % 1000 < 100 && (Singleton<MainPlayer>.Instance.DiamondNumber) % 1000 >= 10)
            {
                _ui.DiamondNumber.text = string.Format("{0},{1}", (Singleton<MainPlayer>.Instance.DiamondNumber) / 1000, string.Format("0{0}", (Singleton<MainPlayer>.Instance.DiamondNumber) % 1000));
            }
            else
            {
                _ui.DiamondNumber.text = string.Format("{0},{1}", (Singleton<MainPlayer>.Instance.DiamondNumber) / 1000, (Singleton<MainPlayer>.Instance.DiamondNumber) % 1000);
            }
        }
        else if (Singleton<MainPlayer>.Instance.DiamondNumber >= 999999)
        {
            _ui.DiamondNumber.text = string.Format("{0} W", (Singleton<MainPlayer>.Instance.DiamondNumber) / 10000);
        }

    }

    public void ChangeHp()
    {
        if (_ui == null)
        {
            return;
        }
        // Up to five points are drawn as clover pips, and anything above five appears as a bonus
        // count in HpNumber. A negative value matches no branch and leaves the pips as they were.
        int Hpvalue = Singleton<MainPlayer>.Instance.Hp;

        if (Hpvalue < 5 && Hpvalue >= 0)
        {
            CommonFunction.DebugLog("显示时间", LogType.Log);
            // All five pips are cleared before the first Hpvalue are filled, so Hp 3 shows three
            // full and two empty pips with the count hidden.
            for (int i = 0; i < 5; i++)
            {
                _ui.Clover[i].spriteName = "emptyhp";
            }
            for (int i = 0; i < Hpvalue; i++)
            {
                _ui.Clover[i].spriteName = "enoughhp";
            }
            _ui.HpNumber.gameObject.SetActive(false);
        }
        else if (Hpvalue == 5)
        {
            for (int i = 0; i < 5; i++)
            {
                _ui.Clover[i].spriteName = "enoughhp";
            }
            _ui.HpNumber.gameObject.SetActive(false);
        }
        else if (Hpvalue > 5 && Hpvalue <= 104)
        {
            for (int i = 0; i < 5; i++)
            {
                _ui.Clover[i].spriteName = "enoughhp";
            }
            _ui.HpNumber.gameObject.SetActive(true);
            // Shows only the surplus over the five pips, so Hp 12 reads + 7.
            _ui.HpNumber.text = string.Format("+ {0}", (Singleton<MainPlayer>.Instance.Hp - 5));
        }
        else if (Hpvalue > 104)
        {
            for (int i = 0; i < 5; i++)
            {
                _ui.Clover[i].spriteName = "enoughhp";
            }
            _ui.HpNumber.gameObject.SetActive(true);
            // Above 104 the surplus would exceed 99, so MAX is shown instead.
            _ui.HpNumber.text = "MAX";
        }

        // Applied after the branches, so it also reaches the MAX case.
        if (Hpvalue >= 35)
        {
            _ui.HpNumber.color = Color.red;
        }
    }

    /// <summary>
    /// Each add button runs the same sequence: pick the store type, show StoreUI, reset the hall
    /// and play the loading transition. The four handlers differ only in the STOREITEMTYPE passed.
    /// </summary>
    public void Diamond_add(GameObject button)
    {
        Singleton<UISystem>.Instance.StoreUI.OpenStoreUIOfType(STOREITEMTYPE.Diamond);

        Singleton<UISystem>.Instance.ShowGameUI("StoreUI");
        Singleton<UISystem>.Instance.HallUI.Resthallui();
        Singleton<LoadingModule>.Instance.ShowTransition();
    }

    public void Gold_add(GameObject button)
    {
        Singleton<UISystem>.Instance.StoreUI.OpenStoreUIOfType(STOREITEMTYPE.Gold);
        Singleton<UISystem>.Instance.ShowGameUI("StoreUI");
        Singleton<UISystem>.Instance.HallUI.Resthallui();
        Singleton<LoadingModule>.Instance.ShowTransition();
    }
    public void PhysicalStrength_add(GameObject button)
    {
        Singleton<UISystem>.Instance.StoreUI.OpenStoreUIOfType(STOREITEMTYPE.HP);
        Singleton<UISystem>.Instance.ShowGameUI("StoreUI");
        Singleton<UISystem>.Instance.HallUI.Resthallui();
        Singleton<LoadingModule>.Instance.ShowTransition();
    }

    public void Chips_add(GameObject button)
    {
        // The chips button maps to the Bean store type.
        Singleton<UISystem>.Instance.StoreUI.OpenStoreUIOfType(STOREITEMTYPE.Bean);
        Singleton<UISystem>.Instance.ShowGameUI("StoreUI");
        Singleton<UISystem>.Instance.HallUI.Resthallui();
        Singleton<LoadingModule>.Instance.ShowTransition();
    }



    /// <summary>
    /// Mirrors Initialize: announcement items are removed and creation is switched off so none
    /// spawn once this bar is gone.
    /// </summary>
    public override void Uninitialize()
    {
        base.Uninitialize();
        MonoSingleton<AnnouncementManger>.Instance.DeleteAnnouncementItem();
        MonoSingleton<AnnouncementManger>.Instance.isCreat = false;
    
    }

}
