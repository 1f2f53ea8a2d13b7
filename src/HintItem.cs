using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Assets.Script.Common;


/// <summary>
/// One pop-up hint: shown for 1 s of real time, then shrinks over 0.1 s and destroys itself.
/// </summary>
public class HintItem : MonoBehaviour
{
    public UILabel mText;
    public UISprite mBG;

    bool begin;

    UITableOnlyY _tableOnlyY;

    float mSpeed = 0.02f;

    float variable;

    private float _Currenttime;
    private float _Showtime = 1f;

	// Update is called once per frame
	void Update ()
	{
	    // realtimeSinceStartup ignores timeScale, so hints still expire while the game is paused.
	    if (!begin || Time.realtimeSinceStartup - this._Currenttime < this._Showtime)
	    {
	    }
	    else
        {
            TweenScale tweenScale = TweenScale.Begin(gameObject, 0.1f, Vector3.zero);
            tweenScale.eventReceiver = gameObject;
            tweenScale.callWhenFinished = "Finished";

            // Cleared so the shrink tween is started only once.
            this.begin = false;

        }
	}

    /// <summary>
    /// 渐变结束
    /// </summary>
    public void Finished()
    {
	    // The coroutine runs on the table so it outlives this item, and asks the
	    // table to lay out again one frame later, once this item is gone.
	    Destroy(gameObject);
        _tableOnlyY.StartCoroutine(this.Reposition());
    }

    IEnumerator Reposition() 
    {
        yield return 0;
        _tableOnlyY.repositionNow = true;
    }


    /// <summary>
    /// 数据初始化
    /// </summary>
    void Init()
    {
        this.begin = false;
        mText.text = string.Empty;
        mBG.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// 数据赋值
    /// </summary>
    /// <param name="text"></param>
    public void SetInfo(string text)
    {
        Init();
        if (string.IsNullOrEmpty(text))
        {
            Destroy(gameObject);
            StartCoroutine(this.Reposition());
        }

        mText.text = text;
        // The background is 20 px taller than the text, leaving room around it.
        mBG.height = mText.height + 20;

        this._Currenttime = Time.realtimeSinceStartup;
        this.begin = true;
    }

    public UITableOnlyY mTableOnlyY
    {
        set { _tableOnlyY = value; }
    }
}
