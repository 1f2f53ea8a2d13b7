/*
 * Fills one reward row of a ranking detail list. SetInfo shows a medal sprite for ranks "1" to
 * "3", or the rank text otherwise. It then walks the reward fields in a fixed order (gift, gold,
 * diamond, hp, two cards, avatars) and passes each nonzero one to setItem, which writes it into
 * the next free slot. Only two slots are filled, and later rewards are dropped.
 */
using UnityEngine;

public class RankDetialUIItem : MonoBehaviour
{
    RankDetialItem data;
    /// <summary>
    /// 名次
    /// </summary>
    public UILabel rankLable;

    public UISprite rankIcon;

    /// <summary>
    /// 获取方式
    /// </summary>
    public UILabel getLable;

    /// <summary>
    /// 道具
    /// </summary>
    public GameObject item1, item2, item3, item4;
    public UITexture icon1, icon2, icon3, icon4;
    public UILabel num1, num2, num3, num4;
    /// <summary>
    /// This counts the slots filled so far. It only goes from 0 to 2 and is not reset here, so a
    /// second SetInfo call on the same row adds no rewards.
    /// </summary>
    int itemNumber = 0;

    /// <summary>
    /// 设置数据
    /// </summary>
    public void SetInfo(RankDetialItem data)
    {
        if (data == null)
        {
            return;
        }
        //排名设置
        if (data.rank == "1")
        {
            rankIcon.spriteName = "zjm32";
            rankLable.gameObject.SetActive(false);
            // The first-place gift takes slot 1 before any currency. Example: rank "1" with isGift
            // and diamond 50 puts the gift (label "1") in slot 1 and the diamond in slot 2; any
            // gold or hp after that is dropped.
            if (data.isGift)//是否是奖品
            {
                Texture2D imageTexture = ResourceLoadManager.Instance.GetResources("CommonIcon/gifts", true) as Texture2D; 
                setItem(imageTexture, "1");
            }
        }
        else if (data.rank == "2")
        {
            rankIcon.spriteName = "zjm33";
            rankLable.gameObject.SetActive(false);
        }
        else if (data.rank == "3")
        {
            rankIcon.spriteName = "zjm34";
            rankLable.gameObject.SetActive(false);
        }
        else
        {
            
            rankIcon.gameObject.SetActive(false);
            rankLable.text = data.rank;
        }

        if (data.gold != 0)
        {
            // No texture is passed, so slot 1 keeps whatever icon it already has. Slot 2 assigns
            // the texture even when it is null, so gold shown there gets a null icon.
            setItem(null, data.gold+"");
        }
        if (data.diamond != 0)
        {
            Texture2D imageTexture = ResourceLoadManager.Instance.GetResources("CommonIcon/diamond",true) as Texture2D; 
            setItem(imageTexture, data.diamond + "");
        }
        if (data.hp != 0)
        {
            Texture2D imageTexture = ResourceLoadManager.Instance.GetResources("CommonIcon/enoughhp",true) as Texture2D;
            setItem(imageTexture, data.hp + "");
        }
        //卡包
        if (data.cardID1 != 0)
        {
            string imageID2 = Boot.Instance.PropConfigData.GetPropData(data.cardID1).spritename;
            Texture2D imageTexture = ResourceLoadManager.Instance.GetResources("PropIcon/" + imageID2,true) as Texture2D;
            setItem(imageTexture, data.cardNum1 + "");
        }

        if (data.cardID2 != 0)
        {
            string imageID2 = Boot.Instance.PropConfigData.GetPropData(data.cardID2).spritename;
            Texture2D imageTexture2 = ResourceLoadManager.Instance.GetResources("PropIcon/" + imageID2,true) as Texture2D;
            setItem(imageTexture2, data.cardNum2 + "");
        }

        //形象表情
        if (data.avatarID1!="0")
        {
            // Avatar IDs are strings compared to "0". The icon comes from the female or male ID
            // according to the main player's gender, not the ranked player's.
            string iconID1;
            if (Singleton<MainPlayer>.Instance.Gender == (int)LoginModule.ChooseGener.girl)
            {
                iconID1 = Boot.Instance.AvatarConfigDate.GetAvatarDate(data.avatarID1F).Icon;
            }
            else
            {
                iconID1 = Boot.Instance.AvatarConfigDate.GetAvatarDate(data.avatarID1M).Icon;
            }
            Texture2D imageTexture = ResourceLoadManager.Instance.GetResources("avatarICON/" + iconID1,true) as Texture2D;
            Texture2D imageTexture2 = null;
            if (data.avatarID2!="0")
            {
                string iconID2 = null;
                if (Singleton<MainPlayer>.Instance.Gender == (int)LoginModule.ChooseGener.girl)
                {
                    iconID2 = Boot.Instance.AvatarConfigDate.GetAvatarDate(data.avatarID2F).Icon;
                }
                else
                {
                    iconID2 = Boot.Instance.AvatarConfigDate.GetAvatarDate(data.avatarID2M).Icon;
                }
                imageTexture2 = ResourceLoadManager.Instance.GetResources("avatarICON/" +  iconID2,true) as Texture2D;
            }
            // avatarNum2 + "" is never null, so setItem takes the paired path only when the second
            // count is not "0". If the avatar lands in slot 1 instead, the second image is not
            // shown.
            setItem(imageTexture, data.avatarNum1 + "", imageTexture2, data.avatarNum2 + "");
        }
    }

    /// <summary>
    /// Slot 0 fills item 1. Slot 1 either fills item 2 or, when a nonzero second label is given,
    /// hides item 2 and shows items 3 and 4 as a pair. Calls after two slots do nothing.
    /// </summary>
    private void setItem(Texture2D texture, string lable, Texture2D texture2 = null, string lable2 = null)
    {
        if (itemNumber == 0)
        {
            if (texture != null)
            {
                icon1.mainTexture = texture;
            }
            num1.text = lable;
            itemNumber++;
        }
        else if (itemNumber == 1)
        {
            if (lable2 == null || lable2 == "0")
            {
                icon2.mainTexture = texture;
                num2.text = lable;
            }
            else
            {
                item2.SetActive(false);
                item3.SetActive(true);
                item4.SetActive(true);
                icon3.mainTexture = texture;
                num3.text = lable;
                icon4.mainTexture = texture2;
                num4.text = lable2;
            }
            itemNumber++;
        }
    }
}
