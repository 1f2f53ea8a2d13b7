/*
 * Drives the personal-info panel by filling the widgets from the player singleton and letting the
 * user pick a new nickname, a signature from a fixed option list and a new avatar photo. Changes
 * go out through the settings network module. Initialize builds the view, subscribes SetHeadTex to
 * the upload manager's callback and starts the photo load; Uninitialize removes that subscription,
 * so the two calls must be paired. A nickname change passes a cost confirmation box and a diamond
 * check before the request, while a signature-only change is sent directly. Opening the photo
 * picker turns the heartbeat off, and the next run of SetHeadTex, OnClickEnter or OnCloseInfoUI
 * turns it back on.
 */
using System.Collections.Generic;
using UnityEngine;

public class PersonalInfoSettingUIControl : UIBase
{
    public PersonalInfoSettingUI _ui;

    private string name;
    private string statetext;

    /// <summary>
    /// True from opening the photo picker until the heartbeat is switched back on, so handlers
    /// re-enable only a heartbeat that was turned off.
    /// </summary>
    private bool isOpenPhoto = false;

    /// <summary>
    /// option and sprite are index-aligned: option[i] is the label of the item whose checkmark is
    /// sprite[i].
    /// </summary>
    private List<GameObject> option = new List<GameObject>();

    private List<GameObject> sprite = new List<GameObject>(); 


    /// <summary>
    /// Upper bound on the nickname's string Length; a six-character entry is rejected in
    /// OnClickEnter with a hint.
    /// </summary>
    public int NameMaxLength = 5;


    public override void Initialize()
    {
        if (_ui == null)
        {
            _ui = new PersonalInfoSettingUI();

        }
        _ui.Initialize();

        MonoSingleton<UpLoadFileManager>.Instance.mCallBack += SetHeadTex;

        SetInfo();


        MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(Singleton<MainPlayer>.Instance.AccountID.ToString(),SetHeadTex,Singleton<MainPlayer>.Instance.Icon);

        // Only Option2 to Option7 get click handlers; Option1 and Item1 are left out here and in
        // both lists below.
        UIEventListener.Get(_ui.statelabelUI.gameObject).onClick = OnClickChangeStage;
        UIEventListener.Get(_ui.IconTex.gameObject).onClick = OnClickSetHeadTex;
        UIEventListener.Get(_ui.EnterBtnUIButton.gameObject).onClick = OnClickEnter;
        UIEventListener.Get(_ui.StateOptionsBGBoxUISprite.gameObject).onClick = OnCloseStateOptions;
        UIEventListener.Get(_ui.CloseBtnUIButton.gameObject).onClick = OnCloseInfoUI;
        UIEventListener.Get(_ui.Option2UILabel.gameObject).onClick = OnClickOption;
        UIEventListener.Get(_ui.Option3UILabel.gameObject).onClick = OnClickOption;
        UIEventListener.Get(_ui.Option4UILabel.gameObject).onClick = OnClickOption;
        UIEventListener.Get(_ui.Option5UILabel.gameObject).onClick = OnClickOption;
        UIEventListener.Get(_ui.Option6UILabel.gameObject).onClick = OnClickOption;
        UIEventListener.Get(_ui.Option7UILabel.gameObject).onClick = OnClickOption;

        option.Clear();
        option.Add(_ui.Option2UILabel);
        option.Add(_ui.Option3UILabel);
        option.Add(_ui.Option4UILabel);
        option.Add(_ui.Option5UILabel);
        option.Add(_ui.Option6UILabel);
        option.Add(_ui.Option7UILabel);

        sprite.Clear();
        sprite.Add(_ui.Item2UISprite);
        sprite.Add(_ui.Item3UISprite);
        sprite.Add(_ui.Item4UISprite);
        sprite.Add(_ui.Item5UISprite);
        sprite.Add(_ui.Item6UISprite);
        sprite.Add(_ui.Item7UISprite);
        
        // Both are re-read from the widgets by each handler before use.
        name = null;
        statetext = null;
    }
    public void OnCloseInfoUI(GameObject go)
    {
        if (isOpenPhoto == true)
        {
            MonoSingleton<Boot>.Instance.OpenOrCloseHeartbeat(true);
            isOpenPhoto = false;
        }
        Singleton<UISystem>.Instance.CloseGameUI("PersonalInfoSettingUI");
    }

    private void OnClickEnter(GameObject go)
    {
        if (isOpenPhoto == true)
        {
            MonoSingleton<Boot>.Instance.OpenOrCloseHeartbeat(true);
            isOpenPhoto = false;
        }
        // SetInfo leaves the input empty and shows the current name only as placeholder, so an
        // empty value means no new nickname was typed.
        name = _ui.InputUIInput.value;
        statetext = _ui.statelabelUILabel.text;

        if (name.Length > NameMaxLength)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("名字过长，请重新修改");
            return;
        }

        // A new nickname costs 100 diamonds: a confirmation box opens first, and its confirm
        // button calls SendMsgToSever.
        if (name != string.Empty)
        {
            Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
            Singleton<UISystem>.Instance.MessageBoxUI.SetInfo(string.Format("确定花费[ff0000]{0}[-]个钻石修改昵称吗？", 100), "修改昵称","", SendMsgToSever, MsgBoxDisType.TEXT);
        }
        else if(name==string.Empty)
        {
            if (statetext == Singleton<MainPlayer>.Instance.MySelfInfo.signature)//如果昵称和簽名都沒改变
            {
                MonoSingleton<HintManager>.Instance.AddHintStr("修改成功");
                Singleton<UISystem>.Instance.CloseGameUI("PersonalInfoSettingUI");
            }
            else//改变签名
            {
                // Signature changed without a nickname: the request carries the empty name and the
                // new signature.
                Singleton<SettingMoudle>.Instance.Settingnetwork.SendInfoDataReq( name, statetext);
            }
        }
    }

    public void SendMsgToSever(GameObject go)
    {
        // At 100 diamonds or fewer no request is sent and a shortage box offers OpenStore instead.
        if (Singleton<MainPlayer>.Instance.DiamondNumber <= 100) 
        {
            Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
            Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("钻石不足！", "修改昵称", "前往商店", OpenStore, MsgBoxDisType.TELETEXTDIAMOND);
            return;
        }
        name = _ui.InputUIInput.value;
        statetext = _ui.statelabelUILabel.text;

        if (statetext == Singleton<MainPlayer>.Instance.MySelfInfo.signature)//如果签名没改变
        {
            // With a null signature the request carries only the new name.
            statetext = null;
        }

        Singleton<SettingMoudle>.Instance.Settingnetwork.SendInfoDataReq(name,statetext);
    }


  

    public void OpenStore( GameObject go)
    {
        // The diamond tab is chosen before the store panel is shown.
        Singleton<UISystem>.Instance.StoreUI.OpenStoreUIOfType(STOREITEMTYPE.Diamond);
        Singleton<UISystem>.Instance.ShowGameUI("StoreUI");
    }

    private void OnClickSetHeadTex(GameObject go)
    {
        MonoSingleton<Boot>.Instance.OpenOrCloseHeartbeat(false);
        isOpenPhoto = true;
        MonoSingleton<UpLoadFileManager>.Instance.OpenPhoto(Singleton<MainPlayer>.Instance.AccountID.ToString());
        //打开相册等第三方应用这里需要关闭心跳包，不然回来会被请离
    }

    private void OnClickChangeStage(GameObject go)
    {
        _ui.StateOptionsGO.SetActive(true);

        // Marks the item whose label text equals the current signature; if none matches, every
        // checkmark is hidden.
        for (int i = 0; i < option.Count ; i++)
        {
            if (option[i].GetComponent<UILabel>().text == _ui.statelabelUILabel.text)
            {
                sprite[i].SetActive(true);
            }
            else
            {
                sprite[i].SetActive(false);
            }
        }     
    }

    private void OnCloseStateOptions(GameObject go)
    {
        _ui.StateOptionsGO.SetActive(false);
    }

    private void OnClickOption(GameObject go)
    {
        // go is the clicked option node, so it must carry a UILabel; its text becomes the shown
        // signature but is sent only through OnClickEnter.
        _ui.statelabelUILabel.text = go.GetComponent<UILabel>().text;
        _ui.StateOptionsGO.SetActive(false);      

    }

    public void SetInfo()
    {
        _ui.InputUIInput.value = string.Empty;
        _ui.InputLabelUILabel.text = Singleton<MainPlayer>.Instance.CharName;
        _ui.InputUIInput.defaultText = Singleton<MainPlayer>.Instance.CharName;


        // Gender 1 and 0 set the label; any other value leaves it unchanged.
        if (Singleton<MainPlayer>.Instance.Gender == 1)
        {
            _ui.genderUILabel.text = "男";
        }
        else if (Singleton<MainPlayer>.Instance.Gender == 0)
        {
            _ui.genderUILabel.text = "女";
        }

        _ui.statelabelUILabel.text = Singleton<MainPlayer>.Instance.MySelfInfo.signature;
    }

   

    public void SetHeadTex(Texture2D vTex)
    {
        // With no photo, falls back to the default picture for MySelfInfo.gender: 0 gives the
        // woman picture, anything else the man picture.
        if (vTex == null)
        {
            if (Singleton<MainPlayer>.Instance.MySelfInfo.gender == 0)
            {
                vTex = MonoSingleton<UpLoadFileManager>.Instance.mWomanPic;
            }else
            {
                vTex = MonoSingleton<UpLoadFileManager>.Instance.mManPic;
            }
        }
       

        _ui.IconTexUITexture.mainTexture = vTex;

        // The widget is forced to 70 by 70 whatever the texture's size.
        _ui.IconTexUITexture.width = 70;
        _ui.IconTexUITexture.height = 70;

        // If the shown texture is not the default picture for MainPlayer.Gender, a head-picture
        // request is sent for the account.
        if (Singleton<MainPlayer>.Instance.Gender == 1)
        {
            if (_ui.IconTexUITexture.mainTexture != MonoSingleton<UpLoadFileManager>.Instance.mManPic)
            {
                Singleton<MainPlayer>.Instance.MainPlayernetwork.SteHeadPictureQuest(Singleton<MainPlayer>.Instance.AccountID);
            }


        }else
        {
            if (_ui.IconTexUITexture.mainTexture != MonoSingleton<UpLoadFileManager>.Instance.mWomanPic)
            {
                Singleton<MainPlayer>.Instance.MainPlayernetwork.SteHeadPictureQuest(Singleton<MainPlayer>.Instance.AccountID);
            }
        }
       
         
        // Restores the heartbeat turned off in OnClickSetHeadTex.
        if (isOpenPhoto == true)
        {
            MonoSingleton<Boot>.Instance.OpenOrCloseHeartbeat(true);
            isOpenPhoto = false;
        }
    }

    public override void Uninitialize()
    {
        // Removes one subscription added by Initialize.
        MonoSingleton<UpLoadFileManager>.Instance.mCallBack -= SetHeadTex;




    }
}
