/*
 * A Quartz job that runs a configured SQL Server query, writes the result set as delimited text
 * into a memory stream and uploads it by FTP or SFTP through SchedulerCommonService.SendFtp. Its
 * settings come from the JobDataMap that SchedulerCommon.CreaEvento fills for activity type 3.
 * When Excel templates are configured, it passes the query text, templates and save paths to
 * ExcelExecutor with ExecFileTemplateSQLXls and returns without uploading anything. Exceptions are
 * caught and written to the log, not rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Data.SqlClient;

using DUE_SFTP;

using Quartz;
using log4net;
using System.Linq;
using VelroVel.Service;
using VelroVel.Service.Mail;
using VelroVel.DTO.Mail;

namespace VeldeDex
{
    public class CvsFtp : IJob
    {
        private static ILog logger = LogManager.GetLogger(typeof(CvsFtp).Name);

        /// <summary>
        /// Fills one Excel report per template, taking query list i and save path i by index, so
        /// those lists need at least as many entries as templates. Every template gets the same
        /// base name, the first ';'-separated segment of the name setting, plus the template's own
        /// extension: "report;x" with template "t.xlsm" gives "report.xlsm". No date placeholders
        /// are expanded here.
        /// </summary>
        private static void ExecFileTemplateSQLXls(List<string> fileTemplateExcelFtp, List<List<string>> tbFTPSQLTSQL,
            List<string> tbPathSalvaFilesFtp, string cbFTPRunMacro, List<string> startSheetNumberFtp, string tbFTPNomeFile)
        {
            for (int i = 0; i < fileTemplateExcelFtp.Count; i++)
            {
                // Only the first start-sheet entry is used, and no in-memory workbook stream is
                // given.
                var excelService = new ExcelService(fileTemplateExcelFtp[i], MemoryStreamforExcell: null, tbTags: startSheetNumberFtp[0]);
                excelService.FillReport(tbFTPSQLTSQL[i], Convert.ToBoolean(cbFTPRunMacro), tbPathSalvaFilesFtp[i],
                    tbFTPNomeFile.Split(';')[0] + Path.GetExtension(fileTemplateExcelFtp[i]));
            }
            
        }

        /// <summary>
        /// Create Files and send to FTP
        /// </summary>
        /// <param name="context"></param>
        public void Execute(IJobExecutionContext context)
        {

            try
            {
                #region GetData
                JobKey key = context.JobDetail.Key;
                JobDataMap dataMap = context.JobDetail.JobDataMap;

                var tbFTPSQLIstanza = dataMap.GetString("tbFTPSQLIstanza");
                var tbFTPSQLDatabase = dataMap.GetString("tbFTPSQLDatabase");
                var tbFTPSQLUser = dataMap.GetString("tbFTPSQLUser");
                var tbFTPSQLPassword = dataMap.GetString("tbFTPSQLPassword");
                var tbFTPSQLTSQLList = dataMap.GetString("tbFTPSQLTSQL");
                var tbFTPServer = dataMap.GetString("tbFTPServer");
                var tbFTPUser = dataMap.GetString("tbFTPUser");
                
                var tbFTPPassword = dataMap.GetString("tbFTPPassword");
                var tbFTPPath = dataMap.GetString("tbFTPPath");
                var tbFTPNomeFile = dataMap.GetString("tbFTPNomeFile");
                var tbFTPCarattereDivisore = dataMap.GetString("tbFTPCarattereDivisore");
                var ckSFTP = dataMap.GetString("ckSFTP");
                var nSFTPPort = dataMap.GetString("nSFTPPort");

                var tbSshHostKeyFingerprint = dataMap.GetString("tbSshHostKeyFingerprint");
                
                // exel path attivo
                var outputFTP = dataMap.GetString("outputFTP");
                var startSheetNumberFtp = dataMap.GetString("startSheetNumberFtp")?.Split(';').ToList();

                //template excel
                var fileTemplateExcelFtpList = dataMap.GetString("tbTemplateExcelFtp") == "Empty" ? new List<string>()
                                                : dataMap.GetString("tbTemplateExcelFtp")?.Split(';').ToList();
                // path esterno
                var tbPathSalvaFilesFtp = dataMap.GetString("tbPathSalvaFilesFtp")?.Split(';').ToList();
                
                
                var cbFTPRunMacro = dataMap.GetString("cbFTPRunMacro");

                // A null setting leaves the list null and null > 0 is false; an empty string,
                // unlike "Empty", splits into one empty entry and takes this branch.
                if (fileTemplateExcelFtpList?.Count > 0)
                {
                    var excelExecutor = new ExcelExecutor();
                    excelExecutor.ExecuteAsync(tbFTPSQLIstanza, tbFTPSQLDatabase, tbFTPSQLUser, tbFTPSQLPassword, "1",
                        ">>", fileTemplateExcelFtpList, tbFTPSQLTSQLList, tbPathSalvaFilesFtp, cbFTPRunMacro
                        , ExecFileTemplateSQLXls, tbFTPNomeFile);
                    // Returning here skips the CSV build and the upload; the template path hands
                    // its save paths to FillReport instead.
                    return;
                }

                List<List<string>> queries = new List<List<string>>();
                // The SQL text is kept whole as one query, so exactly one stream is produced.
                queries.Add(new List<string>(new string[] { tbFTPSQLTSQLList }));
                #endregion

                int count = 0;
                #region GetFile
                var ListaFileContent = new List<MemoryStream>();
                // Only the last ';'-separated name is used for the upload file, e.g. "a;b" gives
                // "b.csv".
                var ListaFileName = tbFTPNomeFile.Split(';');
                // FirstOrDefault returns the single inner list added above, so it is never null
                // here.
                foreach (var query in queries.FirstOrDefault())
                {
                    logger.Info("CvsFtp - query.execute");
                    var FileContent = new MemoryStream();

                    using (var conn = new SqlConnection(
                        string.Format("Data Source={0};Initial Catalog={1};Persist Security Info=True;User ID={2};Password={3}",
                        tbFTPSQLIstanza, tbFTPSQLDatabase, tbFTPSQLUser, tbFTPSQLPassword)
                        ))
                    {
                        conn.Open();
                        using (var cmd = new SqlCommand(query, conn))
                        using (var reader = cmd.ExecuteReader())
                        {
                            // UTF-8 without byte-order mark; flushed rather than disposed, so the
                            // MemoryStream stays open for SendFtp.
                            var writer = new StreamWriter(FileContent);

                            // Column names joined by the divider, none after the last column; each
                            // line ends with a bare "\n".
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                writer.Write(reader.GetName(i));
                                if (i != reader.FieldCount - 1)
                                    writer.Write(tbFTPCarattereDivisore);
                            }
                            
                            writer.Write("\n");

                            while (reader.Read())
                            {
                                for (int i = 0; i < reader.FieldCount; i++)
                                {
                                    // DBNull prints as empty text; numbers and dates follow the
                                    // current culture.
                                    writer.Write(reader[i].ToString());

                                    if (i != reader.FieldCount - 1)
                                        writer.Write(tbFTPCarattereDivisore);
                                }

                                writer.Write("\n");
                            }
                            // Without this flush the buffered text would not reach the
                            // MemoryStream.
                            writer.Flush();
                        }
                    }
                    ListaFileContent.Add(FileContent);
                    count+=1;
                }
                #endregion

                #region SendToFtp
                // SendFtp puts the file in tbFTPPath itself: prefixing it here (outputFTP "1") doubled the path
                string path = SchedulerCommonService.GetFileName(ListaFileName[ListaFileName.Length - 1], "CSV");
               
                // SFTP is used only when ckSFTP is exactly "True"; the plain FTP target is server
                // + path + "/" + name, so the path should start with "/" or be empty.
                SchedulerCommonService.SendFtp(ckSFTP, tbFTPServer, tbFTPUser, tbFTPPassword, nSFTPPort, tbSshHostKeyFingerprint, path, ListaFileContent, tbFTPPath);
                #endregion
            }
            catch (Exception e)
            {
                // The exception is not rethrown, so Quartz sees a normal return and only the
                // message is kept.
                logger.Info("CvsFtp - Execute -> " + e.Message);

            }
        }
    }
}
