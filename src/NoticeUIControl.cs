/*
 * Shows text notices from the notice file manager. ShowInfos copies type 1 entries into NoticeFile
 * and NoticeFileIdList in manager order, then ShowNotice writes the first one's title and body, or
 * closes the window when there are none. LoadNotice adds one NoticeItem per stored id under the
 * grid, and DeleteAllNoticeItem and Uninitialize tear that down. Each close runs at most one
 * follow-up: a pending sign-in callback, otherwise a pending equipment due notice.
 */
using System.Collections.Generic;
using UnityEngine;

public class NoticeUIControl : UIBase
{
    public NoticeUI _ui;
    public GameObject NoticeItemprefab;

    /// <summary>
    /// Notices keyed by ID; NoticeFileIdList keeps their order, and ShowInfos adds no ID twice.
    /// </summary>
    public Dictionary<int, UpdateNoticeFileData> NoticeFile = new Dictionary<int, UpdateNoticeFileData>();
    public List<int> NoticeFileIdList = new List<int>();

    public List<GameObject> NoticeItemObj = new List<GameObject>();

    public delegate void AddSignIn();
    public AddSignIn addSignInEvent;

    public override void Initialize()
    {
        if (_ui == null)
        {
            _ui = new NoticeUI();
        }

        _ui.Initialize();
        NoticeItemObj.Clear();
        if (NoticeItemprefab == null)
        {
            // The prefab is loaded only while the field is null, then reused on later openings.
            NoticeItemprefab = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/NoticeItem",true) as GameObject;
        }


        UIEventListener.Get(_ui.CloseButton.gameObject).onClick = CloseNoticePage;
        UIEventListener.Get(_ui.BackGroundBox).onClick = CloseNoticePage;

    }

    void CloseNoticePage(GameObject go)
    {
        UISystem.Instance.CloseGameUI(NoticeUI.UIName);
        // The sign-in callback fires once and is cleared; the equipment notice is checked only
        // when no such callback is pending, and it too is cleared after forwarding.
        if (addSignInEvent != null)
        {
            addSignInEvent();
            addSignInEvent = null;
        }
        else if (MyChestModule.Instance.Avatarnetwork.equipDueNotice != null)
        {
            MyChestModule.Instance.EquipDueNotice(MyChestModule.Instance.Avatarnetwork.equipDueNotice);
            MyChestModule.Instance.Avatarnetwork.equipDueNotice = null;
        }
    }

    public void ShowInfos()
    {
        NoticeFile.Clear();
        NoticeFileIdList.Clear();
        // Walks the manager's ID list by position and looks each entry up by its key; only Type 1
        // entries with an unseen ID are kept.
        for (int i = 0, max = MonoSingleton<UpLoadNoticeFileManager>.Instance.ClintFileList.Count; i < max; i++)
        {
            int key = MonoSingleton<UpLoadNoticeFileManager>.Instance.ClintFileIDList[i];
            if (MonoSingleton<UpLoadNoticeFileManager>.Instance.ClintFileList[key].Type == 1)
            {
                if (!NoticeFile.ContainsKey(MonoSingleton<UpLoadNoticeFileManager>.Instance.ClintFileList[key].ID))
                {
                    NoticeFile.Add(MonoSingleton<UpLoadNoticeFileManager>.Instance.ClintFileList[key].ID, MonoSingleton<UpLoadNoticeFileManager>.Instance.ClintFileList[key]);
                    NoticeFileIdList.Add(MonoSingleton<UpLoadNoticeFileManager>.Instance.ClintFileList[key].ID);
                }
            }

        }

        ShowNotice();
    }

    public void ShowNotice()
    {
        UpdateNoticeFileData data = new UpdateNoticeFileData();
        if (NoticeFileIdList.Count > 0)
        {
            UISystem.Instance.HallUI.DestoryFriendDetail(true);
            if (NoticeFile.TryGetValue(NoticeFileIdList[0], out data))
            {
                _ui.TittleLabelUILabel.text = data.Tittle;
                // Each @ in the description becomes a line break, e.g. "A@B" shows as A and B on
                // two lines.
                var text = data.Description.Replace("@", "\n");
                _ui.ContentLabelUILabel.text = text;
            }
        }
        else
        {
            // With nothing to show, an open window closes through CloseNoticePage, so the pending
            // follow-up still runs.
            if (UISystem.Instance.OpeningUI.Contains(NoticeUI.UIName))
            {
                CloseNoticePage(_ui.BackGroundBox);
            }
        }
    }

    public void LoadNotice()
    {
        for (int i = 0, max = NoticeFileIdList.Count; i < max; i++)
        {
            GameObject tempObj = CommonFunction.InstantiateObject(NoticeItemprefab, _ui.GridUIGrid.transform) as GameObject;
            NoticeItem tempNoticeItem = tempObj.GetComponent<NoticeItem>();
            int tempNoticeid = NoticeFileIdList[i];
            if (NoticeFile.ContainsKey(tempNoticeid))
            {
                tempNoticeItem.SetInfo(NoticeFile[tempNoticeid]);
            }

            NoticeItemObj.Add(tempObj);
        }

        // Lay out the new children, then move the scroll view back to its start.
        _ui.GridUIGrid.Reposition();
        _ui.NoticeViewUIScrollView.ResetPosition();
    }

    /// <summary>
    /// 删除所有消息物件
    /// </summary>
    public void DeleteAllNoticeItem()
    {
        for (int i = 0, max = NoticeItemObj.Count; i < max; i++)
        {
            // Hide first because Destroy only takes effect at the end of the frame.
            NoticeItemObj[i].SetActive(false);
            GameObject.Destroy(NoticeItemObj[i]);
        }
        NoticeItemObj.Clear();
    }

    public override void Uninitialize()
    {
        DeleteAllNoticeItem();
        NoticeFile.Clear();
        NoticeFileIdList.Clear();
    }

}
