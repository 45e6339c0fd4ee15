// Stand-in for the ManagedSteam wrapper (callback payloads raised by the stats interface).
using ManagedSteam.SteamTypes;

namespace ManagedSteam.CallbackStructures
{
    public struct UserStatsReceived
    {
        public AppID GameID;
        public Result Result;
    }

    public struct UserStatsStored
    {
        public AppID GameID;
        public Result Result;
    }
}
