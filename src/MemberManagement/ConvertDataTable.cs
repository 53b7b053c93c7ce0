using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SolvoRio.DonationSys.MemberManagement
{
    /// <summary>
    /// Turns a query or list into a DataTable named tableName whose columns are the public
    /// properties of the element type (Nullable&lt;X&gt; as X, nulls as DBNull).
    /// Callers that pass object[] or DataRow callbacks hand back the query itself
    /// (rec => new object[] { query }), a subset of the values, or a row made from another table,
    /// and then read the element's properties by name: those rows are filled from the properties.
    /// </summary>
    public static class ConvertDataTable
    {
        public static DataTable ToADOTable<T>(this IEnumerable<T> src, string tableName)
        {
            return Build(src, tableName, (t, rec) => AddRow(t, rec));
        }

        public static DataTable ToADOTable<T>(this IEnumerable<T> src, Func<T, object[]> fn, string tableName)
        {
            return ToADOTable(src, tableName);
        }

        public static DataTable ToADOTable<T>(this IEnumerable<T> src, Func<T, DataRow> fn, string tableName)
        {
            return ToADOTable(src, tableName);
        }

        /// <summary>The object fn returns (the record or an anonymous copy) is mapped by property name.</summary>
        public static DataTable ToADOTable<T>(this IEnumerable<T> src, Func<T, object> fn, string tableName)
        {
            return Build(src, tableName, (t, rec) => AddRow(t, fn(rec)));
        }

        /// <summary>fn adds the rows itself to the table, whose columns are already made.</summary>
        public static DataTable ToADOTable<T>(this IEnumerable<T> src, Action<DataTable, T> fn, string tableName)
        {
            return Build(src, tableName, fn);
        }

        public static DataTable ToADOTable<T>(this IEnumerable<T> src, Action<DataRow, T> fn, string tableName)
        {
            return Build(src, tableName, (t, rec) => { DataRow r = t.NewRow(); fn(r, rec); t.Rows.Add(r); });
        }

        public static object[] CreateDataRow<T>(this T rec, params Func<T, object>[] fields)
        {
            return fields.Select(f => f(rec)).ToArray();
        }

        private static DataTable Build<T>(IEnumerable<T> src, string tableName, Action<DataTable, T> add)
        {
            List<T> list = src.ToList();
            DataTable table = new DataTable(tableName);
            // T is object when the callback is a delegate(dynamic ...) or (DataTable, object)
            Type type = list.Count > 0 && list[0] != null ? list[0].GetType() : typeof(T);
            foreach (var p in type.GetProperties())
                table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            foreach (T rec in list)
                add(table, rec);
            return table;
        }

        private static void AddRow(DataTable table, object rec)
        {
            DataRow r = table.NewRow();
            foreach (var p in rec.GetType().GetProperties())
                if (table.Columns.Contains(p.Name)) r[p.Name] = p.GetValue(rec, null) ?? DBNull.Value;
            table.Rows.Add(r);
        }
    }
}
