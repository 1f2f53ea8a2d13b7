/*
 * Runs the profile and feedback settings flow. Initialize creates SettingNetwork and registers its
 * replies, which call back into this singleton. SettingInfo stores a successful profile reply in
 * dataInfo, and SetInfo later copies its non-empty name and signature into MainPlayer, firing the
 * setPlayerName and setPlayerState callbacks. Feedback sends are gated by the local FeedBackCount,
 * which is refreshed from the server reply.
 */
using UnityEngine;
using Assets.Script.Common;
using ProtoBuf;
using telnorix.proto.msg;

public class SettingMoudle : Singleton<SettingMoudle>
{
    public SettingNetwork Settingnetwork;
    public delegate void SetPlayerName();
    public SetPlayerName setPlayerName;
    public delegate void SetPlayerState();
    public SetPlayerState setPlayerState;
    /// <summary>
    /// Last successful profile reply, null until SettingInfo runs.
    /// </summary>
    ChargeCharInfoDataResp dataInfo;
    public void Initialize()
    {
        Settingnetwork = new SettingNetwork();
        Settingnetwork.RegisterMsg();
    }
    public void SettingInfo(telnorix.proto.msg.ChargeCharInfoDataResp data)
    {
        dataInfo = data;
        MonoSingleton<HintManager>.Instance.AddHintStr("修改成功");
        Singleton<UISystem>.Instance.CloseGameUI("PersonalInfoSettingUI");
    }
    public void SetInfo(GameObject go )
    {
        // Each field is applied only when it differs from string.Empty; otherwise that MainPlayer
        // value stays as it is.
        if (dataInfo.char_name!=string.Empty)
        {
            SettingName(dataInfo.char_name);
        }
        if (dataInfo.signature != string.Empty)
        {
            SettingState(dataInfo.signature);
        }
       
        Singleton<UISystem>.Instance.CloseGameUI("PersonalInfoSettingUI");
    }
    /// <summary>
    /// The MainPlayer field is set before the callback fires, so listeners read the new value.
    /// SettingState follows the same order.
    /// </summary>
    public void SettingName(string name)
    {
        Singleton<MainPlayer>.Instance.CharName = name;
        if (setPlayerName != null)
        {
            setPlayerName();
        }
    }
    public void SettingState(string state)
    {
        Singleton<MainPlayer>.Instance.signature = state;
        if (setPlayerState != null)
        {
            setPlayerState();
        }
    }
    public void SendFeedBack(string feedback)
    {
        // Checked locally before sending, so no request goes out when the count is 0 or below.
        // Only a successful server reply updates the count.
        if(Singleton<MainPlayer>.Instance.FeedBackCount>0)
        {
            Settingnetwork.SuggestionFeedbackRequest(feedback);
        }
        else
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("意见反馈次数已用完");
        }
    }
    public void SendFeedBackResponse(SuggestionFeedbackResponse feedbackResponse)
    {
        // On success the remaining count comes from residue_times, and the settings panel is
        // refreshed only if it is open. Codes other than 0 and 825 show nothing.
        if (feedbackResponse.result==0)
        {
            Singleton<MainPlayer>.Instance.FeedBackCount = (int)feedbackResponse.residue_times;
            if(Singleton<UISystem>.Instance.UIIsOpen("SystemSettingsUI"))
            {
                Singleton<UISystem>.Instance.SystemSettingsUI.SetFeedBackTimes();
            }
            MonoSingleton<HintManager>.Instance.AddHintStr("发送成功");
        }
        else if(feedbackResponse.result==825)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("意见反馈次数已用完");
        }
    }

    public void DiamondNotEnough()
    {
        Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
        Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("钻石不足！", "修改昵称", "前往商店", GotoStoreDiamond, MsgBoxDisType.TELETEXTDIAMOND, MessageBoxType.None, string.Empty, null, true);
    }
    /// <summary>
    /// The store type is set before StoreUI is shown.
    /// </summary>
    public void GotoStoreDiamond(GameObject go)
    {
        Singleton<UISystem>.Instance.StoreUI.OpenStoreUIOfType(STOREITEMTYPE.Diamond);
        Singleton<UISystem>.Instance.ShowGameUI("StoreUI");
    }
}
