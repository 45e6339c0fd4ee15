// Stand-in for the ManagedSteam wrapper (Steam value types); no Steam client is involved.
namespace ManagedSteam.SteamTypes
{
    public struct AppID
    {
        private readonly uint value;

        public AppID(uint value)
        {
            this.value = value;
        }

        public uint AsUInt32
        {
            get { return value; }
        }

        public static bool operator ==(AppID a, AppID b)
        {
            return a.value == b.value;
        }

        public static bool operator !=(AppID a, AppID b)
        {
            return a.value != b.value;
        }

        public override bool Equals(object obj)
        {
            return obj is AppID && ((AppID)obj).value == value;
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }

        public override string ToString()
        {
            return value.ToString();
        }
    }

    public struct SteamID
    {
        private readonly ulong value;

        public SteamID(ulong value)
        {
            this.value = value;
        }

        public ulong AsUInt64
        {
            get { return value; }
        }

        public override string ToString()
        {
            return value.ToString();
        }
    }

    public enum OverlayToStoreFlag
    {
        k_EOverlayToStoreFlag_None = 0
    }

    public enum Result
    {
        /// <summary>
        /// Only OK is defined in this stub; Steam's EResult has many more codes.
        /// </summary>
        OK = 1
    }
}
