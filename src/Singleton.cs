using UnityEngine;

/// <summary>
/// The scene's T, else a new object holding one; looked up again once the one it had is destroyed.
/// </summary>
public static class Singleton<T> where T : MonoBehaviour
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = Object.FindObjectOfType<T>() ?? new GameObject(typeof(T).Name).AddComponent<T>();
            }

            return instance;
        }
    }
}
