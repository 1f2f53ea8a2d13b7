// Stand-in for the UnityEngine.UI and UnityEngine.SocialPlatforms namespaces: the game imports them but uses
// nothing from them. A namespace only reaches another assembly through a type, hence the empty internal ones.
namespace UnityEngine.UI
{
    internal static class NamespaceMarker { }
}

namespace UnityEngine.SocialPlatforms
{
    internal static class NamespaceMarker { }
}
