// The Protocol namespace, imported by some screens. A namespace exists in an assembly only through a
// type, so it holds this one until a screen takes something from it.
namespace Protocol
{
    internal static class ProtocolNamespace
    {
    }
}
