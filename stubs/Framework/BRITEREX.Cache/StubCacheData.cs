// Stand-in for the client cache's loading from the trading server (the real client library and server are not
// available): reads the starting rows of the cache tables from one readable text file (stubs/data/cache.txt) into
// the three cache readers, and hands the other sections (e.g. the operator's menu rights) on as raw rows.
//
// File format: "# ..." comment lines and empty lines are skipped; "[Name]" starts a section; the section's first
// line names the columns (tab-separated); every further line is one row (tab-separated, empty cell = default
// value). A section named like a table of a reader (e.g. [Stock], [SpotEntrust]) fills that table, its columns
// being the row's property names; any other section is kept as raw rows in Sections.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using BRITEREX.GlobalContext;

namespace BRITEREX.Cache
{
    /// <summary>缓存桩的初始数据</summary>
    public class StubCacheData
    {
        /// <summary>基础缓存（证券、产品、单元、组合、市场、字典……）</summary>
        public ClientCacheReader Cache { get; } = new ClientCacheReader();

        /// <summary>权益缓存（指令、委托、成交、持仓、资金……）</summary>
        public EquityCache.ClientCacheReader Equity { get; } = new EquityCache.ClientCacheReader();

        /// <summary>衍生品缓存</summary>
        public DerCache.ClientCacheReader Der { get; } = new DerCache.ClientCacheReader();

        /// <summary>不是缓存表的节（按节名），每行为 列名→值</summary>
        public Dictionary<string, List<Dictionary<string, string>>> Sections { get; } = new Dictionary<string, List<Dictionary<string, string>>>();

        /// <summary>读数据文件</summary>
        public static StubCacheData Load(string path)
        {
            var data = new StubCacheData();
            string section = null;
            string[] columns = null;
            int lineNo = 0;
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                lineNo++;
                string line = raw.TrimEnd('\r');
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
                {
                    continue;
                }
                if (line.StartsWith("[") && line.TrimEnd().EndsWith("]"))
                {
                    section = line.Trim().Trim('[', ']');
                    columns = null;
                    continue;
                }
                if (section == null)
                {
                    throw new FormatException(path + ":" + lineNo + ": row outside a section");
                }
                string[] cells = line.Split('\t');
                if (columns == null)
                {
                    columns = cells.Select(c => c.Trim()).ToArray();
                    continue;
                }
                var row = new Dictionary<string, string>();
                for (int i = 0; i < columns.Length; i++)
                {
                    row[columns[i]] = i < cells.Length ? cells[i].Trim() : string.Empty;
                }
                try
                {
                    data.AddRow(section, row);
                }
                catch (Exception ex) when (!(ex is FormatException))
                {
                    throw new FormatException(path + ":" + lineNo + ": " + ex.Message, ex);
                }
            }
            return data;
        }

        /// <summary>把三个缓存读取登记到 GContext</summary>
        public void Register()
        {
            GContext.Register<IClientCacheReader>(Cache);
            GContext.Register<EquityCache.IClientCacheReader>(Equity);
            GContext.Register<DerCache.IClientCacheReader>(Der);
        }

        /// <summary>节名对应的表：三个读取中同名的属性</summary>
        private object FindTable(string section)
        {
            foreach (object reader in new object[] { Cache, Equity, Der })
            {
                PropertyInfo property = reader.GetType().GetProperty(section);
                if (property != null)
                {
                    return property.GetValue(reader, null);
                }
            }
            return null;
        }

        private void AddRow(string section, Dictionary<string, string> cells)
        {
            object table = FindTable(section);
            if (table == null)
            {
                List<Dictionary<string, string>> rows;
                if (!Sections.TryGetValue(section, out rows))
                {
                    Sections[section] = rows = new List<Dictionary<string, string>>();
                }
                rows.Add(cells);
                return;
            }
            Type tableType = table.GetType();
            while (!tableType.IsGenericType || tableType.GetGenericTypeDefinition() != typeof(CacheTable<,>))
            {
                tableType = tableType.BaseType;
            }
            Type rowType = tableType.GetGenericArguments()[1];
            object row = Activator.CreateInstance(rowType);
            foreach (KeyValuePair<string, string> cell in cells)
            {
                PropertyInfo property = rowType.GetProperty(cell.Key);
                if (property == null || !property.CanWrite)
                {
                    throw new FormatException("[" + section + "] has no settable column " + cell.Key);
                }
                property.SetValue(row, ToValue(cell.Value, property.PropertyType), null);
            }
            tableType.GetMethod("Add").Invoke(table, new[] { row });
        }

        private static object ToValue(string text, Type type)
        {
            if (type == typeof(string))
            {
                return text;
            }
            if (text.Length == 0)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (type == typeof(char))
            {
                return text[0];
            }
            if (type == typeof(bool))
            {
                return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
            }
            if (type == typeof(DateTime))
            {
                return DateTime.Parse(text, CultureInfo.InvariantCulture);
            }
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
