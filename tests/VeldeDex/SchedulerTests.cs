using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Quartz;
using Quartz.Impl;
using Xunit;

namespace VeldeDex.Tests
{
    public class SchedulerTests
    {
        // xunit shadow-copies the assemblies, not System.Data.SQLite's native library: put it beside the copy
        static SchedulerTests()
        {
            var native = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SQLite.Interop.dll");
            var copy = Path.Combine(Path.GetDirectoryName(typeof(SQLiteConnection).Assembly.Location), "SQLite.Interop.dll");
            if (File.Exists(native) && !File.Exists(copy)) File.Copy(native, copy);
        }

        internal static string NewDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), "veldedex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        internal static bool WaitFor(Func<bool> ok, int seconds = 15)
        {
            for (var end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(200))
                if (ok()) return true;
            return ok();
        }

        // scheduler.db with the tables MAIN and UPD, as in the README
        static string NewDb(string dir)
        {
            var db = Path.Combine(dir, "scheduler.db");
            Sql(db, "CREATE TABLE MAIN (ID INTEGER PRIMARY KEY, Service INTEGER, Type INTEGER, Attivita INTEGER, Attivo INTEGER, Week TEXT, Ora INTEGER, Minuto INTEGER, Secondo INTEGER, CronScript TEXT, "
                + string.Join(", ", Enumerable.Range(1, 23).Select(i => "Parametro" + (i == 1 ? "" : i.ToString()) + " TEXT")) + ")");
            Sql(db, "CREATE TABLE UPD (Status INTEGER)");
            return db;
        }

        static object Sql(string db, string sql, params object[] values)
        {
            using (var conn = new SQLiteConnection("Data Source=" + db + ";Version=3;"))
            using (var cmd = new SQLiteCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        // an AppExe row (Attivita 0) whose command appends a line to file
        static void AddJob(string db, int id, int type, int attivo, string week, int ora, int minuto, int secondo, string cron, string file)
        {
            Sql(db, "INSERT INTO MAIN (ID, Service, Type, Attivita, Attivo, Week, Ora, Minuto, Secondo, CronScript, Parametro, Parametro2) VALUES (@p0, 0, @p1, 0, @p2, @p3, @p4, @p5, @p6, @p7, '/bin/sh', @p8)",
                id, type, attivo, week, ora, minuto, secondo, cron, "-c \"echo x >> " + file + "\"");
        }

        [Fact]
        public void Program_runs_active_jobs_and_reloads_when_UPD_says_so()
        {
            var dir = NewDir();
            var db = NewDb(dir);
            string a = Path.Combine(dir, "a.txt"), inactive = Path.Combine(dir, "b.txt"), added = Path.Combine(dir, "c.txt");
            AddJob(db, 1, 1, 1, "0000000", 0, 0, 1, "", a);
            AddJob(db, 2, 1, 0, "0000000", 0, 0, 1, "", inactive);

            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(typeof(SchedulerCommon).Assembly.Location));
            File.WriteAllText(exe + ".config", "<?xml version=\"1.0\"?><configuration><appSettings><add key=\"SchedulerDb\" value=\"" + db
                + "\"/><add key=\"RefreshSeconds\" value=\"1\"/></appSettings></configuration>");
            var p = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" 0 1") { UseShellExecute = false, RedirectStandardInput = true });
            try
            {
                Assert.True(WaitFor(() => File.Exists(a)), "the AppExe job did not run");

                AddJob(db, 3, 1, 1, "0000000", 0, 0, 1, "", added);
                Sql(db, "INSERT INTO UPD (Status) VALUES (1)");
                Assert.True(WaitFor(() => File.Exists(added)), "the jobs were not reloaded");
                Assert.Equal(0L, Sql(db, "SELECT COUNT(*) FROM UPD"));
                Assert.False(File.Exists(inactive));

                p.StandardInput.WriteLine();
                Assert.True(p.WaitForExit(15000), "the program did not stop");
                Assert.Equal(0, p.ExitCode);
            }
            finally
            {
                if (!p.HasExited) p.Kill();
            }
        }

        [Fact]
        public void Weekly_and_cron_rows_get_their_next_fire_time_and_a_bad_row_stops_no_other()
        {
            var dir = NewDir();
            var db = NewDb(dir);
            AddJob(db, 1, 3, 1, "", 0, 0, 0, "not a cron", "x");
            AddJob(db, 2, 0, 1, "0100010", 6, 30, 0, "", "x");        // Monday and Friday at 06:30:00
            AddJob(db, 3, 3, 1, "", 0, 0, 0, "0 15 10 ? * *", "x");   // every day at 10:15:00

            var sc = new SchedulerCommon();
            typeof(SchedulerCommon).GetField("ConnectionString", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(sc, "Data Source=" + db + ";Version=3;");
            try
            {
                var now = DateTime.Now;
                sc.Load(false, false);
                var sched = new StdSchedulerFactory().GetScheduler();
                Func<Func<DateTime, bool>, int, int, DateTime> next = (day, h, m) =>
                    Enumerable.Range(0, 8).Select(d => now.Date.AddDays(d).AddHours(h).AddMinutes(m)).First(t => t > now && day(t));

                Assert.Equal(next(t => t.DayOfWeek == DayOfWeek.Monday || t.DayOfWeek == DayOfWeek.Friday, 6, 30),
                    sched.GetTrigger(new TriggerKey("evento2")).GetNextFireTimeUtc().Value.LocalDateTime);
                Assert.Equal(next(t => true, 10, 15), sched.GetTrigger(new TriggerKey("evento3")).GetNextFireTimeUtc().Value.LocalDateTime);
                Assert.Null(sched.GetTrigger(new TriggerKey("evento1")));
            }
            finally
            {
                sc.Shutdown();
            }
        }

        [Fact]
        public void GetFileName_fills_the_date_placeholders_and_the_extension()
        {
            var name = SchedulerCommonService.GetFileName("exp_<yyyy>-<MM>-<dd>_<hh><mm><ss>", "CSV");
            Assert.Matches(@"^exp_\d{4}-\d{2}-\d{2}_\d{6}\.csv$", name);
            Assert.StartsWith("exp_" + DateTime.Now.ToString("yyyy-MM-dd"), name);
            Assert.Equal("r.xlsm", SchedulerCommonService.GetFileName("r", "EXCEL", "/t/template.xlsm"));
            Assert.Equal("r.xlsx", SchedulerCommonService.GetFileName("r", "EXCEL"));
            Assert.Matches(@"^\d{4}_\d{2}_\d{2}T\d{2}_\d{2}_\d{2}$", SchedulerCommonService.GetFileName(null));
        }
    }
}
