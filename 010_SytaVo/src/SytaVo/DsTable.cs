/*
 * Typed DataTable for report data sets. The constructor builds columns from name and type pairs,
 * derived tables add rows through AddRow, and NewRowFromBuilder makes every row a TRow, so the
 * indexer and the enumerator can cast safely. DsRow is the row base class, whose Get and Set map
 * DBNull to and from default values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace SytaVo
{
    /// <summary>
    /// Tabela zestawu danych wydruku (ds_*) z wierszami typu TRow: kolumny podane parami
    /// nazwa, typ; wiersze dodawane wartościami w kolejności kolumn.
    /// </summary>
    public class DsTable<TRow> : DataTable, IEnumerable<TRow> where TRow : DataRow
    {
        public DsTable()
        {
        }

        public DsTable(string name, params object[] columns)
            : base(name)
        {
            // Arguments alternate name, then type; for example, ("ds_x", "id", typeof(long),
            // "opis", typeof(string)) gives two columns. An odd count fails when it reads
            // columns[i + 1].
            for (int i = 0; i < columns.Length; i += 2)
                Columns.Add((string)columns[i], (Type)columns[i + 1]);
        }

        public int Count
        {
            get { return Rows.Count; }
        }

        public TRow this[int index]
        {
            get { return (TRow)Rows[index]; }
        }

        protected TRow AddRow(params object[] values)
        {
            TRow row = (TRow)NewRow();
            row.ItemArray = values;
            Rows.Add(row);
            return row;
        }

        protected override Type GetRowType()
        {
            return typeof(TRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            // NonPublic is included so that TRow may have a non-public constructor taking the
            // builder, such as DsRow's protected internal one.
            return (TRow)Activator.CreateInstance(typeof(TRow), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { builder }, null);
        }

        public IEnumerator<TRow> GetEnumerator()
        {
            foreach (DataRow row in Rows)
                yield return (TRow)row;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Wiersz tabeli DsTable; pusta wartość (DBNull) czytana jest jako wartość domyślna typu.
    /// </summary>
    public class DsRow : DataRow
    {
        protected internal DsRow(DataRowBuilder builder)
            : base(builder)
        {
        }

        protected T Get<T>(string column)
        {
            object value = this[column];
            // A DBNull cell yields default(T); for example, Get<int> returns 0 and Get<string>
            // returns null.
            return value is DBNull ? default(T) : (T)value;
        }

        protected void Set(string column, object value)
        {
            // A null value is stored as DBNull, which Get then reads back as the default.
            this[column] = value ?? DBNull.Value;
        }
    }
}
