/*
 * Declares PropData, a plain container for one prop: identity, level limits, quality, attributes,
 * icon, description and triggered skills. attributeData and Skillid start as empty instances.
 */
using UnityEngine;
using System.Collections.Generic;
using telnorix.proto.config;
using telnorix.proto.msg;

public class PropData
{
    //id号
    public int id;
    //名称
    public string name;

    //等级限制
    public int levellimit;
    //品质
    public uint quanlity;
    public Properties attributeData = new Properties();

    //属性数量
    public uint attributeAmount;
    //道具当前等级
    public uint itemCurlevel;
    //道具最大等级
    public uint itemMaxlevel;
    public uint unlockLevel;
    //图标
    public string spritename;
    //描述
    public string specification;
    //所需技能
    public List<ItemSkill> Skillid = new List<ItemSkill>();
    //触发技能概述
    public string triggertips;
}
