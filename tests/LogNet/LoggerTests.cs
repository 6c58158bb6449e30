using System;
using System.IO;
using VelroVel.LogNet;
using Xunit;

namespace VelroVel.Tests.LogNet
{
    public class LoggerTests
    {
        [Fact]
        public void InfoAndErrorWithExceptionReachTheFile()
        {
            var file = Path.Combine(Path.GetTempPath(), "velrovel-logger-" + Guid.NewGuid().ToString("N") + ".log");
            var log = new Logger(file, true);
            log.Info("riga di prova");
            log.Error(new InvalidOperationException("guasto"), "errore di prova");
            new Logger(file + ".altro", true).Info("seconda istanza");   // later loggers keep the first file

            var text = File.ReadAllText(file);
            Assert.Contains("INFO  riga di prova", text);
            Assert.Contains("ERROR errore di prova", text);
            Assert.Contains("System.InvalidOperationException: guasto", text);
            Assert.Contains("seconda istanza", text);
        }
    }
}
