/*
 * Renders a model into an off-screen texture per string key. GetRenderTexture first releases
 * anything already stored under the key, then creates a RenderTexture and a camera parented to the
 * model that draws into it, and records both in two dictionaries. DestoryObj and Uninitialize tear
 * these down, so a key never holds more than one camera and texture at a time.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 3D 模型渲染到贴图：每个 key 一台挂在模型前方的相机和一张 RenderTexture，UITexture 显示这张贴图。
/// </summary>
public class RenderTextureManager : MonoSingleton<RenderTextureManager>
{
    private Dictionary<string, GameObject> _cameras = new Dictionary<string, GameObject>();
    private Dictionary<string, RenderTexture> _textures = new Dictionary<string, RenderTexture>();

    public void Initialize()
    {
        Uninitialize();
    }

    public void Uninitialize()
    {
        // Keys are copied first because DestoryObj removes entries from the dictionaries while the
        // loop runs.
        List<string> keys = new List<string>(_textures.Keys);
        for (int i = 0; i < keys.Count; i++)
        {
            DestoryObj(keys[i]);
        }
    }

    public RenderTexture GetRenderTexture(string key, GameObject model, int width, int height, int depth, RenderTextureFormat format)
    {
        // Releasing the old pair first is what keeps the Dictionary.Add calls below from throwing
        // on a key that is requested again.
        DestoryObj(key);
        RenderTexture texture = new RenderTexture(width, height, depth, format);
        GameObject cameraObj = new GameObject("RenderTextureCamera_" + key);
        cameraObj.transform.parent = model.transform;
        // In the model's local space the camera sits one unit up and three units in front, turned
        // 180 degrees so it looks back at the model.
        cameraObj.transform.localPosition = new Vector3(0f, 1f, 3f);
        cameraObj.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
        cameraObj.AddComponent<Camera>().targetTexture = texture;
        _cameras.Add(key, cameraObj);
        _textures.Add(key, texture);
        return texture;
    }

    public RenderTexture GetRenderTexture(string key, GameObject model, int width, int height, int depth, int format)
    {
        // The integer is cast straight to the enum with no range check.
        return GetRenderTexture(key, model, width, height, depth, (RenderTextureFormat)format);
    }

    //释放 key 对应的相机和贴图
    public void DestoryObj(string key)
    {
        GameObject cameraObj;
        if (_cameras.TryGetValue(key, out cameraObj))
        {
            // Unity's null check skips a camera already destroyed along with its parent model, but
            // the key is still removed.
            if (cameraObj != null)
            {
                Destroy(cameraObj);
            }
            _cameras.Remove(key);
        }
        RenderTexture texture;
        if (_textures.TryGetValue(key, out texture))
        {
            Destroy(texture);
            _textures.Remove(key);
        }
    }
}
