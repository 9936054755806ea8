using UnityEngine;



// This gets extensions for Unity's GameObject Class
public static class GameObjectExtensions
{
    /// <summary>
    /// Both checks return false for any object.
    /// </summary>
    public static bool IsPrefab( this GameObject theGameObject )
    {
        return false;
    }

    public static bool IsPrefabNew( this GameObject theGameObject )
    {
        return false;
    }
}
