/*
 * Wraps seven PVE config tables, built by Initialize, behind lookups for dungeons, levels, NPCs,
 * drops, start info and dialogue. Neighbours are found by chaining ids: a level's dungeon field
 * leads to its dungeon, and next_id or pre_id lead to the adjacent level or dungeon. A null at a
 * checked step returns null. Drop results get icon names through GetIconNameByType, which reads
 * Boot's prop and avatar tables, so both Initialize here and Boot.ReadConfig must have run first.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using telnorix.proto.msg;

public class PVEDataManager : Singleton<PVEDataManager>
{
    #region public member
    public PVENPCConfig PVENPCConfigData;

    public PVEDropConfig PVEDropConfigData;

    public PVEDungeonConfig PVEDungeonConfigData;

    public PVELevelConfig PVELevelConfigData;

    public PVEStartInfoConfig PVEStartInfoConfigData;

    public PVEDialogConfig PVEDialogConfigData;

    public LandConfig LandConfigData;

    #endregion

    /// <summary>
    /// The getters dereference these fields, so calling any of them before Initialize throws
    /// NullReferenceException.
    /// </summary>
    public void Initialize()
    {
        this.PVENPCConfigData = new PVENPCConfig();
        this.PVEDropConfigData = new PVEDropConfig();
        this.PVEDungeonConfigData = new PVEDungeonConfig();
        this.PVELevelConfigData = new PVELevelConfig();
        this.PVEStartInfoConfigData = new PVEStartInfoConfig();
        this.PVEDialogConfigData = new PVEDialogConfig();
        this.LandConfigData = new LandConfig();
    }

    public void Uninitialize()
    {

    }

    public DungeonData GetDungeonByID(int dungeonID)
    {
        return this.PVEDungeonConfigData.GetDungeonDataByID(dungeonID);
    }

    /// <summary>
    /// Returns null when the current id has no dungeon; otherwise it follows next_id. For example,
    /// dungeon 2 with next_id 3 yields dungeon 3.
    /// </summary>
    public DungeonData GetNextDungeon(int currentDungeonID)
    {
        DungeonData curData = this.PVEDungeonConfigData.GetDungeonDataByID(currentDungeonID);
        if (curData == null) return null;
        return this.PVEDungeonConfigData.GetDungeonDataByID(curData.next_id);
    }

    public DungeonData GetPreDungeon(int currentDungeonID)
    {
        DungeonData curData = this.PVEDungeonConfigData.GetDungeonDataByID(currentDungeonID);
        if (curData == null) return null;
        return this.PVEDungeonConfigData.GetDungeonDataByID(curData.pre_id);
    }

    /// <summary>
    /// Takes two hops: from the level to its dungeon field, then to that dungeon's next_id. Level
    /// 12 in dungeon 2, whose next_id is 3, returns dungeon 3. A missing level or dungeon returns
    /// null.
    /// </summary>
    public DungeonData GetNextDungeonByLevelID(int levelID)
    {
        LevelData ld = this.PVELevelConfigData.GetLevelByID(levelID);
        if (ld == null) return null;

        DungeonData cuDungeon = this.PVEDungeonConfigData.GetDungeonDataByID(ld.dungeon);
        if (cuDungeon == null) return null;

        return this.PVEDungeonConfigData.GetDungeonDataByID(cuDungeon.next_id);
    }

    /// <summary>
    /// Follows the same chain as GetNextDungeonByLevelID, but uses pre_id at the last hop.
    /// </summary>
    public DungeonData GetPreDungeonByLevelID(int levelID)
    {
        LevelData ld = this.PVELevelConfigData.GetLevelByID(levelID);
        if (ld == null) return null;

        DungeonData cuDungeon = this.PVEDungeonConfigData.GetDungeonDataByID(ld.dungeon);
        if (cuDungeon == null) return null;

        return this.PVEDungeonConfigData.GetDungeonDataByID(cuDungeon.pre_id);
    }

    public DungeonData GetDungeonByLevelID(int levelID)
    {
        LevelData ld = this.PVELevelConfigData.GetLevelByID(levelID);
        if (ld == null) return null;

        return this.PVEDungeonConfigData.GetDungeonDataByID(ld.dungeon);
    }

    public DungeonData GetDefaultDungeon(DungeonTypeEnum type)
    {
        return this.PVEDungeonConfigData.GetDefaultDungeon(type);
    }

    /// <summary>
    /// The filter defaults to SwitchTypeEnum.Open and is passed straight to the level table.
    /// </summary>
    public List<LevelData> GetLevelListByChapter(int dungeonID, int chapter, SwitchTypeEnum type = SwitchTypeEnum.Open)
    {
        return this.PVELevelConfigData.GetLevelsByChapter(dungeonID, chapter, type);
    }

    public List<LevelData> GetLevelListByDungeonID(int dungeonID, SwitchTypeEnum type = SwitchTypeEnum.Open)
    {
        return this.PVELevelConfigData.GetLevelsByDungeon(dungeonID, type);
    }

    public LevelData GetLevelByID(int levelID)
    {
        return this.PVELevelConfigData.GetLevelByID(levelID);
    }

    /// <summary>
    /// Follows next_id within the level table and returns null if the current level is not found.
    /// </summary>
    public LevelData GetNextLevel(int curretLevelID)
    {
        LevelData ld = this.PVELevelConfigData.GetLevelByID(curretLevelID);
        if (ld == null) return null;

        return this.PVELevelConfigData.GetLevelByID(ld.next_id);
    }

    public LevelData GetPreLevel(int curretLevelID)
    {
        LevelData ld = this.PVELevelConfigData.GetLevelByID(curretLevelID);
        if (ld == null) return null;

        return this.PVELevelConfigData.GetLevelByID(ld.pre_id);
    }

    public NPCData GetNPCByID(int npcID)
    {
        return this.PVENPCConfigData.GetNPCDataByID(npcID);
    }

    /// <summary>
    /// The level's drop_id selects the drop. Each entry in its item_list gets its icon set in place
    /// before returning, overwriting any earlier value.
    /// </summary>
    public DropData GetDropByLevelID(int levelID)
    {
        LevelData ld = this.PVELevelConfigData.GetLevelByID(levelID);
        if (ld == null) return null;

        DropData dd = this.PVEDropConfigData.GetDropDataByID(ld.drop_id);
        if (dd == null) return null;

        foreach (var item in dd.item_list)
        {
            item.icon = this.GetIconNameByType(item.type, item.id);
        }

        return dd;
    }

    /// <summary>
    /// Fills icons the same way as GetDropByLevelID, but starts from a drop id.
    /// </summary>
    public DropData GetDropByDropID(int dropID)
    {
        DropData dd = this.PVEDropConfigData.GetDropDataByID(dropID);
        if (dd == null) return null;
        foreach (var item in dd.item_list)
        {
            item.icon = this.GetIconNameByType(item.type, item.id);
        }
        return dd;
    }

    /// <summary>
    /// Returns whatever GetDropItemsByID gives; unlike GetDropByDropID, it sets no icons.
    /// </summary>
    public List<ItemData> GetDropItemsByDropID(int dropID)
    {
        return this.PVEDropConfigData.GetDropItemsByID(dropID);
    }

    public StartInfoData GetStartInfoByLevelID(int levelID)
    {
        LevelData ld = this.PVELevelConfigData.GetLevelByID(levelID);
        if (ld == null) return null;

        return this.PVEStartInfoConfigData.GetStartInfoByID(ld.startInfo);
    }

    public StartInfoData GetStartInfoByID(int startID)
    {
        return this.PVEStartInfoConfigData.GetStartInfoByID(startID);
    }

    /// <summary>
    /// Item maps to Boot's prop spritename, both avatar types map to the avatar Icon, and Gold and
    /// Daimond map to fixed sprite names. Any other type, or a lookup that finds no entry, gives an
    /// empty string.
    /// </summary>
    public string GetIconNameByType(ItemTypeEnum type, int id)
    {
        string iconName = string.Empty;

        switch (type)
        {
            case ItemTypeEnum.Item:
                PropData prop = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData(id);
                if (prop != null) iconName = prop.spritename;
                break;
            case ItemTypeEnum.Avatar_Male:
            case ItemTypeEnum.Avatar_Female:
                AvatarData avatar = MonoSingleton<Boot>.Instance.AvatarConfigDate.GetAvatarDate(id);
                if (avatar != null) iconName = avatar.Icon;
                break;
            case ItemTypeEnum.Gold:
                iconName = "golds";
                break;
            case ItemTypeEnum.Daimond:
                iconName = "diamonds";
                break;
            default:
                break;
        }

        return iconName;
    }

    public DialogData GetDialogByID(int id)
    {
        return this.PVEDialogConfigData.GetDialogByID(id);
    }

    public DialogData GetRandomDialogByNPC(int npcID)
    {
        NPCData nd = this.PVENPCConfigData.GetNPCDataByID(npcID);
        if (nd == null) return null;
        // A missing NPC or an empty dialogue list returns null, which also keeps Random.Range from
        // being called with a count of zero.
        if (nd.dialogueList == null || nd.dialogueList.Count < 1) return null;

        // Integer Random.Range excludes the upper bound, so with three dialogue ids the index is
        // 0, 1 or 2.
        int index = UnityEngine.Random.Range(0, nd.dialogueList.Count);
        int dialogID = nd.dialogueList[index];

        return this.PVEDialogConfigData.GetDialogByID(dialogID);
    }

    public ItemData ConverToItemData(DropItemInfo info)
    {
        // Null input gives null. Otherwise id and num are cast to int, type is cast to
        // ItemTypeEnum, and the icon is resolved as for drops.
        if (info == null) return null;
        ItemData item = new ItemData();

        item.id = (int)info.id;
        item.number = (int)info.num;
        item.type = (ItemTypeEnum)info.type;
        item.icon = this.GetIconNameByType(item.type, item.id);
        return item;
    }
}
