/*
 * Sends profile-change and feedback requests on the platform connection and routes their replies
 * to SettingMoudle. RegisterMsg is called from SettingMoudle.Initialize and must run before any
 * reply can be handled.
 */
using UnityEngine;
using System.IO;
using Assets.Script.Common;
using ProtoBuf;
using telnorix.proto.msg;

public class SettingNetwork
{
    public SettingNetwork()
    {

    }
    /// <summary>
    /// Name and signature always go together in one request.
    /// </summary>
    public void SendInfoDataReq(string name, string state)
    {
        ChargeCharInfoDataReq sendreq = new ChargeCharInfoDataReq();
        sendreq.acc_id = Singleton<MainPlayer>.Instance.AccountID;
        sendreq.char_name = name;
        sendreq.signature = state;
        NetWorkModule.Instance.PlatNetWork.SendMsg(0, sendreq, 8194, Singleton<MainPlayer>.Instance.AccountID);

    }
    public void OnChargeCharInfoDataResp(uint type, MemoryStream msg, uint accountid, uint length)
    {
        ChargeCharInfoDataResp dataResp = Serializer.Deserialize<ChargeCharInfoDataResp>(msg);
        // Result 0 stores the reply through SettingInfo, 804 opens the diamond prompt and 150
        // shows an invalid-name hint. Any other code is ignored.
        if (dataResp.result == 0)
        {
            Singleton<SettingMoudle>.Instance.SettingInfo(dataResp);
        }
        else if (dataResp.result == 804)
        {
            Singleton<SettingMoudle>.Instance.DiamondNotEnough();
        }
        else if (dataResp.result == 150)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("名字不合法！");
        }
    }
    public void SuggestionFeedbackRequest(string feedback)
    {
        SuggestionFeedbackRequest quest = new SuggestionFeedbackRequest();
        quest.content = feedback;
        NetWorkModule.Instance.PlatNetWork.SendMsg(0, quest, 2154, Singleton<MainPlayer>.Instance.AccountID);
    }
    public void SuggestionFeedbackResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        // Every reply, success or not, goes to SendFeedBackResponse, which reads the result code.
        SuggestionFeedbackResponse quest = Serializer.Deserialize<SuggestionFeedbackResponse>(msg);
        Singleton<SettingMoudle>.Instance.SendFeedBackResponse(quest);
    }
    public void RegisterMsg()
    {
        NetWorkModule.Instance.Register(8195, OnChargeCharInfoDataResp);
        NetWorkModule.Instance.Register(2155, SuggestionFeedbackResponse);
    }

}
