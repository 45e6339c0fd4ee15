// Stand-in for the ManagedSteam wrapper: a Steam that is present and available, keeps stats and
// achievements in memory, reports the app as not subscribed, and only logs overlay and store calls.
using System;
using System.Collections.Generic;
using ManagedSteam.CallbackStructures;
using ManagedSteam.SteamTypes;

namespace ManagedSteam
{
    public class Steam
    {
        // The app id that SystemHandler names for the game's store page.
        private readonly AppID appID = new AppID(261420);
        private readonly Stats stats;
        private readonly Apps apps = new Apps();
        private readonly User user = new User();
        private readonly Utils utils = new Utils();
        private readonly Friends friends = new Friends();

        public Steam()
        {
            stats = new Stats(this);
        }

        public bool IsAvailable
        {
            get { return true; }
        }

        public AppID AppID
        {
            get { return appID; }
        }

        public IStats Stats
        {
            get { return stats; }
        }

        public Apps Apps
        {
            get { return apps; }
        }

        public User User
        {
            get { return user; }
        }

        public Utils Utils
        {
            get { return utils; }
        }

        public Friends Friends
        {
            get { return friends; }
        }

        /// <summary>
        /// Delivers the callbacks queued since the last call, as the wrapper does once per frame.
        /// </summary>
        public void RunCallbacks()
        {
            stats.RunCallbacks();
        }
    }

    public interface IStats
    {
        event Action<UserStatsReceived> UserStatsReceived;
        event Action<UserStatsStored> UserStatsStored;

        bool RequestCurrentStats();
        bool GetStat(string name, out int data);
        bool SetStat(string name, int data);
        bool GetAchievement(string name, out bool achieved);
        bool SetAchievement(string name);
        bool StoreStats();
    }

    public class Stats : IStats
    {
        private readonly Steam steam;
        private readonly Dictionary<string, int> statValues = new Dictionary<string, int>();
        private readonly HashSet<string> achievements = new HashSet<string>();
        private readonly List<Action> pending = new List<Action>();

        public event Action<UserStatsReceived> UserStatsReceived;
        public event Action<UserStatsStored> UserStatsStored;

        internal Stats(Steam steam)
        {
            this.steam = steam;
        }

        public bool RequestCurrentStats()
        {
            pending.Add(delegate
            {
                if (UserStatsReceived != null)
                {
                    UserStatsReceived(new UserStatsReceived { GameID = steam.AppID, Result = Result.OK });
                }
            });
            return true;
        }

        public bool GetStat(string name, out int data)
        {
            // A stat name that was never set gives 0 and true in this stub; Steam returns false
            // for a stat name the app does not define.
            statValues.TryGetValue(name, out data);
            return true;
        }

        public bool SetStat(string name, int data)
        {
            statValues[name] = data;
            return true;
        }

        public bool GetAchievement(string name, out bool achieved)
        {
            achieved = achievements.Contains(name);
            return true;
        }

        /// <summary>
        /// Any name is accepted here, and GetAchievement then reports it as achieved; Steam returns
        /// false for an achievement the app does not define.
        /// </summary>
        public bool SetAchievement(string name)
        {
            achievements.Add(name);
            return true;
        }

        public bool StoreStats()
        {
            // The store always reports OK on the next RunCallbacks; nothing is sent to Steam's
            // servers.
            pending.Add(delegate
            {
                if (UserStatsStored != null)
                {
                    UserStatsStored(new UserStatsStored { GameID = steam.AppID, Result = Result.OK });
                }
            });
            return true;
        }

        internal void RunCallbacks()
        {
            List<Action> due = new List<Action>(pending);
            pending.Clear();
            foreach (Action callback in due)
            {
                callback();
            }
        }
    }

    public class Apps
    {
        private bool subscribed;

        public bool IsSubscribed()
        {
            return subscribed;
        }

        /// <summary>
        /// For tests only: nothing in the game or the host calls this.
        /// </summary>
        public void SetSubscribedForTest(bool value)
        {
            subscribed = value;
        }
    }

    public class User
    {
        private readonly SteamID steamID = new SteamID(76561198000000001UL);

        public SteamID GetSteamID()
        {
            return steamID;
        }
    }

    public class Utils
    {
        public bool IsOverlayEnabled()
        {
            // Fixed at true in this stub; Steam reports whether the user has the overlay turned
            // on.
            return true;
        }
    }

    public class Friends
    {
        public void ActivateGameOverlayToStore(AppID appID, OverlayToStoreFlag flag)
        {
            Console.Error.WriteLine("[Steam stand-in] overlay to store page of app " + appID + " (" + flag + ") requested; no overlay here.");
        }
    }
}
