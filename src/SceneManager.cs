/*
 * Loads scenes by name in a coroutine, after marking every UI object registered with UISystem to
 * survive the load. NowSceneName, the caller's callback and the ChangeOver event all change or
 * fire one frame after the load call, so listeners see the new scene name only once the new scene
 * has replaced the old one.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// 场景切换。ChangeScene用Application.LoadLevel加载场景（旧场景中未DontDestroyOnLoad的对象随之销毁；
/// 界面管理登记的对象，如时装模型，保留），在之后的一帧完成切换：记下场景名，调用回调，再发出ChangeOver事件。
/// </summary>
public class SceneManager : MonoSingleton<SceneManager>
{
    /// <summary>
    /// 场景加载完成事件，参数为场景名
    /// </summary>
    public event Action<string> ChangeOver;

    private string _nowSceneName = GlobalConst.SCENE_BOOT;

    /// <summary>
    /// 当前场景名，切换完成后才改变
    /// </summary>
    public string NowSceneName
    {
        get { return _nowSceneName; }
    }

    public void ChangeScene(string sceneName, Action<string> callback)
    {
        StartCoroutine(LoadScene(sceneName, callback));
    }

    private IEnumerator LoadScene(string sceneName, Action<string> callback)
    {
        // Marking these before LoadLevel is what keeps UI objects, such as the fashion model,
        // alive through the switch; null entries are skipped.
        foreach (GameObject go in Singleton<UISystem>.Instance._UIObj.Values)
        {
            if (go != null)
            {
                DontDestroyOnLoad(go);
            }
        }
        Application.LoadLevel(sceneName);
        // Waiting one frame lets Application.LoadLevel finish before the name is updated.
        yield return null;
        _nowSceneName = sceneName;
        if (callback != null)
        {
            // The caller's callback always runs before ChangeOver subscribers.
            callback(sceneName);
        }
        if (ChangeOver != null)
        {
            ChangeOver(sceneName);
        }
    }
}
