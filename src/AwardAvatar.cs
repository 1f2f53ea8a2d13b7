/*
 * Shows the avatar icon that a reward grants. SetInfo picks a female and a male goods id from the
 * main task config (type 2), the daily task config (type 3) or a message Item (type 6). SetIcon
 * then chooses one of the two ids by the player's gender and loads that avatar's icon into
 * AvatarTex.
 */
using UnityEngine;

public class AwardAvatar : MonoBehaviour
{
    public UITexture AvatarTex;
    /// <summary>
    /// Both ids persist between calls. A type other than 2, 3 or 6 keeps the previous ids
    /// (initially 0 and 1), and SetIcon redraws them.
    /// </summary>
    public uint Award_Female;
    public uint Award_Male = 1;
    public void Initialize()
    {
        AvatarTex = gameObject.transform.FindChild("AvatarTex").gameObject.GetComponent<UITexture>();
    }
    public void SetInfo(uint type, uint id, int num, uint MailAwardType = 0, uint MailAwardNum = 0, telnorix.proto.msg.Item item = null)
    {
        // Initialize runs on every call, so AvatarTex is found again each time and no separate
        // setup call is needed.
        Initialize();
        switch (type)
        {
            case 2:
                // num selects the reward slot: exactly 1 reads the id1 columns, and any other
                // value, including 0, reads the id2 columns.
                if (num == 1)
                {
                    Award_Female = Boot.Instance.TaskMainConfigData.GetTaskMainData(id).award_female_goods_id1;
                    Award_Male = Boot.Instance.TaskMainConfigData.GetTaskMainData(id).award_male_goods_id1;
                }
                else
                {
                    Award_Female = Boot.Instance.TaskMainConfigData.GetTaskMainData(id).award_female_goods_id2;
                    Award_Male = Boot.Instance.TaskMainConfigData.GetTaskMainData(id).award_male_goods_id2;
                }
                break;
            case 3:
                if (num == 1)
                {
                    Award_Female = Boot.Instance.TaskDailyConfigData.GetTaskDailyData(id).award_female_goods_id1;
                    Award_Male = Boot.Instance.TaskDailyConfigData.GetTaskDailyData(id).award_male_goods_id1;
                }
                else
                {
                    Award_Female = Boot.Instance.TaskDailyConfigData.GetTaskDailyData(id).award_female_goods_id2;
                    Award_Male = Boot.Instance.TaskDailyConfigData.GetTaskDailyData(id).award_male_goods_id2;
                }
                break;
            case 6:
                // Type 6 requires a non-null item, and the same id serves both genders.
                Award_Female = item.id;
                Award_Male = item.id;
                break;
        }
        SetIcon();
    }

    public void SetIcon()
    {
        // Gender 0 uses the female id and every other value uses the male id.
        if (Singleton<MainPlayer>.Instance.Gender == 0)
        {
            var avatar = Boot.Instance.AvatarConfigDate.GetAvatarDate((int)Award_Female);
            // An id with no avatar config returns early, so AvatarTex keeps whatever texture it
            // already showed.
            if (avatar == null)
                return;
            var name = avatar.Icon;
            // The icon loads from avatarICON/ plus the config's Icon name. A loaded object that is
            // not a Texture becomes null through the as cast.
            var AvatarIcon = ResourceLoadManager.Instance.GetResources("avatarICON/" + name, true) as Texture;
            AvatarTex.mainTexture = AvatarIcon;
        }
        else
        {
            var avatar = Boot.Instance.AvatarConfigDate.GetAvatarDate((int)Award_Male);
            if (avatar == null)
                return;
            var name = avatar.Icon;
            var AvatarIcon = ResourceLoadManager.Instance.GetResources("avatarICON/" + name, true) as Texture;
            AvatarTex.mainTexture = AvatarIcon;
        }
    }
}
