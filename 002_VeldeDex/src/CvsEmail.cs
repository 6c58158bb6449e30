/*
 * A Quartz job that runs a configured SQL Server query, writes the result set as delimited text
 * into a memory stream and mails it as an attachment through SchedulerCommonService.SendEmail.
 * Every setting comes from the JobDataMap that SchedulerCommon.CreaEvento fills for activity type
 * 5. When Excel templates are configured, the job instead hands the query text, templates and save
 * paths to ExcelExecutor together with ExecFileTemplateSQLXls, and returns without building a CSV
 * or sending mail. Exceptions are caught and logged, not rethrown.
 */
using System;

using Quartz;
using log4net;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using VelroVel.Service;
using VelroVel.Service.Mail;
using VelroVel.DTO.Mail;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.DTO.DtoForCom;

namespace VeldeDex
{
    public class CvsEmail : IJob
    {
        private static ILog logger = LogManager.GetLogger(typeof(CvsEmail).Name);

        /// <summary>
        /// Fills one Excel report per template, pairing entries by index: template i takes query
        /// list i, save path i and file name i, so those lists need at least as many entries as
        /// templates or the indexer throws. Only the first start-sheet entry is used, for every
        /// template. Convert.ToBoolean accepts "True"/"False" in any case, turns null into false
        /// and throws FormatException on any other text.
        /// </summary>
        private static void ExecFileTemplateSQLXls(List<string> fileTemplateExcelEmail, List<List<string>> tbEMAILSQLTSQL, List<string> tbPathSalvaFilesEmail, string cbExcelRunMacro, List<string> startSheetNumberEmail, List<string> nomeFile)
        {
            for (int i = 0; i < fileTemplateExcelEmail.Count; i++)
            {
                var excelService = new ExcelService(fileTemplateExcelEmail[i], tbTags: startSheetNumberEmail[0]);
                excelService.FillReport(tbEMAILSQLTSQL[i], Convert.ToBoolean(cbExcelRunMacro), tbPathSalvaFilesEmail[i], nomeFile[i]);
            }
        }

        public void Execute(IJobExecutionContext context)
        {
            try
            {
                

                #region GetData
                JobKey key = context.JobDetail.Key;
                JobDataMap dataMap = context.JobDetail.JobDataMap;

                var tbEMAILSQLIstanza = dataMap.GetString("tbEMAILSQLIstanza");
                var tbEMAILSQLDatabase = dataMap.GetString("tbEMAILSQLDatabase");
                var tbEMAILSQLUser = dataMap.GetString("tbEMAILSQLUser");
                var tbEMAILSQLPassword = dataMap.GetString("tbEMAILSQLPassword");
                var tbEMAILSQLTSQLList = dataMap.GetString("tbEMAILSQLTSQL");
                var tbHost = dataMap.GetString("tbHost");
                var tbPort = dataMap.GetString("tbPort");
                var tbUsername = dataMap.GetString("tbUsername");
                var tbPassword = dataMap.GetString("tbPassword");
                var tbFrom = dataMap.GetString("tbFrom");
                var tbTo = dataMap.GetString("tbTo");
                var tbSubject = dataMap.GetString("tbSubject");
                var tbCorpo = dataMap.GetString("tbCorpo");
                var separatore = dataMap.GetString("tbSeparatore");
                var tbNomeFile = dataMap.GetString("tbNomeFile");
                var ckSSL = dataMap.GetString("ckSSL");
                
                var tbPathFiles = dataMap.GetString("outputFTP");

                // excel
                var startSheetNumberEmail = dataMap.GetString("startSheetNumberEmail")?.Split(';').ToList();
                // Only the exact text "Empty" yields an empty list; an empty string splits into
                // one empty entry, so Count is 1 and the Excel branch below is taken.
                var fileTemplateExcelEmailList = dataMap.GetString("tbTemplateExcelEmail") == "Empty" ? new List<string>()
                                                    : dataMap.GetString("tbTemplateExcelEmail")?.Split(';').ToList();
                var tbPathSalvaFilesEmail = dataMap.GetString("tbPathSalvaFilesEmail")?.Split(';').ToList();



                var cbExcelRunMacro = dataMap.GetString("cbExcelRunMacro");
                var isInitSslAttivo = dataMap.GetString("ckSslAttivo"); 

                var protocollo = dataMap.GetString("cbProtocollo");
                // When the setting is null the list is null, and the lifted comparison null > 0 is
                // false, so the CSV path runs.
                if (fileTemplateExcelEmailList?.Count > 0)
                {
                    var excelExecutor = new ExcelExecutor();
                    excelExecutor.ExecuteAsync(tbEMAILSQLIstanza, tbEMAILSQLDatabase, tbEMAILSQLUser, tbEMAILSQLPassword, startSheetNumberEmail[0],
                    ">>", fileTemplateExcelEmailList, tbEMAILSQLTSQLList, tbPathSalvaFilesEmail, cbExcelRunMacro, ExecFileTemplateSQLXls,tbNomeFile);
                    // The Excel path ends here, so this method sends no email for template jobs.
                    return;
                }
                
                List<List<string>> queries = new List<List<string>>();
                // The whole SQL text is kept as a single query in a single batch, so the outer
                // loop runs once and produces one stream.
                queries.Add(new List<string>(new string[] { tbEMAILSQLTSQLList }));
                #endregion

                foreach (var sql in queries)
                {
                    logger.Info(sql.Count);
                    #region GetFile

                    int count = 0;
                    var ListaFileContent = new List<MemoryStream>();
                    // The name setting may hold several ';'-separated names; only the last is used
                    // for the attachment, so "a;b" gives "b.csv".
                    var ListaFileName = tbNomeFile.Split(';');

                    foreach (var query in sql)
                    {
                        logger.Info("CvsEmail - query.execute");

                        var fileContent = new MemoryStream();

                        using (var conn = new SqlConnection(
                            string.Format("Data Source={0};Initial Catalog={1};Persist Security Info=True;User ID={2};Password={3}",
                            tbEMAILSQLIstanza, tbEMAILSQLDatabase, tbEMAILSQLUser, tbEMAILSQLPassword)
                            ))
                        {
                            conn.Open();
                            using (var cmd = new SqlCommand(query, conn))
                            using (var reader = cmd.ExecuteReader())
                            {
                                // StreamWriter(Stream) writes UTF-8 without a byte-order mark; the
                                // writer is flushed but not disposed, so the MemoryStream stays
                                // open.
                                var writer = new StreamWriter(fileContent);

                                // header
                                for (int i = 0; i < reader.FieldCount; i++)
                                {
                                    // Header row: column names joined by the separator, with none
                                    // after the last column; every row ends with a bare "\n".
                                    writer.Write(reader.GetName(i));
                                    if (i != reader.FieldCount - 1)
                                        writer.Write(separatore);
                                }

                                writer.Write("\n");

                                while (reader.Read())
                                {
                                    for (int i = 0; i < reader.FieldCount; i++)
                                    {
                                        // DBNull prints as empty text, so SQL NULL becomes an
                                        // empty field; numbers and dates use the current culture's
                                        // format.
                                        writer.Write(reader[i].ToString());

                                        if (i != reader.FieldCount - 1)
                                            writer.Write(separatore);
                                    }

                                    writer.Write("\n");
                                }
                                // Without this flush the writer's buffered text would not reach
                                // the MemoryStream.
                                writer.Flush();
                            }
                        }
                        ListaFileContent.Add(fileContent);
                        count += 1;
                    }


                    #endregion
                   

                    // SendEmail parses the port and protocol settings and writes each stream into
                    // the outputFTP folder before attaching it, so a bad value there throws into
                    // the catch below.
                    SchedulerCommonService.SendEmail(tbFrom, tbTo, ckSSL, tbPort, tbUsername, tbPassword, tbHost, tbSubject, ListaFileContent.AsEnumerable(), SchedulerCommonService.GetFileName(ListaFileName[ListaFileName.Length-1], "CSV"), tbCorpo, isInitSslAttivo, protocollo, tbPathFiles);
                }
            }
            catch (Exception e)
            {
                // Only the message is logged; the exception does not reach Quartz.
                logger.Error("CvsEmail - Execute -> " + e.Message);
            }
        }
    }
}
