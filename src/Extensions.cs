/*
 * Copy-with-change helpers for vectors and colours, plus a random array pick.
 */
using UnityEngine;

public static class Extensions
{
    public static Vector3 ChangeZ(this Vector3 vector, float z)
    {
        return new Vector3(vector.x, vector.y, z);
    }

    public static Color ChangeA(this Color color, float a)
    {
        return new Color(color.r, color.g, color.b, a);
    }

    public static T RandomElement<T>(this T[] array)
    {
        // The int overload of Random.Range excludes its upper bound, so every index can be picked;
        // an empty array throws.
        return array[Random.Range(0, array.Length)];
    }
}
