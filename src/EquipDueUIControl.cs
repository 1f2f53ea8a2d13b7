/*
 * Runs the expired-equipment dialog. Initialize builds or reuses the EquipDueUI view, loads the
 * item prefab and wires both buttons. SetInfo then adds one EquipItem per entry of an
 * EquipDueNotice to the grid and states the count. Either button closes the dialog and destroys
 * the created items. The store button also closes HallUI, opens FashionUI with the hall's render
 * texture and fills its closet.
 */
using UnityEngine;
using System.Collections.Generic;
using telnorix.proto.msg;

public class EquipDueUIControl : UIBase
{
    public EquipDueUI _ui;
    public GameObject DueItemPrefab;
    public List<GameObject> DueItemObj = new List<GameObject>();

    public override void Initialize()
    {
        // The view object is kept across calls; its widgets are looked up again on every
        // Initialize.
        if (_ui == null)
        {
            _ui = new EquipDueUI();
        }
        _ui.Initialize();
        DueItemPrefab = ResourceLoadManager.Instance.GetResources(@"Prefabs_UI/ItemPrefabs/EquipDueItem", true) as GameObject;
        // Assigning onClick replaces any earlier handler, so repeated Initialize calls do not
        // stack; Uninitialize sets both back to null.
        UIEventListener.Get(_ui.ConfirmBtnUIButton.gameObject).onClick = OnClickConfirm;
        UIEventListener.Get(_ui.GotoStoreBtnUIButton.gameObject).onClick = OnClickStore;
    }

    public override void Uninitialize()
    {
        UIEventListener.Get(_ui.ConfirmBtnUIButton.gameObject).onClick = null;
        UIEventListener.Get(_ui.GotoStoreBtnUIButton.gameObject).onClick = null;
    }

    /// <summary>
    /// 显示自己过期的装扮
    /// </summary>
    /// <param name="avatarInfo"></param>
    public void SetInfo(EquipDueNotice avatarInfo)
    {
        // Items from an earlier call are not removed here; DueItemObj keeps growing until a button
        // runs DestoryItems.
        var count = avatarInfo.avatar_list.Count;
        for (int i = 0; i < count; i++)
        {
            GameObject obj = CommonFunction.InstantiateObject(DueItemPrefab, _ui.GridUIGrid.transform);
            obj.GetComponent<EquipItem>().SetInfo(avatarInfo.avatar_list[i].ava_id);
            DueItemObj.Add(obj);
        }
        // Reposition lays out the new children, then ResetPosition returns the scroll view to its
        // start.
        _ui.GridUIGrid.Reposition();
        _ui.InfoViewUIScrollView.ResetPosition();
        // With 3 expired entries the text reads 您有3件装扮已过期！.
        _ui.InfoTextUILabel.text = string.Format("您有{0}件装扮已过期！",count);
    }

    /// <summary>
    /// 进入商店
    /// </summary>
    /// <param name="go"></param>
    private void OnClickStore(GameObject go)
    {
        Singleton<UISystem>.Instance.CloseGameUI(EquipDueUI.UIName);
        Singleton<UISystem>.Instance.CloseGameUI("HallUI");
        Singleton<UISystem>.Instance.ShowGameUI("FashionUI");
        // FashionUI shows the same render texture that HallUI provides.
        Singleton<UISystem>.Instance.FashionUI._ui.GetUITexture().mainTexture = Singleton<UISystem>.Instance.HallUI._ui.GetrenderTexture();
        Singleton<UISystem>.Instance.FashionUI.AutoAddMyClosetItems();
        DestoryItems();
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    /// <param name="go"></param>
    private void OnClickConfirm(GameObject go)
    {
        Singleton<UISystem>.Instance.CloseGameUI(EquipDueUI.UIName);
        DestoryItems();
    }
    /// <summary>
    /// 销毁生成的Item
    /// </summary>
    private void DestoryItems()
    {
        for (int i = 0; i < DueItemObj.Count; i++)
        {
            // Object here is UnityEngine.Object, since System is not imported.
            Object.Destroy(DueItemObj[i]);
        }
        // Cleared so the list holds no references to destroyed objects.
        DueItemObj.Clear();
    }
}
