// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityScript.Lang;

/// <summary>
/// UnityScript's global functions that the converted scripts still call.
/// </summary>
public static class UnityBuiltins
{
    public static float parseFloat(int value)
    {
        return value;
    }
}
