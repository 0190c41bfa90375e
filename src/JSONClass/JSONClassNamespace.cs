// The JSONClass namespace, imported by some screens. A namespace exists in an assembly only through a
// type, so it holds this one until a screen takes something from it.
namespace JSONClass
{
    internal static class JSONClassNamespace
    {
    }
}
