/*
 * Holds the player and canvas prefab names as static strings.
 */
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PrefabNames
{
    public static string PLAYER_PREFAB = "Santa";

    public static string CANVAS_PREFAB = "Canvas";
}
