/*
 * Shows a currency-style reward as a sprite and an amount label. SetInfo reads a type code and a
 * count from the main task config (type 2), the daily task config (type 3) or the mail parameters
 * (type 6). SetIcon then maps the code to a sprite name, and SetNum formats the count.
 */
using UnityEngine;

public class AwardDiamond : MonoBehaviour
{
    public UISprite AwardTypeIcon;
    public UILabel AwardNum;
    public uint Award_Type;
    /// <summary>
    /// Defaults to 1. An unrecognised type keeps the previous type and count, which are then
    /// redrawn.
    /// </summary>
    public uint Award_num = 1;
    public void Initialize()
    {
        AwardTypeIcon = gameObject.transform.FindChild("AwardType").gameObject.GetComponent<UISprite>();
        AwardNum = gameObject.transform.FindChild("AwardNum").gameObject.GetComponent<UILabel>();
    }
    public void SetInfo(uint type, uint id, int num, uint MailAwardType = 0, uint MailAwardNum = 0)
    {
        Initialize();
        switch (type)
        {
            case 2:
                // num 1 reads the slot 1 columns, and any other value reads slot 2.
                if (num == 1)
                {
                    Award_Type = Boot.Instance.TaskMainConfigData.GetTaskMainData(id).tAward_id1;
                    Award_num = Boot.Instance.TaskMainConfigData.GetTaskMainData(id).tAward_goods_num1;
                }
                else
                {
                    Award_Type = Boot.Instance.TaskMainConfigData.GetTaskMainData(id).tAward_id2;
                    Award_num = Boot.Instance.TaskMainConfigData.GetTaskMainData(id).tAward_goods_num2;
                }
                break;
            case 3:
                if (num == 1)
                {
                    Award_Type = Boot.Instance.TaskDailyConfigData.GetTaskDailyData(id).tAward_id1;
                    Award_num = Boot.Instance.TaskDailyConfigData.GetTaskDailyData(id).tAward_goods_num1;
                }
                else
                {
                    Award_Type = Boot.Instance.TaskDailyConfigData.GetTaskDailyData(id).tAward_id2;
                    Award_num = Boot.Instance.TaskDailyConfigData.GetTaskDailyData(id).tAward_goods_num2;
                }
                break;
            case 6:
                // Mail rewards bypass the config and use the caller's values directly, which
                // default to 0 when omitted.
                Award_Type = MailAwardType;
                Award_num = MailAwardNum;
                break;
        }
        SetIcon();
        SetNum();
    }
    public void SetIcon()
    {
        // Codes without a case leave the sprite's current name unchanged.
        switch (Award_Type)
        {
            case 1:AwardTypeIcon.spriteName = "Exp";break;
            case 2:AwardTypeIcon.spriteName = "gold"; break;
            case 3:AwardTypeIcon.spriteName = "diamond"; break;
            case 4:AwardTypeIcon.spriteName = "enoughhp"; break;
            case 10:AwardTypeIcon.spriteName = "caidou"; break;
            case 5:AwardTypeIcon.spriteName = "Flower"; break;
        }
    }
    public void SetNum()
    {
        // Counts above 10000 are shown in whole units of ten thousand using integer division. For
        // example, 25000 gives 25000/10000 = 2 and "x2万", while exactly 10000 is not above the
        // limit and shows "x10000".
        if(Award_num>10000)
        {
            AwardNum.text = "x" + Award_num / 10000 + "万";
        }
        else
        {
            AwardNum.text = "x" + Award_num;
        }
    }
}
