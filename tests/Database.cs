using System;
using System.IO;

namespace FitnessUyeTakip.Tests
{
	internal static class Database
	{
		// Lays a fresh database where the program looks for it: AppDomain.CurrentDomain.BaseDirectory +
		// "fitness.mdb". The test host's base directory has no closing separator, so the schema that the
		// database stand-in makes it from is laid beside that path too.
		internal static void Fresh()
		{
			string mdb = AppDomain.CurrentDomain.BaseDirectory + "fitness.mdb";
			File.Delete(mdb);
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fitness.sql"), Path.ChangeExtension(mdb, ".sql"), true);
		}
	}
}
