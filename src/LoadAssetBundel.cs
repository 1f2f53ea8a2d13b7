using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 加载UnitWebdate 加载資源
/// </summary>
public class LoadAssetBundel : Singleton<LoadAssetBundel>
{
    /// <summary>
    /// 获取路径
    /// </summary>
    public static readonly string PathURL = "jar:file://" + Application.dataPath + "!/assets/assetbundle/Android/PackedFiles/";
    private WWW www;
    private Dictionary<string, UnityEngine.Object> _resourceList = new Dictionary<string, UnityEngine.Object>();      
    /// <summary>
    /// 加载的unitWebdate
    /// </summary>
    /// <param name="prefabname">加载的资源</param>
    /// <param name="vIsCache">可不传</param>
    /// <returns></returns>
    public UnityEngine.Object load(string prefabname, bool vIsCache = true)
    {
        // The cache key is the full path, so the same name always maps to one entry. The
        // "_1.0.unity3d" suffix is fixed.
        string realpatch = PathURL + prefabname + "_1.0.unity3d";
        UnityEngine.Object result = null;

        if (_resourceList.ContainsKey(realpatch))
            _resourceList.TryGetValue(realpatch, out result);
        else
        {
            www = new WWW(realpatch);
            // A null bundle is logged and load returns null.
            if (www.assetBundle == null)
            {
                CommonFunction.DebugLog("www.assetBundle ==null", LogType.Log);
                return result;
            }
            AssetBundle bundle = www.assetBundle;
            result = bundle.mainAsset;
            CommonFunction.DebugLog("result", LogType.Log);
            // Unload(false) frees the bundle but keeps mainAsset alive, so the cached object stays
            // usable.
            bundle.Unload(false);

            // With vIsCache false, every call reloads the bundle from disk.
            if (vIsCache == true)
                if (_resourceList.ContainsKey(realpatch) == false)
                    _resourceList.Add(realpatch, result);
        }
        return result;

    }
    /// <summary>
    /// 资源释放
    /// </summary>
    public void Unload()
    {
        // This uses the last WWW from load. It does nothing if load never reached the WWW step.
        if (www != null && www.assetBundle != null)
            www.assetBundle.Unload(false);//set false to unload only the Asset Bundle, not assets that were created
    }
}
