/*
 * Lazily creates one shared host GameObject for singleton components.
 */
using UnityEngine;

public class SingletonManager  {
    public static GameObject gameObject
    {
        get
        {
            if (_gameObject == null)
            {
                _gameObject = new GameObject("-SingletonManager");
                // Keeps the host through scene loads, so components added to it survive too.
                GameObject.DontDestroyOnLoad(_gameObject);
            }
            return _gameObject;
        }
    }
    static GameObject _gameObject= null;
}
