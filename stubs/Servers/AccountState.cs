// Stand-in for the game's servers: the small in-memory state kept per account (name, gender,
// money, items, friends, mail, room, match).
using System;
using System.Collections.Generic;
using telnorix.proto.msg;

namespace Servers
{
    public sealed class MailEntry
    {
        public ulong Id;
        public uint SenderId;
        public string SenderName = string.Empty;
        public MailType.Type Type;
        public string Title = string.Empty;
        public string Body = string.Empty;
        public string Date = string.Empty;
        /// <summary>1 unread, 0 read (MailInfo.status as the client reads it).</summary>
        public uint Status = 1;
        /// <summary>The attachment's count: flowers, HP, gold, diamonds or chips by the type.</summary>
        public uint Stuff;
        /// <summary>Card and avatar mail: the cards, or the avatars (dur_time: rented that long), it gives.</summary>
        public readonly List<Item> Items = new List<Item>();
        /// <summary>Flower and reply mail: the conversation, shared by the mails of both sides.</summary>
        public MailThread Thread;
    }

    /// <summary>A flower conversation: who sent the flowers, how many, and every message in it.</summary>
    public sealed class MailThread
    {
        public uint FlowerSender;
        public uint Flowers;
        public readonly List<ChatRecord> Records = new List<ChatRecord>();
    }

    public sealed class Account
    {
        public uint Id;
        public string Key = string.Empty;
        public string Password = string.Empty;
        public uint Session;
        public uint LoginIndex;

        public bool Created;
        /// <summary>A seat the server plays itself.</summary>
        public bool Bot;
        public string Name = string.Empty;
        public string OfferedName = string.Empty;
        public uint Gender;
        public string Icon = string.Empty;
        public string Signature = string.Empty;
        public int Level = 1;
        public int Exp;
        public int Gold = 20000;
        public int Diamond = 200;
        public int Hp = 100;
        public int Honour;
        public int Charm;
        /// <summary>Recharge points, the score board's value (the stand-in's payments stay unpaid, so nothing here raises them).</summary>
        public int Score;
        public uint Chips = 1000;
        public uint Slots = 3;
        public int FeedbackLeft = 3;
        /// <summary>The chance card drawn in a room for the next match (0 = none).</summary>
        public int RoomCard;
        /// <summary>Free draws used, by draw type (the extract table gives each type its free times).</summary>
        public readonly Dictionary<uint, int> FreeDrawsUsed = new Dictionary<uint, int>();
        /// <summary>Special items (skill books) by item id: the count held.</summary>
        public readonly Dictionary<uint, int> Specials = new Dictionary<uint, int>();
        public uint Flowers;
        /// <summary>Last mail id sent in the current mail listing (paging).</summary>
        public ulong MailCursor;
        /// <summary>When HP was last given to each player (unix seconds).</summary>
        public readonly Dictionary<uint, long> HpSent = new Dictionary<uint, long>();

        public readonly List<Item> Wardrobe = new List<Item>();
        /// <summary>Rented wardrobe items: uuid → when it runs out (unix seconds). Items not listed are kept for good.</summary>
        public readonly Dictionary<ulong, long> Deadlines = new Dictionary<ulong, long>();
        public readonly List<Item> Cards = new List<Item>();
        public readonly List<Phrase> Phrases = new List<Phrase>();
        public readonly List<uint> Friends = new List<uint>();
        public readonly List<MailEntry> Mail = new List<MailEntry>();
        public readonly List<uint> GuideSchedule = new List<uint>(new uint[10]);
        /// <summary>Pass flags of the five level guides; the basic rules count as known.</summary>
        public readonly int[] LevelGuides = new int[] { 1, 0, 0, 0, 0 };
        /// <summary>Main tasks awarded; daily tasks awarded today.</summary>
        public readonly List<uint> TasksDone = new List<uint>();
        public readonly List<uint> DailyTasksDone = new List<uint>();
        /// <summary>What the account did that the tasks count, by the condition a task row names (e.g. "game_round"): ever, and on Today.</summary>
        public readonly Dictionary<string, int> Counts = new Dictionary<string, int>();
        public readonly Dictionary<string, int> CountsToday = new Dictionary<string, int>();
        public DateTime Today;
        /// <summary>Monthly sign-in: the days signed this month and the last day signed.</summary>
        public uint SignTimes;
        public DateTime SignedOn;
        /// <summary>The PVE levels passed.</summary>
        public readonly List<uint> Clearance = new List<uint>();

        public Connection Plat;
        public Connection Game;
        public Room Room;
        public Match Match;

        public bool Online { get { return Plat != null && Plat.IsOpen; } }
    }

    /// <summary>All accounts, by id and by login key, and the id/uuid counters.</summary>
    public sealed class AccountStore
    {
        private static readonly string[] Syllables = { "an", "bo", "chen", "da", "fei", "gu", "hai", "jin", "ka", "lan", "mei", "ning", "pu", "qiu", "rui", "shan", "tao", "wen", "xia", "yun", "zhi" };

        public readonly Dictionary<uint, Account> ById = new Dictionary<uint, Account>();
        public readonly Dictionary<string, Account> ByKey = new Dictionary<string, Account>();
        public readonly Random Rng = new Random();
        private uint _nextId = 10001;
        private ulong _nextUuid = 1;
        private uint _nextLoginIndex = 1;

        public Account Create(string key, string password)
        {
            Account a = new Account();
            a.Id = _nextId++;
            a.Key = key;
            a.Password = password;
            ById[a.Id] = a;
            ByKey[key] = a;
            return a;
        }

        public Account Get(uint id)
        {
            Account a;
            ById.TryGetValue(id, out a);
            return a;
        }

        public ulong NewUuid()
        {
            return _nextUuid++;
        }

        public uint NewLoginIndex()
        {
            return _nextLoginIndex++;
        }

        /// <summary>A random name of two or three syllables that no account carries yet.</summary>
        public string RandomName()
        {
            while (true)
            {
                int n = 2 + Rng.Next(2);
                string name = string.Empty;
                for (int i = 0; i < n; i++)
                {
                    name += Syllables[Rng.Next(Syllables.Length)];
                }
                name = char.ToUpperInvariant(name[0]) + name.Substring(1);
                if (FindByName(name) == null)
                {
                    return name;
                }
            }
        }

        public Account FindByName(string name)
        {
            foreach (Account a in ById.Values)
            {
                if (a.Created && a.Name == name)
                {
                    return a;
                }
            }
            return null;
        }
    }
}
