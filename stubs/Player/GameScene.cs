// Stand-in for the content of the scenes, which are not in the repository: when Application.LoadLevel has
// loaded a scene, the objects of it that the code looks up by name or counts. The board scenes (GameScene1/2
// and the guide scenes) hold the board; ResultUIScene its root. Their further content is blank placeholders.
using Assets.Script.Common;
using UnityEngine;

public static class GameScene
{
    public static void Install()
    {
        Host.LevelLoaded = name =>
        {
            // the guide scenes are all built on map 1 (map_1_1), which the game state only names after the load
            if (name.StartsWith("GameScene")) Build(Singleton<GameModule>.Instance.CurrentMapID);
            if (name.StartsWith("NewGuideGameScene")) Build(1);
            if (name == "ResultUIScene") Host.MakeSceneObject(name);
        };
    }

    /// <summary>"Ceils": one cell a land of the map (CeilId 1..n, a collider on layer 11); the scene camera; "MoneyPos": exactly Money1..4, Middle and Higher.</summary>
    static void Build(int mapId)
    {
        MapInfo map = Singleton<PVEDataManager>.Instance.LandConfigData.GetMapInfoByID(mapId);
        Host.MakeSceneObject("Ceils");
        for (int id = 1; map != null && id <= map.mMapInfo.Count; id++)
        {
            GameObject cell = Host.MakeSceneObject("Ceils/" + id);
            cell.GetComponent<Ceil>().CeilId = id;
            cell.layer = 11;
            cell.AddComponent<BoxCollider>();
        }
        Transform money = new GameObject("MoneyPos").transform;
        foreach (string anchor in new[] { "Money1", "Money2", "Money3", "Money4", "Middle", "Higher" })
        {
            new GameObject(anchor).transform.parent = money;
        }
        foreach (string path in new[] { "GameScene/Cards/Card1", "GameScene/Cards/Card2", "GameScene/Cards/Card3", "GameScene/Cards/Card4",
            "Map", "GameRoles", "PlayerModelPos", "WinEffect" })
        {
            Host.MakeSceneObject(path);
        }
        Host.MakeSceneObject("GameSceneCamera").AddComponent<Camera>();
        for (int i = 1; i <= 8; i++)
        {
            Host.MakeSceneObject("GameScene/ChainEffPos/" + i);
        }
    }
}
