/*
 * ResultUI wraps the scene object named ResultUIScene and toggles it active. ResultUIControl
 * creates the wrapper lazily and forwards Initialize and Uninitialize, so SetVisible needs
 * Initialize to have found the root.
 */
using UnityEngine;
using Assets.Script.Common;


public class ResultUI
{
    private GameObject _uiRoot;
    private UIButton _btnEnter;


    public ResultUI()
    {
    }



    public void Initialize()
    {
        _uiRoot = GameObject.Find("ResultUIScene");
    }

    public void Uninitialize()
    {
    }

    public void SetVisible(bool isVisible)
    {
        _uiRoot.SetActive(isVisible);
    }

}

public class ResultUIControl : UIBase
{
    public ResultUI _ui;
    public ResultUIControl()
    {
    }

    public override void Initialize()
    {
        if (_ui == null)
        {
            _ui = new ResultUI();
        }
        _ui.Initialize();
    }

    public override void Uninitialize()
    {
        _ui.Uninitialize();
    }
}
