// Stand-ins for the remaining plug-in names the scripts take: Prime31's MonoBehaviourGUI (StoreKit demo base),
// FXMaker's NcEffectBehaviour (effect base) and LitJson's JsonWriter (named by an unused delegate).
using UnityEngine;

namespace Prime31
{
    public class MonoBehaviourGUI : MonoBehaviour
    {
    }
}

public class NcEffectBehaviour : MonoBehaviour
{
}

public class JsonWriter
{
}
