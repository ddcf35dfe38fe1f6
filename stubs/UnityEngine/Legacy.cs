// Stand-in for the Unity engine: the namespaces of Unity's Boo and UnityScript libraries, which
// front.cs imports and uses nothing from.
namespace Boo.Lang
{
    public static class Builtins { }
}

namespace UnityScript.Lang
{
    public static class UnityBuiltins { }
}
