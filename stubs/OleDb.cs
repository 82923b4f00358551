// Stand-in for the Jet database engine behind System.Data.OleDb (Provider=Microsoft.Jet.OLEDB.4.0),
// a Windows host that this machine lacks; Mono's own System.Data.OleDb only throws. It defines the
// members that the forms call, which the compiler takes over System.Data's (warning CS0436), and
// hands the SQL on to SQLite through Mono.Data.Sqlite, answering it as Jet does: parameters bind by
// position, "DELETE * FROM" deletes, text compares ignoring case, and a date that the code writes as
// text is stored as a date. The database is the file that the connection string names as its Data
// Source; when that file is missing, it is made from the schema beside it (the same name, .sql).
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbConnection
	{
		internal SqliteConnection sqlite;

		static OleDbConnection()
		{
			SqliteFunction.RegisterFunction(typeof(JetTextCompare));
		}

		public string ConnectionString { get; set; }

		public ConnectionState State => sqlite == null ? ConnectionState.Closed : ConnectionState.Open;

		public void Open()
		{
			string path = (string)new DbConnectionStringBuilder { ConnectionString = ConnectionString }["Data Source"];
			bool isNew = !File.Exists(path);
			sqlite = new SqliteConnection("Data Source=" + path);
			sqlite.Open();
			if (isNew)
			{
				using (SqliteCommand schema = new SqliteCommand(File.ReadAllText(Path.ChangeExtension(path, ".sql")), sqlite))
				{
					schema.ExecuteNonQuery();
				}
			}
		}

		public void Close()
		{
			sqlite?.Dispose();
			sqlite = null;
		}
	}

	// Jet compares text ignoring case in the machine's language (ı/I and i/İ in Turkish too); the
	// schema's NOCASE columns use this.
	[SqliteFunction(Name = "NOCASE", FuncType = FunctionType.Collation)]
	internal class JetTextCompare : SqliteFunction
	{
		public override int Compare(string param1, string param2)
		{
			return string.CompareOrdinal(param1.ToUpper(CultureInfo.CurrentCulture), param2.ToUpper(CultureInfo.CurrentCulture));
		}
	}

	public class OleDbParameterCollection
	{
		internal readonly List<object> values = new List<object>();

		public void Clear()
		{
			values.Clear();
		}

		public void Add(string parameterName, object value)
		{
			values.Add(value);
		}
	}

	public class OleDbCommand
	{
		private static readonly Regex placeholder = new Regex(@"@\w+");

		private static readonly Regex deleteAll = new Regex(@"^\s*DELETE\s+\*\s+FROM\b", RegexOptions.IgnoreCase);

		public OleDbConnection Connection { get; set; }

		public string CommandText { get; set; }

		public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

		public OleDbDataReader ExecuteReader()
		{
			return new OleDbDataReader(ToSqlite().ExecuteReader());
		}

		public int ExecuteNonQuery()
		{
			using (SqliteCommand command = ToSqlite())
			{
				return command.ExecuteNonQuery();
			}
		}

		public object ExecuteScalar()
		{
			using (SqliteCommand command = ToSqlite())
			{
				return command.ExecuteScalar();
			}
		}

		internal SqliteCommand ToSqlite()
		{
			SqliteCommand command = new SqliteCommand(Connection.sqlite);
			int position = 0;
			command.CommandText = placeholder.Replace(deleteAll.Replace(CommandText, "DELETE FROM"), match => "@p" + position++);
			for (int i = 0; i < position && i < Parameters.values.Count; i++)
			{
				command.Parameters.AddWithValue("@p" + i, JetValue(Parameters.values[i]));
			}
			return command;
		}

		// A date that the code writes as text (DateAndTime.Now.ToString()) goes in as a date.
		private static object JetValue(object value)
		{
			DateTime date;
			if (value is string text && DateTime.TryParse(text, out date) && date.ToString() == text)
			{
				return date;
			}
			return value;
		}
	}

	public class OleDbDataReader
	{
		private readonly SqliteDataReader reader;

		internal OleDbDataReader(SqliteDataReader reader)
		{
			this.reader = reader;
		}

		public object this[string name] => reader[name];

		public bool Read()
		{
			return reader.Read();
		}

		public void Close()
		{
			reader.Close();
		}
	}

	public class OleDbDataAdapter : IDisposable
	{
		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			SelectCommand = new OleDbCommand { CommandText = selectCommandText, Connection = selectConnection };
		}

		public OleDbCommand SelectCommand { get; }

		// As a data adapter does, Fill opens a closed connection and closes it again.
		public int Fill(DataSet dataSet, string srcTable)
		{
			bool closed = SelectCommand.Connection.State == ConnectionState.Closed;
			if (closed)
			{
				SelectCommand.Connection.Open();
			}
			try
			{
				using (SqliteCommand command = SelectCommand.ToSqlite())
				using (SqliteDataAdapter adapter = new SqliteDataAdapter(command))
				{
					return adapter.Fill(dataSet, srcTable);
				}
			}
			finally
			{
				if (closed)
				{
					SelectCommand.Connection.Close();
				}
			}
		}

		public void Dispose()
		{
		}
	}
}
