/*
 * Keeps the list of worn avatars and puts them on the character model. CreatAvatarbyKey builds an
 * Avatar from config, WearAvatar swaps it in for a worn item on the same part and asks AvatarShow
 * to display it, and TakeOffAvatar only drops an item from the list. Initialize must run first,
 * and SetCharactorModel supplies the model that WearAvatar passes on.
 */
using System.Collections.Generic;
using UnityEngine;
using telnorix.proto.config;

public class AvatarManager
{
    /// <summary>
    /// 当前穿戴的装备列表
    /// </summary>
    public List<Avatar> AvatarsList;
    /// <summary>
    /// 人物的GameObject
    /// </summary>
    public GameObject CharactorModel;
    /// <summary>
    /// 目前脱的装备
    /// </summary>
    public Avatar OldAvatar;
    public AvatarShow avatarShow;
    public Avatar avatar;
    public void Initialize()
    {
        AvatarsList = new List<Avatar>();
        OldAvatar = new Avatar();
        avatarShow = new AvatarShow();
    }
    /// <summary>
    /// 通过传入的key创建某一个avatar
    /// </summary>
    /// <param name="key"></param>
    public Avatar CreatAvatarbyKey(int key)
    {
        // The shared avatar field is replaced on every call, even when the key has no config and
        // null is returned.
        avatar = new Avatar();
        if (Boot.Instance.AvatarConfigDate.GetAvatarDate(key) == null)
        {
            return null;
        }
        // Initialize below overwrites this id with AvaData.EquipID.
        avatar.SetEquipID(key);
        avatar.AvaData = Boot.Instance.AvatarConfigDate.GetAvatarDate(key);
        avatar.AttData = Boot.Instance.AvatarConfigDate.GetAvatarAttributeDate(key);
        avatar.Initialize();
        return avatar;
    }
    /// <summary>
    /// 穿上装备
    /// </summary>
    /// <param name="Ava"></param>
    public void WearAvatar(Avatar Ava)
    {
        if (Ava == null)
        {
            CommonFunction.DebugLog("ava   is  null",LogType.Log);
            return;
        }
        // Only the first worn item on the same part is removed and kept in OldAvatar.
        for (int i = 0; i < AvatarsList.Count; i++)
        {
            if (AvatarsList[i].GetPart() == Ava.GetPart())
            {
                OldAvatar = AvatarsList[i];
                TakeOffAvatar(AvatarsList[i]);
                break;

            }
        }
        Ava.IsUsed = true;
        if (AvatarsList.Count == 0)
        {
        }
        AvatarsList.Add(Ava);
        // Parts 1 to 4 go to WearClothe with the serial number; any other part goes to WearOther
        // without it.
        if (Ava.GetPart() == 1 || Ava.GetPart() == 2 || Ava.GetPart() == 3 || Ava.GetPart() == 4)
        {
            avatarShow.WearClothe(CharactorModel, Ava.GetPrefabName(), Ava.GetPart(),Ava.GetSerialNum());
        }
        else
        {
            avatarShow.WearOther(CharactorModel, Ava.GetPrefabName(), Ava.GetPart());
        }
    }

    /// <summary>
    /// 传入人物的GameObject
    /// </summary>
    /// <param name="go"></param>
    public void SetCharactorModel(GameObject go)
    {
        CharactorModel = go;
    }
    /// <summary>
    /// 脱下装备
    /// </summary>
    /// <param name="Ava"></param>
    public void TakeOffAvatar(Avatar Ava)
    {
        if (Ava == null)
            return;
        // Leaves IsUsed and the model untouched.
        AvatarsList.Remove(Ava);
    }

}
