/*
 * Replaces one hair or body skin on a character with a version from a loaded avatar prefab.
 * TakeOnClothe requests the prefab through ResourceLoadManager. WearClotheCallback then clones it
 * and indexes its skinned meshes by part and item id. It remaps the chosen mesh's bones onto the
 * character's own transforms by name, copies mesh, bones and materials onto the character's
 * renderer, and destroys the clone.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Swaps the mesh, bones and materials of one body or hair part on a character, taken from a loaded
/// avatar prefab whose skinned meshes are named gender_part_id, e.g. female_hair_h1.
/// </summary>
public class WearClothe
{
    /// <summary>
    /// Maps a part key (the first two name segments joined) to item id to mesh transform; it is
    /// filled and cleared within one callback.
    /// </summary>
    private Dictionary<string, Dictionary<string, Transform>> data = new Dictionary<string, Dictionary<string, Transform>>();
    public string loadPreName;               //加载穿衣服粒子路径
    public int kindNum;                     //衣服种类
    public string item;                     //衣服id
    public GameObject character;               //人物游戏对象
    Transform[] hips;
    
    private InvAvatarPoint[] mAvatarPoints;
    private InvAvatarPoint ip;

    public WearClothe(GameObject _character,string _loadPreName, int _kindNum, string _item)
    {
        character = _character;
        loadPreName = _loadPreName;
        kindNum = _kindNum;
        item = _item;
        CommonFunction.DebugLog(loadPreName, LogType.Log);
    }
    
    /// <summary>
    /// 穿上服装
    /// </summary>
    public void TakeOnClothe()
    {
        // Path example: a loadPreName of "abc" loads Prefabs_Avatar/abc_1.0.
        ResourceLoadManager.Instance.AddLoad(ResourceLoadManager.ResourceType.Resource, "Prefabs_Avatar/" + loadPreName + "_1.0", WearClotheCallback, true);
    }
    public void WearClotheCallback(string path, object obj)
    {
        string name=string.Empty;

        // kindNum 1 to 4 picks the character child to replace, and the same string is the part key
        // looked up in data; data must hold that part with this item id, or the lookup throws
        // KeyNotFoundException.
        switch (kindNum)
        {
            case 1:
                name = "femalehair";
                break;
            case 2:
                name = "femalebody";
                break;
            case 3:
                name = "malehair";
                break;
            case 4:
                name = "malebody";
                break;
            default:
                break;
        }

        // Any other kindNum returns before the prefab is cloned, so nothing is created.
        if (name == string.Empty)
        {
            return;
        }

        GameObject go = obj as GameObject;
        GameObject g = Object.Instantiate(go) as GameObject;

        SkinnedMeshRenderer[] skindmeshRenderer = g.GetComponentsInChildren<SkinnedMeshRenderer>(true);
        foreach (SkinnedMeshRenderer smr in skindmeshRenderer)
        {
            //Prefabs/Avatar/femalehair_BaoLiTou_h_Mesh
            string[] ss = smr.name.Split('_');

            // A mesh name with fewer than three segments throws when indexed, and a repeated
            // part-and-id pair makes Dictionary.Add throw.
            if (!data.ContainsKey(ss[0] + ss[1]))
            {
                data.Add(ss[0] + ss[1], new Dictionary<string, Transform>());
            }
            data[ss[0] + ss[1]].Add(ss[2], smr.transform);
        }

        if (character.gameObject.GetComponentsInChildren<Transform>() != null)
        {
            hips = character.gameObject.GetComponentsInChildren<Transform>();
        }
        else
        {
            CommonFunction.DebugLog("Error  hips == null", LogType.Log);
            return;
        }

        //获取模型身上的Skin组件
        SkinnedMeshRenderer targetSmr = character.transform.FindChild(name).GetComponent<SkinnedMeshRenderer>();
        //获取装备身上的Skin组件
        SkinnedMeshRenderer sourceSmr = data[name][item].GetComponent<SkinnedMeshRenderer>();
        //装备与新的身体骨骼数量不相等  要从新生成并匹配名字
        List<Transform> bons = new List<Transform>();

        // For each source bone, the first same-named transform anywhere under the character is
        // used; a bone with no match adds no entry.
        foreach (Transform t in sourceSmr.bones)
        {
            foreach (Transform t2 in hips)
            {
                if (t2.name == t.name)
                {
                    bons.Add(t2);
                    break;
                }
            }
        }
		//装备 skin 替换身体的 skin
        targetSmr.sharedMesh = sourceSmr.sharedMesh;
        targetSmr.bones = bons.ToArray();
        targetSmr.materials = sourceSmr.materials;
		//删除克隆出装备
        Object.Destroy(g);
        // Clearing data lets the same instance run the callback again without duplicate-key
        // errors.
        data.Clear();
    }
}
