/*
 * Adds only a scene-wide singleton accessor to SDKBase, so every SDK behaviour comes from the base
 * class. Instance returns the component already in the scene if there is one. Otherwise it creates
 * a GameObject carrying the component under the object named Boot. It caches the result in
 * m_Instance so later calls skip the search.
 */
using System.Xml.Serialization;
using UnityEngine;

public class MobileMMSDKManager : SDKBase 
{
	//-----------------------------------------------------------------------------
	// Constructor.
	//-----------------------------------------------------------------------------
	
	public MobileMMSDKManager() : base() 
	{
	}

    //-----------------------------------------------------------------------------
    // Static parameters.
    //-----------------------------------------------------------------------------

    static private MobileMMSDKManager m_Instance = null;
    static public MobileMMSDKManager Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = FindObjectOfType(typeof(MobileMMSDKManager)) as MobileMMSDKManager ;
                if (m_Instance == null)
                {
                    m_Instance = new GameObject(typeof(MobileMMSDKManager).ToString(), typeof (MobileMMSDKManager)).GetComponent<MobileMMSDKManager >();
                    m_Instance.transform.parent = GameObject.Find("Boot").transform;
                }
            }

            return m_Instance;
        }
    }
}
