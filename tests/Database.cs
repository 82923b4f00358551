using System;
using System.IO;
using Mono.Data.Sqlite;

namespace FitnessUyeTakip.Tests
{
	internal static class Database
	{
		private static readonly string mdb = AppDomain.CurrentDomain.BaseDirectory + "fitness.mdb";

		// Lays a fresh database where the program looks for it: AppDomain.CurrentDomain.BaseDirectory +
		// "fitness.mdb". The test host's base directory has no closing separator, so the schema that the
		// database stand-in makes it from is laid beside that path too.
		internal static void Fresh()
		{
			File.Delete(mdb);
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fitness.sql"), Path.ChangeExtension(mdb, ".sql"), true);
		}

		// Reads what the program stored.
		internal static object Scalar(string sql)
		{
			using (SqliteConnection connection = new SqliteConnection("Data Source=" + mdb))
			using (SqliteCommand command = new SqliteCommand(sql, connection))
			{
				connection.Open();
				return command.ExecuteScalar();
			}
		}
	}
}
