// Jet OLE DB プロバイダの代わり: Windows 以外で exe に組み込まれ、System.Data.OleDb の型で uremasse.mdb (SQLite) を Mono.Data.Sqlite 経由で読み書きする。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>コードが使うパラメータの型</summary>
    public enum OleDbType
    {
        Double,
        Integer,
        Numeric,
        VarChar,
        WChar
    }

    /// <summary>接続。ConnectionString の Data Source (円記号区切りでもよい) の既存ファイルを開く。</summary>
    public class OleDbConnection
    {
        internal SqliteConnection sqlite;
        // 閉じるときに一緒に閉じるリーダー (Jet と同じく、接続を閉じればリーダーも閉じる)
        internal List<OleDbDataReader> readers = new List<OleDbDataReader>();

        public string ConnectionString { get; set; }

        public void Open()
        {
            string path = null;
            foreach (string part in (ConnectionString ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    path = part.Substring(eq + 1).Trim().Replace('\\', '/');
                }
            }
            // Jet と同じく、ファイルがなければ作らずに失敗する
            if (path == null || !File.Exists(path))
            {
                // A missing file gives a DataException in this stub. The real OleDbConnection
                // raises OleDbException, which does not derive from DataException, so a catch
                // written for one misses the other.
                throw new DataException("ファイル '" + path + "' が見つかりませんでした。");
            }
            sqlite = new SqliteConnection("Data Source=" + path + ";Journal Mode=WAL");
            sqlite.Open();
            // 別の接続でリーダーを開いたまま書き込めるよう、ロック中は待つ
            using (var cmd = new SqliteCommand("PRAGMA busy_timeout=5000", sqlite))
            {
                cmd.ExecuteNonQuery();
            }
        }

        public void Close()
        {
            if (sqlite != null)
            {
                foreach (OleDbDataReader r in readers.ToArray())
                {
                    r.Close();
                }
                sqlite.Close();
                sqlite = null;
            }
        }
    }

    /// <summary>パラメータ。Size は文字列を切り詰める。</summary>
    public class OleDbParameter
    {
        internal OleDbType? type;

        public string ParameterName { get; set; }
        public int Size { get; set; }
        public object Value { get; set; }

        // OleDbType に合わせた値 (Jet が変換するのと同じ)
        internal object Bound()
        {
            if (Value == null)
            {
                throw new DataException("パラメータ " + ParameterName + " にはデフォルト値はありません。");
            }
            if (Value is DBNull || type == null)
            {
                return Value;
            }
            switch (type.Value)
            {
                case OleDbType.Double:
                case OleDbType.Numeric:
                    return Convert.ToDouble(Value);
                case OleDbType.Integer:
                    return Convert.ToInt32(Value);
                default:
                    string s = Convert.ToString(Value);
                    return (Size > 0 && s.Length > Size) ? s.Substring(0, Size) : s;
            }
        }
    }

    /// <summary>パラメータの集まり。SQL の中の順に位置で結び付く。</summary>
    public class OleDbParameterCollection
    {
        internal List<OleDbParameter> list = new List<OleDbParameter>();

        public OleDbParameter Add(string parameterName, OleDbType oleDbType)
        {
            return Add(parameterName, oleDbType, 0);
        }

        public OleDbParameter Add(string parameterName, OleDbType oleDbType, int size)
        {
            var p = new OleDbParameter { ParameterName = parameterName, Size = size, type = oleDbType };
            list.Add(p);
            return p;
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            var p = new OleDbParameter { ParameterName = parameterName, Value = value };
            list.Add(p);
            return p;
        }
    }

    /// <summary>コマンド。@名前 と ? はどちらも、名前に関係なく出てくる順にパラメータを取る。</summary>
    public class OleDbCommand
    {
        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
            Parameters = new OleDbParameterCollection();
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = Prepare())
            {
                try
                {
                    return cmd.ExecuteNonQuery();
                }
                catch (SqliteException e)
                {
                    // 主キー・一意の重複は Jet の日本語メッセージで返す (insertRecycle などが比べる)
                    if (e.ErrorCode == SQLiteErrorCode.Constraint && e.Message.IndexOf("UNIQUE", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        // Duplicate keys also differ: this stub throws DataException with Jet's
                        // message text, whereas the real provider throws OleDbException.
                        throw new DataException("インデックス、主キー、またはリレーションシップで値が重複しているので、テーブルを変更できませんでした。重複する値のあるフィールドの値を変更するか、インデックスを削除してください。または重複する値を使用できるように再定義してください。", e);
                    }
                    throw;
                }
            }
        }

        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand cmd = Prepare();
            var r = new OleDbDataReader(cmd.ExecuteReader(), cmd, Connection);
            Connection.readers.Add(r);
            return r;
        }

        // 引用符の外の @名前 と ? を順に @p0, @p1 … に置き換え、パラメータを位置で結び付ける
        private SqliteCommand Prepare()
        {
            var sql = new StringBuilder();
            var cmd = new SqliteCommand(Connection.sqlite);
            int n = 0;
            char quote = '\0';
            string text = CommandText;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quote != '\0')
                {
                    if (c == quote) quote = '\0';
                    sql.Append(c);
                }
                else if (c == '\'' || c == '"')
                {
                    quote = c;
                    sql.Append(c);
                }
                else if (c == '?' || c == '@')
                {
                    if (c == '@')
                    {
                        while (i + 1 < text.Length && (char.IsLetterOrDigit(text[i + 1]) || text[i + 1] == '_')) i++;
                    }
                    if (n >= Parameters.list.Count)
                    {
                        throw new DataException("1 つ以上の必要なパラメータの値が設定されていません。");
                    }
                    sql.Append("@p").Append(n);
                    cmd.Parameters.AddWithValue("@p" + n, Parameters.list[n].Bound());
                    n++;
                }
                else
                {
                    sql.Append(c);
                }
            }
            cmd.CommandText = sql.ToString();
            return cmd;
        }
    }

    /// <summary>リーダー。列の型は Jet と同じ (TEXT→String, INT→Int32, DOUBLE→Double, REAL→Single)。</summary>
    public class OleDbDataReader
    {
        private SqliteDataReader reader;
        private SqliteCommand command;
        private OleDbConnection connection;

        internal OleDbDataReader(SqliteDataReader reader, SqliteCommand command, OleDbConnection connection)
        {
            this.reader = reader;
            this.command = command;
            this.connection = connection;
        }

        public bool HasRows { get { return reader.HasRows; } }

        public bool Read()
        {
            return reader.Read();
        }

        public void Close()
        {
            reader.Close();
            command.Dispose();
            connection.readers.Remove(this);
        }

        internal int FieldCount { get { return reader.FieldCount; } }

        internal string GetName(int i)
        {
            return reader.GetName(i);
        }

        internal Type GetFieldType(int i)
        {
            switch (reader.GetDataTypeName(i).ToUpperInvariant())
            {
                case "TEXT": return typeof(string);
                case "INT": return typeof(int);
                case "DOUBLE": return typeof(double);
                case "REAL": return typeof(float);
                default: return reader.GetFieldType(i);
            }
        }

        internal object GetValue(int i)
        {
            object v = reader.GetValue(i);
            if (v is DBNull) return v;
            Type t = GetFieldType(i);
            return t == v.GetType() ? v : Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
        }

        // Jet と同じく、文字列の列で数値を、数値の列で文字列を読むと InvalidCastException (NULL も)
        public string GetString(int i)
        {
            return (string)GetValue(i);
        }

        public int GetInt32(int i)
        {
            return Convert.ToInt32(Number(i));
        }

        public double GetDouble(int i)
        {
            return Convert.ToDouble(Number(i));
        }

        public float GetFloat(int i)
        {
            return Convert.ToSingle(Number(i));
        }

        private object Number(int i)
        {
            object v = GetValue(i);
            if (v is string) throw new InvalidCastException();
            return v;
        }
    }

    /// <summary>SELECT の結果を DataSet の表に読み込む。</summary>
    public class OleDbDataAdapter
    {
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet, string srcTable)
        {
            DataTable table = dataSet.Tables.Contains(srcTable) ? dataSet.Tables[srcTable] : dataSet.Tables.Add(srcTable);
            // The public DbDataAdapter.Fill opens a closed connection and closes it again
            // afterwards. This stub never opens it, so the connection must already be open.
            OleDbDataReader dr = SelectCommand.ExecuteReader();
            int count = 0;
            try
            {
                for (int i = 0; i < dr.FieldCount; i++)
                {
                    if (!table.Columns.Contains(dr.GetName(i))) table.Columns.Add(dr.GetName(i), dr.GetFieldType(i));
                }
                var values = new object[dr.FieldCount];
                while (dr.Read())
                {
                    for (int i = 0; i < values.Length; i++) values[i] = dr.GetValue(i);
                    table.Rows.Add(values);
                    count++;
                }
            }
            finally
            {
                dr.Close();
            }
            return count;
        }
    }
}
