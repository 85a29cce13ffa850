/*
 * Gives each subclass one instance that persists across scene loads. The getter returns the cached
 * instance, else one found in the scene, else a newly created one. Awake keeps the first, marks it
 * DontDestroyOnLoad and destroys any later duplicate's GameObject.
 */
using UnityEngine;

public class GenericSingleton<T> : MonoBehaviour where T : Component {
    private static T instance;

    public static T _instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<T>();
                if (instance == null)
                {
                    instance = new GameObject { name = typeof(T).Name }.AddComponent<T>();
                }
            }
            return instance;
        }
    }

    public virtual void Awake()
    {
        // _instance may already have found this object before its Awake.
        if (instance == null || instance == this)
        {
            instance = this as T;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }
}
