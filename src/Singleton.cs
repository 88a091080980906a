/*
 * Gives each component type T one shared instance: Instance adds a T to the manager object when
 * none exists, and ExecuteAfterCoroutine runs a callback once a coroutine finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Singleton<T> : MonoBehaviour
     where T : class
{
    protected static T _instance;

    public  Singleton()
    {
        // Each newly constructed instance overwrites the stored one.
        _instance = this as T;
    }

    public static T Instance
    {
        get
        {
            // Casting to UnityEngine.Object uses Unity's null check, so a destroyed component also
            // counts as missing.
            if ((_instance as Object) == null)
            {
                _instance = SingletonManager.gameObject.AddComponent(typeof(T)) as T;
            }

            return _instance;
        }
    }

    public static void Instantiate()
    {
        _instance = Instance;
    }

    public void ExecuteAfterCoroutine(IEnumerator coroutine, System.Action action)
    {
        StartCoroutine(ExecuteAfterCoroutineActual(coroutine, action));
    }

    public IEnumerator ExecuteAfterCoroutineActual(IEnumerator coroutine, System.Action action)
    {
        yield return StartCoroutine(coroutine);
        action.Invoke();
    }

}
