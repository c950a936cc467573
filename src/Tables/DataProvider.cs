/*
 * Finds the table folder once, reads table text with environment placeholders expanded, and turns
 * the tab-split cells of a row into typed values for the Tab_ classes' Load methods. Missing
 * cells, blanks and unparsable numbers become 0, false, an empty string or an empty list rather
 * than errors. LoadAllTables maps each file name to a Tab_ type and reads DataInstance<T>.Instance
 * for it. The collect flags record the table names read and the ids that had no row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace Shark
{
    /// <summary>
    /// Reads the table files and the cells of their rows. The files are Resources/Tables/&lt;name&gt;.txt
    /// beside the code (or in the folder GAME_TABLES_DIR names). In a file, ${NAME} or
    /// ${NAME:-default} is replaced by the environment setting NAME, so that the server list points
    /// at the port a setting gives (GAME_SERVER_PORT).
    /// </summary>
    public static class DataProvider
    {
        public static bool IsDelayLoad = false;
        public static bool UseThreadleep = false;

        public static bool CollectDataType = false;
        public static bool CollectLostData = false;
        public static List<string> ReadTables = new List<string>();
        public static List<string> LostData = new List<string>();

        public const char ListSeparator = '|';

        /// <summary>
        /// Cached after the first search; the setter overrides it, and setting null makes the next
        /// read search again.
        /// </summary>
        private static string m_TableFolder;

        public static string TableFolder
        {
            get
            {
                if (m_TableFolder == null)
                {
                    m_TableFolder = FindTableFolder();
                }
                return m_TableFolder;
            }
            set { m_TableFolder = value; }
        }

        /// <summary>
        /// The GAME_TABLES_DIR setting wins. Otherwise it climbs from the current directory, then
        /// from the base directory, testing Resources/Tables at each level: from /a/b it tries
        /// /a/b/Resources/Tables, then /a/Resources/Tables. With none found it returns "", so file
        /// paths resolve against the current directory.
        /// </summary>
        private static string FindTableFolder()
        {
            string dir = Environment.GetEnvironmentVariable("GAME_TABLES_DIR");
            if (!string.IsNullOrEmpty(dir))
            {
                return dir;
            }
            foreach (string start in new string[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
            {
                for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                {
                    string path = Path.Combine(d.FullName, "Resources", "Tables");
                    if (Directory.Exists(path))
                    {
                        return path;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// The text of a table file, or null when the table has no file.
        /// </summary>
        public static string ReadTableText(string name)
        {
            // Records every request, including names that have no file.
            if (CollectDataType)
            {
                ReadTables.Add(name);
            }
            string path = Path.Combine(TableFolder, name + ".txt");
            if (!File.Exists(path))
            {
                return null;
            }
            return ExpandSettings(File.ReadAllText(path));
        }

        /// <summary>
        /// The text with ${NAME} or ${NAME:-default} replaced by the environment setting NAME (a
        /// table file, or the same table's text fetched from the CDN).
        /// </summary>
        public static string ExpandSettings(string text)
        {
            // Group 1 is the setting name and group 2 the default: "${PORT:-8000}" becomes "9000"
            // when PORT is 9000, and "8000" when PORT is unset or empty; "${PORT}" with PORT unset
            // becomes "".
            return Regex.Replace(text, @"\$\{(\w+)(?::-([^}]*))?\}", m =>
            {
                string value = Environment.GetEnvironmentVariable(m.Groups[1].Value);
                return string.IsNullOrEmpty(value) ? m.Groups[2].Value : value;
            });
        }

        public static void LoadPreGameTables()
        {
            DataInstance<Tab_fwqlist>.Instance.GetData();
            DataInstance<Tab_gonggao>.Instance.GetData();
            DataInstance<Tab_StrDictionary>.Instance.GetData();
        }

        /// <summary>
        /// Loads every table that has a file in the table folder.
        /// </summary>
        public static void LoadAllTables()
        {
            if (!Directory.Exists(TableFolder))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(TableFolder, "*.txt"))
            {
                // Only files named after a Shark type implementing ITableData are loaded; others
                // are skipped.
                Type type = typeof(DataProvider).Assembly.GetType("Shark." + Path.GetFileNameWithoutExtension(file));
                if (type == null || !typeof(ITableData).IsAssignableFrom(type))
                {
                    continue;
                }
                // The Instance getter is called through reflection only for its effect; the value
                // is discarded.
                typeof(DataInstance<>).MakeGenericType(type).GetProperty("Instance").GetValue(null, null);
            }
        }

        public static void OnNoData(string table, int id)
        {
            if (CollectLostData)
            {
                LostData.Add(table + "\t" + id);
            }
        }

        /// <summary>
        /// Trims surrounding whitespace; an index past the row's end gives "".
        /// </summary>
        private static string Cell(string[] cells, int index)
        {
            return index < cells.Length ? cells[index].Trim() : "";
        }

        public static string ToStr(string[] cells, int index)
        {
            // Keeps inner and leading spaces, stripping only the trailing carriage return left by
            // CRLF lines.
            return index < cells.Length ? cells[index].TrimEnd('\r') : "";
        }

        public static int ToInt(string[] cells, int index)
        {
            return ParseInt(Cell(cells, index));
        }

        public static long ToLong(string[] cells, int index)
        {
            long value;
            // TryParse leaves 0 on failure, so a bad or empty cell reads as 0.
            long.TryParse(Cell(cells, index), NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
            return value;
        }

        public static float ToFloat(string[] cells, int index)
        {
            return ParseFloat(Cell(cells, index));
        }

        public static double ToDouble(string[] cells, int index)
        {
            double value;
            double.TryParse(Cell(cells, index), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            return value;
        }

        public static bool ToBool(string[] cells, int index)
        {
            return ParseBool(Cell(cells, index));
        }

        public static List<int> ToIntList(string[] cells, int index)
        {
            List<int> list = new List<int>();
            foreach (string s in Split(cells, index))
            {
                list.Add(ParseInt(s));
            }
            return list;
        }

        public static List<float> ToFloatList(string[] cells, int index)
        {
            List<float> list = new List<float>();
            foreach (string s in Split(cells, index))
            {
                list.Add(ParseFloat(s));
            }
            return list;
        }

        public static List<bool> ToBoolList(string[] cells, int index)
        {
            List<bool> list = new List<bool>();
            foreach (string s in Split(cells, index))
            {
                list.Add(ParseBool(s));
            }
            return list;
        }

        public static List<string> ToStrList(string[] cells, int index)
        {
            return new List<string>(Split(cells, index));
        }

        private static string[] Split(string[] cells, int index)
        {
            string cell = Cell(cells, index);
            // An empty cell gives an empty list; "3|5|" gives three parts, which ToIntList turns
            // into 3, 5, 0.
            return cell.Length == 0 ? new string[0] : cell.Split(ListSeparator);
        }

        private static int ParseInt(string s)
        {
            int value;
            if (!int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                // Falls back to parsing a float and truncating: "2.9" gives 2, "abc" gives 0.
                value = (int)ParseFloat(s);
            }
            return value;
        }

        private static float ParseFloat(string s)
        {
            float value;
            float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            return value;
        }

        private static bool ParseBool(string s)
        {
            // Only "1" or "true" in any case is true; "yes" or "2" is false.
            return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
        }
    }
}
