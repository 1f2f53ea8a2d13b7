/*
 * Puts on or takes off one decoration, identified by a part code, across a character's
 * InvAvatarPoints. getslot maps codes 11 to 16 to slots. TakeOnOther loads the decoration prefab
 * through ResourceLoadManager, and its callback attaches it at every point whose slotlist includes
 * that slot. TakeOffOther detaches that slot at the same points.
 */
using UnityEngine;
using System.Collections.Generic;

public class WearOtherClass
{
    private Dictionary<string, Dictionary<string, Transform>> data = new Dictionary<string, Dictionary<string, Transform>>();
    
    public GameObject character;               //人物游戏对象
    public string loadPreName;               //加载头部装饰路径
    public int partnum;                     //部位

    Transform[] hips;
    InvAvatarPoint[] mAvatarPoints = null;
    InvAvatarPoint ip = null;

    public WearOtherClass(GameObject _character, string _loadPreName, int _partnum)
    {
        character = _character;
        loadPreName = _loadPreName;
        partnum = _partnum;
    }
    public void TakeOnOther()
    {
        // Path example: a loadPreName of "abc" loads Prefabs_Decorations/abc_1.0.
        ResourceLoadManager.Instance.AddLoad(ResourceLoadManager.ResourceType.Resource, "Prefabs_Decorations/" + loadPreName + "_1.0", TakeOnOtherCallback, true);
    }

    /// <summary>
    /// 穿上装饰品回调
    /// </summary>
    /// <param name="path"></param>
    /// <param name="obj"></param>
    public void TakeOnOtherCallback(string path, object obj)
    {
        // An unknown code maps to Slot.None here and still goes on to any point whose slotlist
        // contains None.
        InvAvatarPoint.Slot npart=getslot(partnum);
        GameObject go = obj as GameObject;
        // GetComponentsInChildren skips inactive objects by default, so points on inactive
        // children are not reached.
        mAvatarPoints = character.GetComponentsInChildren<InvAvatarPoint>();
        for (int i = 0; i < mAvatarPoints.Length; ++i)
        {
            ip = mAvatarPoints[i];

            if (ip.slotlist.Contains(npart))
            {
                // Each matching point gets its own clone, so two points listing the slot both show
                // the decoration.
                ip.Attach(go, npart);

            }

        }
    }
    
    public void TakeOffOther()
    {
        InvAvatarPoint.Slot npart = getslot(partnum);
        if (npart == InvAvatarPoint.Slot.None)
            return;
        mAvatarPoints = character.GetComponentsInChildren<InvAvatarPoint>();
        for (int i = 0; i < mAvatarPoints.Length; ++i)
        {
            ip = mAvatarPoints[i];

            if (ip.slotlist.Contains(npart))
            {
                // A null prefab makes Attach destroy whatever this slot holds at the point.
                ip.Attach(null, npart);
               
            }

        }
    }
    /// <summary>
    /// Codes outside 11 to 16 fall through to Slot.None.
    /// </summary>
    public InvAvatarPoint.Slot getslot(int num)
    {
        InvAvatarPoint.Slot part=InvAvatarPoint.Slot.None;
        switch(num)
        {
            case 11://帽子
                part = InvAvatarPoint.Slot.Hat;
                return part;
            case 12://翅膀
                part = InvAvatarPoint.Slot.Wing;
                return part;
            case 13://背景
                part = InvAvatarPoint.Slot.BG;
                return part;
            case 14://光环
                part = InvAvatarPoint.Slot.Aureole;
                return part;
            case 15://眼镜
                part = InvAvatarPoint.Slot.glasses;
                return part;
            case 16://骰子
                part = InvAvatarPoint.Slot.Dice;
                return part;
            default:
                return part;
        }
    }
}
