// Stand-in for the Unity engine: the sub-namespaces the scripts import but use nothing from
// (UnityEngine.Events, UnityEngine.UI, UnityEngine.Windows, UnityEngine.iOS). A namespace only exists in an
// assembly through a type, so each holds one internal marker.
namespace UnityEngine.Events
{
	internal static class NamespaceMarker { }
}

namespace UnityEngine.UI
{
	internal static class NamespaceMarker { }
}

namespace UnityEngine.Windows
{
	internal static class NamespaceMarker { }
}

namespace UnityEngine.iOS
{
	internal static class NamespaceMarker { }
}
