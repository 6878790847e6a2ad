using System;
using System.IO;
using Mono.Data.Sqlite;

namespace StockSellStorageClient.Tests
{
	/// <summary>
	/// A fresh database made from the shipped script Data/StockSellStorage.sql (copied beside the test assembly).
	/// </summary>
	public static class TestDatabase
	{
		/// <summary>
		/// Makes a new folder holding Config/StockSellStorage.Config, Data/StockSellStorage.mdb (fresh from the
		/// script) and Data/Backup/, makes it the current directory (ModuleConfig reads Config/... from there)
		/// and returns it.
		/// </summary>
		public static string Fresh()
		{
			string baseDir = AppDomain.CurrentDomain.BaseDirectory;
			string dir = Path.Combine(Path.GetTempPath(), "sss-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(dir, "Config"));
			Directory.CreateDirectory(Path.Combine(dir, "Data", "Backup"));
			File.Copy(Path.Combine(baseDir, "Config", "StockSellStorage.Config"), Path.Combine(dir, "Config", "StockSellStorage.Config"));
			using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(dir, "Data", "StockSellStorage.mdb")))
			{
				connection.Open();
				using (SqliteCommand command = new SqliteCommand(File.ReadAllText(Path.Combine(baseDir, "Data", "StockSellStorage.sql")), connection))
				{
					command.ExecuteNonQuery();
				}
			}
			Directory.SetCurrentDirectory(dir);
			return dir;
		}
	}
}
