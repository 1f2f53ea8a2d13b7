using System;
using UnityEngine;

using Object = UnityEngine.Object;

/// <summary>
/// 全局的内购系统.
/// </summary>
public class StoreSystem:MonoSingleton<StoreSystem>
{
    private bool isCanbuy = false;
    /// <summary>
    /// Nothing is set up here; isCanbuy keeps its default of false.
    /// </summary>
    public StoreSystem()
    {
    }

    public void Initialize()
    {

    }

    /// <summary>
    /// 购买服务
    /// </summary>
    /// <param name="id"></param>
    public void Buy(string id)
    {

        
    }


    /// <summary>
    /// The start.
    /// </summary>
    public void StartCheckBillingAvailableRequest()
    {

    }
}
