/*
 * Gives each subclass T one static instance. Instance returns the one registered in Awake; failing
 * that, it adopts an active T found in the scene and calls Init on it, or else it creates a new
 * GameObject holding T. OnApplicationQuit clears the reference.
 */
using UnityEngine;

/// <summary>
/// MonoSingleton<xxx>使用方式：
/// 1.脚本继承MonoSingleton<xxx>，通过xxx.Instance访问
/// 2.场景中没有该对象时，会自动创建一个GameObject并挂在Boot节点下
/// </summary>
/// <typeparam name="T"></typeparam>
public abstract class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
{
    public static T Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = FindObjectOfType(typeof(T)) as T;
                if (m_Instance == null)
                {
                    m_Instance = new GameObject(typeof(T).ToString(), typeof(T)).GetComponent<T>();
                    // Requires a GameObject named Boot to exist in the scene.
                    m_Instance.transform.parent = GameObject.Find("Boot").transform;
                }
                else
                {
                    m_Instance.Init();
                }
            }
            return m_Instance;
        }
    }
    
    protected MonoSingleton()
    { }



    private static T m_Instance;

    void Awake()
    {
        if (m_Instance == null)
        {
            m_Instance = this as T;
            m_Instance.Init();
        }
    }
    public virtual void Init()
    { }



    void OnApplicationQuit()
    {
        m_Instance = null;
    }




}
