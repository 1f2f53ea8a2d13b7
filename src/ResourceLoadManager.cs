/*
 * Loads Unity objects from three sources and memoises them: Resources, asset-bundle files whose
 * path comes from UpdateVersionManager.Instance.GetFilePath, and the same files read through WWW
 * inside a coroutine. AddLoad is the dispatcher: the two synchronous sources answer before it
 * returns, while the WWW source answers on a later frame from a coroutine run on Boot.Instance.
 * Bundle loads and Resources loads share _resourceList. Bundles are keyed by resolved file path
 * and Resources loads by resource path. LoadPrefab and LoadTexture keep their own dictionaries and
 * cache every load. All callers go through the static Instance, so they share the same caches.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 资源加载管理器:加载：外部资源（Assetbundle）,内部资源
/// 提供缓存机制 在缓存中没有需要的资源才去加载
/// </summary>
public sealed class ResourceLoadManager
{
    /// <summary>
    /// Created once with the class; the private constructor keeps it the only instance.
    /// </summary>
    public static readonly ResourceLoadManager Instance = new ResourceLoadManager();

    /// <summary>
    /// 缓存
    /// </summary>
    private Dictionary<string, Object> _resourceList = new Dictionary<string, Object>();

    /// <summary>
    /// Filled only by LoadPrefab, so a path loaded here and through GetResources is cached twice,
    /// once in each dictionary.
    /// </summary>
    private Dictionary<string, GameObject> _resourceGameObjList = new Dictionary<string, GameObject>();
   /// <summary>
   /// Filled only by LoadTexture, in the same way.
   /// </summary>
   private Dictionary<string, Texture> _resourceTexList = new Dictionary<string, Texture>();

    private ResourceLoadManager()
    {
    }

    public enum ResourceType
    {
        Resource,            //内部资源
        AssetBundle,         //外部资源
        AssetBundleForWWW    //外部资源www（用于协程加载）
    }

    public DelegateLoadComplete OnLoadComplete;

    public delegate void DelegateLoadComplete(string path, System.Object obj);

    /// <summary>
    /// 加入读取队列
    /// </summary>
    /// <param name="vType"></param>
    /// <param name="vPathOrName"></param>
    /// <param name="callback"></param>
    /// <param name="vIsCache"></param>
    public void AddLoad(ResourceType vType, string vPathOrName, DelegateLoadComplete callback, bool vIsCache = true)
    {
        // For AssetBundle and Resource the callback runs synchronously, before AddLoad returns,
        // and is invoked without a null check, so a null callback throws there; only the WWW
        // branch tolerates null.
        switch (vType)
        {
            case ResourceType.AssetBundle:
                Object objAssetBundle = GetAssetBundle(vPathOrName, vIsCache);
                callback(vPathOrName, objAssetBundle);
                break;
            case ResourceType.Resource:
                Object obj = GetResources(vPathOrName, vIsCache);
                callback(vPathOrName, obj);
                break;
            case ResourceType.AssetBundleForWWW:
                // The coroutine is hosted on Boot.Instance because this class is not a
                // MonoBehaviour, so the callback fires on a later frame.
                Boot.Instance.StartCoroutine(GetAssetBundleForWWW(vPathOrName, callback, vIsCache));
                break;
        }
    }

    /// <summary>
    /// 获得外部资源
    /// </summary>
    /// <param name="vName"></param>
    /// <returns></returns>
    public IEnumerator GetAssetBundleForWWW(string vName, DelegateLoadComplete callback, bool vIsCache = true)
    {
        // The existence check comes before the cache lookup, so a cached entry is not returned
        // once its file is gone; the callback gets null instead.
        string path = UpdateVersionManager.Instance.GetFilePath(vName);
        if (!System.IO.File.Exists(path))
        {
            if (null != callback)
                callback(vName, null);
            yield break;
        }

        Object result = null;
        //缓存中有
        if (_resourceList.ContainsKey(path))
        {
            _resourceList.TryGetValue(path, out result);
            if (null != callback)
                callback(vName, result);
        }
        else
        {
            string filePath = string.Format("file:///{0}", path);
            WWW www = new WWW(filePath);
            yield return www;
            if (www.error == null)
            {
                // mainAsset is read before Unload(false), which releases the bundle but keeps the
                // loaded asset alive, so the cached object stays usable.
                result = www.assetBundle.mainAsset;
                www.assetBundle.Unload(false);
                www.Dispose();
                if (vIsCache)
                {
                    // Checked again because another coroutine for the same path may have stored it
                    // during the yield.
                    if (!_resourceList.ContainsKey(path))
                        _resourceList.Add(path, result);
                }
                //成功回调
                if (null != callback)
                    callback(vName, result);
            }
            else
            {
                //失败回调
                if (null != callback)
                    callback(vName, null);
            }
        }
    }

    /// <summary>
    /// Reads a local image file through WWW and passes the texture to a GetPic callback; nothing is
    /// cached.
    /// </summary>
    public IEnumerator GetLocalRes(string vPath, UpLoadFileManager.GetPic vCallback)
    {
        if (!System.IO.File.Exists(vPath))
        {
            if (null != vCallback)
                vCallback(null);
            Debug.LogError(vPath);
            yield break;
        }
        string filePath = string.Format("file:///{0}", vPath);
        WWW www = new WWW(filePath);
        yield return www;
        // The callback runs only on a successful read; after a WWW error it is not called, unlike
        // the missing-file case above.
        if (www.error == null && null != vCallback)
        {
            vCallback(www.texture);
        }
        www.Dispose();
    }

    /// <summary>
    /// Same flow as GetLocalRes, differing only in the callback delegate type.
    /// </summary>
    public IEnumerator GetLocalTex(string vPath, UpLoadNoticeFileManager.GetTex vCallback)
    {
        if (!System.IO.File.Exists(vPath))
        {
            if (null != vCallback)
                vCallback(null);
            Debug.LogError(vPath);
            yield break;
        }
        string filePath = string.Format("file:///{0}", vPath);
        WWW www = new WWW(filePath);
        yield return www;
        if (www.error == null && null != vCallback)
        {
            vCallback(www.texture);
        }
        www.Dispose();
    }

    /// <summary>
    /// 通过assetbundle读取资源
    /// </summary>
    /// <param name="vName"></param>
    /// <param name="vIsCache"></param>
    /// <returns></returns>
    public Object GetAssetBundle(string vName, bool vIsCache = true)
    {
        string path = UpdateVersionManager.Instance.GetFilePath(vName);

        CommonFunction.DebugLog(path, LogType.Log);
        Object result = null;
        if (!System.IO.File.Exists(path))
        {
            return result;
        }
        //缓存中有
        if (_resourceList.ContainsKey(path))
        {
            _resourceList.TryGetValue(path, out result);
            return result;
        }

        Debug.Log(path);
        // Synchronous load; the bundle is unloaded with false right after mainAsset is read, so
        // the asset outlives it.
        AssetBundle bundle = AssetBundle.CreateFromFile(path);
        result = bundle.mainAsset;
        bundle.Unload(false);

        if (vIsCache)
        {
            if (!_resourceList.ContainsKey(path))
                _resourceList.Add(path, result);
        }
        return result;
    }

    /// <summary>
    /// 通过资源加载系统读取
    /// </summary>
    /// <param name="vPath"></param>
    /// <returns></returns>
    public Object GetResources(string vPath, bool vIsCache = true)
    {
        Object result = null;
        //缓存中有
        if (_resourceList.ContainsKey(vPath))
        {
            _resourceList.TryGetValue(vPath, out result);
        }
        else
            result = Resources.Load(vPath);

        // With vIsCache false a cached value is still returned, but a fresh load is not stored;
        // when caching, whatever Resources.Load returned is stored, null included, and later calls
        // get that value back.
        if (vIsCache)
        {
            if (!_resourceList.ContainsKey(vPath))
                _resourceList.Add(vPath, result);
        }
        return result;
    }

    public GameObject LoadPrefab(string vPerfabPath)
    {
        GameObject result = null;
        //缓存中有
        if (_resourceGameObjList.ContainsKey(vPerfabPath))
        {
            _resourceGameObjList.TryGetValue(vPerfabPath, out result);
            return result;
        }

        result = Resources.Load(vPerfabPath) as GameObject;
        // Added whether or not the load succeeded; the key check above keeps Add from throwing on
        // a repeated path.
        _resourceGameObjList.Add(vPerfabPath, result);
        return result;
    }
    public Texture LoadTexture(string vPath)
    {
        Texture result = null;
        //缓存中有
        if (_resourceTexList.ContainsKey(vPath))
        {
            _resourceTexList.TryGetValue(vPath, out result);
            return result;
        }

        // An asset that is not a Texture casts to null, and that null is what gets cached.
        result= Resources.Load(vPath) as Texture;
        _resourceTexList.Add(vPath, result);
        return result;
    }
}
