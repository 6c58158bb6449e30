using System;
using System.Configuration;
using System.Threading;

namespace VeldeDex
{
    static class Program
    {
        // VeldeDex.exe [run_as_service] [run_at_boot] (1/0 or true/false); missing ones come from the
        // appSettings RunAsService and RunAtBoot. Enter (a line on standard input) or Ctrl+C on a terminal
        // stops it; with no input (e.g. < /dev/null) it runs until killed.
        static void Main(string[] args)
        {
            log4net.Config.XmlConfigurator.Configure();
            bool runAsService = Flag(args, 0, "RunAsService"), runAtBoot = Flag(args, 1, "RunAtBoot");
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            new Thread(() => { if (Console.ReadLine() != null) stop.Set(); }) { IsBackground = true }.Start();

            var logger = log4net.LogManager.GetLogger(typeof(Program).Name);
            var scheduler = new SchedulerCommon();
            scheduler.Load(runAsService, runAtBoot);
            logger.Info("VeldeDex - started");
            var seconds = int.Parse(ConfigurationManager.AppSettings["RefreshSeconds"] ?? "10");
            while (!stop.WaitOne(seconds * 1000))
                if (scheduler.NeedRefersh())
                    scheduler.Load(runAsService, false);
            scheduler.Shutdown();
            logger.Info("VeldeDex - stopped");
        }

        static bool Flag(string[] args, int i, string setting)
        {
            var v = args.Length > i ? args[i] : ConfigurationManager.AppSettings[setting];
            return v == "1" || string.Equals(v, "true", StringComparison.OrdinalIgnoreCase);
        }
    }
}
