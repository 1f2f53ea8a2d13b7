/*
 * Fills and shows a detail panel for one sign-in reward from a TaskSign message. SetInfo first
 * runs Initialize. Initialize finds the child widgets, hides every reward visual and makes a click
 * on the background hide the panel. SetInfo then writes the description and sign count and enables
 * the visuals for the first reward only. Sprite rewards show an icon and an "x" count, clothing
 * shows an avatar texture and a day count, and an award type outside the switch leaves every
 * reward visual hidden.
 */
using UnityEngine;
using ProtoBuf;
using Protocol;
using ProtoBuf.Meta;

public class SignInDetail : MonoBehaviour
{
    //信息部分
    public GameObject signInItem;

    public UISprite AwardtypeUISprite;      //道具图片 
    public UISprite AwardtypeProp;          //指定道具
    public UITexture AwardtypeAvatar;       //衣服
    public UILabel AwardNumUILabel;         //道具数量

    public UILabel SignDayLabel;
    public UILabel SignDescLabel;
    
    //背景
    public GameObject mBG;

    // Use this for initialization
    public void Initialize()
    {
        SignDayLabel = gameObject.transform.FindChild("SignDay").gameObject.GetComponent<UILabel>();
        SignDescLabel = gameObject.transform.FindChild("SignDesc").gameObject.GetComponent<UILabel>();

        mBG = gameObject.transform.FindChild("BG").gameObject;

        signInItem = gameObject.transform.FindChild("signInItem").gameObject;

        AwardtypeUISprite = signInItem.transform.FindChild("Awardtype").gameObject.GetComponent<UISprite>();
        AwardtypeAvatar = signInItem.transform.FindChild("AwardtypeAvatar").gameObject.GetComponent<UITexture>();
        AwardtypeProp = signInItem.transform.FindChild("AwardtypeProp").gameObject.GetComponent<UISprite>();
        AwardNumUILabel = signInItem.transform.FindChild("AwardNum").gameObject.GetComponent<UILabel>();

        // Assigning onClick replaces any earlier handler, so repeated Initialize calls do not
        // stack listeners.
        UIEventListener.Get(mBG).onClick = CloseThis;

        // Hiding these on every SetInfo clears the visual left by an earlier reward of another
        // type.
        AwardtypeUISprite.gameObject.SetActive(false);
        AwardtypeProp.gameObject.SetActive(false);
        AwardtypeAvatar.gameObject.SetActive(false);
        AwardNumUILabel.gameObject.SetActive(false);

    }

    public void CloseThis(GameObject btn)
    {
        gameObject.SetActive(false);
    }


    public void SetInfo(TaskSign signInfo)
    {
        Initialize();       

        SignDescLabel.text = signInfo.Sign_award_desc;
        // Sign_times fills the ordinal sign-in count in the day text.
        SignDayLabel.text = string.Format("本月第{0}次签到即可获取", signInfo.Sign_times);

        // Only index 0 of the parallel award arrays is read, so each array must hold at least one
        // entry, and any further rewards in the message are not shown.
        int i = 0;
        switch ((NormalAwardTypes)signInfo.nor_Award_type[i])
        {
            case NormalAwardTypes.kAwardBase:
                AwardtypeUISprite.gameObject.SetActive(true);
                // Base awards build their sprite name from the male goods id: id 12 gives
                // "prop_12".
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
                // Gender 0 selects the female goods list; any other value selects the male list.
                if (Singleton<MainPlayer>.Instance.Gender == 0)
                {
                    goods_id = signInfo.nor_Award_female_goods_id[i];
                }
                else
                {
                    goods_id = signInfo.nor_Award_male_goods_id[i];
                }

                // The avatar config supplies the icon name, which is then loaded from the
                // avatarICON resource folder.
                string resoursePath = MonoSingleton<Boot>.Instance.AvatarConfigDate.GetAvatarDate((int)goods_id).Icon;
                Texture tempTexture = ResourceLoadManager.Instance.GetResources("avatarICON/" +  resoursePath, true) as Texture;
                AwardtypeAvatar.mainTexture = tempTexture;
                AwardNumUILabel.gameObject.SetActive(true);
                // For clothing, the label shows the duration value with a day suffix instead of a
                // quantity.
                AwardNumUILabel.text = string.Format("{0}天", signInfo.nor_award_goods_duetime[i]);
                break;
            case NormalAwardTypes.kAwardConsumable:
                AwardtypeProp.gameObject.SetActive(true);
                // Consumables read the female goods id list whatever the player's gender; the
                // sprite name comes from the prop config.
                uint propId = signInfo.nor_Award_female_goods_id[i];
                string spriteName = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)propId).spritename;
                AwardtypeProp.spriteName = spriteName;
                AwardNumUILabel.gameObject.SetActive(true);
                AwardNumUILabel.text = "x" + signInfo.nor_Award_goods_num[i].ToString();
                break;
        }
    }
}
