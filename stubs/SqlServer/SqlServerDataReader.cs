// 替身：SQL Server 的读取器。按列的声明类型交出 SQL Server 会给的值：
// int 为 Int32，decimal(p,s) 保留 s 位小数，datetime 为 DateTime，文本为 string。
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public sealed class SqlServerDataReader : DbDataReader
    {
        readonly SqliteDataReader inner;

        public SqlServerDataReader(SqliteDataReader inner)
        {
            this.inner = inner;
        }

        string DeclaredType(int i)
        {
            return (inner.GetDataTypeName(i) ?? "").ToLowerInvariant();
        }

        public override Type GetFieldType(int i)
        {
            string t = DeclaredType(i);
            if (t.StartsWith("int")) return typeof(int);
            if (t.StartsWith("decimal")) return typeof(decimal);
            if (t == "datetime") return typeof(DateTime);
            if (t.Contains("char") || t.Contains("text")) return typeof(string);
            return inner.GetFieldType(i);
        }

        public override object GetValue(int i)
        {
            object v = inner.GetValue(i);
            if (v == null || v is DBNull) return DBNull.Value;
            Type type = GetFieldType(i);
            if (type == typeof(decimal))
            {
                Match scale = Regex.Match(DeclaredType(i), @",\s*(\d+)\s*\)");
                string f = "F" + (scale.Success ? scale.Groups[1].Value : "0");
                return decimal.Parse(Convert.ToDecimal(v, CultureInfo.InvariantCulture).ToString(f, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            }
            return Convert.ChangeType(v, type, CultureInfo.InvariantCulture);
        }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        /// <summary>
        /// 列信息里的类型与 GetFieldType 一致，DataTable.Load 按它建列。
        /// </summary>
        public override DataTable GetSchemaTable()
        {
            DataTable schema = inner.GetSchemaTable();
            foreach (DataRow row in schema.Rows)
                row["DataType"] = GetFieldType(Convert.ToInt32(row["ColumnOrdinal"]));
            return schema;
        }

        public override object this[int i] { get { return GetValue(i); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override int Depth { get { return inner.Depth; } }
        public override int FieldCount { get { return inner.FieldCount; } }
        public override bool HasRows { get { return inner.HasRows; } }
        public override bool IsClosed { get { return inner.IsClosed; } }
        public override int RecordsAffected { get { return inner.RecordsAffected; } }

        public override bool Read() { return inner.Read(); }
        public override bool NextResult() { return inner.NextResult(); }
        public override void Close() { inner.Close(); }
        public override string GetName(int i) { return inner.GetName(i); }
        public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        public override string GetDataTypeName(int i) { return inner.GetDataTypeName(i); }
        public override bool IsDBNull(int i) { return inner.IsDBNull(i); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        /// <summary>
        /// These getters convert whatever GetValue yields. Reading a decimal column with GetInt32
        /// therefore returns a rounded number, where SqlDataReader throws InvalidCastException. A
        /// NULL gives InvalidCastException here rather than SqlNullValueException.
        /// </summary>
        public override bool GetBoolean(int i) { return Convert.ToBoolean(GetValue(i)); }
        public override byte GetByte(int i) { return Convert.ToByte(GetValue(i)); }
        public override char GetChar(int i) { return Convert.ToChar(GetValue(i)); }
        public override DateTime GetDateTime(int i) { return Convert.ToDateTime(GetValue(i)); }
        public override decimal GetDecimal(int i) { return Convert.ToDecimal(GetValue(i)); }
        public override double GetDouble(int i) { return Convert.ToDouble(GetValue(i)); }
        public override float GetFloat(int i) { return Convert.ToSingle(GetValue(i)); }
        public override Guid GetGuid(int i) { return inner.GetGuid(i); }
        public override short GetInt16(int i) { return Convert.ToInt16(GetValue(i)); }
        public override int GetInt32(int i) { return Convert.ToInt32(GetValue(i)); }
        public override long GetInt64(int i) { return Convert.ToInt64(GetValue(i)); }
        /// <summary>
        /// A NULL comes back as an empty string, because DBNull converts to "", while
        /// SqlDataReader.GetString throws SqlNullValueException.
        /// </summary>
        public override string GetString(int i) { return Convert.ToString(GetValue(i)); }
        public override long GetBytes(int i, long offset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(i, offset, buffer, bufferOffset, length); }
        public override long GetChars(int i, long offset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(i, offset, buffer, bufferOffset, length); }
    }
}
