using System;
using System.Data;
using System.Linq;
using System.Reflection;
using SolvoRio.Library_Resources;

namespace SolvoRio.SolvoLia.Donation_BaseClass
{
    /// <summary>
    /// A table class: its Entity_FieldName holds one public field per column of the table, taken
    /// from a loaded row, and is saved or deleted through the DBMethods of a DBConnect_Value.
    /// </summary>
    public class Trx_BaseClass<T> where T : new()
    {
        static readonly FieldInfo[] fields = typeof(T).GetFields();
        readonly string table, key;

        /// <summary>The database table and the column a saved or deleted row is found by.</summary>
        protected Trx_BaseClass(string table, string key = "ID") { this.table = table; this.key = key; }

        public T Init_FieldName() { return new T(); }

        /// <summary>The row's values; a column that the row lacks or holds null keeps its initial value.</summary>
        public T Update_FieldName(DataRow dr)
        {
            T entity = new T();
            foreach (FieldInfo f in fields)
                if (dr.Table.Columns.Contains(f.Name) && !(dr[f.Name] is DBNull))
                    f.SetValue(entity, Convert.ChangeType(dr[f.Name], ColumnType(f)));
            return entity;
        }

        public Appl_TableKey Set_TableKey(Appl_TableKey saveKey) { return saveKey; }

        /// <summary>Inserts the entity (EntryMode "NEW") or writes it over its row ("EDIT").</summary>
        public bool SaveRecord_DBAdapter(Appl_TableKey saveKey, ref DBConnect_Value db, T entity)
        {
            DataTable t = new DataTable(table);
            foreach (FieldInfo f in fields) t.Columns.Add(f.Name, ColumnType(f));
            DataRow row = t.Rows.Add(fields.Select(f => f.GetValue(entity) ?? DBNull.Value).ToArray());
            if (saveKey.EntryMode == "EDIT") { row.AcceptChanges(); row.SetModified(); }
            return db.DBConnect.Update(new[] { row }, table, key);
        }

        /// <summary>Deletes from the database the rows deleted in the DataSet table of that name.</summary>
        public bool DeleteRecord_DBAdapter(string tableName, ref DBConnect_Value db)
        {
            return db.DBConnect.Update(db.DBDataset.Tables[tableName].Select(null, null, DataViewRowState.Deleted), table, key);
        }

        static Type ColumnType(FieldInfo f) { return Nullable.GetUnderlyingType(f.FieldType) ?? f.FieldType; }
    }
}
