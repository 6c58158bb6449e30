using System;
using System.IO;
using Renci.SshNet;

namespace DUE_SFTP
{
    /// <summary>
    /// SFTP upload on SSH.NET. A host-key fingerprint, when given, must match the server's key
    /// (MD5 "xx:xx:..." or SHA256 base64, as ssh-keygen -l prints them; a leading key type/size is allowed).
    /// </summary>
    public class DUE_SFTP
    {
        private string host, user, password, fingerprint, logFile, error;
        private int port;

        public void InitSFTP(string host, string user, string password, int port, string fingerprint, string logFile)
        {
            this.host = host; this.user = user; this.password = password; this.port = port;
            this.fingerprint = fingerprint; this.logFile = logFile; error = null;
        }

        public bool UploadFile(string remotePath, string localFile)
        {
            try
            {
                using (var client = new SftpClient(host, port, user, password))
                {
                    client.HostKeyReceived += (s, e) =>
                    {
                        if (!string.IsNullOrEmpty(fingerprint))
                            e.CanTrust = fingerprint.IndexOf(e.FingerPrintMD5, StringComparison.OrdinalIgnoreCase) >= 0
                                || fingerprint.Contains(e.FingerPrintSHA256);
                    };
                    client.Connect();
                    using (var fs = File.OpenRead(localFile))
                        client.UploadFile(fs, (remotePath ?? "").TrimEnd('/') + "/" + Path.GetFileName(localFile));
                    client.Disconnect();
                }
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                try { File.AppendAllText(logFile, DateTime.Now.ToString("s") + " " + host + ": " + error + Environment.NewLine); } catch (IOException) { }
                return false;
            }
        }

        public string GetErrorDescription()
        {
            return error;
        }
    }
}
