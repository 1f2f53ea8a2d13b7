/*
 * Shows queued announcement strings as label items under the announcement container of the role
 * message UI. Callers enqueue text with AddAnnouncementInfo. CreatAnnouncement moves one string
 * into a newly instantiated prefab placed at a fixed x offset, or raises the isCreat flag if the
 * queue is empty. While that flag is set, FixedUpdate waits until RoleMessageUI is open and its
 * container exists, tops up an empty queue with a hint string, creates one item and lowers the
 * flag. DeleteAnnouncementItem destroys what sits beneath the container.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AnnouncementManger : MonoSingleton<AnnouncementManger>
{
    private Queue<string> mAnnouncementInfo = new Queue<string>();

    private GameObject _announcementItem = null;
    /// <summary>
    /// Local x position, in the container's space, at which each new item starts.
    /// </summary>
    private float initPosX = 646f;
    private bool _isCreat = false;

    public void Initialize()
    {
        if (_announcementItem == null)
        {
            _announcementItem = ResourceLoadManager.Instance.LoadPrefab("Prefabs_Ui/ItemPrefabs/AnnouncementInfoItem");
        }
    }

    public void DeleteAnnouncementItem()
    {
        if (Singleton<UISystem>.Instance.MainPlayerMessageUI._ui == null || Singleton<UISystem>.Instance.MainPlayerMessageUI._ui.AnnouncementObj == null)
        {
            return;
        }
        Transform[] _trans = Singleton<UISystem>.Instance.MainPlayerMessageUI._ui.AnnouncementObj.GetComponentsInChildren<Transform>();
        for (int i = 0; i < _trans.Length; i++)
        {
            // GetComponentsInChildren also returns the container's own transform, so comparing
            // names keeps the container and removes only the objects beneath it.
            if (_trans[i] && _trans[i].gameObject.name != Singleton<UISystem>.Instance.MainPlayerMessageUI._ui.AnnouncementObj.name)
            {
                Object.Destroy(_trans[i].gameObject);
            }
        }
    }

    public void AddAnnouncementInfo(string info)
    {
        mAnnouncementInfo.Enqueue(info);
    }

    public void FixedUpdate()
    {

        if (_isCreat)
        {
            if (!Singleton<UISystem>.Instance.OpeningUI.Contains("RoleMessageUI"))
            {
                return;
            }
           
            if (Singleton<UISystem>.Instance.MainPlayerMessageUI._ui == null || Singleton<UISystem>.Instance.MainPlayerMessageUI._ui.AnnouncementObj == null)
            {
                CommonFunction.DebugLog("UISystem.Instance.MainPlayerMessageUI._ui== null|", LogType.Error);
                return;
            }

            // Filling an empty queue with one hint string means the CreatAnnouncement call below
            // always finds text, so it does not raise the flag again in the same step.
            if (mAnnouncementInfo.Count <= 0)
            {
                AddAnnouncementInfo( MonoSingleton<HintManager>.Instance.GetHintStr() );
            }
            CreatAnnouncement();
            _isCreat = false;
        }
    }

    public bool isCreat {
        set { _isCreat = value; }
        get { return _isCreat; }
    }

    public void CreatAnnouncement()
    {
        if (mAnnouncementInfo.Count <= 0)
        {
            _isCreat = true;
            return;
        }
        if (_announcementItem == null)
        {
            _announcementItem = ResourceLoadManager.Instance.LoadPrefab("Prefabs_Ui/ItemPrefabs/AnnouncementInfoItem");
        }

        GameObject _hpItemObj = Object.Instantiate(_announcementItem) as GameObject;
        _hpItemObj.transform.parent = Singleton<UISystem>.Instance.MainPlayerMessageUI._ui.AnnouncementObj;
        _hpItemObj.transform.localPosition = new Vector3(initPosX, 0, 0);
        _hpItemObj.transform.localScale = Vector3.one;
        UILabel _label = _hpItemObj.GetComponent<UILabel>();
        _label.text = mAnnouncementInfo.Dequeue();
    }
}
