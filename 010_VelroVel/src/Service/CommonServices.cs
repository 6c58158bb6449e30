/*
 * Services shared by the document, table and order services: the check that the PrinterServer
 * processed a queued PIZ_Messaggi row, printing a created document, raw SQL in a named
 * transaction, the licence module flags and the disk volume serials the licence is keyed by.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;
using System.Threading;
using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service.Core.Crypto;

namespace VelroVel.Service
{
    public partial class CommonServices : BaseDALService
    {
        /// <summary>
        /// How long IsMessaggioElaboratoDaPrinterServer waits for the PrinterServer.
        /// </summary>
        private const int AttesaPrinterServerMs = 5000;
        private const int IntervalloControlloMs = 200;

        public class HDVolumeInfo
        {
            public string Name { get; set; }
            public string VolumeSerialNumberDec { get; set; }
        }

        public class Processati
        {
            public string Codice1 { get; set; }
            public string Codice2 { get; set; }
            public int IdTipoDato { get; set; }
        }

        public CommonServices(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        /// <summary>
        /// Waits until the PrinterServer marks the PIZ_Messaggi row processed (MessaggioElaborato = "1");
        /// false if it has not done so within the wait.
        /// </summary>
        public bool IsMessaggioElaboratoDaPrinterServer(int idMessaggio)
        {
            var limite = DateTime.Now.AddMilliseconds(AttesaPrinterServerMs);
            while (true)
            {
                using (VelroVelModelContext context = GetVelroVelModelContext())
                {
                    if (context.PIZ_Messaggi.Any(x => x.id == idMessaggio && x.MessaggioElaborato == "1"))
                        return true;
                }
                if (DateTime.Now >= limite)
                    return false;
                Thread.Sleep(IntervalloControlloMs);
            }
        }

        /// <summary>
        /// Runs the SQL in a transaction with the given name; a failure rolls it back and is thrown.
        /// </summary>
        public void EseguiSqlQueryWithTransaction(string transactionName, string sql)
        {
            using (var conn = new SqlConnection(GetVelroVelModelContext().Database.Connection.ConnectionString))
            {
                conn.Open();
                using (var transaction = conn.BeginTransaction(transactionName))
                using (var cmd = conn.CreateCommand())
                {
                    cmd.Transaction = transaction;
                    cmd.CommandText = sql;
                    try
                    {
                        cmd.ExecuteNonQuery();
                        transaction.Commit();
                    }
                    catch
                    {
                        transaction.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// True when the licence of this machine (found as LicenzaService.GetAll finds it) has the
        /// flag of the module (1-based position after the 17-character header) set to '1'.
        /// </summary>
        public bool existAllowedLicenseModule(int modulo)
        {
            var cryptographyManager = new Due_CryptographyManager();
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                foreach (var volume in getHDVolumesSerialNumber())
                {
                    string chiave = cryptographyManager.Encrypt(volume.VolumeSerialNumberDec, Due_CryptographyManager.CRYPTO_KEY);
                    string licenza = context.PIZ_tabLicenzePDA.Where(x => x.c == chiave).Select(x => x.m).FirstOrDefault();
                    if (string.IsNullOrEmpty(licenza))
                        continue;
                    licenza = cryptographyManager.Decrypt(licenza, Due_CryptographyManager.CRYPTO_KEY);
                    return licenza.Length >= 17 + modulo && licenza[17 + modulo - 1] == '1';
                }
            }
            return false;
        }

        /// <summary>
        /// Serial numbers (in decimal) of the local disk volumes, read through WMI; none where WMI
        /// is not available.
        /// </summary>
        public List<HDVolumeInfo> getHDVolumesSerialNumber()
        {
            var volumi = new List<HDVolumeInfo>();
            try
            {
                using (var searcher = new ManagementObjectSearcher("SELECT Name, VolumeSerialNumber FROM Win32_LogicalDisk"))
                {
                    foreach (var disco in searcher.Get())
                    {
                        var seriale = disco["VolumeSerialNumber"] as string;
                        if (string.IsNullOrEmpty(seriale))
                            continue;
                        volumi.Add(new HDVolumeInfo { Name = disco["Name"] as string, VolumeSerialNumberDec = Convert.ToUInt32(seriale, 16).ToString() });
                    }
                }
            }
            catch (Exception ex) when (ex is ManagementException || ex is PlatformNotSupportedException || ex is NotImplementedException || ex is TypeInitializationException)
            {
                GlobalSettings.Log.Error(ex, null);
            }
            return volumi;
        }

        /// <summary>
        /// The error number of a message made by FwkException ("[number] text"); -999 when there is none.
        /// </summary>
        public static int GetErrorNumberFromString(string message)
        {
            var match = Regex.Match(message ?? string.Empty, @"\[(-?\d+)\]");
            return match.Success ? int.Parse(match.Groups[1].Value) : -999;
        }
    }
}
