/*
 * Drives a numeric stepper widget: an input field between a decrement and an increment button,
 * with the value kept between m_minNum and m_maxNum. Awake finds the child widgets, wires input
 * validation, the change handler and the button handlers, and then shows the minimum. A click
 * steps the value by one. Holding a button makes Update repeat that step at a shrinking interval
 * and disables the opposite button. Each step or edit clamps the text, swaps the button
 * backgrounds at the bounds and calls the optional callbacks, which callers install through
 * SetInfo, SetAddOrDecEvent and SetNumberChangeEvent.
 */
using UnityEngine;

public class NumInputItem : MonoBehaviour
{
    public UIButton BtnDecUIButton;
    public UIInput InputUIInput;
    public UILabel InputLabel;
    public UIButton BtnAddUIButton;

    public UISprite BtnAddBG;               //辅助加减物品
    public UISprite BtnDecBG;

    private int m_minNum = 0;     //格子内最小数量
    private int m_maxNum = 999;   //格子内最大数量
    
    //加Evemt
    public AddNumEvent m_addNumEvent;
    //减Event
    public DecNumEvent m_decNumEvent;
    //数值改变Event
    public ChangeNumEvent m_changeNumEvent;
    //超出Maxnumber
    public OverMaxNumber m_overMaxNumberEvent;
    //低于MinNuber
    public UnderMinNumber m_underMinNumberEvent;
    
    /// <summary>
    /// Hold-to-repeat timing: addNumberInterval is the current wait between repeats,
    /// addNumberIntervalReset is the value it returns to on release, and addNumberFactor is the
    /// time gathered since the last repeat.
    /// </summary>
    private float addNumberInterval = 0.3f;    //默认0.3秒后加减
    private float addNumberIntervalReset = 0.3f;
    private float addNumberFactor = 0;
    private bool addNumberBtnPress = false;
    /// <summary>
    /// Holds AddNumber or DecNumber while a button is pressed and null otherwise; Update calls it
    /// for each repeat.
    /// </summary>
    public PressAddNumberBtn m_pressNumberBtnEvent = null;

    public int MaxNum
    {
        // Setting the maximum clamps the shown value at once, so a lower maximum rewrites the
        // input: with max 3 and "5" shown, the field becomes "3".
        set { m_maxNum = value; ChangeBtnSprite(); }
        get { return m_maxNum; }
    }

    // Use this for initialization
    public void Awake()
    {
        // Initialize must run first because AddEventListener and the line below use the widget
        // references it fills.
        Initialize();
        AddEventListener();
        InputUIInput.value = m_minNum.ToString();
    }
    /// <summary>
    /// 初始化
    /// </summary>
    public void Initialize()
    {
        // Children are found by fixed path names, so renaming BtnDec, Input, Input/Label, BtnAdd
        // or their Background children in the prefab breaks these lookups.
        BtnDecUIButton = gameObject.transform.FindChild("BtnDec").gameObject.GetComponent<UIButton>();
        InputUIInput = gameObject.transform.FindChild("Input").gameObject.GetComponent<UIInput>();
        InputLabel = gameObject.transform.FindChild("Input/Label").gameObject.GetComponent<UILabel>();
        BtnAddUIButton = gameObject.transform.FindChild("BtnAdd").gameObject.GetComponent<UIButton>();
        BtnAddBG = gameObject.transform.FindChild("BtnAdd/Background").gameObject.GetComponent<UISprite>();
        BtnDecBG = gameObject.transform.FindChild("BtnDec/Background").gameObject.GetComponent<UISprite>();
        ChangeBtnSprite();
    }
    /// <summary>
    /// 改变按钮状态
    /// </summary>
    public void ChangeBtnSprite()
    {
        // Clamps the text to the range and picks each button's background: the "buttonE0" sprite
        // at a bound and "buttonE" otherwise. Unparsable text counts as m_minNum, so the second
        // check rewrites it to the minimum.
        if (StringToNumber(InputUIInput.value) >= m_maxNum)
        {
            InputUIInput.value = m_maxNum.ToString();
            BtnAddBG.spriteName = "buttonE0";
        }
        else
        {
            BtnAddBG.spriteName = "buttonE";
        }
        if (StringToNumber(InputUIInput.value) <= m_minNum)
        {
            InputUIInput.value = m_minNum.ToString();
            BtnDecBG.spriteName = "buttonE0";
        }
        else
        {
            BtnDecBG.spriteName = "buttonE";
        } 
    }

    /// <summary>
    /// 反初始化
    /// </summary>
    public void Uninitialize()
    {

    }
    /// <summary>
    /// Update
    /// </summary>
    private void Update()
    {
        if (addNumberBtnPress)//如果增加或者减少按钮按下
        {
            addNumberFactor += Time.deltaTime;//系数累加一个Update()事件的时间
            if (addNumberFactor >= addNumberInterval)//如果系数大于等待时间，则执行
            {
                addNumberFactor = 0;//重置系数
                // Each repeat shortens the wait by one frame's time, so holding speeds up. At 60
                // frames per second the first step comes after about 0.3 s and the next after
                // about 0.283 s, until release restores 0.3.
                addNumberInterval -= Time.deltaTime;//缩短等待时间

                if (m_pressNumberBtnEvent != null)
                {
                    // The step methods get null here instead of a button object, and the over- and
                    // under-limit callbacks then receive that null.
                    m_pressNumberBtnEvent(null);
                }
            }
        }
    }
    /// <summary>
    /// 设置道具信息
    /// </summary>
    public void SetInfo(int number)
    {
        // Writes the number as given, without checking it against the range.
        InputUIInput.value = number.ToString();
    }
    /// <summary>
    /// Replaces the limits and both limit callbacks; a limit callback left out is cleared to null,
    /// not kept.
    /// </summary>
    public void SetInfo(int number, int maxNum, OverMaxNumber overMaxNumber = null, int minNum = 0, UnderMinNumber underMinNumber = null)
    {
        InputUIInput.value = number.ToString();
        m_maxNum = maxNum;
        m_overMaxNumberEvent = overMaxNumber;
        m_minNum = minNum;
        m_underMinNumberEvent = underMinNumber;
    }

    /// <summary>
    /// 添加或者减少事件
    /// </summary>
    /// <param name="addNumEvent"></param>
    /// <param name="decNumEvent"></param>
    public void SetAddOrDecEvent(AddNumEvent addNumEvent, DecNumEvent decNumEvent)
    {
        m_addNumEvent = addNumEvent;
        m_decNumEvent = decNumEvent;
    }
    /// <summary>
    /// 添加改变数字事件
    /// </summary>
    /// <param name="changeNumEvent"></param>
    public void SetNumberChangeEvent(ChangeNumEvent changeNumEvent)
    {
        m_changeNumEvent = changeNumEvent;
    }

    /// <summary>
    /// 获取数字
    /// </summary>
    /// <returns></returns>
    public int GetNumber()
    {
        return StringToNumber(InputUIInput.value);
    }
    /// <summary>
    /// 添加事件监听
    /// </summary>
    private void AddEventListener()
    {
        InputUIInput.onValidate = InputValidate;//验证输入框字符合法性
        EventDelegate.Add(InputUIInput.onChange, OnChange);//添加输入框改变事件
        
        //减少按钮添加事件
        UIEventListener.Get(BtnDecUIButton.gameObject).onClick = DecNumber;
        // Each button has both a click and a press handler, so a press and release also steps once
        // through onClick, on top of any repeats Update fired while it was held.
        UIEventListener.Get(BtnDecUIButton.gameObject).onPress = OnPressDecNumber;
        
        //增加按钮添加事件
        UIEventListener.Get(BtnAddUIButton.gameObject).onClick = AddNumber;
        UIEventListener.Get(BtnAddUIButton.gameObject).onPress = OnPressAddNumber;
    }
    /// <summary>
    /// 数字改变
    /// </summary>
    private void OnChange()
    {
        // Clamps to the maximum, then ChangeBtnSprite applies both bounds, so m_changeNumEvent
        // sees a clamped value.
        if (StringToNumber(InputUIInput.value) >= m_maxNum)//如果数量大于最大值，数字优先最大值，按钮禁用
        {
            InputUIInput.value = m_maxNum.ToString();
            BtnAddBG.spriteName = "buttonE0";
        }
        else
        {
            BtnAddBG.spriteName = "buttonE";
        }
        ChangeBtnSprite();
        if (m_changeNumEvent != null)//调用改变数字事件
        {
            m_changeNumEvent();
        }
        // Formatting the number again drops leading zeros: "007" becomes "7".
        InputUIInput.value = int.Parse(InputUIInput.value).ToString();//这行不能省略，原因：Android手机输入数字左边带零进不来
    }

    /// <summary>
    /// 限制输入数据，过滤掉非法数字
    /// </summary>
    /// <param name="text"></param>
    /// <param name="charIndex"></param>
    /// <param name="addedChar"></param>
    /// <returns></returns>
    private char InputValidate(string text, int charIndex, char addedChar)
    {
        // char.IsNumber also accepts non-ASCII numeric characters. Any other character becomes
        // '\0', which the NGUI input treats as a rejected character.
        if (!char.IsNumber(addedChar))
        {
            addedChar = '\0';
        }
        return addedChar;
    }
    /// <summary>
    /// 按下按钮执行等待时间事件
    /// </summary>
    /// <param name="go"></param>
    /// <param name="press"></param>
    private void OnPressAddNumber(GameObject go, bool press)
    {
        if (press == true)
        {
            // While add is held, the decrement button is disabled so only one direction repeats.
            // Release enables it again and restores the repeat interval.
            CommonFunction.SetBtnEnabled(BtnDecUIButton, false);
            addNumberBtnPress = true;
            m_pressNumberBtnEvent = AddNumber;
        }
        else
        {
            CommonFunction.SetBtnEnabled(BtnDecUIButton, true);
            addNumberBtnPress = false;
            m_pressNumberBtnEvent = null;
            addNumberInterval = addNumberIntervalReset;
        }
    }
    private void OnPressDecNumber(GameObject go, bool press)
    {
        if (press == true)
        {
            CommonFunction.SetBtnEnabled(BtnAddUIButton, false);
            addNumberBtnPress = true;
            m_pressNumberBtnEvent = DecNumber;
        }
        else
        {
            CommonFunction.SetBtnEnabled(BtnAddUIButton, true);
            addNumberBtnPress = false;
            m_pressNumberBtnEvent = null;
            addNumberInterval = addNumberIntervalReset;
        }
    }
    /// <summary>
    /// 添加数字
    /// </summary>
    private void AddNumber(GameObject go)
    {
        int number = StringToNumber(InputUIInput.value);
        // At the maximum the value stays as it is and only the over-limit callback runs; otherwise
        // the add callback fires before the change callback.
        if (number < m_maxNum)
        {
            number ++;
            InputUIInput.value = number.ToString();
            if (m_addNumEvent != null)
            {
                //加按钮事件
                m_addNumEvent();
            }
            if (m_changeNumEvent != null)
            {
                //数字改变事件
                m_changeNumEvent();
            }
        }
        else//超出最大数量
        {
            if (m_overMaxNumberEvent != null)
            {
                m_overMaxNumberEvent(go);
            }
        }
    }
    /// <summary>
    ///  减少数字
    /// </summary>
    private void DecNumber(GameObject go)
    {
        int number = StringToNumber(InputUIInput.value);
        // At the minimum only the under-limit callback runs; otherwise the decrement callback
        // fires before the change callback.
        if (number > m_minNum)
        {
            number--;
            InputUIInput.value = number.ToString();
            if (m_decNumEvent != null)
            {
                //减按钮事件
                m_decNumEvent();
            }
            if (m_changeNumEvent != null)
            {
                //数字改变事件
                m_changeNumEvent();
            }
        }
        else//低于最小数量
        {
            if (m_underMinNumberEvent != null)
            {
                m_underMinNumberEvent(go);
            }
        }
    }

    /// <summary>
    /// String----int
    /// </summary>
    /// <param name="intString"></param>
    /// <returns></returns>
    private int StringToNumber(string intString)
    {
        // Non-numeric text, or a number beyond the int range, is treated as m_minNum rather than
        // 0.
        int number = 0;
        if (int.TryParse(intString, out number) == false)
        {
            number = m_minNum;
        }
        return number;
    }

    //Delegate
    public delegate void AddNumEvent();
    public delegate void DecNumEvent();
    public delegate void ChangeNumEvent();
    /// <summary>
    /// The two limit delegates get the pressed button's object on a click and null on a held
    /// repeat.
    /// </summary>
    public delegate void OverMaxNumber(GameObject btn);
    public delegate void UnderMinNumber(GameObject btn);
    public delegate void PressAddNumberBtn(GameObject btn);

}
