// Stand-in for the content of the board scenes (GameScene1/2 and the guide scenes), which are not in
// the repository: the objects that the code counts instead of finding by name. The engine stand-in
// makes every other scene object as a blank placeholder when the code looks it up.
using Assets.Script.Common;
using UnityEngine;

public static class GameScene
{
    /// <summary>Lays out the board when a board scene has loaded, before the game state sets up the match.</summary>
    public static void Install()
    {
        MonoSingleton<SceneManager>.Instance.ChangeOver += name =>
        {
            // the guide scenes are all built on map 1 (map_1_1), which the game state only names after the load
            if (name.StartsWith("GameScene")) Build(Singleton<GameModule>.Instance.CurrentMapID);
            if (name.StartsWith("NewGuideGameScene")) Build(1);
        };
    }

    /// <summary>"Ceils": one cell a land of the map (CeilId 1..n, a collider on layer 11); the scene camera; "MoneyPos": Money1..4 (Middle and Higher come as placeholders when looked up).</summary>
    static void Build(int mapId)
    {
        MapInfo map = Singleton<PVEDataManager>.Instance.LandConfigData.GetMapInfoByID(mapId);
        for (int id = 1; map != null && id <= map.mMapInfo.Count; id++)
        {
            GameObject cell = GameObject.Find("Ceils/" + id);
            cell.GetComponent<Ceil>().CeilId = id;
            cell.layer = 11;
            cell.AddComponent<BoxCollider>();
        }
        GameObject.Find("GameSceneCamera").AddComponent<Camera>();
        foreach (string money in new[] { "Money1", "Money2", "Money3", "Money4" })
        {
            GameObject.Find("MoneyPos/" + money);
        }
    }
}
