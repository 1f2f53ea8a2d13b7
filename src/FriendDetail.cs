/*
 * Fills a friend-detail popup from a Friend message and handles its clicks. SetInfo must run
 * first: it stores the friend, looks up every widget by path under the "HallFriendDetails" child,
 * requests the head photo, then fills the 3D model view, the six prop slots, the info page and the
 * attribute page. The stored friend is read later by ShowEquipProp, Showfightingnum and
 * SetHeadTex. Page buttons swap between the info and attribute pages and record the visible page
 * on the hall UI. Prop-slot clicks open a prop detail view through the hall UI.
 */
using System;
using UnityEngine;
using telnorix.proto.msg;

public class FriendDetail : MonoBehaviour
{
    #region 属性
    public global::CharacterControl playerModel;
    public string Cameraname;
    public RenderTexture ModelRenderTex;
    public int FriendGender;
    public UITexture ModelUITexture;
    public GameObject PropOne;
    public GameObject PropTwo;
    public GameObject PropThree;
    public GameObject PropFour;
    public GameObject PropFive;
    public GameObject PropSix;
    public UILabel EscapeProb;
    public UILabel DiscountSpecialFee;
    public UILabel GoodcardsProb;
    public UILabel BuildDiscount;
    public UILabel RollPrecision;
    public UILabel BuyDiscount;
    public UILabel IncreaseHonor;
    public UISlider Item1ProgressBar;
    public UISlider Item2ProgressBar;
    public UISlider Item3ProgressBar;
    public UISlider Item4ProgressBar;
    public UISlider Item5ProgressBar;
    public UISlider Item6ProgressBar;
    public UISlider Item7ProgressBar;
    public GameObject AttPageSwitchOverBtn;
    public GameObject InfoPageSwitchOverBtn;
    public GameObject InfoPageClickRoleCutDetails;
    public GameObject AttPageClickRoleCutDetails;
    public GameObject AttPage;
    public GameObject InfoPage;
    /// <summary>
    /// Shows the charm title text chosen by gender in SetDetail.
    /// </summary>
    public UILabel charmUISprite;
    public UILabel LevelLvUILabel;
    public UILabel CharmUILabel;
    /// <summary>
    /// Passed to LoadCamera in SetModel as the position of the model view.
    /// </summary>
    public Vector3 modelPos = new Vector3(20f, 0f, 0f);
    /// <summary>
    /// Created with the component and shared by SetModel, which starts the idle animation, and
    /// RemoveAni, which stops it.
    /// </summary>
    PlayerAnimationControl playAni = new PlayerAnimationControl();
    public UISprite GenderUISprite;
    public UILabel NameUILabel;
    public UILabel IDUILabel;
    public UILabel PlatIDUILabel;
    /// <summary>
    /// The four arrays below each hold six entries. Index i belongs to the child "item(i+1)" under
    /// the Prop node, so SetProp and SetInfo can use one index for all parts of a slot.
    /// </summary>
    public UISprite[] propiconUISprite = new UISprite[6];
    public UILabel[] propLV = new UILabel[6];
    public UISprite[] propiconBGUISprite = new UISprite[6];
    public UISprite[] proprankUISprite = new UISprite[6];
    public UITexture IconUITexture;
    public UILabel honourUISprite;
    public UILabel stateUILabel;
    public UILabel fightingnum;
    public UIPanel friendDetailsPn;
    #endregion

    #region 成员
    /// <summary>
    /// Set only by SetInfo. Read through mFriendData by the click handler, the fighting number and
    /// the head-photo callback.
    /// </summary>
    public Friend _data;
    public Friend mFriendData
    {
        get
        {
            return _data;
        }
    }
    #endregion

    #region 函数
    /// <summary>
    /// Every widget must be found before the Set* calls below, because those calls write straight
    /// into the fields set here. If a path is missing, FindChild returns null and the chained
    /// .gameObject or GetComponent throws, so the fields after that line stay unset.
    /// </summary>
    public void SetInfo(Friend vDta)
    {
        // Stored first so that SetHeadTex, Showfightingnum and ShowEquipProp can read it through
        // mFriendData.
        _data = vDta;

        // Looked up before SetModel, which gets this texture through GetTexture to give to the
        // model camera.
        ModelUITexture = transform.FindChild("HallFriendDetails/BackGround/Texture").gameObject.GetComponent<UITexture>();
        friendDetailsPn = transform.FindChild("HallFriendDetails").gameObject.GetComponent<UIPanel>();
        // Parent of the six slot objects "item1" to "item6". Each slot has a rank sprite, an icon
        // with a "Lv" label under it, and a "BG" background.
        EquipedProp = this.transform.FindChild("HallFriendDetails/InfoPage/Prop").gameObject;
        PropOne = EquipedProp.transform.FindChild("item1").gameObject;
        proprankUISprite[0] = PropOne.transform.FindChild("proprank").gameObject.GetComponent<UISprite>();
        propiconUISprite[0] = PropOne.transform.FindChild("propicon").gameObject.GetComponent<UISprite>();
        propLV[0] = PropOne.transform.FindChild("propicon/Lv").gameObject.GetComponent<UILabel>();
        propiconBGUISprite[0] = PropOne.transform.FindChild("BG").gameObject.GetComponent<UISprite>();

        PropTwo = EquipedProp.transform.FindChild("item2").gameObject;
        propiconUISprite[1] = PropTwo.transform.FindChild("propicon").gameObject.GetComponent<UISprite>();
        proprankUISprite[1] = PropTwo.transform.FindChild("proprank").gameObject.GetComponent<UISprite>();
        propLV[1] = PropTwo.transform.FindChild("propicon/Lv").gameObject.GetComponent<UILabel>();
        propiconBGUISprite[1] = PropTwo.transform.FindChild("BG").gameObject.GetComponent<UISprite>();

        PropThree = EquipedProp.transform.FindChild("item3").gameObject;
        propiconUISprite[2] = PropThree.transform.FindChild("propicon").gameObject.GetComponent<UISprite>();
        proprankUISprite[2] = PropThree.transform.FindChild("proprank").gameObject.GetComponent<UISprite>();
        propLV[2] = PropThree.transform.FindChild("propicon/Lv").gameObject.GetComponent<UILabel>();
        propiconBGUISprite[2] = PropThree.transform.FindChild("BG").gameObject.GetComponent<UISprite>();

        PropFour = EquipedProp.transform.FindChild("item4").gameObject;
        propiconUISprite[3] = PropFour.transform.FindChild("propicon").gameObject.GetComponent<UISprite>();
        proprankUISprite[3] = PropFour.transform.FindChild("proprank").gameObject.GetComponent<UISprite>();
        propLV[3] = PropFour.transform.FindChild("propicon/Lv").gameObject.GetComponent<UILabel>();
        propiconBGUISprite[3] = PropFour.transform.FindChild("BG").gameObject.GetComponent<UISprite>();

        PropFive = EquipedProp.transform.FindChild("item5").gameObject;
        propiconUISprite[4] = PropFive.transform.FindChild("propicon").gameObject.GetComponent<UISprite>();
        proprankUISprite[4] = PropFive.transform.FindChild("proprank").gameObject.GetComponent<UISprite>();
        propLV[4] = PropFive.transform.FindChild("propicon/Lv").gameObject.GetComponent<UILabel>();
        propiconBGUISprite[4] = PropFive.transform.FindChild("BG").gameObject.GetComponent<UISprite>();

        PropSix = EquipedProp.transform.FindChild("item6").gameObject;
        propiconUISprite[5] = PropSix.transform.FindChild("propicon").gameObject.GetComponent<UISprite>();
        proprankUISprite[5] = PropSix.transform.FindChild("proprank").gameObject.GetComponent<UISprite>();
        propLV[5] = PropSix.transform.FindChild("propicon/Lv").gameObject.GetComponent<UILabel>();
        propiconBGUISprite[5] = PropSix.transform.FindChild("BG").gameObject.GetComponent<UISprite>();

        AttPageSwitchOverBtn = transform.FindChild("HallFriendDetails/AttributePage/Button").gameObject;
        InfoPageSwitchOverBtn = transform.FindChild("HallFriendDetails/InfoPage/Button").gameObject;
        InfoPageClickRoleCutDetails = transform.FindChild("HallFriendDetails/InfoPage/ClickRoleCutDetails").gameObject;
        AttPageClickRoleCutDetails = transform.FindChild("HallFriendDetails/AttributePage/ClickRoleCutDetails").gameObject;
        AttPage = transform.FindChild("HallFriendDetails/AttributePage").gameObject; //属性面板
        InfoPage = transform.FindChild("HallFriendDetails/InfoPage").gameObject;

        fightingnum = transform.FindChild("HallFriendDetails/fightingnum").GetComponent<UILabel>();

        charmUISprite = transform.FindChild("HallFriendDetails/InfoPage/Charm/charm").gameObject.GetComponent<UILabel>();

        CharmUILabel = transform.FindChild("HallFriendDetails/InfoPage/Charm/Label").gameObject.GetComponent<UILabel>();

        GenderUISprite = transform.FindChild("HallFriendDetails/InfoPage/state/Gender").gameObject.GetComponent<UISprite>();



        honourUISprite = transform.FindChild("HallFriendDetails/InfoPage/honour").gameObject.GetComponent<UILabel>();

        IconUITexture = transform.FindChild("HallFriendDetails/InfoPage/Icon").gameObject.GetComponent<UITexture>(); ;
        IDUILabel = transform.FindChild("HallFriendDetails/InfoPage/ID/ID").gameObject.GetComponent<UILabel>();
        LevelLvUILabel = transform.FindChild("HallFriendDetails/InfoPage/message/Level/Lv").gameObject.GetComponent<UILabel>();
        NameUILabel = transform.FindChild("HallFriendDetails/InfoPage/message/Name").gameObject.GetComponent<UILabel>();
        PlatIDUILabel = transform.FindChild("HallFriendDetails/InfoPage/PlatID/ID").gameObject.GetComponent<UILabel>();
        stateUILabel = transform.FindChild("HallFriendDetails/InfoPage/state").gameObject.GetComponent<UILabel>();

        //属性面板
        EscapeProb = transform.FindChild("HallFriendDetails/AttributePage/Property/item1/Number1").GetComponent<UILabel>();
        DiscountSpecialFee = transform.FindChild("HallFriendDetails/AttributePage/Property/item2/Number1").GetComponent<UILabel>();
        GoodcardsProb = transform.FindChild("HallFriendDetails/AttributePage/Property/item3/Number1").GetComponent<UILabel>();
        BuildDiscount = transform.FindChild("HallFriendDetails/AttributePage/Property/item4/Number1").GetComponent<UILabel>();
        RollPrecision = transform.FindChild("HallFriendDetails/AttributePage/Property/item5/Number1").GetComponent<UILabel>();
        BuyDiscount = transform.FindChild("HallFriendDetails/AttributePage/Property/item6/Number1").GetComponent<UILabel>();
        IncreaseHonor = transform.FindChild("HallFriendDetails/AttributePage/Property/item7/Number1").GetComponent<UILabel>();

        Item1ProgressBar = transform.FindChild("HallFriendDetails/AttributePage/Property/item1/ItemProgressBar").GetComponent<UISlider>();
        Item2ProgressBar = transform.FindChild("HallFriendDetails/AttributePage/Property/item2/ItemProgressBar").GetComponent<UISlider>();
        Item3ProgressBar = transform.FindChild("HallFriendDetails/AttributePage/Property/item3/ItemProgressBar").GetComponent<UISlider>();
        Item4ProgressBar = transform.FindChild("HallFriendDetails/AttributePage/Property/item4/ItemProgressBar").GetComponent<UISlider>();
        Item5ProgressBar = transform.FindChild("HallFriendDetails/AttributePage/Property/item5/ItemProgressBar").GetComponent<UISlider>();
        Item6ProgressBar = transform.FindChild("HallFriendDetails/AttributePage/Property/item6/ItemProgressBar").GetComponent<UISlider>();
        Item7ProgressBar = transform.FindChild("HallFriendDetails/AttributePage/Property/item7/ItemProgressBar").GetComponent<UISlider>();

		// Requests the friend's photo by account id and icon. SetHeadTex receives the result and
		// falls back to a gender default when it gets null.
		MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(vDta.b_info.accid.ToString(), SetHeadTex, vDta.b_info.icon);


        SetModel(vDta);
        SetProp(vDta);

        SetDetail(vDta.b_info);
        SetAttribute(vDta.f_prop);
        // Puts this panel's depth one below the UI system's current panel count.
        friendDetailsPn.depth = Singleton<UISystem>.Instance.mCurrentPanelCount - 1; //面板层次
        // Each page's own button and role area switch to the other page. The attribute page's
        // controls call OnClickAttPageBtn, which shows the info page, and the info page's controls
        // show the attribute page.
        UIEventListener.Get(AttPageSwitchOverBtn).onClick = OnClickAttPageBtn;
        UIEventListener.Get(InfoPageSwitchOverBtn).onClick = OnClickInfoPageBtn;
        UIEventListener.Get(InfoPageClickRoleCutDetails).onClick = OnClickInfoPageBtn;
        UIEventListener.Get(AttPageClickRoleCutDetails).onClick = OnClickAttPageBtn;

        // All six slots share one handler, which tells them apart by the clicked GameObject's
        // name.
        UIEventListener.Get(PropOne.gameObject).onClick = ShowEquipProp;
        UIEventListener.Get(PropTwo.gameObject).onClick = ShowEquipProp;
        UIEventListener.Get(PropThree.gameObject).onClick = ShowEquipProp;
        UIEventListener.Get(PropFour.gameObject).onClick = ShowEquipProp;
        UIEventListener.Get(PropFive.gameObject).onClick = ShowEquipProp;
        UIEventListener.Get(PropSix.gameObject).onClick = ShowEquipProp;

        // Frees assets no longer referenced, such as textures replaced while the panel was filled.
        Resources.UnloadUnusedAssets();        
    }

    public GameObject EquipedProp;
    /// <summary>
    /// Records the friend as the hall UI's SeeRole, then maps the slot name "itemN" to f_item[N-1].
    /// It opens the prop message only if that entry exists. For example, clicking "item4" for a
    /// friend with three items shows no message.
    /// </summary>
    public void ShowEquipProp(GameObject button)
    {
        Singleton<UISystem>.Instance.HallUI.SeeRole = _data;
        GetPropCard GetCardProp = new GetPropCard();
        if (button.name.Equals("item1"))
        {
            if (_data.f_item.Count >= 1)
                Singleton<UISystem>.Instance.HallUI.ShowEquipPropmessage(GetCardProp.GetCardprop((int)_data.f_item[0].id, _data.f_item[0].exp, _data.f_item[0].level, _data.f_item[0].skill_list));
        }
        else if (button.name.Equals("item2"))
        {
            if (_data.f_item.Count >= 2)
                Singleton<UISystem>.Instance.HallUI.ShowEquipPropmessage(GetCardProp.GetCardprop((int)_data.f_item[1].id, _data.f_item[1].exp, _data.f_item[1].level, _data.f_item[1].skill_list));
        }
        else if (button.name.Equals("item3"))
        {
            if (_data.f_item.Count >= 3)
                Singleton<UISystem>.Instance.HallUI.ShowEquipPropmessage(GetCardProp.GetCardprop((int)_data.f_item[2].id, _data.f_item[2].exp, _data.f_item[2].level, _data.f_item[2].skill_list));
        }
        else if (button.name.Equals("item4"))
        {
            if (_data.f_item.Count >= 4)
                Singleton<UISystem>.Instance.HallUI.ShowEquipPropmessage(GetCardProp.GetCardprop((int)_data.f_item[3].id, _data.f_item[3].exp, _data.f_item[3].level, _data.f_item[3].skill_list));
        }
        else if (button.name.Equals("item5"))
        {
            // Slots 5 and 6 also need item_slots_num to reach that slot number, so an item stored
            // past the unlocked slots is not opened.
            if (_data.f_item.Count >= 5 && _data.item_slots_num >= 5)
                Singleton<UISystem>.Instance.HallUI.ShowEquipPropmessage(GetCardProp.GetCardprop((int)_data.f_item[4].id, _data.f_item[4].exp, _data.f_item[4].level, _data.f_item[4].skill_list));
        }
        else if (button.name.Equals("item6"))
        {
            if (_data.f_item.Count >= 6 && _data.item_slots_num >= 6)
                Singleton<UISystem>.Instance.HallUI.ShowEquipPropmessage(GetCardProp.GetCardprop((int)_data.f_item[5].id, _data.f_item[5].exp, _data.f_item[5].level, _data.f_item[5].skill_list));
        }
        // These two calls run whichever slot was clicked, even when the guard above skipped the
        // message.
        Singleton<UISystem>.Instance.HallUI.CheckShowpropertySkillNo();
        Singleton<UISystem>.Instance.HallUI.ShowSpropertyprop(PropFour);
    }
    /// <summary>
    /// Bound to the info page's controls, so it moves the view to the attribute page.
    /// </summary>
    private void OnClickInfoPageBtn(GameObject go)
    {
        SetDetailsPage(HallSeeFriendDetailsType.SeeAttribute);
    }
    /// <summary>
    /// Bound to the attribute page's controls, so it moves the view back to the info page.
    /// </summary>
    private void OnClickAttPageBtn(GameObject go)
    {
        SetDetailsPage(HallSeeFriendDetailsType.SeeInfo);
    }
    /// <summary>
    /// 属性面板赋值
    /// </summary>
    /// <param name="_dta"></param>
    public void SetAttribute(Properties _dta)
    {


        // The labels show the raw integer values. The bars below scale the same values.
        EscapeProb.text = _dta.escape_prob.ToString();
        DiscountSpecialFee.text = _dta.discount_special_fee.ToString();
        GoodcardsProb.text = _dta.goodcards_prob.ToString();
        BuildDiscount.text = _dta.build_discount.ToString();
        RollPrecision.text = _dta.roll_precision.ToString();
        BuyDiscount.text = _dta.buy_discount.ToString();
        IncreaseHonor.text = _dta.increase_honor.ToString();

        // Each bar is its value divided by 2000, with the cast to float first so the division is
        // not integer division. For example, escape_prob 500 gives 0.25 and 2000 fills the bar.
        Item1ProgressBar.value = (float)(_dta.escape_prob) / 2000;
        Item2ProgressBar.value = (float)(_dta.discount_special_fee) / 2000;
        Item3ProgressBar.value = (float)(_dta.goodcards_prob) / 2000;
        Item4ProgressBar.value = (float)(_dta.build_discount) / 2000;
        Item5ProgressBar.value = (float)(_dta.roll_precision) / 2000;
        Item6ProgressBar.value = (float)(_dta.buy_discount) / 2000;
        Item7ProgressBar.value = (float)(_dta.increase_honor) / 2000;
        Showfightingnum(_dta);
    }

    /// <summary>
    /// Turns on the hall UI's own fighting-number object, then writes the score into this panel's
    /// label. The score is the sum of the seven attributes plus 100 times the sum of every skill
    /// level on every equipped item.
    /// </summary>
    public void Showfightingnum(Properties _dta)
    {
        Singleton<UISystem>.Instance.HallUI._ui.fightingnum.gameObject.SetActive(true);
        int _get = 0;
        int _get2 = 0;
        // For example, attributes that sum to 1200, with two items whose skills have levels 2 and
        // 3, give 1200 + 100 × 5 = 1700.
        _get = (int)(_dta.escape_prob + _dta.discount_special_fee + _dta.goodcards_prob + _dta.build_discount + _dta.roll_precision + _dta.buy_discount + _dta.increase_honor);
        for (int i = 0; i < mFriendData.f_item.Count; i++)
        {
            for (int j = 0; j < mFriendData.f_item[i].skill_list.Count; j++)
            {
                _get2 += (int)mFriendData.f_item[i].skill_list[j].level;
            }
        }
        fightingnum.text = (_get + 100 * _get2).ToString();
    }

    public void SetDetail(BaseInfo data)
    {
        NameUILabel.text = data.charname; ;
        // A char plus a string concatenates as text, so level 12 gives "Lv.12".
        LevelLvUILabel.text = 'L' + "v" + "." + data.level.ToString();
        IDUILabel.text = data.accid.ToString();
        // Gender 0 gets the girl icon and every other value gets the boy icon.
        if (data.gender == 0) GenderUISprite.spriteName = "iconGirl"; else GenderUISprite.spriteName = "iconBoy";

        // If either coordinate is exactly 0, the fixed placeholder address is shown and location
        // is ignored.
        if (data.longitude == 0 || data.latitude == 0)
        {
            PlatIDUILabel.text = "地址:二次元";
        }
        else
        {
            // An empty location is replaced by the placeholder and written back into the message
            // object, so later readers of data.location see the placeholder too.
            if (string.IsNullOrEmpty(data.location))
            {
                data.location = "二次元";
            }
            PlatIDUILabel.text = "地址:" + data.location;
        }

        stateUILabel.text = data.signature;
        // Only genders 1 and 0 set the charm title. Any other value leaves the label's previous
        // text.
        if (data.gender == 1)
        {
            charmUISprite.text = MonoSingleton<Boot>.Instance.CharmHonourData.GetCharmDataByValue(data.charm).charmtitleboy;
        }
        else if (data.gender == 0)
        {
            charmUISprite.text = MonoSingleton<Boot>.Instance.CharmHonourData.GetCharmDataByValue(data.charm).charmtitlegril;
        }
        honourUISprite.text = MonoSingleton<Boot>.Instance.CharmHonourData.GetHonourDataByValue(data.honour).honourtitle;
        // Shows the current charm, a slash, then what GetNextCharmVauleIndex returns for that
        // charm.
        CharmUILabel.text = data.charm + "/" + MonoSingleton<Boot>.Instance.CharmHonourData.GetNextCharmVauleIndex(data.charm);
    }

    /// <summary>
    /// Builds a new CharacterControl on each call. The camera is named by the account id and
    /// renders into a texture shown by ModelUITexture. Then each avatar id in f_avatar is worn on
    /// the base model, and the idle animation plays for the friend's gender.
    /// </summary>
    public void SetModel(Friend friendData)
    {
        FriendGender = friendData.b_info.gender;
        Cameraname = friendData.b_info.accid.ToString();
        playerModel = new global::CharacterControl();
        playerModel.Initialize();
        playerModel.ModelPlayer.LoadCamera(modelPos, GetTexture(), Cameraname, FriendGender);
        ModelRenderTex = playerModel.ModelPlayer.GetCharacterTexture();
        ModelUITexture.gameObject.SetActive(true);
        ModelUITexture.height = 300;
        // Height is fixed at 300 and width follows the screen aspect. A 1920×1080 screen gives 300
        // × 1.777… = 533 after truncation.
        ModelUITexture.width = (int)(300f * (((float)Screen.width) / ((float)Screen.height)));
        
        playerModel.AvaManager.SetCharactorModel(playerModel.ModelPlayer.GetModel());

        // The count is read once before the loop, and avatars are worn in list order.
        for (int i = 0, size = friendData.f_avatar.Count; i < size; i++)
        {
            playerModel.AvaManager.WearAvatar(playerModel.CreatAvatarbyKey((int)friendData.f_avatar[i].id));
        }
        Animation chrar_animation = playerModel.AvaManager.CharactorModel.GetComponent<Animation>();
        playAni.PlayIdleAni(chrar_animation, "idle", FriendGender);
    }

    /// <summary>
    /// Stops what SetModel started through the shared playAni.
    /// </summary>
    public void RemoveAni()
    {
        playAni.RemoveAni();
    }

    /// <summary>
    /// Used by SetModel to hand the model camera its target texture.
    /// </summary>
    public UITexture GetTexture()
    {
        return ModelUITexture;
    }

    /// <summary>
    /// 道具面板赋值
    /// </summary>
    /// <param name="Data"></param>
    public void SetProp(Friend Data)
    {
        for (int i = 0; i < Data.item_slots_num; i++)
        {
            proprankUISprite[i].gameObject.SetActive(false);
            propiconUISprite[i].gameObject.SetActive(false);
        }
        // For example, item_slots_num 4 gives slots 0–3 the "propBG" background and slots 4–5 the
        // "lockprop" background.
        for (int i = 0; i < propiconBGUISprite.Length; i++)
        {
            propiconBGUISprite[i].gameObject.SetActive(true);
            if (i <= Data.item_slots_num - 1)
                propiconBGUISprite[i].spriteName = "propBG";
            else
                propiconBGUISprite[i].spriteName = "lockprop";
        }



        // Equipped items override the backgrounds set above. The item's quality builds the names,
        // so quality 3 gives "quality3" for the rank and "qualityBG3" for the background.
        for (int i = 0; i < Data.f_item.Count; i++)
        {
            proprankUISprite[i].gameObject.SetActive(true);
            propiconUISprite[i].gameObject.SetActive(true);
            propiconBGUISprite[i].gameObject.SetActive(true);
            propLV[i].text = "Lv." + Data.f_item[i].level;
            propiconUISprite[i].spriteName = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)Data.f_item[i].id).spritename;
            proprankUISprite[i].spriteName = "quality" + MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)Data.f_item[i].id).quanlity;
            propiconBGUISprite[i].spriteName = "qualityBG" + MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)Data.f_item[i].id).quanlity;
        }
    }
    /// <summary>
    /// 设置头像
    /// </summary>
    /// <param name="vTex"></param>
    public void SetHeadTex(Texture2D vTex)
    {
        if (vTex == null)
        {
            if (mFriendData.b_info.gender == 0)
            {
                vTex = MonoSingleton<UpLoadFileManager>.Instance.mWomanPic;
            }
            else
            {
                vTex = MonoSingleton<UpLoadFileManager>.Instance.mManPic;
            }
        }

        IconUITexture.mainTexture = vTex;
        IconUITexture.width = 53;
        IconUITexture.height = 53;
    }
    #endregion


    /// <summary>
    /// 设置两个页面的切换
    /// </summary>
    /// <param name="tyye"></param>
    public void SetDetailsPage(HallSeeFriendDetailsType tyye)
    {
        if (tyye == HallSeeFriendDetailsType.SeeInfo)
        {
            AttPage.SetActive(false);
            InfoPage.SetActive(true);
        }
        else
        {

            AttPage.SetActive(true);
            InfoPage.SetActive(false);
        }

        if (Singleton<UISystem>.Instance.HallUI != null)
        {
            Singleton<UISystem>.Instance.HallUI.seeFriendDetailsType = tyye;
        }        
    }
}
