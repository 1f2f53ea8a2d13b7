// Stand-in for the game's servers: reads the client's own data that the servers need — the maps
// named by the asset list in src/Assets/Update, and the avatar and store tables under
// src/Assets/Resources/XML — in the <Data><row><field/></row></Data> form the client parses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Servers
{
    public sealed class Land
    {
        public int Id;
        public string Name = string.Empty;
        public int Type;
        public int Area;
        public int Color;
        /// <summary>Price of level 0 (the plot), 1-3 (buildings) and 4 (landmark).</summary>
        public int[] Price = new int[5];
        public int[] Toll = new int[5];
    }

    public sealed class Board
    {
        public int Id;
        public string Name = string.Empty;
        public string Resource = string.Empty;
        public List<Land> Lands = new List<Land>();
    }

    public sealed class GameData
    {
        public readonly Dictionary<int, Board> Maps = new Dictionary<int, Board>();
        /// <summary>Rows of XML/Avatar by EquipID.</summary>
        public readonly Dictionary<int, Dictionary<string, string>> AvatarRows = new Dictionary<int, Dictionary<string, string>>();
        /// <summary>Rows of XML/client_store_Android by item_id.</summary>
        public readonly Dictionary<int, Dictionary<string, string>> Store = new Dictionary<int, Dictionary<string, string>>();
        /// <summary>Rows of XML/extractItem (card draws).</summary>
        public readonly List<Dictionary<string, string>> Extract;
        /// <summary>Card ids of XML/item.</summary>
        public readonly List<int> ItemIds = new List<int>();
        /// <summary>The chance cards drawn in a room (the client's ItemInRoom table).</summary>
        public readonly List<int> RoomCardIds = new List<int>();
        /// <summary>The chance cells' cards (the client's ItemRandom table): item_id to item_type.</summary>
        public readonly Dictionary<int, int> ChanceCards = new Dictionary<int, int>();
        /// <summary>Rows of XML/item by item_id; a row without skills is a special item (skill book), not a card.</summary>
        public readonly Dictionary<int, Dictionary<string, string>> Items = new Dictionary<int, Dictionary<string, string>>();
        /// <summary>Rows of XML/ItemExp (exp a card needs per level and quality) and XML/ItemSkill (skill levels and their costs).</summary>
        public readonly List<Dictionary<string, string>> ItemExp;
        public readonly List<Dictionary<string, string>> ItemSkills;
        /// <summary>Rows of XML/itemGrow (a card's attributes by level), XML/role (levels), XML/RankAwardClient (board rewards) and XML/LevelGuide (tutorial levels).</summary>
        public readonly List<Dictionary<string, string>> ItemGrows, Roles, RankAwards, LevelGuides;
        /// <summary>Rows of XML/EnterGame (entry terms and starting cash per difficulty) and XML/singlegetgold (winnings).</summary>
        public readonly List<Dictionary<string, string>> EnterGame;
        public readonly List<Dictionary<string, string>> Winnings;
        /// <summary>The client's PVE tables: levels, start info, drops, NPCs.</summary>
        public readonly List<Dictionary<string, string>> PveLevels, PveStarts, PveDrops, PveNpcs;
        /// <summary>Avatar ids of XML/LoginChooseavatar for boys and girls.</summary>
        public readonly List<int> BoyAvatars = new List<int>();
        public readonly List<int> GirlAvatars = new List<int>();
        private readonly string _resourcesDir;

        private readonly string _updateDir;

        public GameData(string updateDir, string resourcesDir)
        {
            _updateDir = updateDir;
            _resourcesDir = resourcesDir;
            try
            {
                LoadMaps();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("maps: " + e.Message);
            }
            foreach (Dictionary<string, string> row in Rows(Path.Combine(resourcesDir, "XML", "Avatar.xml")))
            {
                AvatarRows[Int(row, "EquipID")] = row;
            }
            EnterGame = Rows(Path.Combine(resourcesDir, "XML", "EnterGame.xml"));
            Winnings = Rows(Path.Combine(resourcesDir, "XML", "singlegetgold.xml"));
            PveLevels = Rows(AssetFile("PVELevelConfig"));
            PveStarts = Rows(AssetFile("PVEGameInitConfig"));
            PveDrops = Rows(AssetFile("PVEDropConfig"));
            PveNpcs = Rows(AssetFile("PVENpcConfig"));
            foreach (Dictionary<string, string> row in Rows(Path.Combine(resourcesDir, "XML", "LoginChooseavatar.xml")))
            {
                if (Int(row, "boyavatarid") != 0) BoyAvatars.Add(Int(row, "boyavatarid"));
                if (Int(row, "girlavatarid") != 0) GirlAvatars.Add(Int(row, "girlavatarid"));
            }
            Extract = Rows(Path.Combine(resourcesDir, "XML", "extractItem.xml"));
            foreach (Dictionary<string, string> row in Rows(Path.Combine(resourcesDir, "XML", "item.xml")))
            {
                ItemIds.Add(Int(row, "item_id"));
                Items[Int(row, "item_id")] = row;
            }
            foreach (Dictionary<string, string> row in Rows(Path.Combine(resourcesDir, "XML", "ItemInRoom.xml")))
            {
                RoomCardIds.Add(Int(row, "item_id"));
            }
            foreach (Dictionary<string, string> row in Rows(Path.Combine(resourcesDir, "XML", "ItemRandom.xml")))
            {
                ChanceCards[Int(row, "item_id")] = Int(row, "item_type");
            }
            ItemExp = Rows(Path.Combine(resourcesDir, "XML", "ItemExp.xml"));
            ItemSkills = Rows(Path.Combine(resourcesDir, "XML", "ItemSkill.xml"));
            ItemGrows = Rows(Path.Combine(resourcesDir, "XML", "itemGrow.xml"));
            Roles = Rows(Path.Combine(resourcesDir, "XML", "role.xml"));
            RankAwards = Rows(Path.Combine(resourcesDir, "XML", "RankAwardClient.xml"));
            LevelGuides = Rows(Path.Combine(resourcesDir, "XML", "LevelGuide.xml"));
            foreach (Dictionary<string, string> row in Rows(Path.Combine(resourcesDir, "XML", "client_store_Android.xml")))
            {
                Store[Int(row, "item_id")] = row;
            }
        }

        /// <summary>Rows of the client's task table for a task type (2 main_task, 3 daily_task, 4 sign_task); a task row names its condition (cond, cond_need).</summary>
        public List<Dictionary<string, string>> Tasks(uint type)
        {
            string table = type == 2 ? "main_task" : type == 3 ? "daily_task" : type == 4 ? "sign_task" : null;
            return table == null ? new List<Dictionary<string, string>>() : Rows(Path.Combine(_resourcesDir, "XML", table + ".xml"));
        }

        /// <summary>The file the asset list names for an asset, as the client's GetFilePath finds it.</summary>
        public string AssetFile(string name)
        {
            string list = FindFile("Android_360AssetsList.xml");
            if (list == null)
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(list);
            foreach (XmlNode n in doc.DocumentElement.ChildNodes)
            {
                XmlElement e = n as XmlElement;
                if (e != null && e.GetAttribute("Name") == name)
                {
                    string p = Path.Combine(Path.GetDirectoryName(list), e.GetAttribute("Path"));
                    return File.Exists(p) ? p : FindFile(e.GetAttribute("Path"));
                }
            }
            return null;
        }

        /// <summary>Looks up a file by its path relative to the asset folder or to any folder under it.</summary>
        public string FindFile(string relative)
        {
            if (!Directory.Exists(_updateDir))
            {
                return null;
            }
            relative = relative.Replace('\\', '/').TrimStart('/');
            string direct = Path.Combine(_updateDir, relative);
            if (File.Exists(direct))
            {
                return direct;
            }
            foreach (string dir in Directory.GetDirectories(_updateDir, "*", SearchOption.AllDirectories))
            {
                string p = Path.Combine(dir, relative);
                if (File.Exists(p))
                {
                    return p;
                }
            }
            return null;
        }

        private void LoadMaps()
        {
            foreach (Dictionary<string, string> row in Rows(AssetFile("map_management")))
            {
                Board map = new Board();
                map.Id = Int(row, "id");
                map.Name = Str(row, "map_name");
                map.Resource = Str(row, "map_resource");
                foreach (Dictionary<string, string> l in Rows(AssetFile(map.Name)))
                {
                    Land land = new Land();
                    land.Id = Int(l, "id");
                    land.Name = Str(l, "name");
                    land.Type = Int(l, "land_type");
                    land.Area = Int(l, "area_id");
                    land.Color = Int(l, "color");
                    land.Price = new[] { Int(l, "land_price"), Int(l, "landlv1_price"), Int(l, "landlv2_price"), Int(l, "landlv3_price"), Int(l, "landmark_price") };
                    land.Toll = new[] { Int(l, "land_toll"), Int(l, "landlv1_toll"), Int(l, "landlv2_toll"), Int(l, "landlv3_toll"), Int(l, "landmark_toll") };
                    map.Lands.Add(land);
                }
                map.Lands.Sort((a, b) => a.Id.CompareTo(b.Id));
                Maps[map.Id] = map;
            }
        }

        public static List<Dictionary<string, string>> Rows(string path)
        {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            if (path == null || !File.Exists(path))
            {
                return rows;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode data = doc.SelectSingleNode("Data");
            if (data == null)
            {
                return rows;
            }
            foreach (XmlNode record in data.ChildNodes)
            {
                if (!(record is XmlElement))
                {
                    continue;
                }
                Dictionary<string, string> row = new Dictionary<string, string>();
                foreach (XmlNode field in record.ChildNodes)
                {
                    if (field is XmlElement && !row.ContainsKey(field.Name))
                    {
                        row[field.Name] = field.InnerText.Trim();
                    }
                }
                rows.Add(row);
            }
            return rows;
        }

        public static string Str(Dictionary<string, string> row, string name)
        {
            string v;
            return row.TryGetValue(name, out v) ? v : string.Empty;
        }

        public static int Int(Dictionary<string, string> row, string name)
        {
            float f;
            float.TryParse(Str(row, name), NumberStyles.Float, CultureInfo.InvariantCulture, out f);
            return (int)f;
        }
    }
}
