/*
 * Initialize builds the help view and makes both the close button and the background close the
 * help window by name.
 */
using UnityEngine;

public class PVEHelpControl : UIBase
{
    public PVEHelp _ui;

    public override void Initialize()
    {
        if (_ui == null)
        {
            _ui = new PVEHelp();
        }

        _ui.Initialize();
        UIEventListener.Get(_ui.CloseBtnUIButton.gameObject).onClick = CloseUI;
        UIEventListener.Get(_ui.PVEHelpBGUISprite.gameObject).onClick = CloseUI;
    }

  
    public void CloseUI(GameObject go)
    {
        UISystem.Instance.CloseGameUI(PVEHelp.UIName);
    }

    public override void Uninitialize()
    {
      
    }
}
