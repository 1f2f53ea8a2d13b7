/*
 * Fills one row of a score help list. SetInfo shows the method name and title, wires the row's
 * detail button, and wires the close button shared through HallUI. The detail button fills
 * HallUI's score message panel with methodContent, turning each "@n" into a newline; the close
 * button hides that panel.
 */
using UnityEngine;

public class ScoreDetialUIItem : MonoBehaviour
{

    RankDetialItem data;

    /// <summary>
    /// 描述
    /// </summary>
    public UILabel title;

    /// <summary>
    /// 获取方式
    /// </summary>
    public UILabel content;

    public UIButton detialButton;

    HallUI _UI;
    /// <summary>
    /// 设置数据
    /// </summary>
    public void SetInfo(RankDetialItem data, HallUI ui)
    {
        this.data = data;
        // Only the first HallUI passed in is kept. data is stored even when it is null, and in
        // that case no button is wired.
        if (_UI == null)
        {
            _UI = ui;
        }
        if (data == null)
        {
            return;
        }


        UIEventListener.Get(detialButton.gameObject).onClick = buttonClicked;
        UIEventListener.Get(_UI.buttonScoreClosed.gameObject).onClick = buttonScoreClosed;

        title.text = data.methodName;
        content.text = data.methodTitle;
    }

    public void buttonClicked(GameObject go)
    {
        setInfo();
    }

    public void setInfo()
    {
        _UI.scoreMessageUI.SetActive(true);
        _UI.scoreTitle.text = "帮助说明";
        _UI.scoreContent.text = data.methodContent.Replace("@n","\n");
    }

    public void buttonScoreClosed(GameObject go)
    {
        //隐藏得分说明界面
        _UI.scoreMessageUI.SetActive(false);
    }
}
