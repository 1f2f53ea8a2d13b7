/*
 * Shows a prop reward's icon. SetInfo resolves a prop id from task config (types 2 and 3) or from
 * a message Item (type 6). When the id is non-zero, it sets PropIcon's sprite either from a prop_
 * name pattern or from the prop config.
 */
using UnityEngine;

public class AwardProp : MonoBehaviour
{
    public UISprite PropIcon;
    public UILabel PropName;
    public UILabel PropNumber;

    public void Initialize()
    {
        PropIcon = gameObject.transform.FindChild("PropIcon").gameObject.GetComponent<UISprite>();
        PropName = gameObject.transform.FindChild("Name").gameObject.GetComponent<UILabel>();
        PropNumber = gameObject.transform.FindChild("Number").gameObject.GetComponent<UILabel>();
    }

    public void SetInfo(uint type, uint id, int num, uint MailAwardType = 0, uint MailAwardNum = 0, telnorix.proto.msg.Item item = null)
    {
        Initialize();
        // Both start at 0, so an unrecognised type leaves Prop_ID at 0 and the icon untouched.
        uint Prop_ID = 0;
        uint PropNum = 0;
        switch (type)
        {
            case 2:
                if (num == 1)
                {
                    // Task rewards take the prop id from the female goods id column, whatever the
                    // player's gender.
                    Prop_ID = Boot.Instance.TaskMainConfigData.GetTaskMainData(id).award_female_goods_id1;
                    PropNum = Boot.Instance.TaskMainConfigData.GetTaskMainData(id).tAward_goods_num1;
                }
                else
                {
                    Prop_ID = Boot.Instance.TaskMainConfigData.GetTaskMainData(id).award_female_goods_id2;
                    PropNum = Boot.Instance.TaskMainConfigData.GetTaskMainData(id).tAward_goods_num2;
                }
                break;

            case 3:
                if (num == 1)
                {
                    Prop_ID = Boot.Instance.TaskDailyConfigData.GetTaskDailyData(id).award_female_goods_id1;
                    PropNum = Boot.Instance.TaskDailyConfigData.GetTaskDailyData(id).tAward_goods_num1;
                }
                else
                {
                    Prop_ID = Boot.Instance.TaskDailyConfigData.GetTaskDailyData(id).award_female_goods_id2;
                    PropNum = Boot.Instance.TaskDailyConfigData.GetTaskDailyData(id).tAward_goods_num2;
                }
                break;
            case 6:
                // Type 6 requires a non-null item.
                Prop_ID = item.id;
                break;
        }
        if (Prop_ID != 0)
        {
            string spriteName = string.Empty;
            // MailAwardType 11 builds the sprite name directly, so id 305 gives prop_305. Any
            // other value, including the default 0, looks up spritename in PropConfigData by the
            // id cast to int.
            if (MailAwardType == 11)
                spriteName = string.Format("prop_{0}", Prop_ID);
            else
                spriteName = Boot.Instance.PropConfigData.GetPropData((int)Prop_ID).spritename;
            PropIcon.spriteName = spriteName;

        }

    }
}
