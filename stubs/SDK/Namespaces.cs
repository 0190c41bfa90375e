// Stand-in for the outside SDKs whose namespaces the scripts import but use nothing from: MasterAudio
// (DarkTonic.MasterAudio), ootii messages (com.ootii.Messages), PureMVC (PureMVC.Patterns,
// PureMVC.Interfaces), the Google Analytics plug-in (KodingKalimochoGames.GoogleAnalyticsPluginInterface)
// and LuaFramework. A namespace only exists in an assembly through a type, so each holds one internal
// marker.
namespace DarkTonic.MasterAudio
{
	internal static class NamespaceMarker { }
}

namespace com.ootii.Messages
{
	internal static class NamespaceMarker { }
}

namespace PureMVC.Patterns
{
	internal static class NamespaceMarker { }
}

namespace PureMVC.Interfaces
{
	internal static class NamespaceMarker { }
}

namespace KodingKalimochoGames.GoogleAnalyticsPluginInterface
{
	internal static class NamespaceMarker { }
}

namespace LuaFramework
{
	internal static class NamespaceMarker { }
}
