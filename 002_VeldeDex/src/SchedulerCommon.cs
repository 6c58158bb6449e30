/*
 * Loads schedule definitions from the SQLite table MAIN and turns each active row into a Quartz
 * trigger, chosen by its Type column, paired with a job, chosen by its Attivita column, whose
 * JobDataMap gets the row's ParametroN values under the keys each job class reads. SchedulerCommon
 * owns the scheduler: the constructor starts it, Load clears and refills it, Shutdown stops it.
 * The UPD table is a reload flag set by SetToRefresh and consumed by NeedRefersh.
 * SchedulerCommonService holds the naming, upload and email helpers used by the export jobs.
 */
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Net;
using System.Text;
using System.IO;
using Quartz;
using Quartz.Impl;
using Quartz.Impl.Triggers;
using System.Data.SQLite;

using System.Net.Mail;

using DUE_SFTP;

using System.Data.Sql;
using System.Linq;

using System.Collections.Generic;
using ZalreTor;
using VelroVel.DTO.Mail;
using VelroVel.Service.Mail;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.Service;
using VelroVel.DTO.DtoForCom;
using VelroVel.DTO;

namespace VeldeDex
{
    #region System
    /// <summary>
    /// Typical order: construct (starts the scheduler), Load to schedule rows, call NeedRefersh to
    /// learn whether SetToRefresh ran since the last check and Load again if so, Shutdown at the
    /// end.
    /// </summary>
    public class SchedulerCommon
    {
        private StdSchedulerFactory schedFact ;
        /// <summary>
        /// The single scheduler shared by Load, CreaEvento, Clear and Shutdown.
        /// </summary>
        private IScheduler sched ;

        private static log4net.ILog logger = log4net.LogManager.GetLogger(typeof(SchedulerCommon).Name);

        /// <summary>
        /// The SQLite file path comes from the SchedulerDb app setting, with a fixed fallback when
        /// the setting is missing; Version=3 selects the SQLite 3 format.
        /// </summary>
        private string ConnectionString = @"Data Source=" + (System.Configuration.ConfigurationManager.AppSettings["SchedulerDb"] ?? @"C:\SELVARIO\VelroVel.Scheduler\scheduler.db") + ";Version=3;";

        #region Inizializza
        /// <summary>
        /// The scheduler is started at once, so jobs added later by Load fire as soon as their
        /// triggers allow.
        /// </summary>
        public SchedulerCommon()
        {
            schedFact = new StdSchedulerFactory();
            sched = schedFact.GetScheduler();

            sched.Start();
           
        }

        /// <summary>
        /// Removes every job and trigger but leaves the scheduler running; the IsShutdown check
        /// skips it once Shutdown has been called.
        /// </summary>
        public void Clear()
        {
            if (sched.IsShutdown == false)
            {
                sched.Clear();
            }
        }

        /// <summary>
        /// A shut-down Quartz scheduler cannot be started again, so resuming needs a new
        /// SchedulerCommon.
        /// </summary>
        public void Shutdown()
        {
            sched.Shutdown();
        }


        #endregion

        #region Load
        /// <summary>
        /// Rebuilds the whole schedule. Existing jobs are cleared first because each row always
        /// gets the identities job{ID} and evento{ID}, and scheduling an existing job name again
        /// makes Quartz throw. Rows are picked by the Service flag, Attivo = 1, and, unless
        /// run_at_boot is true, Type other than 2.
        /// </summary>
        public void Load(bool run_as_service, bool run_at_boot)
        {
            try
            {
                // Unlike Clear(), there is no IsShutdown check here; any failure goes to the outer
                // catch.
                sched.Clear();

                using (var conn = new SQLiteConnection(ConnectionString))
                {
                    // prendo solo quelli attivi del tipo richiesto
                    string strSQL = "SELECT * from MAIN WHERE Service = " + (run_as_service ? "1" : "0") + " " + (run_at_boot ? string.Empty : "AND Type <> 2") + " AND Attivo = 1";

                    // Example: run_as_service true, run_at_boot false gives "... WHERE Service = 1
                    // AND Type <> 2 AND Attivo = 1"; with run_at_boot true the Type filter is
                    // empty text and every type is read.
                    conn.Open();
                    using (var cmd = new SQLiteCommand(strSQL, conn))
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read()) 
                        {
                            try
                            {
                                // Each row has its own try, so a row with an invalid cron text, a
                                // short Week mask or a null Type is logged with its ID and the
                                // remaining rows still load.
                                CreaEvento((Convert.ToInt32(reader["Type"])), (Convert.ToInt32(reader["Attivita"])), reader);
                            }
                            catch (Exception ex)
                            {
                                logger.Error("SchedulerCommon - Load -> evento" + reader["ID"] + ": " + ex.Message);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure outside the row loop, such as an unreachable database file or a
                // missing MAIN table, ends the load; the jobs cleared above stay cleared.
                logger.Error("SchedulerCommon - Load -> " + ex.Message);
            }
        }

        /// <summary>
        /// Builds one trigger from tipoEvento and one job from tipoAttivita, both named after the
        /// row's ID, and schedules them together. If either number matches no case, the placeholder
        /// objects created first are what reach ScheduleJob.
        /// </summary>
        private void CreaEvento(int tipoEvento, int tipoAttivita, SQLiteDataReader reader)
        {
            ITrigger trigger = new CalendarIntervalTriggerImpl();
            IJobDetail job = new JobDetailImpl();

            #region TipoEvento

            switch (tipoEvento)
            {
                case 0:
                    // Week is a 0/1 mask starting with Sunday; an all-zero mask means no weekday,
                    // and the row is skipped without scheduling anything.
                    string Week = WeekString(reader["Week"].ToString());

                    if (String.IsNullOrEmpty(Week))
                    {
                        return;
                    }

                    // Quartz cron fields are seconds, minutes, hours, day of month, month, day of
                    // week, year; '?' leaves the day of month open so the weekday list decides.
                    // Example: Secondo 0, Minuto 30, Ora 8 and mask "0111110" give "0 30 8 ? *
                    // MON,TUE,WED,THU,FRI *".
                    string CronEvent = string.Format(@"{0} {1} {2} ? * {3} *", reader["Secondo"], reader["Minuto"], reader["Ora"], Week);

                    trigger = TriggerBuilder.Create()
                           .WithIdentity(string.Format("evento{0}", reader["ID"]))
                           .WithCronSchedule(CronEvent).Build();

                    
                    break;
                case 1:

                    // Repeat interval in seconds: Ora 1, Minuto 30, Secondo 0 gives 3600 + 1800 +
                    // 0 = 5400, so the job fires at once and then every 90 minutes for as long as
                    // the scheduler runs.
                    int time = (Convert.ToInt16(reader["Ora"]) * 60 * 60) + (Convert.ToInt16(reader["Minuto"]) * 60) + Convert.ToInt16(reader["Secondo"]);

                    trigger = TriggerBuilder.Create()
                            .WithIdentity(string.Format("evento{0}", reader["ID"]))
                            .StartNow()
                            .WithSimpleSchedule(x => x.WithIntervalInSeconds(time).RepeatForever())        
                            .Build();
                    break;
                case 2:
                    DateTimeOffset start = DateTimeOffset.Now;
                    // One-shot: the same seconds total is a delay counted from the moment the row
                    // is loaded, e.g. Ora 0, Minuto 5, Secondo 0 fires once five minutes after
                    // Load.
                    int time1 = (Convert.ToInt16(reader["Ora"]) * 60 * 60) + (Convert.ToInt16(reader["Minuto"]) * 60) + Convert.ToInt16(reader["Secondo"]);


                    start = start.AddSeconds( time1);

                    trigger = TriggerBuilder.Create()
                            .WithIdentity(string.Format("evento{0}", reader["ID"]))
                            .StartAt( start)
                           .Build();
                    break;

                case 3:

                    // The cron text is used verbatim; an invalid expression throws and Load logs
                    // and skips the row.
                    string CronScript = reader["CronScript"].ToString();

                    trigger = TriggerBuilder.Create()
                           .WithIdentity(string.Format("evento{0}", reader["ID"]))
                           .WithCronSchedule(CronScript).Build();
                    break;

                
            }

            #endregion

            #region Attivita

            // Each ParametroN column maps to the key its job class reads, and the numbering is per
            // activity, so a change to a key name must be made both here and in the job.
            switch (tipoAttivita)
            {
                case 0:
                    // Parametro is the program to start and Parametro2 its argument text.
                    job = JobBuilder.Create<AppExe>()
                             .WithIdentity(string.Format("job{0}", reader["ID"]))
                            .UsingJobData("tbExePercorsoProcesso", reader["Parametro"].ToString())
                            .UsingJobData("tbExeParametri", reader["Parametro2"].ToString())
                             .Build();
                    break;
                case 1:
                    // Connection details sit in Parametro to Parametro4 and the script in
                    // Parametro5.
                    job = JobBuilder.Create<RunTsql>()
                             .WithIdentity(String.Format("job{0}", reader["ID"]))
                            .UsingJobData("tbSQLIstanza", reader["Parametro"].ToString())
                            .UsingJobData("tbSQLDatabase", reader["Parametro2"].ToString())
                            .UsingJobData("tbSQLUser", reader["Parametro3"].ToString())
                            .UsingJobData("tbSQLPassword", reader["Parametro4"].ToString())
                            .UsingJobData("tbSQLTSQL", reader["Parametro5"].ToString())
                            .Build();
                    break;
                case 2: //Invio SMS
                    job = JobBuilder.Create<SendSms>()
                             .WithIdentity(String.Format("job{0}", reader["ID"]))
                            .UsingJobData("tbSMSIstanza", reader["Parametro"].ToString())
                            .UsingJobData("tbSMSDatabase", reader["Parametro2"].ToString())
                            .UsingJobData("tbSMSUserSQL", reader["Parametro3"].ToString())
                            .UsingJobData("tbSMSPasswordSQL", reader["Parametro4"].ToString())
                            .UsingJobData("tbSMSListID", reader["Parametro5"].ToString())
                            .UsingJobData("tbSMSUser", reader["Parametro6"].ToString())
                            .UsingJobData("tbSMSPassword", reader["Parametro7"].ToString())
                            .UsingJobData("tbSMSFrom", reader["Parametro8"].ToString())
                            .UsingJobData("tbSMSSubject", reader["Parametro9"].ToString())
                            .UsingJobData("tbSMSConsoleId", reader["Parametro10"].ToString())
                            .Build();

                    break;

                case 3: // Export FTP
                    // outputFTP comes from Parametro15 here but from Parametro17 for the email
                    // export; Parametro16 and Parametro17 are not read for this activity.
                    job = JobBuilder.Create<CvsFtp>()
                             .WithIdentity(String.Format("job{0}", reader["ID"]))
                            .UsingJobData("tbFTPSQLIstanza", reader["Parametro"].ToString())
                            .UsingJobData("tbFTPSQLDatabase", reader["Parametro2"].ToString())
                            .UsingJobData("tbFTPSQLUser", reader["Parametro3"].ToString())
                            .UsingJobData("tbFTPSQLPassword", reader["Parametro4"].ToString())
                            .UsingJobData("tbFTPSQLTSQL", reader["Parametro5"].ToString())
                            .UsingJobData("tbFTPServer", reader["Parametro6"].ToString())
                            .UsingJobData("tbFTPUser", reader["Parametro7"].ToString())
                            .UsingJobData("tbFTPPassword", reader["Parametro8"].ToString())
                            .UsingJobData("tbFTPPath", reader["Parametro9"].ToString())
                            .UsingJobData("tbFTPNomeFile", reader["Parametro10"].ToString())
                            .UsingJobData("tbFTPCarattereDivisore", reader["Parametro11"].ToString())
                            .UsingJobData("ckSFTP", reader["Parametro12"].ToString())
                            .UsingJobData("nSFTPPort", reader["Parametro13"].ToString())
                            .UsingJobData("tbSshHostKeyFingerprint", reader["Parametro14"].ToString())

                            .UsingJobData("outputFTP", reader["Parametro15"].ToString())
                           
                            .UsingJobData("startSheetNumberFtp", reader["Parametro18"].ToString())
                            .UsingJobData("tbTemplateExcelFtp", reader["Parametro19"].ToString())
                            .UsingJobData("tbPathSalvaFilesFtp", reader["Parametro20"].ToString())
                            .UsingJobData("cbFTPRunMacro", reader["Parametro21"].ToString())
                            .Build();

                    break;

                case 4: // Import Export XML
                    job = JobBuilder.Create<ImportExportXML>()
                             .WithIdentity(String.Format("job{0}", reader["ID"]))
                            .UsingJobData("tbXMLSQLIstanza", reader["Parametro"].ToString())
                            .UsingJobData("tbXMLSQLDatabase", reader["Parametro2"].ToString())
                            .UsingJobData("tbXMLSQLUser", reader["Parametro3"].ToString())
                            .UsingJobData("tbXMLSQLPassword", reader["Parametro4"].ToString())
                            .UsingJobData("tbXMLPercorsoFileXml", reader["Parametro5"].ToString())
                            .UsingJobData("tbXMLIDGruppoDatiUlteriori", reader["Parametro6"].ToString())
                            .UsingJobData("ckbGestioneVariantiAttiva", reader["Parametro7"].ToString()=="1")
                            
                            .Build();

                    break;
                case 5: // Export EMAIL
                    // Reads 23 columns, Parametro through Parametro23; outputFTP here is the
                    // folder where SendEmail writes the attachments.
                    job = JobBuilder.Create<CvsEmail>()
                             .WithIdentity(String.Format("job{0}", reader["ID"]))
                            .UsingJobData("tbEMAILSQLIstanza", reader["Parametro"].ToString())
                            .UsingJobData("tbEMAILSQLDatabase", reader["Parametro2"].ToString())
                            .UsingJobData("tbEMAILSQLUser", reader["Parametro3"].ToString())
                            .UsingJobData("tbEMAILSQLPassword", reader["Parametro4"].ToString())
                            .UsingJobData("tbEMAILSQLTSQL", reader["Parametro5"].ToString())
                            .UsingJobData("tbHost", reader["Parametro6"].ToString())
                            .UsingJobData("tbPort", reader["Parametro7"].ToString())
                            .UsingJobData("tbUsername", reader["Parametro8"].ToString())
                            .UsingJobData("tbPassword", reader["Parametro9"].ToString())
                            .UsingJobData("tbFrom", reader["Parametro10"].ToString())
                            .UsingJobData("tbTo", reader["Parametro11"].ToString())
                            .UsingJobData("tbSubject", reader["Parametro12"].ToString())
                            .UsingJobData("tbCorpo", reader["Parametro13"].ToString())
                            .UsingJobData("tbSeparatore", reader["Parametro14"].ToString())
                            .UsingJobData("tbNomeFile", reader["Parametro15"].ToString())
                            .UsingJobData("ckSSL", reader["Parametro16"].ToString())

                            .UsingJobData("outputFTP", reader["Parametro17"].ToString())

                            .UsingJobData("startSheetNumberEmail", reader["Parametro18"].ToString())
                            .UsingJobData("tbTemplateExcelEmail", reader["Parametro19"].ToString())
                            .UsingJobData("tbPathSalvaFilesEmail", reader["Parametro20"].ToString())
                            .UsingJobData("cbExcelRunMacro", reader["Parametro21"].ToString())

                            .UsingJobData("ckSslAttivo", reader["Parametro22"].ToString())
                            .UsingJobData("cbProtocollo", reader["Parametro23"].ToString())
                            
                            .Build();

                    break;

            }


            #endregion

            sched.ScheduleJob(job, trigger);
        }

        /// <summary>
        /// Position 0 is Sunday through position 6 Saturday; each '1' adds its name and a comma,
        /// and the last comma is cut. "1000001" gives "SUN,SAT"; an all-'0' mask gives an empty
        /// string. A mask shorter than 7 characters throws IndexOutOfRangeException; extra
        /// characters are ignored.
        /// </summary>
        private string WeekString(string week)
        {
            StringBuilder SB = new StringBuilder();

            if (week[0] == '1')
                SB.Append("SUN,");

            if (week[1] == '1')
                SB.Append("MON,");

            if (week[2] == '1')
                SB.Append("TUE,");

            if (week[3] == '1')
                SB.Append("WED,");

            if (week[4] == '1')
                SB.Append("THU,");

            if (week[5] == '1')
                SB.Append("FRI,");

            if (week[6] == '1')
                SB.Append("SAT,");

            if(SB.Length>0)
                return SB.ToString().Substring(0, SB.Length - 1);

            return String.Empty;


        }
        #endregion


        #region Refresh List
        /// <summary>
        /// Each call adds one more row to UPD; NeedRefersh only checks whether any row exists.
        /// </summary>
        public void SetToRefresh()
        {
            using (var conn = new SQLiteConnection(ConnectionString))
            {
                string strSQL = string.Format("INSERT INTO UPD (Status) VALUES (1)");

                conn.Open();
                using (var cmd = new SQLiteCommand(strSQL, conn))
                {
                    cmd.ExecuteNonQuery();
                }
                conn.Close();
            }
        }

        /// <summary>
        /// If UPD holds any row, deletes them all and returns true. Several SetToRefresh calls
        /// between two checks therefore give a single true, and later checks return false until a
        /// new row arrives.
        /// </summary>
        public bool NeedRefersh()
        {
            object obj;
            bool Refresh = false;

            // check
            using (var conn = new SQLiteConnection(ConnectionString))
            {
                string strSQL = string.Format("SELECT * from UPD");

                conn.Open();
                using (var cmd = new SQLiteCommand(strSQL, conn))
                {
                    // ExecuteScalar returns the first column of the first row, or null when UPD is
                    // empty.
                    obj = cmd.ExecuteScalar();
                }
                conn.Close();
            }

            using (var conn = new SQLiteConnection(ConnectionString))
            {
                // On an empty table nothing is deleted and false is returned.
                if (obj != null)
                {
                    string strSQL = string.Format("DELETE from UPD");

                    using (var cmd = new SQLiteCommand(strSQL, conn))
                    {
                        conn.Open();
                        cmd.ExecuteNonQuery();
                        conn.Close();

                        Refresh = true;
                    }
                }
            }

            return Refresh;
        }

        #endregion
    }

    public static class SchedulerCommonService
    {
        private static log4net.ILog logger = log4net.LogManager.GetLogger(typeof(SchedulerCommonService).Name);

        #region GetFileName

        /// <summary>
        /// An empty or null pattern becomes the sortable timestamp with ':' and '-' replaced by
        /// '_', shaped yyyy_MM_ddTHH_mm_ss. Otherwise the tokens &lt;yyyy&gt;, &lt;MM&gt;,
        /// &lt;dd&gt;, &lt;hh&gt;, &lt;mm&gt;, &lt;ss&gt; are replaced; matching is case-sensitive,
        /// so &lt;MM&gt; is the month, &lt;mm&gt; the minute, and &lt;hh&gt; yields the 24-hour
        /// hour. Example: "Exp_&lt;hh&gt;&lt;mm&gt;" at 14:05 becomes "Exp_1405", and tipo "CSV"
        /// adds ".csv".
        /// </summary>
        public static string GetFileName(string tbFTPNomeFile, string tipo = null, string fileTemplate = null)
        {


            if (string.IsNullOrEmpty(tbFTPNomeFile))
            {
                tbFTPNomeFile = DateTime.Now.ToString("s").Replace(":", "_").Replace("-", "_");
            }
            else
            {
                tbFTPNomeFile = tbFTPNomeFile.Replace("<yyyy>", DateTime.Now.ToString("yyyy"));
                tbFTPNomeFile = tbFTPNomeFile.Replace("<MM>", DateTime.Now.ToString("MM"));
                tbFTPNomeFile = tbFTPNomeFile.Replace("<dd>", DateTime.Now.ToString("dd"));

                tbFTPNomeFile = tbFTPNomeFile.Replace("<hh>", DateTime.Now.ToString("HH"));
                tbFTPNomeFile = tbFTPNomeFile.Replace("<mm>", DateTime.Now.ToString("mm"));
                tbFTPNomeFile = tbFTPNomeFile.Replace("<ss>", DateTime.Now.ToString("ss"));
            }

            if (tipo != null && tipo == "CSV")
                return tbFTPNomeFile + ".csv";

            // With a template path its extension is kept, so "t.xlsm" gives ".xlsm"; otherwise
            // ".xlsx". Any other tipo, null included, returns the name without extension.
            if (tipo != null && tipo == "EXCEL")
                return string.IsNullOrEmpty(fileTemplate)
                        ? tbFTPNomeFile + ".xlsx"
                        : tbFTPNomeFile + Path.GetExtension(fileTemplate);

            if (tipo != null && tipo == "PDF")
                return tbFTPNomeFile + ".pdf";

            return tbFTPNomeFile;
        }
        #endregion
     
        /// <summary>
        /// The name tbFTPNomeFile is used for the upload into tbFTPPath. SFTP is chosen only when
        /// ckSFTP is exactly "True", the text bool.ToString produces; "true" or any other value
        /// uses plain FTP.
        /// </summary>
        public static void SendFtp(string ckSFTP, string tbFTPServer,string tbFTPUser, string tbFTPPassword, string nSFTPPort, string tbSshHostKeyFingerprint, string tbFTPNomeFile, IEnumerable<MemoryStream>  fileContent, string tbFTPPath)
        {
            if (ckSFTP == "True")
            {
                foreach (var stream in fileContent)
                {
                    var SFTP = new DUE_SFTP.DUE_SFTP();
                    // The port text must parse as an Int32; the SFTP log goes to a file relative
                    // to the working directory.
                    SFTP.InitSFTP(tbFTPServer, tbFTPUser, tbFTPPassword, Convert.ToInt32(nSFTPPort), tbSshHostKeyFingerprint, @"./SFTP.log");

                    // UploadFile is given a local path, so the stream is first written to
                    // Temp/<name> under the working directory; CreateDirectory does nothing when
                    // the folder already exists.
                    string path = Path.Combine("Temp", tbFTPNomeFile);
                    Directory.CreateDirectory("Temp");
                    File.WriteAllBytes(path, stream.ToArray());

                    bool ret = SFTP.UploadFile(tbFTPPath, path);

                    if (ret == false)
                        logger.Info(SFTP.GetErrorDescription());
                    else
                        logger.Info("CvsSFTP - Upload FTO OK.");

                    // The staged file is removed after either a true or a false upload result.
                    if (File.Exists(path))
                        File.Delete(path);

                    break;
                }
            }
            else
            {
                foreach (var stream in fileContent)
                {
                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + tbFTPServer + tbFTPPath + "/" + tbFTPNomeFile);
                    request.Method = WebRequestMethods.Ftp.UploadFile;
                    request.Credentials = new NetworkCredential(tbFTPUser, tbFTPPassword);
                    // MemoryStream.ToArray copies the whole content whatever the stream's
                    // position, so the streams left at their end by the CSV writers upload in
                    // full.
                    request.ContentLength = stream.ToArray().Length;

                    Stream requestStream = request.GetRequestStream();
                    requestStream.Write(stream.ToArray(), 0, stream.ToArray().Length);
                    requestStream.Close();

                    // GetResponse completes the transfer and reports FTP errors as WebException,
                    // which reaches the calling job's catch.
                    FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                    logger.Info("CvsFtp - Upload FTO OK. " + response.StatusDescription);

                    response.Close();
                    break;
                }
            }
        }


        /// <summary>
        /// Builds a plain-text mail. The port must be an integer, tbTo is split on ';' into
        /// recipients, and AuthProtocol must name a MailKitSslProtocols member, compared without
        /// case; otherwise int.Parse or Enum.Parse throws to the caller. Both SSL flags are true
        /// only for the exact text "True".
        /// </summary>
        public static void SendEmail(string tbFrom, string tbTo,
            string ckSSL, string tbPort, string tbUsername, string tbPassword, string tbHost, string tbSubject,
            IEnumerable<MemoryStream> fileContent, string nomeFile, string tbCorpo, string isInitSslAttivo, string AuthProtocol, string pathFile)
        {

            DTOMailData mail = new DTOMailData();
            mail.subject = tbSubject;
            mail.body = tbCorpo;
            mail.isBodyHtml = false;
            mail.emailNotificheInvio = EmailNotificheInvio.Standard;

            mail.smtpHost = tbHost;
            mail.port = int.Parse(tbPort);
            mail.enableSSL = ckSSL == "True";

            mail.from = tbFrom;
            mail.username = tbUsername;
            mail.password = tbPassword;
            tbTo.Split(';').ToList().ForEach(name => { mail.crecipients.Add(name); });
            mail.mailKitSslProtocols = (MailKitSslProtocols)Enum.Parse(typeof(MailKitSslProtocols), AuthProtocol, true);
            mail.forceSSLInitialize = isInitSslAttivo == "True";
           
            var i = 0;
            foreach (var stream in fileContent)
            {
                i++;
                string at;
                // A single stream keeps the given name; with several, each gets its 1-based index
                // as a prefix, "1_x.csv", "2_x.csv", so the files do not overwrite each other.
                if (fileContent.Count() <= 1)
                {
                    at = nomeFile;

                }
                else
                {
                    at = i + "_" + nomeFile;

                }
               // Each attachment is written under pathFile, or the working directory when it is
               // null, and attached by that path; the files stay on disk after sending.
               File.WriteAllBytes(Path.Combine(pathFile ?? "", at), stream.ToArray());
               mail.cattachments.Add(Path.Combine(pathFile ?? "", at));
            }
            new MailKitService(null, mail).SendMail();
        }


    }
    #endregion


    #region AppExe
    /// <summary>
    /// Starts the configured program, passing arguments only when the argument text is non-empty,
    /// and returns without waiting for it; a failure to start is logged.
    /// </summary>
    public class AppExe : IJob
    {
        private static log4net.ILog logger = log4net.LogManager.GetLogger(typeof(AppExe).Name);

        public void Execute(IJobExecutionContext context)
        {
            try
            {
                JobKey key = context.JobDetail.Key;
                JobDataMap dataMap = context.JobDetail.JobDataMap;

                string tbExePercorsoProcesso = dataMap.GetString("tbExePercorsoProcesso");
                string tbExeParametri = dataMap.GetString("tbExeParametri");

                if (!string.IsNullOrEmpty(tbExeParametri))
                {
                    Process.Start(tbExePercorsoProcesso, tbExeParametri);
                }
                else
                {
                    Process.Start(tbExePercorsoProcesso);
                }
            }
            catch (Exception e)
            {
                logger.Error("AppExe - Execute -> " + e.Message);
            }
        }
    }
    #endregion

    #region RunTsqk
    /// <summary>
    /// Runs the whole script as one command in a single transaction: committed when it succeeds,
    /// rolled back and logged on any error. Opening the connection happens before the try, so a
    /// connection failure escapes Execute to Quartz.
    /// </summary>
    public class RunTsql : IJob
    {
        private static log4net.ILog logger = log4net.LogManager.GetLogger(typeof(RunTsql).Name);


        public void Execute(IJobExecutionContext context)
        {
            JobKey key = context.JobDetail.Key;
            JobDataMap dataMap = context.JobDetail.JobDataMap;
            string tbSQLIstanza = dataMap.GetString("tbSQLIstanza");
            string tbSQLDatabase = dataMap.GetString("tbSQLDatabase");
            string tbSQLUser = dataMap.GetString("tbSQLUser");
            string tbSQLPassword = dataMap.GetString("tbSQLPassword");

            string tbSQLTSQL = dataMap.GetString("tbSQLTSQL");

            string strConnString = string.Format("Data Source={0};Initial Catalog={1};Persist Security Info=True;User ID={2};Password={3}", tbSQLIstanza, tbSQLDatabase, tbSQLUser, tbSQLPassword);


            using (var conn = new SqlConnection(strConnString))
            {
                conn.Open();
                SqlCommand sqlcmd = conn.CreateCommand();
                SqlTransaction trans = conn.BeginTransaction("Transaction");
                sqlcmd.Connection = conn;
                sqlcmd.Transaction = trans;

                try
                {
                    sqlcmd.CommandText = tbSQLTSQL;
                    sqlcmd.ExecuteNonQuery();

                    trans.Commit();

                    Console.WriteLine("OK");
                }
                catch (Exception e1)
                {
                    logger.Error("RunTSql - Execute -> " + e1.Message);
                    try
                    {
                        trans.Rollback();
                    }
                    catch (Exception)
                    {
                        // If the rollback itself fails, the original error's message is logged
                        // again and the rollback error is dropped.
                        logger.Error("RUNTSql - Execute -> " + e1.Message);

                    }
                }


            }
           

        }
    }
    #endregion

    #region ImportExportXML
    /// <summary>
    /// Runs the import and then the export against the same database and XML path; an exception in
    /// the import skips the export, and either failure is only logged.
    /// </summary>
    public class ImportExportXML : IJob
    {
        private static log4net.ILog logger = log4net.LogManager.GetLogger(typeof(ImportExportXML).Name);

        public void Execute(IJobExecutionContext context)
        {
            JobKey key = context.JobDetail.Key;
            JobDataMap dataMap = context.JobDetail.JobDataMap;
            string tbXMLSQLIstanza = dataMap.GetString("tbXMLSQLIstanza");
            string tbXMLSQLDatabase = dataMap.GetString("tbXMLSQLDatabase");
            string tbXMLSQLUser = dataMap.GetString("tbXMLSQLUser");
            string tbXMLSQLPassword = dataMap.GetString("tbXMLSQLPassword");
            string tbXMLPercorsoFileXml = dataMap.GetString("tbXMLPercorsoFileXml");
            string tbXMLIDGruppoDatiUlteriori = dataMap.GetString("tbXMLIDGruppoDatiUlteriori");
            bool ckbGestioneVariantiAttiva = dataMap.GetBoolean("ckbGestioneVariantiAttiva");

            string connString = string.Format("Data Source={0};Initial Catalog={1};Persist Security Info=True;User ID={2};Password={3}", tbXMLSQLIstanza, tbXMLSQLDatabase, tbXMLSQLUser, tbXMLSQLPassword);



            try
            {
                // Only the Import constructor is called; the object is not used afterwards.
                var importObj = new Import (connString, tbXMLPercorsoFileXml, ckbGestioneVariantiAttiva, tbXMLIDGruppoDatiUlteriori);
                Console.WriteLine("OK Import");
                Export.ExportOrder(connString, tbXMLPercorsoFileXml);
                Console.WriteLine("OK Export");
            }
            catch (Exception e1)
            {
                logger.Error("ImportExportXML - Execute -> " + e1.Message);
            }
        }
    }
    #endregion


}
