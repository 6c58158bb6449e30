using System;
using System.Configuration;
using System.Threading;

namespace VeldeDex
{
    static class Program
    {
        // VeldeDex.exe [run_as_service] [run_at_boot] (1/0 or true/false); missing ones come from the
        // appSettings RunAsService and RunAtBoot. Ctrl+C (SIGINT) stops it.
        static void Main(string[] args)
        {
            log4net.Config.XmlConfigurator.Configure();
            bool runAsService = Flag(args, 0, "RunAsService"), runAtBoot = Flag(args, 1, "RunAtBoot");
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };

            var scheduler = new SchedulerCommon();
            scheduler.Load(runAsService, runAtBoot);
            var seconds = int.Parse(ConfigurationManager.AppSettings["RefreshSeconds"] ?? "10");
            while (!stop.WaitOne(seconds * 1000))
                if (scheduler.NeedRefersh())
                    scheduler.Load(runAsService, false);
            scheduler.Shutdown();
        }

        static bool Flag(string[] args, int i, string setting)
        {
            var v = args.Length > i ? args[i] : ConfigurationManager.AppSettings[setting];
            return v == "1" || string.Equals(v, "true", StringComparison.OrdinalIgnoreCase);
        }
    }
}
