using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using log4net;

namespace VeldeDex
{
    /// <summary>
    /// Runs the Excel-template branch of CvsEmail and CvsFtp in the background: the SQL text holds one
    /// query per template, separated by the separator (">>"); the callback fills and saves each template.
    /// </summary>
    public class ExcelExecutor
    {
        private static ILog logger = LogManager.GetLogger(typeof(ExcelExecutor).Name);

        // CvsEmail: one file name per template (from the ';' list, the last one for the templates past it).
        public Task ExecuteAsync(string server, string database, string user, string password, string startSheet, string separator,
            List<string> templates, string sql, List<string> savePaths, string runMacro,
            Action<List<string>, List<List<string>>, List<string>, string, List<string>, List<string>> callback, string fileName)
        {
            var names = (fileName ?? "").Split(';');
            var fileNames = templates.Select((t, i) => SchedulerCommonService.GetFileName(names[Math.Min(i, names.Length - 1)], Const.Excel, t)).ToList();
            return Run(() => callback(templates, SplitSql(sql, separator), savePaths, runMacro, new List<string> { startSheet }, fileNames));
        }

        // CvsFtp: the callback names the files itself.
        public Task ExecuteAsync(string server, string database, string user, string password, string startSheet, string separator,
            List<string> templates, string sql, List<string> savePaths, string runMacro,
            Action<List<string>, List<List<string>>, List<string>, string, List<string>, string> callback, string fileName)
        {
            return Run(() => callback(templates, SplitSql(sql, separator), savePaths, runMacro, new List<string> { startSheet }, fileName));
        }

        private static List<List<string>> SplitSql(string sql, string separator)
        {
            return (sql ?? "").Split(new[] { separator }, StringSplitOptions.None).Select(q => new List<string> { q.Trim() }).ToList();
        }

        private static Task Run(Action action)
        {
            return Task.Run(() =>
            {
                try { action(); }
                catch (Exception e) { logger.Error("ExcelExecutor - ExecuteAsync -> " + e.Message); }
            });
        }
    }
}
