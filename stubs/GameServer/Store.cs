// Stands in for the game's web service: what each page does with the fields posted to it. Every
// account's profiles and runs, and the stat counters, are kept in files under the data folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace GameServer
{
    internal class Store
    {
        private const string DefaultSlot = "default";
        private const string RunSeparator = "NEWLINE";

        private readonly string dataDir;

        public Store(string dataDir)
        {
            this.dataDir = dataDir;
        }

        // login.php: the account licence check. There are no accounts here, so every attempt is
        // refused as an invalid login (seven tokens, as the client reads them).
        public string Login(Dictionary<string, string> form)
        {
            string refused = Md5("invalid");
            string none = "0";
            return string.Join(" ", new string[] { refused, none, none, none, none, none, none });
        }

        // SaveLoad.php: action = save | load | del | profileList.
        public string SaveLoad(Dictionary<string, string> form)
        {
            string user = Field(form, "user");
            if (user.Length == 0)
            {
                return "error";
            }
            string profiles = Path.Combine(AccountDir(user), "profiles");

            switch (Field(form, "action"))
            {
                case "save":
                {
                    string profileName = Field(form, "profileName");
                    int orderStamp;
                    if (profileName.Length == 0 || !int.TryParse(Field(form, "orderStamp"), NumberStyles.Integer, CultureInfo.InvariantCulture, out orderStamp))
                    {
                        return "error";
                    }
                    string file = Path.Combine(profiles, FileName(profileName) + ".save");
                    // A negative stamp is the client's deliberate overwrite after the player chose
                    // the local copy (SaveKingdomOutOfOrderEvent); any other stamp older than the
                    // stored one is refused so the client can compare the two saves.
                    if (orderStamp >= 0 && File.Exists(file) && orderStamp < ReadStamp(file))
                    {
                        return "out_of_order";
                    }
                    WriteText(file, orderStamp.ToString(CultureInfo.InvariantCulture) + "\n" + Field(form, "saveData"));
                    return "success";
                }
                case "load":
                {
                    string file = Path.Combine(profiles, FileName(Field(form, "profileName")) + ".save");
                    if (!File.Exists(file))
                    {
                        return string.Empty;
                    }
                    string text = File.ReadAllText(file, Encoding.UTF8);
                    return text.Substring(text.IndexOf('\n') + 1);
                }
                case "del":
                {
                    string profileName = Field(form, "profileName");
                    if (profileName.Length == 0)
                    {
                        return "error";
                    }
                    File.Delete(Path.Combine(profiles, FileName(profileName) + ".save"));
                    string runs = Path.Combine(AccountDir(user), "runs", FileName(profileName) + ".runs");
                    if (File.Exists(runs))
                    {
                        File.Delete(runs);
                    }
                    return "success";
                }
                case "profileList":
                {
                    List<string> names = new List<string>();
                    if (Directory.Exists(profiles))
                    {
                        foreach (string file in Directory.GetFiles(profiles, "*.save"))
                        {
                            string name = NameFromFile(Path.GetFileNameWithoutExtension(file));
                            if (name != null && name != DefaultSlot)
                            {
                                names.Add(name);
                            }
                        }
                    }
                    names.Sort(StringComparer.Ordinal);
                    return string.Join("<br>", names);
                }
                default:
                    return "error";
            }
        }

        // SaveLoadRunData.php: action = save_run | load_runs. Runs are kept per profile in the
        // record format the client parses (DungeonRunParser), one record per run guid.
        public string SaveLoadRunData(Dictionary<string, string> form)
        {
            string user = Field(form, "user");
            string profileName = Field(form, "profileName");
            if (user.Length == 0 || profileName.Length == 0)
            {
                return "error";
            }
            string file = Path.Combine(AccountDir(user), "runs", FileName(profileName) + ".runs");

            switch (Field(form, "action"))
            {
                case "save_run":
                {
                    int time, badges;
                    bool escape, victory;
                    string runGuid = OneLine(Field(form, "run_guid"));
                    if (runGuid.Length == 0
                        || !int.TryParse(Field(form, "run_time"), NumberStyles.Integer, CultureInfo.InvariantCulture, out time)
                        || !int.TryParse(Field(form, "run_badges"), NumberStyles.Integer, CultureInfo.InvariantCulture, out badges)
                        || !bool.TryParse(Field(form, "run_escape"), out escape)
                        || !bool.TryParse(Field(form, "run_victory"), out victory))
                    {
                        return "error";
                    }

                    StringBuilder record = new StringBuilder();
                    record.Append("TIME:").Append(time.ToString(CultureInfo.InvariantCulture)).Append('\n');
                    record.Append("BADGES:").Append(badges.ToString(CultureInfo.InvariantCulture)).Append('\n');
                    record.Append("CLASS:").Append(OneLine(Field(form, "class_type"))).Append('\n');
                    record.Append("RACE:").Append(OneLine(Field(form, "race_type"))).Append('\n');
                    record.Append("DUNGEON:").Append(OneLine(Field(form, "dungeon_type"))).Append('\n');
                    record.Append("VICTORY:").Append(victory.ToString()).Append('\n');
                    record.Append("ESCAPE:").Append(escape.ToString()).Append('\n');
                    record.Append("UPLOADED:").Append(bool.TrueString).Append('\n');
                    record.Append("RUNGUID:").Append(runGuid).Append('\n');
                    record.Append("UNIQUESAVEID:").Append(OneLine(Field(form, "uniqueSaveID"))).Append('\n');

                    List<string> runs = ReadRuns(file);
                    runs.RemoveAll(delegate (string run) { return RunGuid(run) == runGuid; });
                    runs.Add(record.ToString());
                    WriteText(file, JoinRuns(runs));
                    return "success";
                }
                case "load_runs":
                    return JoinRuns(ReadRuns(file));
                default:
                    return "error";
            }
        }

        // SaveStatsData.php: action = save_stat (an event line: run ends, crash reports) or
        // save_stat_accumulate (adds change_number to the counter of stat_code/stat_subcode).
        public string SaveStatsData(Dictionary<string, string> form)
        {
            string account = Field(form, "user");
            if (account.Length == 0 && Field(form, "steamID").Length > 0)
            {
                account = "steam:" + Field(form, "steamID");
            }
            if (account.Length == 0)
            {
                return "error";
            }
            string stats = Path.Combine(dataDir, "stats");

            switch (Field(form, "action"))
            {
                case "save_stat":
                {
                    Directory.CreateDirectory(stats);
                    string line = string.Join("\t", new string[] {
                        DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture),
                        Escape(account),
                        Escape(Field(form, "profileName")),
                        Escape(Field(form, "stat_action")),
                        Escape(Field(form, "stat_info")),
                        Escape(Field(form, "stat_version")) });
                    File.AppendAllText(Path.Combine(stats, "events.txt"), line + "\n", new UTF8Encoding(false));
                    return "success";
                }
                case "save_stat_accumulate":
                {
                    string code = Escape(Field(form, "stat_code"));
                    string subcode = Escape(Field(form, "stat_subcode"));
                    int change;
                    if (code.Length == 0 || !int.TryParse(Field(form, "change_number"), NumberStyles.Integer, CultureInfo.InvariantCulture, out change))
                    {
                        return "error";
                    }
                    Accumulate(Path.Combine(stats, "counters.txt"), code + "\t" + subcode, change);
                    Accumulate(Path.Combine(AccountDir(account), "counters.txt"), code + "\t" + subcode, change);
                    return "success";
                }
                default:
                    return "error";
            }
        }

        private static void Accumulate(string file, string key, long change)
        {
            SortedDictionary<string, long> counters = new SortedDictionary<string, long>(StringComparer.Ordinal);
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                {
                    int tab = line.LastIndexOf('\t');
                    long value;
                    if (tab > 0 && long.TryParse(line.Substring(tab + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                    {
                        counters[line.Substring(0, tab)] = value;
                    }
                }
            }
            long total;
            counters.TryGetValue(key, out total);
            counters[key] = total + change;

            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, long> counter in counters)
            {
                text.Append(counter.Key).Append('\t').Append(counter.Value.ToString(CultureInfo.InvariantCulture)).Append('\n');
            }
            WriteText(file, text.ToString());
        }

        private static List<string> ReadRuns(string file)
        {
            List<string> runs = new List<string>();
            if (File.Exists(file))
            {
                foreach (string run in File.ReadAllText(file, Encoding.UTF8).Split(new string[] { RunSeparator }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string trimmed = run.TrimStart('\n');
                    if (trimmed.Length > 0)
                    {
                        runs.Add(trimmed);
                    }
                }
            }
            return runs;
        }

        private static string JoinRuns(List<string> runs)
        {
            StringBuilder text = new StringBuilder();
            foreach (string run in runs)
            {
                text.Append(RunSeparator).Append('\n').Append(run);
            }
            return text.ToString();
        }

        private static string RunGuid(string run)
        {
            foreach (string line in run.Split('\n'))
            {
                if (line.StartsWith("RUNGUID:", StringComparison.Ordinal))
                {
                    return line.Substring("RUNGUID:".Length);
                }
            }
            return null;
        }

        private static int ReadStamp(string file)
        {
            string text = File.ReadAllText(file, Encoding.UTF8);
            int newline = text.IndexOf('\n');
            int stamp;
            int.TryParse(newline < 0 ? text : text.Substring(0, newline), NumberStyles.Integer, CultureInfo.InvariantCulture, out stamp);
            return stamp;
        }

        private string AccountDir(string account)
        {
            return Path.Combine(dataDir, "accounts", FileName(account));
        }

        private static void WriteText(string file, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            string temp = file + ".tmp";
            File.WriteAllText(temp, text, new UTF8Encoding(false));
            File.Move(temp, file, true);
        }

        private static string Field(Dictionary<string, string> form, string name)
        {
            string value;
            return form.TryGetValue(name, out value) && value != null ? value : string.Empty;
        }

        private static string OneLine(string value)
        {
            return value.Replace("\r", " ").Replace("\n", " ").Trim();
        }

        private static string Escape(string value)
        {
            return value.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        // File names: lower-case letters and digits stay as they are, every other byte of the
        // UTF-8 text becomes "_xx", so names differing only in case never share a file.
        private static string FileName(string name)
        {
            StringBuilder file = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(name))
            {
                if ((b >= (byte)'a' && b <= (byte)'z') || (b >= (byte)'0' && b <= (byte)'9'))
                {
                    file.Append((char)b);
                }
                else
                {
                    file.Append('_').Append(b.ToString("x2", CultureInfo.InvariantCulture));
                }
            }
            return file.Length == 0 ? "_" : file.ToString();
        }

        private static string NameFromFile(string file)
        {
            if (file == "_")
            {
                return string.Empty;
            }
            List<byte> bytes = new List<byte>();
            for (int i = 0; i < file.Length; i++)
            {
                if (file[i] == '_')
                {
                    if (i + 2 >= file.Length)
                    {
                        return null;
                    }
                    bytes.Add(byte.Parse(file.Substring(i + 1, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
                    i += 2;
                }
                else
                {
                    bytes.Add((byte)file[i]);
                }
            }
            return Encoding.UTF8.GetString(bytes.ToArray());
        }

        // Same text bytes and lower-case hex as the client's md5 class.
        private static string Md5(string text)
        {
            byte[] hash = MD5.HashData(Encoding.Default.GetBytes(text));
            StringBuilder hex = new StringBuilder();
            foreach (byte b in hash)
            {
                hex.Append(b.ToString("x2", CultureInfo.InvariantCulture));
            }
            return hex.ToString();
        }
    }
}
