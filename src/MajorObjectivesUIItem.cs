/*
 * Fills one task row from a TaskData entry. SetInfo first calls Initialize, which binds every
 * child widget by hierarchy path. It then stores the entry and looks up the task's configuration
 * row by id to fill the title, description and progress, before SetAward, SetState and SetTaskIcon
 * finish the row. Each of the two award slots is driven by an award type code from that
 * configuration: the code decides which of the slot's common sprite, prop sprite or texture is
 * activated and how its amount is shown. The configuration row is fetched again for every field
 * rather than held in a local.
 */
using UnityEngine;
using telnorix.proto.msg;

public class MajorObjectivesUIItem : MonoBehaviour
{
    public GameObject AwardOne;
    public UILabel AwardNumOne;
    public UISprite AwardOneUIPropSprite;
    public UISprite AwardOneUICommSprite;
    public UITexture AwardIconOneTexture;
    public UISprite AwardIconOneBGUISprite;
    public GameObject AwardTwo;
    public UILabel AwardNumTwo;
    public UISprite AwardTwoUIPropSprite;
    public UISprite AwardTwoUICommSprite;
    public UITexture AwardIconTwoTexture;
    public UISprite AwardIconTwoBGUISprite;
    public UILabel AwardCond;
    public UILabel DescUILabel;
    public GameObject GetAwardButtonUIButton;
    public GameObject TakeOffAwardButtonUIButton;
    public UILabel TitleUILabel;
    public UISprite TaskTypeIcon;
    /// <summary>
    /// Task category codes 1 to 7, the same values SetTaskIcon matches as literals against the
    /// configured icon kind.
    /// </summary>
    public const uint _taskLv = 1;
    public const uint _taskFriend = 2;
    public const uint _taskCharm = 3;
    public const uint _taskHonour = 4;
    public const uint _taskRandom = 5;
    public const uint _taskPlay = 6;
    public const uint _taskyangcheng = 7;

    /// <summary>
    /// Set by SetInfo and returned by mTaskData; the award, state and icon methods take the entry
    /// as a parameter instead of reading this field.
    /// </summary>
    private TaskData _data;

    public TaskData mTaskData
    {
        get
        {
            return this._data;
        }
    }

    public void Initialize()
    {
        // Paths are fixed: the prefab must contain each child, because FindChild returns null for
        // a missing one and the chained .gameObject then throws. Any Inspector-assigned references
        // are replaced.
        this.AwardOne = this.gameObject.transform.FindChild("AwardOne").gameObject;
        this.AwardNumOne = this.gameObject.transform.FindChild("AwardOne/AwardNumOne").gameObject.GetComponent<UILabel>();
        this.AwardOneUICommSprite = this.gameObject.transform.FindChild("AwardOne/AwardOneCommSprite").gameObject.GetComponent<UISprite>();
        this.AwardOneUIPropSprite = this.gameObject.transform.FindChild("AwardOne/AwardOnePropSprite").gameObject.GetComponent<UISprite>();
        this.AwardIconOneTexture = this.gameObject.transform.FindChild("AwardOne/AwardIconOneTexture").gameObject.GetComponent<UITexture>();
        this.AwardIconOneBGUISprite = this.gameObject.transform.FindChild("AwardOne/AwardIconOneBG").gameObject.GetComponent<UISprite>();
        this.AwardTwo = this.gameObject.transform.FindChild("AwardTwo").gameObject;
        this.AwardNumTwo = this.gameObject.transform.FindChild("AwardTwo/AwardNumTwo").gameObject.GetComponent<UILabel>();
        this.AwardTwoUIPropSprite = this.gameObject.transform.FindChild("AwardTwo/AwardTwoPropSprite").gameObject.GetComponent<UISprite>();
        this.AwardTwoUICommSprite = this.gameObject.transform.FindChild("AwardTwo/AwardTwoCommSprite").gameObject.GetComponent<UISprite>();
        this.AwardIconTwoTexture = this.gameObject.transform.FindChild("AwardTwo/AwardIconTwoTexture").gameObject.GetComponent<UITexture>();
        this.AwardIconTwoBGUISprite = this.gameObject.transform.FindChild("AwardTwo/AwardIconTwoBG").gameObject.GetComponent<UISprite>();
        this.AwardCond = this.gameObject.transform.FindChild("AwardCond").gameObject.GetComponent<UILabel>();
        this.DescUILabel = this.gameObject.transform.FindChild("Desc").gameObject.GetComponent<UILabel>();
        this.GetAwardButtonUIButton = this.gameObject.transform.FindChild("GetAwardButton").gameObject;
        this.TakeOffAwardButtonUIButton = this.gameObject.transform.FindChild("TakeOffAwardButton").gameObject;
        this.TitleUILabel = this.gameObject.transform.FindChild("Title").gameObject.GetComponent<UILabel>();
        this.TaskTypeIcon = this.gameObject.transform.FindChild("TaskTypeIcon").gameObject.GetComponent<UISprite>();
    }

    public void SetInfo(TaskData vDta)
    {
        // Initialize runs before anything else so every widget reference exists when the setters
        // below use it.
        Initialize();
        this._data = vDta;
        // A configuration row for vDta.id is required here and in every setter, since each result
        // is dereferenced without a check.
        this.TitleUILabel.text = MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).tTitle;
        this.DescUILabel.text = MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).tDesc;
        // Progress as current over needed, e.g. cond_curt 3 and cond_need 10 give "3/10".
        this.AwardCond.text = string.Format("{0}/{1}", vDta.cond_curt, vDta.cond_need);
        SetAward(vDta);
        SetState(vDta);
        SetTaskIcon(vDta);
    }

    public void SetTaskIcon(TaskData vDta)
    {
        // The icon kind comes from the task configuration, not from TaskData; a value outside 1 to
        // 7 leaves the current sprite.
        uint TaskKind = MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).tTaskIcon;
        switch (TaskKind)
        {
            case (uint)1:
                TaskTypeIcon.spriteName = "Task_dengji";
                break;
            case (uint)2:
                TaskTypeIcon.spriteName = "Task_haoyou";
                break;
            case (uint)3:
                TaskTypeIcon.spriteName = "Task_meili";
                break;
            case (uint)4:
                TaskTypeIcon.spriteName = "Task_rongyu";
                break;
            case (uint)5:
                TaskTypeIcon.spriteName = "Task_suiji";
                break;
            case (uint)6:
                TaskTypeIcon.spriteName = "Task_wanfa";
                break;
            case (uint)7:
                TaskTypeIcon.spriteName = "Task_yangcheng";
                break;
            default:
                break;
        }
    }
    public void SetState(TaskData vDta)
    {
        // A finished task shows GetAwardButton and hides TakeOffAwardButton; an unfinished one
        // does the reverse. Any other state leaves both buttons as they were.
        if (vDta.state == GlobalConst.TASKSTATE_FINISH)
        {
            this.GetAwardButtonUIButton.SetActive(true);
            this.TakeOffAwardButtonUIButton.SetActive(false);
        }
        else if (vDta.state == GlobalConst.TASKSTATE_UNFINISH)
        {
            this.GetAwardButtonUIButton.SetActive(false);
            this.TakeOffAwardButtonUIButton.SetActive(true);
        }
    }
    /// <summary>
    /// Slot one reads the configuration fields ending in 1 and slot two those ending in 2, each
    /// through its own switch on the award type code.
    /// </summary>
    public void SetAward(TaskData vDta)
    {
        CommonFunction.DebugLog(vDta.id, LogType.Log);
        // Award type codes for slot one: 0 and unknown codes hide the whole slot; 1, 2 and 3 use
        // the common sprite with an abbreviated amount; 4, 5 and 10 use the common sprite with the
        // raw amount; 6 and 11 use the prop sprite; 7 shows an avatar texture. Each case activates
        // only its own icon object and never re-activates AwardOne, so the slot's objects keep any
        // state set earlier.
        switch (MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).tAward_id1)
        {
            case 0:
                this.AwardOne.SetActive(false);
                break;
            case 1:
                // Codes 1 to 3 differ only in the sprite name set here.
                this.AwardOneUICommSprite.gameObject.SetActive(true);
                this.AwardOneUICommSprite.spriteName = "Exp";
                // Locals declared in one case share the scope of the whole switch, which is why
                // the three amount variables carry different names.
                uint count = MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).tAward_goods_num1;
                // Amounts above 10000 are shown in units of ten thousand with the 万 suffix,
                // truncated by integer division: 25000 becomes "x2万" and 19999 becomes "x1万",
                // while exactly 10000 is not above the limit and stays "x10000".
                if (count > 10000)
                {
                    this.AwardNumOne.text = "x" + (uint)(count / 10000) + "万";
                }
                else
                {
                    this.AwardNumOne.text = "x" + count;
                }
                break;
            case 2:
                this.AwardOneUICommSprite.gameObject.SetActive(true);
                this.AwardOneUICommSprite.spriteName = "gold";
                uint count1 = MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).tAward_goods_num1;
                if (count1 > 10000)
                {
                    this.AwardNumOne.text = "x" + (uint)(count1 / 10000) + "万";
                }
                else
                {
                    this.AwardNumOne.text = "x" + count1;
                }
                break;
            case 3:
                this.AwardOneUICommSprite.gameObject.SetActive(true);
                this.AwardOneUICommSprite.spriteName = "diamond";
                uint count2 = MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).tAward_goods_num1;
                if (count2 > 10000)
                {
                    this.AwardNumOne.text = "x" + (uint)(count2 / 10000) + "万";
                }
                else
                {
                    this.AwardNumOne.text = "x" + count2;
                }
                break;
            case 4:
                this.AwardOneUICommSprite.gameObject.SetActive(true);
                this.AwardOneUICommSprite.spriteName = "enoughhp";
                // Codes 4, 5 and 10 show the full amount with no abbreviation, so 25000 stays
                // "x25000".
                this.AwardNumOne.text = "x" + MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).tAward_goods_num1;
                break;
            case 10:
                this.AwardOneUICommSprite.gameObject.SetActive(true);
                this.AwardOneUICommSprite.spriteName = "caidou";
                this.AwardNumOne.text = "x" + MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).tAward_goods_num1;
                break;
            case 5:
                this.AwardOneUICommSprite.gameObject.SetActive(true);
                this.AwardOneUICommSprite.spriteName = "Flower";
                this.AwardNumOne.text = "x" + MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).tAward_goods_num1;
                break;
            case 6:
                this.AwardOneUIPropSprite.gameObject.SetActive(true);
                // The prop id is always the male goods field here, whatever the player's gender;
                // its sprite name comes from the prop configuration.
                uint MailPropID = MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).award_male_goods_id1;
                string spritename = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)MailPropID).spritename;
                this.AwardOneUIPropSprite.spriteName = spritename;
                this.AwardNumOne.text = "x" + MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).tAward_goods_num1;
                break;
            case 11:
                this.AwardOneUIPropSprite.gameObject.SetActive(true);
                uint MailPropID1 = MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).award_male_goods_id1;
                // Code 11 builds the sprite name from the id instead of the prop configuration,
                // e.g. id 42 gives "prop_42".
                string strCardIcon = string.Format("prop_{0}", MailPropID1);
                this.AwardOneUIPropSprite.spriteName = strCardIcon;
                this.AwardNumOne.text = "x" + MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).tAward_goods_num1;
                break;
            case 7:
                this.AwardIconOneTexture.gameObject.SetActive(true);
                uint AvatarID;
                // Gender 0 takes the female goods id, any other value the male one.
                if (Singleton<MainPlayer>.Instance.Gender == 0)
                {
                    AvatarID = MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).award_female_goods_id1;
                }
                else
                {
                    AvatarID = MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).award_male_goods_id1;
                }

                // The avatar configuration maps the chosen id to an icon name.
                string TexName = MonoSingleton<Boot>.Instance.AvatarConfigDate.GetAvatarDate((int)AvatarID).Icon;
                // The icon is loaded from the avatarICON resource folder; the as cast leaves the
                // texture null if the loaded resource is not a Texture.
                Texture tex = ResourceLoadManager.Instance.GetResources("avatarICON/" + TexName, true) as Texture;
                this.AwardIconOneTexture.mainTexture = tex;
                this.AwardNumOne.text = "x" + MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).tAward_goods_num1;
                break;
            default:
                this.AwardOne.SetActive(false);
                break;
        }
        // Slot two repeats slot one's rules with the second award fields and the AwardTwo widgets;
        // cases 5 and 10 appear in a different order, which has no effect on a switch.
        switch (MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).tAward_id2)
        {
            case 0:
                // Code 0 or any unknown code hides AwardTwo entirely.
                this.AwardTwo.SetActive(false);
                break;
            case 1:
                this.AwardTwoUICommSprite.gameObject.SetActive(true);
                this.AwardTwoUICommSprite.spriteName = "Exp";
                uint count = MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).tAward_goods_num2;
                // Same ten-thousand abbreviation as slot one: 30000 gives "x3万", 10000 stays
                // "x10000".
                if (count > 10000)
                {
                    this.AwardNumTwo.text = "x" + (uint)(count / 10000) + "万";
                }
                else
                {
                    this.AwardNumTwo.text = "x" + count;
                }
                break;
            case 2:
                this.AwardTwoUICommSprite.gameObject.SetActive(true);
                this.AwardTwoUICommSprite.spriteName = "gold";
                uint count1 = MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).tAward_goods_num2;
                if (count1 > 10000)
                {
                    this.AwardNumTwo.text = "x" + (uint)(count1 / 10000) + "万";
                }
                else
                {
                    this.AwardNumTwo.text = "x" + count1;
                }
                break;
            case 3:
                this.AwardTwoUICommSprite.gameObject.SetActive(true);
                this.AwardTwoUICommSprite.spriteName = "diamond";
                uint count2 = MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).tAward_goods_num2;
                if (count2 > 10000)
                {
                    this.AwardNumTwo.text = "x" + (uint)(count2 / 10000) + "万";
                }
                else
                {
                    this.AwardNumTwo.text = "x" + count2;
                }
                break;
            case 4:
                // Codes 4, 5 and 10 in slot two also show the raw amount.
                this.AwardTwoUICommSprite.gameObject.SetActive(true);
                this.AwardTwoUICommSprite.spriteName = "enoughhp";
                this.AwardNumTwo.text = "x" + MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).tAward_goods_num2;
                break;
            case 5:
                this.AwardTwoUICommSprite.gameObject.SetActive(true);
                this.AwardTwoUICommSprite.spriteName = "Flower";
                this.AwardNumTwo.text = "x" + MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).tAward_goods_num2;
                break;
            case 10:
                this.AwardTwoUICommSprite.gameObject.SetActive(true);
                this.AwardTwoUICommSprite.spriteName = "caidou";
                this.AwardNumTwo.text = "x" + MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).tAward_goods_num2;
                break;
            case 6:
                this.AwardTwoUIPropSprite.gameObject.SetActive(true);
                // Uses the male goods id for any gender, as slot one does.
                uint MailPropID = MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).award_male_goods_id2;
                string spritename = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)MailPropID).spritename;
                this.AwardTwoUIPropSprite.spriteName = spritename;
                this.AwardNumTwo.text = "x" + MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).tAward_goods_num2;
                break;
            case 11:
                // Slot two's prop name follows the same "prop_" rule, e.g. id 7 gives "prop_7".
                this.AwardTwoUIPropSprite.gameObject.SetActive(true);
                uint MailPropID1 = MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).award_male_goods_id2;
                string strCardIcon = string.Format("prop_{0}", MailPropID1);
                this.AwardTwoUIPropSprite.spriteName = strCardIcon;
                this.AwardNumTwo.text = "x" + MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).tAward_goods_num2;
                break;
            case 7:
                this.AwardIconTwoTexture.gameObject.SetActive(true);
                uint AvatarID;
                // Gender 0 selects the female goods id and other values the male one, then the
                // icon is loaded from avatarICON as in slot one.
                if (Singleton<MainPlayer>.Instance.Gender == 0)
                {
                    AvatarID = MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).award_female_goods_id2;
                }
                else
                {
                    AvatarID = MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).award_male_goods_id2;
                }

                string TexName = MonoSingleton<Boot>.Instance.AvatarConfigDate.GetAvatarDate((int)AvatarID).Icon;
                CommonFunction.DebugLog("goodID    " + AvatarID + "TexName  " + TexName, LogType.Log);
                Texture tex = ResourceLoadManager.Instance.GetResources("avatarICON/" + TexName, true) as Texture;
                this.AwardIconTwoTexture.mainTexture = tex;
                this.AwardNumTwo.text = "x" + MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(vDta.id).tAward_goods_num2;
                break;
            default:
                this.AwardTwo.SetActive(false);
                break;
        }
    }
}
