// Stand-in for the ManagedSteam wrapper's glue component: holds the Steam interface and runs its
// callbacks once per frame while an object carries it.
using UnityEngine;
using ManagedSteam;

public class Steamworks : MonoBehaviour
{
    private static readonly Steam steamInterface = new Steam();

    public static Steam SteamInterface
    {
        get { return steamInterface; }
    }

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    void Update()
    {
        steamInterface.RunCallbacks();
    }
}
