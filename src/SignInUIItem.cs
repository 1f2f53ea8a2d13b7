/*
 * Renders one cell of the sign-in calendar from a TaskSign message and a task state. SetInfo runs
 * Initialize to find the child widgets and stores Sign_times. It then enables the visual for the
 * first reward, using the same per-type rules as the detail panel, and sets the sign-in overlays
 * by state. Only cells in the generated state get a click handler, which asks the task UI to show
 * the detail for this cell's sign count.
 */
using UnityEngine;
using ProtoBuf;
using Protocol;
using ProtoBuf.Meta;

public class SignInUIItem : MonoBehaviour
{
    //可以签到但还没签的UI
    public GameObject DoSignInUI;

    public GameObject DoSignInUIBG;

    //不可以签到未来要签的UI
    public GameObject DidnotSignInUI;

    //信息部分

    public UISprite AwardtypeUISprite;      //道具图片 
    public UISprite AwardtypeProp;          //指定道具
    public UITexture AwardtypeAvatar;       //衣服
    public UILabel AwardNumUILabel;         //道具数量

    /// <summary>
    /// Sign count of this cell, kept for DescribeClick; 0 means no detail is requested.
    /// </summary>
    private uint signTimes;


    // Use this for initialization
    public void Initialize()
    {
        // Unlike the detail panel, this lookup hides nothing, so visuals enabled by an earlier
        // SetInfo on the same cell stay active.
        DoSignInUI = gameObject.transform.FindChild("DoSignIn").gameObject;
        DoSignInUIBG = gameObject.transform.FindChild("DoSignInBG").gameObject;
        DidnotSignInUI = gameObject.transform.FindChild("DidnotSignIn").gameObject;
        //info
        AwardtypeUISprite = gameObject.transform.FindChild("Awardtype").gameObject.GetComponent<UISprite>();
        AwardtypeAvatar = gameObject.transform.FindChild("AwardtypeAvatar").gameObject.GetComponent<UITexture>();
        AwardtypeProp = gameObject.transform.FindChild("AwardtypeProp").gameObject.GetComponent<UISprite>();
        AwardNumUILabel = gameObject.transform.FindChild("AwardNum").gameObject.GetComponent<UILabel>();
    }

    private void DescribeClick(GameObject btn)
    {
        // A count of 0 is skipped, so a click before SetInfo, or on a cell whose message had 0
        // sign times, opens nothing.
        if(signTimes != 0)
        {
            Singleton<UISystem>.Instance.TaskUI.ShowSignInDetail(signTimes);
        }
    }

    public void SetInfo(TaskSign signInfo, int state)
    {
        Initialize();       
        signTimes = signInfo.Sign_times;

        // Only the first entry of each award array is read, so each array must be non-empty.
        int i = 0;
        switch ((NormalAwardTypes)signInfo.nor_Award_type[i])
        {
            case NormalAwardTypes.kAwardBase:
                AwardtypeUISprite.gameObject.SetActive(true);
                // As in the detail panel, base awards use "prop_" followed by the male goods id as
                // the sprite name.
                AwardtypeUISprite.spriteName = string.Format("prop_{0}", signInfo.nor_Award_male_goods_id[i]);
                AwardNumUILabel.gameObject.SetActive(true);
                AwardNumUILabel.text = "x" + signInfo.nor_Award_goods_num[i].ToString();
                break;
            case NormalAwardTypes.kAwardCurrencyGold:
                AwardtypeUISprite.gameObject.SetActive(true);
                AwardtypeUISprite.spriteName = "signgold";               
                AwardNumUILabel.gameObject.SetActive(true);
                AwardNumUILabel.text = "x" + signInfo.nor_Award_goods_num[i].ToString();
                break;
            case NormalAwardTypes.kAwardCurrencyDou:
                AwardtypeUISprite.gameObject.SetActive(true);
                AwardtypeUISprite.spriteName = "caidou";
                AwardNumUILabel.gameObject.SetActive(true);
                AwardNumUILabel.text = "x" + signInfo.nor_Award_goods_num[i].ToString();
                break;
            case NormalAwardTypes.kAwardCurrencyDiamond:
                AwardtypeUISprite.gameObject.SetActive(true);
                AwardtypeUISprite.spriteName = "signdiamond";
                AwardNumUILabel.gameObject.SetActive(true);
                AwardNumUILabel.text = "x" + signInfo.nor_Award_goods_num[i].ToString();
                break;
            case NormalAwardTypes.kAwardCurrencyBonus:
                AwardtypeUISprite.gameObject.SetActive(true);
                AwardtypeUISprite.spriteName = "GiftPackage";
                AwardNumUILabel.gameObject.SetActive(true);
                AwardNumUILabel.text = "x" + signInfo.nor_Award_goods_num[i].ToString();
                break;
            case NormalAwardTypes.kAwardEntityequip:
                AwardtypeAvatar.gameObject.SetActive(true);

                uint goods_id = 0;
                // Gender 0 selects the female goods id; any other value selects the male one.
                if (Singleton<MainPlayer>.Instance.Gender == 0)
                {
                    goods_id = signInfo.nor_Award_female_goods_id[i];
                }
                else
                {
                    goods_id = signInfo.nor_Award_male_goods_id[i];
                }

                string resoursePath = MonoSingleton<Boot>.Instance.AvatarConfigDate.GetAvatarDate((int)goods_id).Icon;
                // The icon name from the avatar config is loaded from the avatarICON resource
                // folder.
                Texture tempTexture = ResourceLoadManager.Instance.GetResources("avatarICON/" +  resoursePath, true) as Texture;
                AwardtypeAvatar.mainTexture = tempTexture;
                AwardNumUILabel.gameObject.SetActive(true);
                AwardNumUILabel.text = string.Format("{0}天", signInfo.nor_award_goods_duetime[i]);
                break;
            case NormalAwardTypes.kAwardConsumable:

                AwardtypeProp.gameObject.SetActive(true);
                // Consumables use the female goods id regardless of gender.
                uint propId = signInfo.nor_Award_female_goods_id[i];
                string spriteName = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)propId).spritename;
                AwardtypeProp.spriteName = spriteName;
                AwardNumUILabel.gameObject.SetActive(true);
                AwardNumUILabel.text = "x" + signInfo.nor_Award_goods_num[i].ToString();
                break;
        }


        // The int state is cast to DailyTaskStateEx. States other than these two leave the
        // overlays and the click handler as they were.
        switch ((DailyTaskStateEx)state)
        {
            case DailyTaskStateEx.TASK_STATE_UNKNOWN:
                {
                    DoSignInUI.SetActive(true);
                    // UNKNOWN shows the do-sign-in overlay without its background and leaves
                    // DidnotSignInUI as it was.
                    DoSignInUIBG.SetActive(false);

                }
                break;
            case DailyTaskStateEx.TASK_STATE_GENERATED:
                {
                    DoSignInUI.SetActive(false);
                    DoSignInUIBG.SetActive(false);
                    DidnotSignInUI.SetActive(true);
                    // Only generated cells become clickable, and this assignment replaces any
                    // earlier onClick on this object.
                    UIEventListener.Get(gameObject).onClick = DescribeClick;

                }
                break;
        }
    }
}
