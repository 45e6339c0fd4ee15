/*
 * Caches a fixed set of Steam int stats and writes changes back to Steam. On the first instance,
 * Start subscribes to the received and stored callbacks, requests current stats and registers each
 * stat name at zero, setting myInstance last. UserStatsReceived overwrites the cached values from
 * Steam, and AccumulateStat adds to a cached value and sends it through SetStat.
 */
using UnityEngine;
using System.Collections.Generic;
using ManagedSteam;
using ManagedSteam.CallbackStructures;
using SteamTypes = ManagedSteam.SteamTypes;

public class SteamStats : MonoBehaviour
{
    /// <summary>
    /// Only names registered in Start exist, so other names are missing from this cache.
    /// </summary>
    Dictionary<string, int> statList;

    private static SteamStats myInstance;
    public static SteamStats StatsInstance
    {
        get
        {
            return myInstance;
        }
    }

    /// <summary>
    /// Only the first instance initializes. If Steam is unavailable it returns before setting
    /// myInstance, so StatsInstance stays null.
    /// </summary>
    void Start()
    {
        if (myInstance == null)
        {
            if (Steamworks.SteamInterface == null)
            {
                Debug.LogError("SteamInterface startup failed!");
                return;
            }

            IStats steamStats = Steamworks.SteamInterface.Stats;
            steamStats.UserStatsReceived += UserStatsReceived;
            steamStats.UserStatsStored += UserStatsStored;
            steamStats.RequestCurrentStats();
            statList = new Dictionary<string, int>();

            #region Stat Registration
            statList.Add("DungeonWin", 0);
            statList.Add("DungeonStart", 0);
            statList.Add("DungeonRetire", 0);
            statList.Add("LockerPrep", 0);
            statList.Add("PotionPrep", 0);
            statList.Add("Preparation", 0);
            statList.Add("ShopItemBought", 0);
            statList.Add("GodWorship", 0);
            statList.Add("GodBoon", 0);
            statList.Add("GoldEarned", 0);
            statList.Add("GoldSpent", 0);
            statList.Add("DungeonTime", 0);
            statList.Add("EnemyKill", 0);
            statList.Add("BossKill", 0);
            #endregion

            myInstance = this;
        }
    }

    /// <summary>
    /// Ignores callbacks for other app IDs. The keys are copied first so the dictionary can be
    /// written inside the loop. A stat that fails to read keeps its previous cached value.
    /// </summary>
    private void UserStatsReceived(UserStatsReceived value)
    {
        if (value.GameID == Steamworks.SteamInterface.AppID)
        {
            if (value.Result != SteamTypes.Result.OK)
            {
                Debug.LogError("Failed to download stats.");
                return;
            }

            IStats steamStats = Steamworks.SteamInterface.Stats;

            List<string> keys = new List<string>(statList.Keys);

            foreach (string name in keys)
            {
                int is_unlocked;
                if (!steamStats.GetStat(name, out is_unlocked))
                {
                    Debug.LogWarning("Failed to read authTicket: " + name);
                    continue;
                }
                statList[name] = is_unlocked;
            }
        }
    }

    /// <summary>
    /// Only logs a warning when a store for this app fails.
    /// </summary>
    void UserStatsStored(UserStatsStored value)
    {
        if (value.GameID == Steamworks.SteamInterface.AppID)
        {
            if (value.Result != SteamTypes.Result.OK)
            {
                Debug.LogWarning("Failed to save stats to the server.");
            }
        }
    }

    /// <summary>
    /// The indexer throws KeyNotFoundException for unregistered codes. The cache is updated even if
    /// SetStat fails, and StoreStats is not called here. For example, a cached 5 with a change of 3
    /// becomes 8.
    /// </summary>
    public void AccumulateStat(string _statCode, int _changeNum)
    {
        int currentStat = statList[_statCode];
        currentStat += _changeNum;
        if(!Steamworks.SteamInterface.Stats.SetStat(_statCode, currentStat))
        {
            Debug.LogWarning("Failed to write authTicket: " + _statCode);
        }
        statList[_statCode] = currentStat;
    }
}
