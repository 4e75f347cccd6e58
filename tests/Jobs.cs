using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

// Every test works on the one HPLDB and the one display: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MiveTor.Tests
{
    // Reaches the program's private members by reflection, HPLDB through the program's own
    // connection string (the SQL Server stand-in), and the program's dialogs through xdotool.
    static class Jobs
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Static;
        static readonly Type Program = Assembly.Load("MiveTor").GetType("MiveTor.Program");
        static readonly string Server = ConfigurationManager.ConnectionStrings["HPLDB"].ConnectionString;

        static FieldInfo Field(string name) => Program.GetField(name, Private);

        public static void Run(string method, params object[] args) =>
            Program.GetMethod(method, Private).Invoke(null, args);

        public static string Message
        {
            get { return (string)Field("MessageToShow").GetValue(null); }
            set { Field("MessageToShow").SetValue(null, value); }
        }

        // Runs a job with no server to reach: its connection string points at a closed port.
        public static void RunUnreachable(string method)
        {
            var closed = new SqlConnectionStringBuilder(Server) { DataSource = "localhost,1", ConnectTimeout = 2 };
            Field("DBConnectionString").SetValue(null, closed.ConnectionString);
            try { Run(method); }
            finally { Field("DBConnectionString").SetValue(null, Server); }
        }

        public static string Data(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);

        public static void DropDatabase() => Execute(null, "DROP DATABASE IF EXISTS HPLDB;");

        // HPLDB anew, with the tables that CREATE_TABLE_V1 makes, the band prices Low (no price)
        // and High (80.00), then the given statements.
        public static void Database(params string[] statements)
        {
            DropDatabase();
            Execute(null, "CREATE DATABASE HPLDB;");
            string tables = (string)Program.Assembly.GetType("MiveTor.DBScript").GetField("CREATE_TABLE_V1").GetValue(null);
            Execute("HPLDB", tables.Split(new[] { "GO /* Run upto this */" }, StringSplitOptions.RemoveEmptyEntries)
                .Concat(new[] { "INSERT INTO tblBandPrices (BandName, Price) VALUES ('Low', NULL), ('High', 80.00);" })
                .Concat(statements).ToArray());
        }

        public static void Execute(string database, params string[] batches)
        {
            using (var connection = new SqlConnection(Server))
            {
                connection.Open();
                if (database != null)
                    connection.ChangeDatabase(database);
                foreach (string batch in batches)
                    new SqlCommand(batch, connection).ExecuteNonQuery();
            }
        }

        // The first value that a query in HPLDB reads, as text; null for NULL or no row.
        public static string Query(string sql)
        {
            using (var connection = new SqlConnection(Server))
            {
                connection.Open();
                connection.ChangeDatabase("HPLDB");
                object value = new SqlCommand(sql, connection).ExecuteScalar();
                return value == null || value is DBNull ? null : value.ToString();
            }
        }

        public static string Version => Query("SELECT SystemKeyValue FROM tblSystemSetups WHERE SystemKeyName = 'DATABASE_VERSION'");

        public static bool HasPrimaryKey => Query("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS WHERE TABLE_NAME = 'tblBandPrices' AND CONSTRAINT_TYPE = 'PRIMARY KEY'") == "1";

        // Answers the dialogs that a job opens, in order, from another thread: a step that is a
        // path is typed into the file dialog's "File name:" box; any other step is the button to
        // click. A closed dialog's windows stay mapped until the next dialog opens, so only windows
        // that were not there before count.
        public static Task Answer(params string[] steps)
        {
            var seen = new HashSet<string>(Xdotool("search --onlyvisible --name .").Split('\n'));
            return Task.Run(() =>
            {
                foreach (string step in steps)
                {
                    string name = "\"^" + (step.StartsWith("/") ? "File name:" : step) + "$\"";
                    string window = null;
                    for (int i = 0; i < 1200 && window == null; i++, Thread.Sleep(100))
                        window = Xdotool("search --onlyvisible --name " + name).Split('\n').FirstOrDefault(id => id != "" && seen.Add(id));
                    if (window == null)
                        throw new TimeoutException("no window " + name);
                    // A window just shown may still move, and loses the keys sent before it takes them.
                    Thread.Sleep(1000);
                    Xdotool("mousemove --window " + window + " 3 3");
                    Thread.Sleep(500);
                    if (step.StartsWith("/"))
                    {
                        Xdotool("type --delay 20 " + step);
                        Xdotool("key Return");
                    }
                    else
                        Xdotool("click 1");
                }
            });
        }

        static string Xdotool(string arguments)
        {
            var start = new ProcessStartInfo("timeout", "60 xdotool " + arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd().Trim();
                process.WaitForExit();
                return output;
            }
        }
    }
}
