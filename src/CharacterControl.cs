/*
 * Holds a character's avatar, attribute and fashion-model managers, which Initialize creates and
 * initializes in that order, and builds Avatar objects by key from the avatar configuration. Two
 * public delegate fields let other code assign callbacks for attribute updates.
 */
using UnityEngine;

/// <summary>
/// 角色控制类
/// </summary>
public class CharacterControl
{
    //装备系统
    public AvatarManager AvaManager;

    //属性管理器系统；
    public AttributeManager AttrbtManager;

    //测试用
    public Avatar Ava;

    //NPC时装GameObject
    private GameObject _FashionModelScene;

    //属性更新接口
    public UpdateAttribute UpdateAtt = null;

    //属性更新代理
    public delegate void UpdateAttribute();

    //角色控制
    public FashionModelControl ModelPlayer = null;

    //属性更新接口
    public UpdateAttributeAlter UpdateAlter = null;

    //属性更新代理
    public delegate void UpdateAttributeAlter(int DiscountSpecialFee, int EscapeProb, int GoodcardsProb, int BuildDiscount, int RollPrecision, int BuyDiscount, int IncreaseHonor);

    public CharacterControl()
    {

    }


    public void Initialize()
    {
        AvaManager = new AvatarManager();
        AvaManager.Initialize();

        AttrbtManager = new AttributeManager();
        AttrbtManager.Initialize();

        ModelPlayer = new FashionModelControl();
        ModelPlayer.Initialize();
    }


    public void Uninitialize()
    {

    }

    public Avatar CreatAvatarbyKey(int key)
    {
        // Ava is replaced with a new Avatar before the key is checked, so an unknown key returns
        // null but leaves Ava holding an empty Avatar that was never initialized.
        Ava = new Avatar();

        if (MonoSingleton<Boot>.Instance.AvatarConfigDate.GetAvatarDate(key) == null)
        {
            return null;
        }

        Ava.SetEquipID(key);
        Ava.AvaData = MonoSingleton<Boot>.Instance.AvatarConfigDate.GetAvatarDate(key);
        Ava.AttData = MonoSingleton<Boot>.Instance.AvatarConfigDate.GetAvatarAttributeDate(key);
        Ava.Initialize();

        return Ava;
    }
}
