/*
 * Drives a single-action message box: Initialize builds the view holder and wires the confirm and
 * close buttons, then SetInfo fills the title, body and confirm button for one showing. The body
 * is either plain text or an item row with an icon, and the confirm button shows either a caption
 * or a cost with a resource icon. Confirm closes the box by name and then calls the stored
 * callback with the object given to SetInfo, while close only closes. SetInfo does nothing while
 * the view holder is null, so Initialize must run first.
 */
using System;
using Assets.Script.Common;
using UnityEngine;

public class MessageBoxUIControl : UIBase
{
    #region 属性
    /// <summary>
    /// View holder created lazily in Initialize; SetInfo and the click handlers reach every widget
    /// through it.
    /// </summary>
    public MessageBoxUI _ui;
    /// <summary>
    /// Callback run by OnClickConfirm with mSendObj as its argument; replaced on each SetInfo call,
    /// so a null vFunction leaves confirm with no action.
    /// </summary>
    public UIEventListener.VoidDelegate Function;
    /// <summary>
    /// Object handed back to Function on confirm, in place of the clicked button.
    /// </summary>
    private GameObject mSendObj;

    #endregion

    #region 继承方法
    public override void Initialize()
    {
        if (_ui == null)
        {
            _ui = new MessageBoxUI();
        }

        _ui.Initialize();
        UIEventListener.Get(_ui.ConfirmBtnUIButton.gameObject).onClick = OnClickConfirm;
        UIEventListener.Get(_ui.CloseBtnUIButton.gameObject).onClick = OnClickClose;
        // The cost row starts hidden; only the resource cases of MessageBoxType in SetInfo show
        // it.
        _ui.ConfirmObj.SetActive(false);
    }

    public override void Uninitialize()
    {
        _ui.Uninitialize();
        UIEventListener.Get(_ui.ConfirmBtnUIButton.gameObject).onClick = null;
        UIEventListener.Get(_ui.CloseBtnUIButton.gameObject).onClick = null;
    }
    #endregion

    public void SetInfo(string vContent, string vTitle = "", string vButtonContent = "",UIEventListener.VoidDelegate vFunction = null, MsgBoxDisType msgtype = MsgBoxDisType.TEXT,MessageBoxType type = MessageBoxType.None, string vNeedResNum = "", GameObject vSendObj = null,bool isOpenClosBtn = true)
    {
        if (_ui == null)
        {
            // Called before Initialize: logs and leaves the box untouched.
            CommonFunction.DebugLog("MessageboxControl bug", LogType.Log);
            return;
        }
        // Drop the previous callback first so an earlier action cannot carry over into this
        // showing.
        Function = null;
        switch (msgtype)
        {
            case MsgBoxDisType.None:
            case MsgBoxDisType.TEXT:
				_ui.ItemObj.SetActive(false);
                _ui.InfoUILabel.gameObject.SetActive(true);
                _ui.InfoUILabel.text = vContent;
                break;
            case MsgBoxDisType.TELETEXTDIAMOND:
                _ui.ItemObj.SetActive(true);
                _ui.InfoUILabel.gameObject.SetActive(false);
                _ui.ItemInfoUILabel.text = vContent;
                _ui.ItemIconUISprite.spriteName = "signdiamond";
                break;
            case MsgBoxDisType.TELETEXTGOLD:
                _ui.ItemObj.SetActive(true);
                _ui.InfoUILabel.gameObject.SetActive(false);
                _ui.ItemInfoUILabel.text = vContent;
                _ui.ItemIconUISprite.spriteName = "signgold";
                break;
            case MsgBoxDisType.TELETEXTRMB:
                _ui.ItemObj.SetActive(true);
                _ui.InfoUILabel.gameObject.SetActive(false);
                _ui.ItemInfoUILabel.text = vContent;
                _ui.ItemIconUISprite.spriteName = "icon_￥";
                break;
            case MsgBoxDisType.COLORBEAN:
                _ui.ItemObj.SetActive(true);
                _ui.InfoUILabel.gameObject.SetActive(false);
                _ui.ItemInfoUILabel.text = vContent;
                _ui.ItemIconUISprite.spriteName = "caidou";
                break;
        }

        Function = vFunction;
        mSendObj = vSendObj;
       
        
        if (isOpenClosBtn) 
        {
            _ui.CloseBtnUIButton.gameObject.SetActive(true);
        }
        else
        {
            _ui.CloseBtnUIButton.gameObject.SetActive(false);
        }

        // A null or empty title falls back to the default title text.
        if (!String.IsNullOrEmpty(vTitle))
        {
            _ui.TitlelbUILabel.text = vTitle;
        }
        else
        {
            _ui.TitlelbUILabel.text = "温馨提示";
        }

        // None shows a text caption (vButtonContent, or a default caption when empty) and hides
        // the cost row; Gold, Gem, Rmb and Bean hide the caption and show vNeedResNum next to the
        // matching resource sprite.
        switch (type)
        {
            case MessageBoxType.None:
                _ui.ConfirmObj.SetActive(false);
                _ui.ConfirmBtnInfoUILabel.gameObject.SetActive(true);
                if (!String.IsNullOrEmpty(vButtonContent))
                {
                    _ui.ConfirmBtnInfoUILabel.text = vButtonContent;
                }
                else
                {
                    _ui.ConfirmBtnInfoUILabel.text = "确    定";
                }
                break;
            case MessageBoxType.Gold:
                _ui.ConfirmBtnInfoUILabel.gameObject.SetActive(false);
                _ui.ConfirmObj.SetActive(true);
                _ui.ConfirmUILabel.text = vNeedResNum;
                _ui.IconUISprite.spriteName = "gold";
                break;
            case MessageBoxType.Gem:
                _ui.ConfirmBtnInfoUILabel.gameObject.SetActive(false);
                _ui.ConfirmObj.SetActive(true);
                _ui.ConfirmUILabel.text = vNeedResNum;
                _ui.IconUISprite.spriteName = "diamond";
                break;
            case MessageBoxType.Rmb:
                _ui.ConfirmBtnInfoUILabel.gameObject.SetActive(false);
                _ui.ConfirmObj.SetActive(true);
                _ui.ConfirmUILabel.text = vNeedResNum;
                _ui.IconUISprite.spriteName = "icon_￥";
                break;
            case MessageBoxType.Bean:
                _ui.ConfirmBtnInfoUILabel.gameObject.SetActive(false);
                _ui.ConfirmObj.SetActive(true);
                _ui.ConfirmUILabel.text = vNeedResNum;
                _ui.IconUISprite.spriteName = "caidou";
                break;
        }
    }

    public void OnClickConfirm(GameObject go)
    {
        // The close request is made before the callback runs.
        UISystem.Instance.CloseGameUI("MessageBoxUI");
        
        if (Function!=null)
        {
            Function(mSendObj); 
        }
    }

    public void OnClickClose(GameObject go)
    {
        UISystem.Instance.CloseGameUI("MessageBoxUI");
    }
}
