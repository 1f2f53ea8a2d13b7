/*
 * Shows short floating hint messages, a loading mask and text for known server error codes, all
 * drawn through a HintUIControl that this singleton creates. Initialize builds the hint screen
 * under the UISystem parent and must run before every other call except GetHintStr, since those
 * calls go through that control. The latest hint text is kept so it can be read back later.
 */
using UnityEngine;

/// <summary>
/// 提示管理：飘字提示、读取遮罩、服务器错误码提示，界面由HintUIControl负责。
/// </summary>
public class HintManager : MonoSingleton<HintManager>
{
    /// <summary>
    /// Set only by Initialize, which builds a fresh screen and control each time it is called.
    /// </summary>
    private HintUIControl _hintUI;

    /// <summary>
    /// 最近一条提示
    /// </summary>
    private string _hintStr = string.Empty;

    /// <summary>
    /// The hint screen is put under the UISystem panel, so UISystem must be initialized first
    /// (Boot does so).
    /// </summary>
    public void Initialize()
    {
        GameObject prefab = Resources.Load(GlobalConst.DIR_UI_PREFABS + HintUI.UIName) as GameObject;
        GameObject hint = CommonFunction.InstantiateObject(prefab, Singleton<UISystem>.Instance.parentTran);
        hint.name = HintUI.UIName;
        _hintUI = new HintUIControl();
        _hintUI.Initialize();
        // The loading mask is closed right after setup, so the screen starts without it until
        // OpenLoad is called.
        _hintUI.CloseLoadBG();
    }

    public void AddHintStr(string str)
    {
        // GetHintStr returns this text until the next hint replaces it; before any hint it returns
        // an empty string.
        _hintStr = str;
        _hintUI.CreatHintItem(str);
    }

    public string GetHintStr()
    {
        return _hintStr;
    }

    public void OpenLoad()
    {
        _hintUI.OpenLoadBG();
    }

    public void CloseLoad()
    {
        _hintUI.CloseLoadBG();
    }

    /// <summary>
    /// 服务器错误码提示，没有对应文字的错误码不提示
    /// </summary>
    public void ErrorCodeHint(int code)
    {
        // A code with no case shows nothing and leaves the last hint text unchanged. For example,
        // ERR_LACKOFGEM shows DIAMONDNOTENOUGH through AddHintStr, which also makes that text the
        // latest hint.
        switch (code)
        {
            case GlobalConst.ERR_STOREMAXHP:
                AddHintStr(ConstString.ERROR_STORE_MAXHP);
                break;
            case GlobalConst.ERR_LACKOFGLOD:
                AddHintStr(ConstString.GLODNOTENOUGH);
                break;
            case GlobalConst.ERR_LACKOFGEM:
                AddHintStr(ConstString.DIAMONDNOTENOUGH);
                break;
            case GlobalConst.ENTERLEVELLVSHORTAGE:
                AddHintStr(ConstString.ENTERLEVELLVSHORTAGE);
                break;
            case GlobalConst.ENTERLEVELHONOURSHORTAGE:
                AddHintStr(ConstString.ENTERLEVELHONOURSHORTAGE);
                break;
            case GlobalConst.ENTERLEVELCHARMSHORTAGE:
                AddHintStr(ConstString.ENTERLEVELCHARMSHORTAGE);
                break;
            case GlobalConst.EBTERLEVELFRONTLEVELSHORTAGE:
                AddHintStr(ConstString.EBTERLEVELFRONTLEVELSHORTAGE);
                break;
            case GlobalConst.ENTERLEVELHPSHORTAGE:
                AddHintStr(ConstString.ENTERLEVELHPSHORTAGE);
                break;
            case GlobalConst.ENTERLEVELGOLDSHORTAGE:
                AddHintStr(ConstString.ENTERLEVELGOLDSHORTAGE);
                break;
            case GlobalConst.ENTERLEVELDIAMONDSHORTAGE:
                AddHintStr(ConstString.ENTERLEVELDIAMONDSHORTAGE);
                break;
            case GlobalConst.ERRORDUNGEONID:
                AddHintStr(ConstString.ERRORDUNGEONID);
                break;
            case GlobalConst.ERRORLEVELID:
                AddHintStr(ConstString.ERRORLEVELID);
                break;
        }
    }
}
