using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;
using Xunit;

// the tests share environment, registry and Mono's printer list: one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OracleProfiler.Tests
{
    /// <summary>
    /// Test helper: makes stand-in databases from stubs/standin-schema.sql in a folder of its own
    /// (ORACLEPROFILER_DB_DIR) and reads or fills them directly, as a user would with sqlite3.
    /// </summary>
    static class StandIn
    {
        public static readonly string Cartella = Path.Combine(Path.GetTempPath(), "oracleprofiler-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);

        static StandIn()
        {
            Directory.CreateDirectory(Cartella);
            Environment.SetEnvironmentVariable("ORACLEPROFILER_DB_DIR", Cartella);
        }

        /// <summary>
        /// A new database named nome (the TNS alias that reaches it), with the schema only.
        /// </summary>
        public static string Crea(string nome)
        {
            string file = Path.Combine(Cartella, nome + ".db");
            File.Delete(file);
            Esegui(nome, File.ReadAllText(Schema()));
            return nome;
        }

        public static void Esegui(string nome, string sql)
        {
            using (SqliteConnection conn = Apri(nome))
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
                cmd.ExecuteNonQuery();
        }

        public static DataTable Leggi(string nome, string sql)
        {
            DataTable dt = new DataTable();
            using (SqliteConnection conn = Apri(nome))
            using (SqliteDataAdapter adp = new SqliteDataAdapter(sql, conn))
                adp.Fill(dt);
            return dt;
        }

        private static SqliteConnection Apri(string nome)
        {
            SqliteConnection conn = new SqliteConnection("Data Source=" + Path.Combine(Cartella, nome + ".db"));
            conn.Open();
            return conn;
        }

        private static string Schema()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "stubs", "standin-schema.sql")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "stubs", "standin-schema.sql");
        }
    }
}
