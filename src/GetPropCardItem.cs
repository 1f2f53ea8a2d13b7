/*
 * Drives one draw-card tile on the item-draw screen. It reads the tile's free count, price and
 * currency from the cost table through Boot, then picks one of four displays (free, countdown,
 * used-up or no-free) from the server's ExtractItemInfo for its CardType. InitCostInfo is the
 * entry point after each draw response, and it must run before the first click because
 * ClickGetCardItem and SetOnSale read the stored info. A once-per-second tick counts down the wait
 * and switches the tile to free at zero. A click writes the card type and price into the shared
 * PropModule and opens a confirmation dialog whose confirm goes to PropUI.
 */
using UnityEngine;
using System.Collections.Generic;
using telnorix.proto.msg;

public class GetPropCardItem : MonoBehaviour
{

    public static string UIName = "GetPropCardItem";
    public UITexture bgUITexture;                       //抽卡背景
    public UILabel CostNumberUILabel;                   //抽取需要花费的数量
    public UISprite CostIconUISprite;                   //货币类型  金币或者钻石

    public UILabel FreeLabelUILabel;                    //免费状态下 免费几次   XXX次数还剩
    public UILabel NoFreeLabelUILabel;                  //显示没免费 没次数
    public UILabel TimeLabelUILabel;                    //显示X小时XX分 后免费
    
    public UISprite MoneyNumberBG;                      //花费数量的背景
    public UISprite TimerBG;                            //倒计时的背景

    public GameObject StateFreeObj;                     //有免费次数
    public GameObject StateNoFreeObj;                   //无免费次数
    public GameObject StateTimeObj;                     //计算次数倒计时
    public GameObject OnSaleObj;                        //折扣显示

    private long _dueTimeCountDowm;                     //倒计时 秒
    private bool _startCountDown;                       //开始倒计时
    private bool _thisCardTypeFree;                     //这个卡牌是免费可抽取的

    public PropModule.CardType type = PropModule.CardType.Gold5;              //该卡的类型 隶属于界面逻辑 是金卡 还是人物卡

    /// <summary>
    /// -1 marks a value not yet loaded; InitLocalPara fills this and _freeCount from the cost table
    /// once, and later calls keep the cached values.
    /// </summary>
    private int _costNum = -1;                          //花费数量
    private int _freeCount = -1;                        //免费次数
    private MoneyType _costType = MoneyType.MT_GOLD;    //花费类型

    private Vector3 uiLayout_pos_MoneyIcon_Activity = new Vector3(-121, -80, 0);            //金币图标在免费下的布局位置
    private Vector3 uiLayout_pos_MoneyIcon_NoActivity = new Vector3(-36, -80, 0);           //金币图标在非免费下的布局位置     


    private Vector3 uiLayout_pos_MoneyNum_Acitivity = new Vector3(-61, -85, 0);             //金币数量在免费下的布局位置
    private Vector3 uiLayout_pos_MoneyNum_NoActivity = new Vector3(35f, -85, 0);            //金币数量在非免费下的布局位置
   
    private Vector3 uiLayout_pos_MoneyNumBG_Acitivity = new Vector3(-80, -81, 0);           //土豪金币的背景在免费下的布局位置
    private Vector3 uiLayout_pos_MoneyNumBG_NoActivity = new Vector3(0, -81, 0);            //土豪金币的背景在非免费下的布局位置

    private Vector2 uiLayout_scale_MoneyNumBG_Acitivity = new Vector2(116, 36);             //土豪金币背景在免费下的大小   
    private Vector2 uiLayout_scale_MoneyNumBG_NoActivity = new Vector2(275, 36);            //土豪金币背景在非免费下的大小   


    //初始化 用于将NGUI组件同脚本绑定
    public void Awake()
    {
        // Child paths must match the prefab hierarchy; if a child is missing, FindChild returns
        // null and the following .gameObject access throws.
        bgUITexture = transform.FindChild("bg").gameObject.GetComponent<UITexture>();
        OnSaleObj = transform.FindChild("OnSale").gameObject;
        CostNumberUILabel = transform.FindChild("Cost/CostNumber").gameObject.GetComponent<UILabel>();
        CostIconUISprite = transform.FindChild("Cost/CostIcon").gameObject.GetComponent<UISprite>();
        FreeLabelUILabel = transform.FindChild("StateFree/Label").gameObject.GetComponent<UILabel>();
        NoFreeLabelUILabel = transform.FindChild("StateNoFree/Label").gameObject.GetComponent<UILabel>();
        TimeLabelUILabel = transform.FindChild("StateTime/Label").gameObject.GetComponent<UILabel>();
        MoneyNumberBG = transform.FindChild("MoneyNumberBG").gameObject.GetComponent<UISprite>();
        TimerBG = transform.FindChild("TimerBG").gameObject.GetComponent<UISprite>();
        StateFreeObj = transform.FindChild("StateFree").gameObject;
        StateNoFreeObj = transform.FindChild("StateNoFree").gameObject;
        StateTimeObj = transform.FindChild("StateTime").gameObject;
        // The whole tile is the click target, so a tap anywhere on it opens the draw confirmation.
        UIEventListener.Get(this.gameObject).onClick = ClickGetCardItem;
    }

    //开始每秒刷新
    public void Start()
    {
        // Starts with no delay and repeats every second; SecondUpdate does nothing until a
        // countdown state sets _startCountDown.
        InvokeRepeating("SecondUpdate", 0, 1);
    }
    //每秒刷新一次
    public void SecondUpdate()
    {
        if (_startCountDown)
        {
            // Decrements before the check, so a countdown of 1 second turns free on the next tick:
            // 1 becomes 0, fails the > 0 test, and StateFree runs, which also clears
            // _startCountDown and stops the ticking.
            _dueTimeCountDowm--;

            if (_dueTimeCountDowm > 0)
            {
                TimeLabelUILabel.text = string.Format("{0} 后免费", CommonFunction.GetLeftTimeStr(_dueTimeCountDowm));
            }
            else
            {
                StateFree();
            }

        }
    }
    //初始化 关于抽取道具部分的本地数据
    public void InitLocalPara()
    {
        if (_freeCount == -1)
        {

            _freeCount = MonoSingleton<Boot>.Instance.GetCardQualityCostDate.GetCostData((int)type).freenum;
        }

        if (_costNum == -1)
        {
            _costNum = MonoSingleton<Boot>.Instance.GetCardQualityCostDate.GetCostData((int)type).costnum;
        }
        //抽取类型只能是金币或者钻石两种
        if (MonoSingleton<Boot>.Instance.GetCardQualityCostDate.GetCostData((int)type).costtype ==2)
        {
            _costType = MoneyType.MT_DIAMOND;
        }

    }

    //这个方法提供给抽取道具界面的完成请求后，界面的数据刷新使用
    public void InitCostInfo()
    {
        InitLocalPara();

        // Scans every entry and keeps the last one whose type matches this tile's CardType; if
        // none matches, info keeps whatever was set before.
        List<ExtractItemInfo> infos = Singleton<MainPlayer>.Instance.mExtractItemInfos;

        if (infos.Count > 0)
        {
            for (int i = 0; i < infos.Count; i++)
            {
                if (infos[i].type == (uint)type)
                {
                    info = infos[i];
                }
            }
        }
        else
        {
            Debug.LogError("error");

        }
        // An is_free of 0 hides all state panels and uses the compact layout; any other value uses
        // the wide free-activity layout and works out the state from times and time.
        if (info.is_free == 0)
        {
            SetItemInFreeActivity(false);
            StateNull();

        }
        else
        {
            SetItemInFreeActivity(true);
            SetCardTypeState(info);

        }
        // Runs last, so when a discount applies its price text replaces whatever the state method
        // wrote into the cost label.
        SetOnSale();
    }



    /// <summary>
    /// 设置 卡片 状态 界面相关初始化
    /// </summary>
    /// <param name="info"></param>
    public void SetCardTypeState(ExtractItemInfo info)
    {
        this.info = info;

        // Example: times 2 with a time already passed shows free 2/N; times 2 with a future time
        // starts the countdown; times 0 shows used-up whatever the time.
        if (info.times > 0)
        {
            if (CommonFunction.IsEndTime(info.time))
            {
                StateFree();
            }
            else
            {
                StateTimeCountDown();
            }
        }
        else
        {
            StateFreeOver();
        }
    }

    //消息框EventHandle
    public void ClickGetCardItem(GameObject go)
    {

        /// 使用抽卡钱数优惠
        /// 净化优惠
        Singleton<PropModule>.Instance.cardType = this.type;
        // The dialog is shown before SetInfo fills it. PropModule.cardType, isFreeGet and
        // currentCardPrice are shared state that the confirm path reads.
        Singleton<UISystem>.Instance.ShowGameUI(MessageTwochooseUI.UIName);
        long _value = 0;
        // The price uses integer math on the table cost: cost 300 with discount 80 gives
        // 300*80/100 = 240. A free tile leaves 0 and sets isFreeGet instead.
        if (!_thisCardTypeFree)
        {
            _value = (MonoSingleton<Boot>.Instance.GetCardQualityCostDate.GetCostData((int)type).costnum * info.discount) / 100;

        }
        else
        {
            Singleton<PropModule>.Instance.isFreeGet = true;
        }
        Singleton<PropModule>.Instance.currentCardPrice = _value;

        Singleton<UISystem>.Instance.MessageTwoChooseBoxUI.SetInfo(string.Format("是否花费[ff0000]{0}{1}[-]抽取{2}抽", _value, GetMoneyTypeName(), MonoSingleton<Boot>.Instance.GetCardQualityCostDate.GetCostData((int)type).cardnum),
                CardTipsCanfirm, null, null, "抽取道具", true);//回调函数
        // Only the Gold5 tile reports guide progress, and only while the fourth guide-schedule
        // entry is from 0 through 17; the request sends that current value.
        if (type == PropModule.CardType.Gold5 && Singleton<MainPlayer>.Instance.Guide_schedule[3] >=0&& Singleton<MainPlayer>.Instance.Guide_schedule[3]<18)
        {
            Singleton<PropModule>.Instance.Propnetwork.OnDoNormalGuideRequest(GuideType.GT_ITEM, Singleton<MainPlayer>.Instance.Guide_schedule[3]);
        }

    }

    /// <summary>
    /// The three state panels show one at a time: all are hidden, then the given one is shown.
    /// Passing null leaves all of them hidden, as StateNull does.
    /// </summary>
    private void SetStateActiveOnly(GameObject go)
    {
        StateFreeObj.SetActive(false);
        StateNoFreeObj.SetActive(false);
        StateTimeObj.SetActive(false);
        if (go != null)
        {
            go.SetActive(true);
        }

    }

    private string GetMoneyTypeName()
    {

        if (_costType == MoneyType.MT_GOLD)
        {
            return "金币";
        }
        else
        {
            return "钻石";
        }
    }

    //货币图标 类型
    private string GetMoneyIconName()
    {
        if (_costType == MoneyType.MT_GOLD)
        {
            return "gold";
        }
        else
        {
            return "diamond";
        }
    }

    /// <summary>
    /// Server entry for this tile, set by InitCostInfo or SetCardTypeState and read by the state
    /// methods, the click price and SetOnSale.
    /// </summary>
    private ExtractItemInfo info;
    private void StateFree()
    {
        _thisCardTypeFree = true;
        _startCountDown = false;
        SetStateActiveOnly(StateFreeObj);
        CostNumberUILabel.text = "免费";
        // Shows the remaining free draws against the table's free count, for example 1/3.
        FreeLabelUILabel.text = string.Format("免费次数 {0}/{1}", info.times, _freeCount);

    }

    private void StateFreeOver()
    {
        _thisCardTypeFree = false;
        _startCountDown = false;
        SetStateActiveOnly(StateNoFreeObj);
        NoFreeLabelUILabel.text = "今天免费次数已用完";
        CostNumberUILabel.text = _costNum.ToString();
    }

    private void StateTimeCountDown()
    {
        _thisCardTypeFree = false;
        SetStateActiveOnly(StateTimeObj);
        CostNumberUILabel.text = _costNum.ToString();
        // Seconds left until the free draw. The label is filled at once so it is not blank until
        // the next tick.
        _dueTimeCountDowm = CommonFunction.GetLfetTime(info.time);
        TimeLabelUILabel.text = string.Format("{0} 后免费", CommonFunction.GetLeftTimeStr(_dueTimeCountDowm));
        _startCountDown = true;
    }

    //IS_FREE的值为0时,页面显示与StateFreeOver一致,但价格符合抽一次的价格
    private void StateNull()
    {
        _thisCardTypeFree = false;
        _startCountDown = false;
        SetStateActiveOnly(null);
        CostNumberUILabel.text = _costNum.ToString();

    }

    /// <summary>
    /// 消息框回调
    /// </summary>
    /// <param name="button"></param>
    public void CardTipsCanfirm(GameObject button)
    {
        // Sets the shared card type again before forwarding, so the confirmation acts on this tile
        // even if another tile's click changed it.
        Singleton<PropModule>.Instance.cardType = this.type;
        Singleton<UISystem>.Instance.PropUI.CardTipsCanfirm(button);
    }

    private void SetOnSale()
    {
        if (info.discount < 100)
        {
            OnSaleObj.SetActive(true);
            // Uses the same integer rounding as the click price: cost 99 at discount 50 shows 49.
            CostNumberUILabel.text = ((_costNum * info.discount) / 100).ToString();
        }
        else
        {
            OnSaleObj.SetActive(false);
        }
    }

    /// <summary>
    /// 是否在免费含义 图片 布局位置会有变化
    /// 初始化的时候调用一次
    /// </summary>
    /// <param name="inFreeActivity"></param>
    private void SetItemInFreeActivity(bool inFreeActivity)
    {
        if (inFreeActivity)
        {
            CostIconUISprite.transform.localPosition = uiLayout_pos_MoneyIcon_Activity;
            CostNumberUILabel.transform.localPosition = uiLayout_pos_MoneyNum_Acitivity;
            TimerBG.gameObject.SetActive(true);
        }
        else
        {
            CostIconUISprite.transform.localPosition = uiLayout_pos_MoneyIcon_NoActivity;
            CostNumberUILabel.transform.localPosition = uiLayout_pos_MoneyNum_NoActivity;
            TimerBG.gameObject.SetActive(false);
        }

        // The icon follows _costType, so InitLocalPara must have run first for a diamond cost to
        // show the diamond icon.
        CostIconUISprite.spriteName = GetMoneyIconName();
    }
}
