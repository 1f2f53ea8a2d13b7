/*
 * Plain data holders for a player shown in a room and for an equipped item with its level, id and
 * skills. There is no logic, and every list field starts as an empty list, so it is null only if
 * reassigned.
 */
using System.Collections.Generic;
using telnorix.proto.msg;
using System;

/// <summary>
/// Equipped item entry; skillids starts empty.
/// </summary>
public class eqipmentProp
{
    public int   level;
    public Int32 id;
    public List<ItemSkill> skillids = new List<ItemSkill>();
}
public  class RoomPlayer
{
    public string CharName;
    public Int32 Charid;
    public int AccountID;
    public string AccountName;
    public int Gender;
    public int GoldNumber;
    public int DiamondNumber;
    public int Honour;
    public int RoleLevel;
    public int Exp;
    public int Max_exp;
    public uint Equippropmaxnumber;
    public List<Item> MyAvtar = new List<Item>();
    public List<Item> MyProp = new List<Item>();
    public List<Phrase> MyChatPrase = new List<Phrase>();
    public List<BaseInfo> MyFriends = new  List<BaseInfo>();
    public string Icon;
    public Properties MainPlayerProperties;
    public List<int> Roleavatarlist = new List<int>();
    public List<eqipmentProp> RoleEquipmentProplist = new List<eqipmentProp>();
    public ItemInRoom PropInRoom;
    public int MainPlayercharm;
    public int MainPlayerHp;
    public bool IsRoomMaster;
    public int RoomPosition;
    public int TeamID;
    public bool is_ready;
    public List<int> RoomPosMessage = new List<int>();
}
