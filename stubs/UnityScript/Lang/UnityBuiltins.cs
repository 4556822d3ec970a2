// Stand-in of UnityScript's built-in functions, not the engine's own: only parseFloat, as src/ calls it.
namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        public static float parseFloat(int value)
        {
            return value;
        }
    }
}
