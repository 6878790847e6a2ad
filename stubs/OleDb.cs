// Stand-in for System.Data.OleDb over the Jet (Access) engine, which Mono lacks (Mono's own OleDb throws and
// then kills the process at the next garbage collection, so it must never be touched). Compiled into the
// program's assembly, these classes win over System.Data's (warning CS0436) and hand the work to
// Mono.Data.Sqlite. Only the members 004 and 005 call exist. The database is the SQLite file named by
// "Data Source=" (Jet-only keys are ignored); its script is Data/StockSellStorage.sql.
// What Jet does for the given SQL is done here, the SQL itself stays as written:
//   - saved queries called by name (CommandType.StoredProcedure): the SQL text is kept inside the database
//     (table Jet_SavedQueries), parameters bind by position (@p1 = first parameter, @p2 = second, ...);
//   - #date# literals (month-first, as Jet reads them) become 'yyyy-MM-dd HH:mm:ss';
//   - Table.Column against a saved query that names its column "Table.Column" (as Jet names columns two
//     joined tables share) becomes "Table.Column"; Table.Column against a saved query with a plain Column
//     becomes Column; a bare Column the saved query only has as "Table.Column" becomes the first such column.
// Case-blind text comparison is in the schema (COLLATE NOCASE); true/false work in SQLite as they are.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public enum OleDbType
	{
		Integer = 3,
		Currency = 6,
		Date = 7,
		Boolean = 11,
		VarChar = 200
	}

	public sealed class OleDbConnection : IDisposable
	{
		internal readonly SqliteConnection Inner;
		internal readonly string DataSource;

		public OleDbConnection(string connectionString)
		{
			ConnectionString = connectionString;
			DbConnectionStringBuilder jet = new DbConnectionStringBuilder();
			jet.ConnectionString = connectionString;
			object source;
			DataSource = jet.TryGetValue("Data Source", out source) ? source.ToString() : "";
			DataSource = DataSource.Replace('\\', Path.DirectorySeparatorChar);
			SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
			sqlite.DataSource = DataSource;
			sqlite.FailIfMissing = true;
			Inner = new SqliteConnection(sqlite.ToString());
		}

		public string ConnectionString { get; private set; }

		public ConnectionState State { get { return Inner.State; } }

		public void Open()
		{
			Inner.Open();
		}

		public void Close()
		{
			Inner.Close();
		}

		public void Dispose()
		{
			Inner.Dispose();
		}
	}

	public sealed class OleDbParameter : IDataParameter
	{
		public OleDbParameter(string name, OleDbType dbType) : this(name, dbType, 0)
		{
		}

		public OleDbParameter(string name, OleDbType dbType, int size)
		{
			ParameterName = name;
			OleDbType = dbType;
			Size = size;
			Direction = ParameterDirection.Input;
			SourceVersion = DataRowVersion.Current;
		}

		public OleDbParameter(string name, OleDbType dbType, int size, ParameterDirection direction, bool isNullable,
			byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
			: this(name, dbType, size)
		{
			Direction = direction;
			IsNullable = isNullable;
			SourceColumn = sourceColumn;
			SourceVersion = sourceVersion;
			Value = value;
		}

		public OleDbType OleDbType { get; set; }
		public int Size { get; set; }
		public DbType DbType { get; set; }
		public ParameterDirection Direction { get; set; }
		public bool IsNullable { get; set; }
		public string ParameterName { get; set; }
		public string SourceColumn { get; set; }
		public DataRowVersion SourceVersion { get; set; }
		public object Value { get; set; }

		// The value as SQLite stores it: Currency as double (money columns are DOUBLE), null as NULL.
		internal object SqliteValue()
		{
			if (Value == null || Value is DBNull)
				return DBNull.Value;
			if (Value is decimal || OleDbType == OleDbType.Currency)
				return Convert.ToDouble(Value, CultureInfo.InvariantCulture);
			return Value;
		}
	}

	public sealed class OleDbParameterCollection : List<OleDbParameter>
	{
		public new OleDbParameter Add(OleDbParameter parameter)
		{
			base.Add(parameter);
			return parameter;
		}

		public OleDbParameter this[string name]
		{
			get { return Find(p => string.Equals(p.ParameterName, name, StringComparison.OrdinalIgnoreCase)); }
		}
	}

	public sealed class OleDbCommand : IDisposable
	{
		public OleDbCommand(string commandText, OleDbConnection connection)
		{
			CommandText = commandText;
			Connection = connection;
			CommandType = CommandType.Text;
			Parameters = new OleDbParameterCollection();
		}

		public string CommandText { get; set; }
		public CommandType CommandType { get; set; }
		public OleDbConnection Connection { get; set; }
		public OleDbParameterCollection Parameters { get; private set; }

		public int ExecuteNonQuery()
		{
			using (SqliteCommand command = ToSqlite())
			{
				return command.ExecuteNonQuery();
			}
		}

		public void Dispose()
		{
		}

		// The SQLite command for this command: a saved query's text from the database with its parameters by
		// position, or the given SQL as Jet reads it.
		internal SqliteCommand ToSqlite()
		{
			if (Connection == null)
				throw new InvalidOperationException("Connection 属性尚未初始化。");
			SqliteCommand command = new SqliteCommand(Connection.Inner);
			int position = 0;
			if (CommandType == CommandType.StoredProcedure)
			{
				command.CommandText = Jet.SavedQuery(Connection, CommandText);
				foreach (OleDbParameter parameter in Parameters)
				{
					if (parameter.Direction == ParameterDirection.ReturnValue)
						continue;
					position++;
					command.Parameters.Add(new SqliteParameter("@p" + position, parameter.SqliteValue()));
				}
			}
			else
			{
				command.CommandText = Jet.Rewrite(Connection, CommandText);
				foreach (OleDbParameter parameter in Parameters)
					command.Parameters.Add(new SqliteParameter(null, parameter.SqliteValue()));
			}
			return command;
		}
	}

	public sealed class OleDbDataAdapter : IDisposable
	{
		internal readonly SqliteDataAdapter Inner = new SqliteDataAdapter();
		internal bool HasBuilder;

		public OleDbDataAdapter()
		{
		}

		public OleDbDataAdapter(string selectCommandText, OleDbConnection connection)
		{
			SelectCommand = new OleDbCommand(selectCommandText, connection);
		}

		public OleDbCommand SelectCommand { get; set; }
		public OleDbCommand InsertCommand { get; set; }
		public OleDbCommand DeleteCommand { get; set; }
		public OleDbCommand UpdateCommand { get; set; }

		public int Fill(DataSet dataSet, string srcTable)
		{
			if (SelectCommand == null)
				throw new InvalidOperationException("在调用 Fill 前，SelectCommand 属性尚未初始化。");
			Inner.SelectCommand = SelectCommand.ToSqlite();
			return Inner.Fill(dataSet, srcTable);
		}

		public int Update(DataSet dataSet, string srcTable)
		{
			if (HasBuilder)
			{
				// The command builder makes INSERT, UPDATE and DELETE from the SELECT's key columns.
				if (Inner.SelectCommand == null)
					Inner.SelectCommand = SelectCommand.ToSqlite();
			}
			else
			{
				Inner.InsertCommand = InsertCommand == null ? null : InsertCommand.ToSqlite();
				Inner.DeleteCommand = DeleteCommand == null ? null : DeleteCommand.ToSqlite();
				Inner.UpdateCommand = UpdateCommand == null ? null : UpdateCommand.ToSqlite();
			}
			return Inner.Update(dataSet, srcTable);
		}

		public void Dispose()
		{
			Inner.Dispose();
		}
	}

	public sealed class OleDbCommandBuilder : IDisposable
	{
		private readonly SqliteCommandBuilder inner;

		public OleDbCommandBuilder(OleDbDataAdapter adapter)
		{
			adapter.HasBuilder = true;
			inner = new SqliteCommandBuilder(adapter.Inner);
		}

		public void Dispose()
		{
			inner.Dispose();
		}
	}

	// Jet's reading of the SQL, done over SQLite.
	internal static class Jet
	{
		// Columns of every table and saved query (view), per database file; the schema does not change while
		// the program runs.
		private static readonly Dictionary<string, Dictionary<string, List<string>>> schemas =
			new Dictionary<string, Dictionary<string, List<string>>>();

		internal static string SavedQuery(OleDbConnection connection, string name)
		{
			object text = WithOpen(connection, c =>
			{
				using (SqliteCommand command = new SqliteCommand(
					"SELECT QueryText FROM Jet_SavedQueries WHERE QueryName = @name", c))
				{
					command.Parameters.Add(new SqliteParameter("@name", name));
					return command.ExecuteScalar();
				}
			});
			if (text == null || text is DBNull)
				throw new InvalidOperationException("Microsoft Jet 数据库引擎找不到输入表或查询“" + name + "”。");
			return (string)text;
		}

		private static T WithOpen<T>(OleDbConnection connection, Func<SqliteConnection, T> work)
		{
			bool wasClosed = connection.Inner.State != ConnectionState.Open;
			if (wasClosed)
				connection.Inner.Open();
			try
			{
				return work(connection.Inner);
			}
			finally
			{
				if (wasClosed)
					connection.Inner.Close();
			}
		}

		private static Dictionary<string, List<string>> Schema(OleDbConnection connection)
		{
			string key = Path.GetFullPath(connection.DataSource);
			lock (schemas)
			{
				Dictionary<string, List<string>> schema;
				if (schemas.TryGetValue(key, out schema))
					return schema;
				schema = WithOpen(connection, c =>
				{
					Dictionary<string, List<string>> objects =
						new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
					using (SqliteCommand command = new SqliteCommand(
						"SELECT name FROM sqlite_master WHERE type IN ('table', 'view')", c))
					using (SqliteDataReader reader = command.ExecuteReader())
						while (reader.Read())
							objects[reader.GetString(0)] = new List<string>();
					foreach (KeyValuePair<string, List<string>> item in objects)
						using (SqliteCommand command = new SqliteCommand("PRAGMA table_info(\"" + item.Key + "\")", c))
						using (SqliteDataReader reader = command.ExecuteReader())
							while (reader.Read())
								item.Value.Add(reader.GetString(1));
					return objects;
				});
				schemas[key] = schema;
				return schema;
			}
		}

		internal static string Rewrite(OleDbConnection connection, string sql)
		{
			if (sql.IndexOf('#') < 0 && sql.IndexOf('.') < 0 && sql.IndexOf("StockSellStorage_", StringComparison.OrdinalIgnoreCase) < 0
				&& sql.IndexOf("view_", StringComparison.OrdinalIgnoreCase) < 0)
				return sql;

			// Split into tokens: quoted text stays as it is.
			List<string> tokens = new List<string>();
			int i = 0;
			while (i < sql.Length)
			{
				char ch = sql[i];
				int start = i;
				if (ch == '\'' || ch == '"' || ch == '[' || ch == '#')
				{
					char close = ch == '[' ? ']' : ch;
					i++;
					while (i < sql.Length)
					{
						if (sql[i] == close)
						{
							if ((close == '\'' || close == '"') && i + 1 < sql.Length && sql[i + 1] == close)
							{
								i += 2;
								continue;
							}
							break;
						}
						i++;
					}
					i = Math.Min(i + 1, sql.Length);
				}
				else if (char.IsLetter(ch) || ch == '_')
				{
					while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_'
						|| (sql[i] == '.' && i + 1 < sql.Length && (char.IsLetter(sql[i + 1]) || sql[i + 1] == '_'))))
						i++;
				}
				else
					i++;
				tokens.Add(sql.Substring(start, i - start));
			}

			Dictionary<string, List<string>> schema = Schema(connection);
			List<string> referenced = new List<string>();
			foreach (string token in tokens)
				if (schema.ContainsKey(token) && !referenced.Contains(token))
					referenced.Add(token);

			StringBuilder result = new StringBuilder();
			string previousWord = "";
			for (int t = 0; t < tokens.Count; t++)
			{
				string token = tokens[t];
				string next = NextNonBlank(tokens, t);
				if (token.Length > 1 && token[0] == '#' && token[token.Length - 1] == '#')
					token = "'" + ParseJetDate(token.Substring(1, token.Length - 2)).ToString(
						"yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
				else if (char.IsLetter(token[0]) || token[0] == '_')
				{
					int dot = token.IndexOf('.');
					if (dot > 0)
						token = Qualified(schema, referenced, token, token.Substring(0, dot), token.Substring(dot + 1));
					else if (next != "(" && !string.Equals(previousWord, "AS", StringComparison.OrdinalIgnoreCase))
						token = Bare(schema, referenced, token);
					previousWord = tokens[t];
				}
				result.Append(token);
			}
			return result.ToString();
		}

		private static string NextNonBlank(List<string> tokens, int t)
		{
			for (int n = t + 1; n < tokens.Count; n++)
				if (tokens[n].Trim().Length > 0)
					return tokens[n];
			return "";
		}

		private static string Qualified(Dictionary<string, List<string>> schema, List<string> referenced,
			string token, string table, string column)
		{
			if (referenced.Exists(r => string.Equals(r, table, StringComparison.OrdinalIgnoreCase)))
				return token;
			foreach (string name in referenced)
				foreach (string existing in schema[name])
					if (string.Equals(existing, token, StringComparison.OrdinalIgnoreCase))
						return "\"" + existing + "\"";
			return schema.ContainsKey(table) ? column : token;
		}

		private static string Bare(Dictionary<string, List<string>> schema, List<string> referenced, string token)
		{
			if (schema.ContainsKey(token))
				return token;
			foreach (string name in referenced)
				foreach (string existing in schema[name])
					if (string.Equals(existing, token, StringComparison.OrdinalIgnoreCase))
						return token;
			foreach (string name in referenced)
				foreach (string existing in schema[name])
					if (existing.EndsWith("." + token, StringComparison.OrdinalIgnoreCase))
						return "\"" + existing + "\"";
			return token;
		}

		// Jet reads the text month-first whatever the client's culture.
		private static DateTime ParseJetDate(string text)
		{
			DateTime value;
			if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
				return value;
			throw new FormatException("日期格式错误：#" + text + "#");
		}
	}
}
