/*
 * One selectable gift entry. SetInfo keeps the FlowerData, resolves its child widgets and writes
 * the count label (prefixed with x) and the price label.
 */
using UnityEngine;

public class ChooseGiftItem : MonoBehaviour
{
    public UIButton ChooseButton;                  //玫瑰花按钮
    public UIToggle ButtonToggle;
    public int ID;
    public UISprite GiftIcon;
    public UILabel PayNum;                  //价格
    public UISprite PayStyle;                  //支付方式
    public UILabel GiftNum;                 //礼物数量

    private FlowerData _data;

    /// <summary>
    /// Read-only view of the data passed to the latest SetInfo call. It is null before the first
    /// call.
    /// </summary>
    public FlowerData mFlowerData
    {
        get
        {
            return _data;
        }
    }
    public void SetInfo(FlowerData data)
    {
        _data = data;
        ButtonToggle = gameObject.transform.FindChild("Button").GetComponent<UIToggle>();
        ChooseButton = gameObject.transform.FindChild("Button").GetComponent<UIButton>();
        GiftIcon = gameObject.transform.FindChild("Button/GiftIcon").GetComponent<UISprite>();
        PayNum = gameObject.transform.FindChild("PayNo").GetComponent<UILabel>();
        PayStyle = gameObject.transform.FindChild("PayStyle").GetComponent<UISprite>();
        GiftNum = gameObject.transform.FindChild("GiftNum").GetComponent<UILabel>();
        ID = data.ID;
        GiftNum.text = "x" + data.Num.ToString();
        PayNum.text = data.Price.ToString();

        // Only the entry with ID 1 is switched on. Other entries are not switched off here, so
        // their toggle keeps its prior state.
        if (ID == 1)
        {
            ButtonToggle.value = true;
        }
    }
}
