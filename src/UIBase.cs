/// <summary>
/// 所有界面控制类的基类。控制类由UISystem用new创建并缓存，不是MonoBehaviour：
/// 显示界面时调用Initialize，关闭时调用Uninitialize，删除界面（DelGameUI/DelAllUI）时调用Destroy。
/// </summary>
public class UIBase
{
    public virtual void Initialize()
    {
    }

    public virtual void Uninitialize()
    {
    }

    /// <summary>
    /// The screen object is destroyed by UISystem; overrides drop what they keep of it.
    /// </summary>
    public virtual void Destroy()
    {
    }

    /// <summary>
    /// Subclasses call Destroy(obj) unqualified; the parameterless Destroy above hides
    /// Object.Destroy, so it is offered here.
    /// </summary>
    protected static void Destroy(UnityEngine.Object obj)
    {
        UnityEngine.Object.Destroy(obj);
    }
}
