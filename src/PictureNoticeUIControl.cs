/*
 * Shows one randomly chosen picture notice. Once the notice file manager has finished loading, it
 * gathers every entry of type 3, picks one at random, loads its texture asynchronously and puts it
 * in the panel, then reveals the close button two seconds later. If loading is not finished,
 * SetInfo waits on the manager's load event. A missing entry, texture name or texture closes the
 * panel instead.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Script.Common;


public class PictureNoticeUIControl : UIBase
{
    public PictureNoticeUI _ui;

    private List<UpdateNoticeFileData> datas = new List<UpdateNoticeFileData>();

    private const int CloseButtonDelay = 2;


    public override void Initialize()
    {
        if (_ui == null)
            _ui = new PictureNoticeUI();

        _ui.Initialize();

        if (!MonoSingleton<UpLoadNoticeFileManager>.Instance.IsXMLLoadFinish)
            MonoSingleton<UpLoadNoticeFileManager>.Instance.WaittingLoadEvent += SetInfo;
        else
            SetInfo();
    }

    public void SetInfo()
    {
        //确保该UI存在
        if (!Singleton<UISystem>.Instance.UIIsOpen("PictureNoticeUI"))
        {
            return;
        }

        //清空
        datas.Clear();


        //中间的临时数据
        UpdateNoticeFileData tempData = new UpdateNoticeFileData();

        for (int i = 0; i < MonoSingleton<UpLoadNoticeFileManager>.Instance.ClintFileIDList.Count; i++)
        {
            int ID = MonoSingleton<UpLoadNoticeFileManager>.Instance.ClintFileIDList[i];

            if (MonoSingleton<UpLoadNoticeFileManager>.Instance.ClintFileList[ID].Type == 3)
            {
                tempData = MonoSingleton<UpLoadNoticeFileManager>.Instance.ClintFileList[ID];
                datas.Add(tempData);
            }
        }



        if (datas.Count <= 0)
        {
            CloseUI(null);
            return;
        }
        // The upper bound is exclusive: with 3 matching entries the index is 0, 1 or 2.
        int index = Random.Range(0, datas.Count);
        tempData = datas[index];


        if (!string.IsNullOrEmpty(tempData.TextureName))
            MonoSingleton<UpLoadNoticeFileManager>.Instance.LoadNoticeOrEventsTex(tempData.TextureName, SetTexture);
        else
        {
            Debug.Log("Error");
            CloseUI(null);
        }


        // Removes the handler so later load events do not pick and load another notice.
        MonoSingleton<UpLoadNoticeFileManager>.Instance.WaittingLoadEvent -= SetInfo;

    }

    public void SetTexture(Texture2D tex)
    {
        if (tex == null)
        {
            CloseUI(null);
            Debug.Log("Error tex == null");
            return;
        }
        _ui.NoticeTextureUITexture.mainTexture = tex;

        ShowCloseBtn(CloseButtonDelay);


    }

    public void ShowCloseBtn()//加载立刻显示按钮
    {
        ShowCloseBtn(0);
    }
    public void ShowCloseBtn(float delayTime)//延时的显示关闭按钮
    {
        if (delayTime <= 0)
        {
            _ui.CloseBtn.gameObject.SetActive(true);
            UIEventListener.Get(_ui.CloseBtn.gameObject).onClick = CloseUI;

        }
        else
        {
            // After the delay the scheduler calls the parameterless overload, which calls this
            // again with 0 to show the button and set its click handler.
            Scheduler.Instance.AddTimer(delayTime, false, ShowCloseBtn);
        }
    }

    public void CloseUI(GameObject btn)
    {
        Singleton<UISystem>.Instance.CloseGameUI(PictureNoticeUI.UIName);
    }

}
