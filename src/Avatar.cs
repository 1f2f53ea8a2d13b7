/*
 * Describes one avatar item: its data and attribute records, plus the id, prefab name, part and
 * serial number copied from them into private fields with getters and setters. IsUsed marks
 * whether the item is worn.
 */
using telnorix.proto.config;

public class Avatar 
{
    public bool IsUsed;//代表装备是否穿戴
    private int _EquipID;
    private string _prefabName;
    private int _part;
    private string _serialNum;
    public AvatarData AvaData = new AvatarData();
    public AvatarAttributeData AttData = new AvatarAttributeData();
    public TAttribute AvaAttribute = new TAttribute();

    /// <summary>
    /// Call after AvaData and AttData are assigned; it copies from them, so an EquipID set earlier
    /// is replaced by AvaData.EquipID.
    /// </summary>
    public void Initialize()
    {
        SetEquipID(AvaData.EquipID);
        SetPrefabName(AvaData.PrefabName);
        SetPart(AvaData.Part);
        SetSerialNum(AvaData.SerialNum);
        // Attributes come from AttData.Attrubutedata, not from AvaData.
        AvaAttribute.SetAttributeAll(AttData.Attrubutedata);
    }
    /// <summary>
    /// 设置ID
    /// </summary>
    /// <param name="id"></param>
    public void SetEquipID(int id)
    {
        _EquipID = id;
    }
    /// <summary>
    /// 得到ID
    /// </summary>
    /// <returns></returns>
    public int GetEquipID()
    {
        return _EquipID;
    }
    /// <summary>
    /// 设置装备的位置
    /// </summary>
    /// <param name="part"></param>
    public void SetPart(int part)
    {
        _part = part;
    }

    public int GetPart()
    {
        return _part;
    }
    /// <summary>
    /// 设置预制名字
    /// </summary>
    /// <param name="pS"></param>
    public void SetPrefabName(string pS)
    {
        _prefabName = pS;
    }
   
    public string GetPrefabName()
    {
        return _prefabName;
    }

    public void SetSerialNum(string sN)
    {
        _serialNum = sN;
    }
    public string GetSerialNum()
    {
        return _serialNum;
    }
}
