/// <summary>
/// Plain data record for one owned avatar item, with identity, equip state, timing, display and
/// price fields, and no behavior beyond an empty constructor.
/// </summary>
public class MyChestAvatar
{
    public uint AvatarID;
    public ulong Uuid;
    public int Result;
    public int IsEquipOn;
    public int SurplusTime;//剩余时间
    public int RemainTime;//剩余时间描述 -1显示永久 -2显示已到期 
    public uint DurTime;//持续时间
    public string IconAtlas;
    public string Icon;
    public string AvatarName;
    public int Part;
    public int Gender;
    public int Price;
    public int Discount;


    public MyChestAvatar()
    {

    }

}
