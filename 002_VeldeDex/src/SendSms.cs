/*
 * Quartz job that sends pending SMS texts through a MailUp session and records each outcome in SQL
 * Server. Each run reads its SQL and MailUp settings from the job data map. It makes sure the
 * error flag column exists, then loads unsent SMS rows. It stops if the list lacks enough credits
 * for them. Otherwise it groups the rows by message text and sends to each recipient with up to
 * four attempts. Every success or final failure stamps the send date, so that row drops out of the
 * next run's query.
 */
using System;
using Quartz;
using Quartz.Util;
using log4net;
using System.Data.SqlClient;
using Due.Communication.Com.MailUp;
using Due.Communication.MailUp;
using System.Data;
using System.Net;

namespace VeldeDex
{
    /// <summary>
    /// Quartz does not start this job while another run of the same job detail is still executing.
    /// </summary>
    [DisallowConcurrentExecution()]
    public class SendSms : IJob
    {
        /// <summary>
        /// The logger is keyed by the bare class name, not the full type name.
        /// </summary>
        static ILog logger = log4net.LogManager.GetLogger(typeof(SendSms).Name);
      public void Execute(IJobExecutionContext context)
        {
            try
            {
                // Sets TLS 1.2 process-wide for connections managed by ServicePointManager before
                // any MailUp call is made.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12; 
                
                var regola = context.JobDetail.Key;

                var dataMap = context.JobDetail.JobDataMap;
                // SQL instance, database and credentials come from the job data map, together with
                // the MailUp list, account, sender, subject and console id.
                var istanzaProvider = dataMap.GetString("tbSMSIstanza");
                var sdatabaseProvider = dataMap.GetString("tbSMSDatabase"); ;
                var userProvider = dataMap.GetString("tbSMSUserSQL"); ;
                var passwordProvider = dataMap.GetString("tbSMSPasswordSQL"); ;
                var idListaMailUP = dataMap.GetIntValue("tbSMSListID");
                var userMailUp = dataMap.GetString("tbSMSUser"); ;
                var passwordMailUp = dataMap.GetString("tbSMSPassword");
                var fromMailUp = dataMap.GetString("tbSMSFrom");
                var subjectMalUp = dataMap.GetString("tbSMSSubject");
                var consoleId = dataMap.GetString("tbSMSConsoleId");

                // Connection Timeout is in seconds, so a connection attempt may wait up to five
                // minutes.
                string connectionStringDefault = string.Format("Data Source={0};Initial Catalog={1};Persist Security Info=True;User ID={2};Password={3};Connection Timeout=300", istanzaProvider, sdatabaseProvider, userProvider, passwordProvider);

                #region aggiunta colonna

                // Adds IsErroreInvio with a default of 0 only when the column is missing, so the
                // later updates that set it can succeed. If this step fails, the run logs the
                // error and ends before sending anything.
                try
                {
                    using (SqlConnection connection = new SqlConnection(connectionStringDefault))
                    {
                        connection.Open();
                        using (SqlCommand command = connection.CreateCommand())
                        {
                            string sql = $@" IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'IsErroreInvio' AND Object_ID = Object_ID(N'dbo.tabTestateMessaggi'))BEGIN    ALTER TABLE dbo.tabTestateMessaggi ADD IsErroreInvio bit NOT NULL CONSTRAINT DF_tabTestateMessaggi_IsErroreInvio DEFAULT 0 END";

                            command.CommandType = CommandType.Text;
                            command.CommandText = sql;
                            command.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception e)
                {
                    logger.Error(e);
                    return;
                }
                #endregion
                

                using (SqlConnection connection = new SqlConnection(connectionStringDefault)) 
                {
                    connection.Open();
                    // Picks the text of every message of document type 6 that has no send date or
                    // time and has a non-empty mobile number.
                    SqlCommand scm = new SqlCommand($@"select convert(nvarchar(max),tabdettagliomessaggi.testomessaggio) as Mesaggio
From tabtestatemessaggi inner join tabdettagliomessaggi on tabtestatemessaggi.idMessaggio = tabdettagliomessaggi.idMessaggio
 where tipodocumento = 6 and datasped is null and orasped is null and isnull(Numerocellulare,'') <>''", connection);

                    // 10 * 60 gives a 600-second query timeout.
                    scm.CommandTimeout = 10 * 60;

                    DataTable listaMessaggiNonInviati = new DataTable();
                    SqlDataAdapter sda = new SqlDataAdapter(scm);
                    sda.Fill(listaMessaggiNonInviati);
                    connection.Close();
                    // The total is the count of rows returned, one row per pending message. It is
                    // the figure checked against the list credits.
                    var totaleMessaggiDaInviare = listaMessaggiNonInviati.Rows.Count;

                    MailUpComWrapper wrapper = new MailUpComWrapper();
                    
                    // The session has to be open before the credit query and the sends.
                    wrapper.BeginSession(userMailUp, passwordMailUp, consoleId);

                    var numeroCrediti = wrapper.GetCreditsByList(idListaMailUP);

                    // With 120 pending rows and 100 credits, the run logs the shortfall and
                    // returns, and nothing is sent.
                    if (numeroCrediti < totaleMessaggiDaInviare)
                    {
                        logger.Error($"SendSms - Execute -> " + $"Invio SMS bloccato. Stai cercando di inviare {totaleMessaggiDaInviare} messaggi. Hai a disposizione {numeroCrediti} crediti");
                        return;
                    }

                    foreach (DataRow messaggio in listaMessaggiNonInviati.Rows)
                    {
                        // For one message text, reloads the id and number of each pending message
                        // whose text matches exactly. The text is bound as a parameter rather than
                        // built into the SQL.
                        var command = new SqlCommand($@"select tabtestatemessaggi.idMessaggio ,tabtestatemessaggi.Numerocellulare
   From tabtestatemessaggi inner join tabdettagliomessaggi on tabtestatemessaggi.idMessaggio = tabdettagliomessaggi.idMessaggio
   where tipodocumento = 6 and datasped is null and orasped is null and isnull(Numerocellulare,'') <>''
   and convert(nvarchar(max), tabdettagliomessaggi.testomessaggio) = @testo",connection )
                        {
                            Parameters = { new SqlParameter("@testo", System.Data.SqlDbType.NVarChar) }
                        };
                        command.Parameters["@testo"].Value = messaggio[0].ToString();
                        command.CommandTimeout = 10 * 60;

                        DataTable listaDestinatariPerQuelMessaggio = new DataTable();
                        // The shared connection was closed after the first load, so it is reopened
                        // here and closed again right after each fill and update.
                        connection.Open();
                        SqlDataAdapter sdaMessaggi = new SqlDataAdapter(command);
                        sdaMessaggi.Fill(listaDestinatariPerQuelMessaggio);
                        connection.Close();

                        foreach (DataRow destinatario in listaDestinatariPerQuelMessaggio.Rows)
                        {
                            var numeroTelfono = (string)destinatario["NumeroCellulare"] ?? string.Empty;

                            // Allows up to four send attempts per recipient, with no pause between
                            // failed attempts.
                            var maxTentativi = 4;
                            var tentativo = 0;
                            while (tentativo < maxTentativi)
                            {
                                tentativo++;

                                var risultatoInvio = wrapper.Send(idListaMailUP, fromMailUp, subjectMalUp, messaggio[0].ToString(), numeroTelfono);

                                // An error code of 0 means success. A null code matches neither
                                // branch below, so that attempt is only logged as failed and
                                // retried.
                                if (risultatoInvio.ErrorCode != null &&  risultatoInvio.ErrorCode == 0)
                                {
                                    // Waits 5 seconds after each successful send, so 20 successes
                                    // add at least 100 seconds to the run.
                                    System.Threading.Thread.Sleep(5000);
                                    logger.Info("SendSms - Execute -> SMS OK!");

                                    // Setting DataSped alone is enough to remove the message from
                                    // the pending queries, which require both the date and the
                                    // time to be null.
                                    SqlCommand commandUpdateMessaggioInviatoDataUpdateMessaggioInviato = new SqlCommand($@"UPDATE tabTestateMessaggi SET DataSped = @data, IsErroreInvio = 0 WHERE (idMessaggio = @id)", connection)
                                    {
                                        Parameters = { new SqlParameter("@data", System.Data.SqlDbType.DateTime)}
                                    };
                                    commandUpdateMessaggioInviatoDataUpdateMessaggioInviato.Parameters["@data"].Value = DateTime.Now;
                                    commandUpdateMessaggioInviatoDataUpdateMessaggioInviato.Parameters.Add("@id", System.Data.SqlDbType.Int);
                                    // The update targets the message id of the recipient row, not
                                    // the text row.
                                    commandUpdateMessaggioInviatoDataUpdateMessaggioInviato.Parameters["@id"].Value = destinatario["idMessaggio"];

                                    connection.Open();
                                    commandUpdateMessaggioInviatoDataUpdateMessaggioInviato.ExecuteNonQuery();
                                    connection.Close();
                                    break;
                                }


                                // Only the fourth failed attempt marks the message. It gets a send
                                // date with IsErroreInvio = 1, so later runs do not pick it up
                                // again.
                                if (risultatoInvio.ErrorCode != null && risultatoInvio.ErrorCode != 0 && tentativo == maxTentativi)
                                {
                                    logger.Info($"SendSms - Execute -> SMS NON INVIATO! Tentativi finiti. Segnon il messaggio come inviato con errore [IsErroreInvio = 1]" + risultatoInvio.ErrorDescription);

                                    SqlCommand commandUpdateMessaggioInviatoDataUpdateMessaggioInviatoErrore = new SqlCommand($@"UPDATE tabTestateMessaggi SET DataSped = @data, IsErroreInvio = 1 WHERE (idMessaggio = @id)", connection)
                                    {
                                        Parameters = { new SqlParameter("@data", System.Data.SqlDbType.DateTime) }
                                    };
                                    commandUpdateMessaggioInviatoDataUpdateMessaggioInviatoErrore.Parameters["@data"].Value = DateTime.Now;
                                    commandUpdateMessaggioInviatoDataUpdateMessaggioInviatoErrore.Parameters.Add("@id", System.Data.SqlDbType.Int);
                                    commandUpdateMessaggioInviatoDataUpdateMessaggioInviatoErrore.Parameters["@id"].Value = destinatario["idMessaggio"];

                                    connection.Open();
                                    commandUpdateMessaggioInviatoDataUpdateMessaggioInviatoErrore.ExecuteNonQuery();
                                    connection.Close();
                                    break;
                                }

                                // On attempts one to three the failure is logged and the loop
                                // sends again.
                                logger.Info($"SendSms - Execute -> SMS NON INVIATO! Tentativo: " + tentativo.ToString() + " " + risultatoInvio.ErrorDescription);
                            }
                            
                        }
                   }

                    // Closing the session is reached only when all recipients have been processed
                    // without an exception.
                    wrapper.EndSession();
                }
            }
            catch (Exception err)
            {
                // Any exception is logged by its message only and the job returns normally, so
                // Quartz does not see the failure.
                logger.Error($"SendSms - Execute -> errore generale: " + err.Message);
                return;
            }
        }

    }

}
