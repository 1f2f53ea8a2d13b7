/*
 * Drives the shared loading screen and a stack of short hint messages. HintUI caches the widgets
 * under LoadObj (background, progress slider, percent label and tips label) and the GameHint
 * table. HintUIControl opens the loading screen with its progress reset, updates it through
 * Loading, changes or clears the tips text, and hides it through LoadFinish. CreatHintItem adds
 * hint rows to the table and keeps at most MaxHintCount of them.
 */
using UnityEngine;
using Assets.Script.Common;

public class HintUI {
	public GameObject _uiRoot = null;
    public UIPanel HintUIUIPanel;
    public UITableOnlyY GameHintUITableOnlyY;
    public UITexture LoadBGUITexture;
    public UISlider LoadProgressUISlider;
    public UISprite LoadProgressBGUISprite;
    public UISprite LoadProgressFGUISprite;
    public UILabel LoadProgressNumUILabel;
    public UILabel tipsUILabel;

    public GameObject LoadObj;

    public static string UIName = "HintUI";

    #region 方法列表
    public void Initialize()
    {
        _uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/HintUI");
        // LoadObj is cached so the whole loading screen can be shown or hidden with one SetActive
        // call.
        LoadObj = _uiRoot.transform.FindChild("LoadObj").gameObject;
        HintUIUIPanel = _uiRoot.gameObject.GetComponent<UIPanel>();
        GameHintUITableOnlyY = _uiRoot.transform.FindChild("GameHint").gameObject.GetComponent<UITableOnlyY>();
        LoadBGUITexture = _uiRoot.transform.FindChild("LoadObj/LoadBG").gameObject.GetComponent<UITexture>();
        LoadProgressUISlider = _uiRoot.transform.FindChild("LoadObj/LoadProgress").gameObject.GetComponent<UISlider>();
        LoadProgressBGUISprite = _uiRoot.transform.FindChild("LoadObj/LoadProgress/LoadProgressBG").gameObject.GetComponent<UISprite>();
        LoadProgressFGUISprite = _uiRoot.transform.FindChild("LoadObj/LoadProgress/LoadProgressFG").gameObject.GetComponent<UISprite>();
        LoadProgressNumUILabel = _uiRoot.transform.FindChild("LoadObj/LoadProgressNum").gameObject.GetComponent<UILabel>();
        tipsUILabel = _uiRoot.transform.FindChild("LoadObj/tips").GetComponent<UILabel>();
    }

    public void Uninitialize()
    {
    }
    #endregion
}

public class HintUIControl : UIBase
{
    /// <summary>
    /// This is the cap on visible hint rows; at the cap, the oldest row (child 0) is removed before
    /// a new one is added.
    /// </summary>
    const byte MaxHintCount = 5;
    public HintUI _ui = null;
    public GameObject HintItemPrefab;

    public override void Initialize()
    {
        if (_ui == null)
        {
            _ui = new HintUI();
        }
        _ui.Initialize();
        // The prefab is loaded up front; CreatHintItem loads it again if this returns null.
        HintItemPrefab = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/HintObjItem", false) as GameObject;
    }

    /// <summary>
    /// 打开界面
    /// </summary>
    public void OpenLoadBG()
    {
        _ui.LoadObj.SetActive(true);
        _ui.LoadProgressUISlider.value = 0;
        _ui.LoadProgressNumUILabel.text = string.Empty;
    }

    /// <summary>
    /// 显示一条消息
    /// </summary>
    /// <param name="str"></param>
    public void CreatHintItem(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return;
        }
        // Example: with 5 rows showing, child 0 (the oldest) is destroyed. Destroy is deferred to
        // the end of the frame, so the table briefly holds 6 children before it settles at 5.
        if (_ui.GameHintUITableOnlyY.transform.childCount >= MaxHintCount &&
            _ui.GameHintUITableOnlyY.transform.GetChild(0).gameObject != null)
        {
            GameObject.Destroy(_ui.GameHintUITableOnlyY.transform.GetChild(0).gameObject);
        }

        if (null == HintItemPrefab)
        {
            HintItemPrefab = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/HintObjItem", false) as GameObject;
        }

        if (null == HintItemPrefab)
        {
            CommonFunction.DebugLog("HintItemPrefab == null",LogType.Log);
            return;
        }

        GameObject go = CommonFunction.InstantiateObject(HintItemPrefab, _ui.GameHintUITableOnlyY.transform);
        // Starting at x scale 0 and tweening to one over 0.1 s makes the row grow sideways into
        // view.
        go.transform.localScale = new Vector3(0, 1, 1);
        TweenScale.Begin(go, 0.1f, Vector3.one);
        HintItem hitem = go.GetComponent<HintItem>();
        // The table is handed over before SetInfo because the item later uses it to re-lay out the
        // table after it shrinks away and destroys itself.
        hitem.mTableOnlyY = _ui.GameHintUITableOnlyY;
        hitem.SetInfo(str);
        // Laying out at once places the new row; the item requests another layout itself when it
        // leaves.
        _ui.GameHintUITableOnlyY.repositionNow = true;
        _ui.GameHintUITableOnlyY.Reposition();
    }

    public void ClearHint()
    {
        _ui.tipsUILabel.text = string.Empty;
    }
    /// <summary>
    /// 改变提示文字
    /// </summary>
    /// <param name="str"></param>
    public void ChangeLoadHint(string str)
    {
        _ui.tipsUILabel.text = str;
    }

    /// <summary>
    /// 进度条显示
    /// </summary>
    /// <param name="value"></param>
    public void Loading(float value)
    {
        _ui.LoadProgressUISlider.value = value;
        // Example: a value of 0.456 sets the slider to 0.456 and shows "45.6%".
        _ui.LoadProgressNumUILabel.text = (value * 100.0f).ToString("0.0") + "%";
    }

    public void CloseLoadBG()
    {
        LoadFinish();
    }

    /// <summary>
    /// 读取完成
    /// </summary>
    public void LoadFinish()
    {
        _ui.LoadObj.SetActive(false);
        // Hiding resets the percent label to "0%", while OpenLoadBG empties it.
        _ui.LoadProgressNumUILabel.text = "0%";
    }
}
