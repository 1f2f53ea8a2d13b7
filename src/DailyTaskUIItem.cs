/*
 * Fills one daily-task row from a server TaskData and the matching TaskDailyConfigData entry.
 * SetInfo is the entry point: it rebinds every child reference through Initialize, stores the
 * data, and writes title, description and progress. It then calls SetAward, SetState and
 * SetTaskIcon, each of which looks the same task id up in the config again. SetButtonState lets a
 * caller switch the row to the claimed look without new data. Icons and reward visuals are chosen
 * by numeric codes from the config.
 */
using UnityEngine;

/// <summary>
/// One daily-task row: title, description, progress, up to two rewards, a type icon and the claim
/// button state.
/// </summary>
public class DailyTaskUIItem : MonoBehaviour 
{
    /// <summary>
    /// These values must match tTaskIcon in the daily task config; any other value leaves the type
    /// icon unchanged.
    /// </summary>
    public const uint _taskLv = 1;
    /// <summary>
    /// Declared uint so they compare directly with tTaskIcon in the switch of SetTaskIcon.
    /// </summary>
    public const uint _taskFriend = 2;
    public const uint _taskCharm = 3;
    public const uint _taskHonour = 4;
    public const uint _taskRandom = 5;
    public const uint _taskPlay = 6;
    public const uint _taskyangcheng = 7;
	/// <summary>
	/// These references may be set in the inspector, but Initialize overwrites every one of them by
	/// child path whenever SetInfo runs.
	/// </summary>
	public	GameObject	    AwardOne;
	public	UILabel		    AwardNumOne;
	public	UISprite		AwardOneUIPropSprite;
	public	UISprite		AwardOneUICommSprite;
	public	UITexture		AwardIconOneTexture;
	public	UISprite		AwardIconOneBGUISprite;
	
	public	GameObject	    AwardTwo;
	public	UILabel		    AwardNumTwo;
	public	UISprite		AwardTwoUIPropSprite;
	public	UISprite		AwardTwoUICommSprite;
	public	UITexture		AwardIconTwoTexture;
	public	UISprite		AwardIconTwoBGUISprite;

	public	UILabel		    AwardCond;
	public	UILabel		    DescUILabel;
	public	GameObject	    GetAwardButtonUIButton;
	public	GameObject	    TakeOffAwardButtonUIButton;
	public	UILabel		    TitleUILabel;
	public  UISprite        TaskTypeIcon;
	public  UILabel         TakeOffAwardButtonUILabel;
	/// <summary>
	/// Null until SetInfo runs; mTaskData exposes it read-only, and it is replaced, never cleared,
	/// on each SetInfo.
	/// </summary>
	private telnorix.proto.msg.TaskData _data;

    public telnorix.proto.msg.TaskData mTaskData
    {
        get { return _data; }
    }

	/// <summary>
	/// Every child path must exist in the prefab; SetInfo calls this on each use, so references are
	/// refreshed every time.
	/// </summary>
	public void Initialize ()
	{
        // Paths are relative to this row, so nested names such as AwardOne/AwardNumOne search
        // below the AwardOne child.
        AwardOne = transform.FindChild("AwardOne").gameObject;
        AwardNumOne = transform.FindChild("AwardOne/AwardNumOne").gameObject.GetComponent<UILabel>();
        // Each slot has a common sprite, a prop sprite, an avatar texture and a background sprite;
        // SetAward turns on at most one of the first three.
        AwardOneUICommSprite = transform.FindChild("AwardOne/AwardOneCommSprite").gameObject.GetComponent<UISprite>();
        AwardOneUIPropSprite = transform.FindChild("AwardOne/AwardOnePropSprite").gameObject.GetComponent<UISprite>();
        AwardIconOneTexture = transform.FindChild("AwardOne/AwardIconOneTexture").gameObject.GetComponent<UITexture>();
        AwardIconOneBGUISprite = transform.FindChild("AwardOne/AwardIconOneBG").gameObject.GetComponent<UISprite>();

        AwardTwo = transform.FindChild("AwardTwo").gameObject;
        AwardNumTwo = transform.FindChild("AwardTwo/AwardNumTwo").gameObject.GetComponent<UILabel>();
        AwardTwoUIPropSprite = transform.FindChild("AwardTwo/AwardTwoPropSprite").gameObject.GetComponent<UISprite>();
        AwardTwoUICommSprite = transform.FindChild("AwardTwo/AwardTwoCommSprite").gameObject.GetComponent<UISprite>();
        AwardIconTwoTexture = transform.FindChild("AwardTwo/AwardIconTwoTexture").gameObject.GetComponent<UITexture>();
        AwardIconTwoBGUISprite = transform.FindChild("AwardTwo/AwardIconTwoBG").gameObject.GetComponent<UISprite>();

        AwardCond = transform.FindChild("AwardCond").gameObject.GetComponent<UILabel>();
        DescUILabel = transform.FindChild("Desc").gameObject.GetComponent<UILabel>();
        GetAwardButtonUIButton = transform.FindChild("GetAwardButton").gameObject;
        TakeOffAwardButtonUIButton = transform.FindChild("TakeOffAwardButton").gameObject;
        // This label is the one that SetState and SetButtonState rewrite to 已领取.
        TakeOffAwardButtonUILabel = transform.FindChild("TakeOffAwardButton/Label").gameObject.GetComponent<UILabel>();
        TitleUILabel = transform.FindChild("Title").gameObject.GetComponent<UILabel>();
        TaskTypeIcon = transform.FindChild("TaskTypeIcon").gameObject.GetComponent<UISprite>();
	}

		
	/// <summary>
	/// vDta must be non-null and its id present in the daily config; every Set method below reads
	/// vDta.id again.
	/// </summary>
	public void SetInfo ( telnorix.proto.msg.TaskData vDta )
	{
        // Runs first so that every Set call below finds its references bound.
        Initialize();
		// Stored before the display calls, so mTaskData already returns the new task while they
		// run.
		_data		  = vDta;
        // The task id must exist in TaskDailyConfigData, since the looked-up entry is dereferenced
        // directly.
        TitleUILabel.text = MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).tTitle;
        // Title and description come from the config entry; only id, state and progress are read
        // from TaskData.
        DescUILabel.text = MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).tDesc;
        // Progress shows as current over needed, e.g. 3/5.
        AwardCond.text = string.Format("{0}/{1}",vDta.cond_curt,vDta.cond_need);
        // SetAward, SetState and SetTaskIcon touch separate children, so their order does not
        // change the result.
        SetAward(vDta);
        SetState(vDta);
        SetTaskIcon(vDta);
	}
    //设置任务类型图标
    public void SetTaskIcon(telnorix.proto.msg.TaskData vDta)
	{
		// tTaskIcon comes from the same config entry; for example, 3 selects Task_meili and 7
		// selects Task_yangcheng.
		uint types	= MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).tTaskIcon;

		switch(types)
		{
            case _taskLv: TaskTypeIcon.spriteName = "Task_dengji"; break;
            case _taskFriend: TaskTypeIcon.spriteName = "Task_haoyou"; break;
            case _taskCharm: TaskTypeIcon.spriteName = "Task_meili"; break;
            case _taskHonour: TaskTypeIcon.spriteName = "Task_rongyu"; break;
            case _taskRandom: TaskTypeIcon.spriteName = "Task_suiji"; break;
            case _taskPlay: TaskTypeIcon.spriteName = "Task_wanfa"; break;
            case _taskyangcheng: TaskTypeIcon.spriteName = "Task_yangcheng"; break;
            default: break;
		}

	}
    //设置领取或领取完成状态
    public void SetState(telnorix.proto.msg.TaskData vDta)
    {// 1未接取 2已接取  3已完成 4已领取
        // The three compared constants come from GlobalConst; any other state leaves both buttons
        // as they were.
        if (vDta.state == GlobalConst.TASKSTATE_FINISH)//完成状态
        {
            GetAwardButtonUIButton.SetActive(true);
            TakeOffAwardButtonUIButton.SetActive(false);
        }
        else if (vDta.state == GlobalConst.TASKSTATE_UNFINISH)//接取状态
        {
            GetAwardButtonUIButton.SetActive(false);
            TakeOffAwardButtonUIButton.SetActive(true);
        }
        else if (vDta.state == GlobalConst.TASKSTATE_FINISHANDRECEIVE)//已领取
        {
            GetAwardButtonUIButton.SetActive(false);
            TakeOffAwardButtonUIButton.SetActive(true);
            // spacingX is set to 0 with this text, as SetButtonState does the same.
            TakeOffAwardButtonUILabel.text = "已领取";
            TakeOffAwardButtonUILabel.spacingX = 0;
        }
    }
    //设置任务奖励
    public void SetAward(telnorix.proto.msg.TaskData vDta)
	{
		// Award type picks which child is shown: types 1 to 5 and 10 use the common sprite, 6 and
		// 11 the prop sprite, 7 the avatar texture; 0 and unknown types hide the whole reward
		// slot.
		switch(MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).tAward_id1)
		{
		// Case 0 hides the whole first slot, so no count is written for it.
		case 0: AwardOne.SetActive(false); break;
		// Each case turns on one child and sets its sprite; the count always goes to AwardNumOne.
		case 1: AwardOneUICommSprite.gameObject.SetActive(true); AwardOneUICommSprite.spriteName = "Exp";//经验
				uint exp = MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).tAward_goods_num1;
				// Amounts above 10000 are shown in units of 万 with integer division, so 25000
				// shows x2万 and exactly 10000 still shows x10000.
				if(exp > 10000)
					AwardNumOne.text = "x" + exp / 10000 + "万";
				else
					AwardNumOne.text = "x" + exp;
		break;
		case 2: AwardOneUICommSprite.gameObject.SetActive(true); AwardOneUICommSprite.spriteName = "gold";//游戏币
				uint gold = MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).tAward_goods_num1;
				// Same 万 rule as experience; because the division truncates, 19999 shows x1万.
				if(gold > 10000)
					AwardNumOne.text = "x" + gold / 10000 + "万";
				else
					AwardNumOne.text = "x" + gold;
		break;
		case 3: AwardOneUICommSprite.gameObject.SetActive(true); AwardOneUICommSprite.spriteName = "diamond";//钻石
				uint dia = MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).tAward_goods_num1;
				// Diamonds follow the same rule: 10000 shows x10000 and 10001 shows x1万.
				if(dia > 10000)
					AwardNumOne.text = "x" + dia / 10000 + "万";
				else
					AwardNumOne.text = "x" + dia;
		break;
        case 4: AwardOneUICommSprite.gameObject.SetActive(true); AwardOneUICommSprite.spriteName = "enoughhp";//活力
				// Cases 4, 10 and 5 are never abbreviated: 20000 shows x20000.
				AwardNumOne.text = "x" + MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).tAward_goods_num1;
		break;
        case 10: AwardOneUICommSprite.gameObject.SetActive(true); AwardOneUICommSprite.spriteName = "caidou";//彩豆
				AwardNumOne.text = "x" + MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).tAward_goods_num1;
		break;
		case 5: AwardOneUICommSprite.gameObject.SetActive(true); AwardOneUICommSprite.spriteName = "Flower";//礼物
				AwardNumOne.text = "x" + MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).tAward_goods_num1;
		break;
		// The prop sprite name comes from PropConfigData, using the male goods id for both
		// genders.
		case 6: AwardOneUIPropSprite.gameObject.SetActive(true); 
				uint pmID = MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).award_male_goods_id1;
                // The uint id is cast to int for the lookup, and the returned entry is
                // dereferenced directly, so the id must exist in PropConfigData.
                string pmS = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)pmID).spritename;
				AwardOneUIPropSprite.spriteName = pmS;
				AwardNumOne.text = "x" + MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).tAward_goods_num1;
		break;
        case 11: AwardOneUIPropSprite.gameObject.SetActive(true);
				uint achipID = MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).award_male_goods_id1;
				// Here the sprite name is built from the id, e.g. id 12 gives prop_12.
				string achipS = string.Format("prop_{0}",achipID);
				AwardOneUIPropSprite.spriteName = achipS;
				AwardNumOne.text = "x" + MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).tAward_goods_num1;
		break;
		// Avatar rewards differ by the player's gender, where 0 picks the female goods id.
		case 7: AwardIconOneTexture.gameObject.SetActive(true);  
				// id is assigned in both branches, so it is always set before the avatar lookup.
				uint id;
				if(Singleton<MainPlayer>.Instance.Gender == 0)
                    id = MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).award_female_goods_id1;
				else
                    id = MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).award_male_goods_id1;
                // The chosen id is cast to int and must exist in AvatarConfigDate, whose Icon
                // field names the texture.
                string Icon = MonoSingleton<Boot>.Instance.AvatarConfigDate.GetAvatarDate((int)id).Icon;
				// The texture is loaded from the avatarICON resource folder by icon name; a failed
				// load or non-texture result leaves mainTexture null.
				Texture Icontex	= ResourceLoadManager.Instance.GetResources("avatarICON/" + Icon, true) as Texture;
				AwardIconOneTexture.mainTexture = Icontex;
				// The count is written after the texture, with no 万 abbreviation.
				AwardNumOne.text = "x" + MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).tAward_goods_num1;
		break;
		default: AwardOne.SetActive(false); break;
		}

		// The second reward follows the same rules as the first, using the slot-two fields.
		switch(MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).tAward_id2)
		{
		// The second switch does not depend on the first, so a task may show only its second
		// reward.
		case 0: AwardTwo.SetActive(false); break;
		case 1: AwardTwoUICommSprite.gameObject.SetActive(true); AwardTwoUICommSprite.spriteName = "Exp";//经验
                // Slot two reads tAward_goods_num2 for every count, never the slot-one amount.
                uint exp = MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).tAward_goods_num2;
				if(exp > 10000)
					AwardNumTwo.text = "x" + exp / 10000 + "万";
				else
					AwardNumTwo.text = "x" + exp;
		break;
		case 2: AwardTwoUICommSprite.gameObject.SetActive(true); AwardTwoUICommSprite.spriteName = "gold";//游戏币
                // The 万 abbreviation also applies to slot two for types 1 to 3.
                uint gold = MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).tAward_goods_num2;
				if(gold > 10000)
					AwardNumTwo.text = "x" + gold / 10000 + "万";
				else
					AwardNumTwo.text = "x" + gold;
		break;
		case 3: AwardTwoUICommSprite.gameObject.SetActive(true); AwardTwoUICommSprite.spriteName = "diamond";//钻石
                uint dia = MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).tAward_goods_num2;
				if(dia > 10000)
					AwardNumTwo.text = "x" + dia / 10000 + "万";
				else
					AwardNumTwo.text = "x" + dia;
		break;
        case 4: AwardTwoUICommSprite.gameObject.SetActive(true); AwardTwoUICommSprite.spriteName = "enoughhp";//活力
				AwardNumTwo.text = "x" + MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).tAward_goods_num2;
		break;
        case 10: AwardTwoUICommSprite.gameObject.SetActive(true); AwardTwoUICommSprite.spriteName = "caidou";//彩豆
				AwardNumTwo.text = "x" + MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).tAward_goods_num2;
		break;
        case 5: AwardTwoUICommSprite.gameObject.SetActive(true); AwardTwoUICommSprite.spriteName = "Flower";//礼物
				AwardNumTwo.text = "x" + MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).tAward_goods_num2;
		break;
		case 6: AwardTwoUIPropSprite.gameObject.SetActive(true);
                // As in slot one, the prop lookup uses award_male_goods_id2 regardless of gender.
                uint pmID = MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).award_male_goods_id2;
                string pmS = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)pmID).spritename;
				AwardTwoUIPropSprite.spriteName = pmS;
				AwardNumTwo.text = "x" + MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).tAward_goods_num2;
		break;
        case 11: AwardTwoUIPropSprite.gameObject.SetActive(true);
				uint achipID = MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).award_male_goods_id2;
				string achipS = string.Format("prop_{0}",achipID);
				AwardTwoUIPropSprite.spriteName = achipS;
				AwardNumTwo.text = "x" + MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).tAward_goods_num2;
		break;
		// Slot two's avatar case turns on AwardIconTwoTexture, the only texture in that slot.
		case 7: AwardIconTwoTexture.gameObject.SetActive(true);
                uint id;
                if (Singleton<MainPlayer>.Instance.Gender == 0)
                    id = MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).award_female_goods_id2;
                else
                    id = MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).award_male_goods_id2;
                // This slot reads the avatar's _Texture name, while slot one reads Icon.
                string Icon = MonoSingleton<Boot>.Instance.AvatarConfigDate.GetAvatarDate((int)id)._Texture;
                // Loaded from the same avatarICON folder as slot one, with the _Texture value used
                // as the name inside it.
                Texture Icontex = ResourceLoadManager.Instance.GetResources("avatarICON/" + Icon, true) as Texture;
                AwardIconTwoTexture.mainTexture = Icontex;
                AwardNumTwo.text = "x" + MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(vDta.id).tAward_goods_num2;
		break;
		default: AwardTwo.SetActive(false); break;
		}
	}

    /// <summary>
    /// Only true switches the row to the claimed look; false changes nothing.
    /// </summary>
    public void SetButtonState(bool state)
    {
        // Touches only the buttons and label; _data keeps its previous state until the next
        // SetInfo.
        if (state)
        {
            // Hides the claim button and shows the other one, matching the claimed branch of
            // SetState.
            GetAwardButtonUIButton.SetActive(false);
            TakeOffAwardButtonUIButton.SetActive(true);
            TakeOffAwardButtonUILabel.text = "已领取";
            TakeOffAwardButtonUILabel.spacingX = 0;
        }
    }
}
