// Stand-in for the UnityScript runtime (UnityScript.Lang): the length of an array, as UnityScript's .length.
namespace UnityScript.Lang
{
    public static class Extensions
    {
        public static int get_length(System.Array a) { return a.Length; }
    }
}
