// The Framework namespace, imported by some screens. A namespace exists in an assembly only through a
// type, so it holds this one until a screen takes something from it.
namespace Framework
{
    internal static class FrameworkNamespace
    {
    }
}
