// Replacement for the WinSCP .NET assembly (not a served package): the types that
// _MAIN_FORM.GetLastFileApiVanWezel uses, handing on to the NuGet package FluentFTP (FTP and FTPS).
// The server certificate must be trusted, except from the local machine (the stand-in vsftpd
// of scripts/servers.sh, whose certificate is self-signed).
using System;
using System.Net;
using System.Net.Security;
using FluentFTP;
using SoltiLib;

namespace WinSCP
{
    public enum Protocol { Sftp, Scp, Ftp, Webdav, S3 }
    public enum FtpSecure { None, Implicit, Explicit }
    public enum TransferMode { Binary, Ascii, Automatic }

    public class SessionOptions
    {
        public Protocol Protocol { get; set; }
        public string HostName { get; set; }
        public int PortNumber { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public FtpSecure FtpSecure { get; set; }
    }

    public class TransferOptions
    {
        public TransferMode TransferMode { get; set; }
    }

    public class TransferOperationResult
    {
        internal Exception m_Failure;

        /// <summary>Throws the failure of the transfer, if there was one.</summary>
        public void Check()
        {
            if (m_Failure != null) throw m_Failure;
        }
    }

    public class Session : IDisposable
    {
        private FtpClient m_Client;

        /// <summary>Connects and logs in; throws when that fails.</summary>
        public void Open(SessionOptions options)
        {
            m_Client = new FtpClient(options.HostName, options.UserName, options.Password, options.PortNumber);
            m_Client.Config.EncryptionMode = options.FtpSecure == FtpSecure.Implicit ? FtpEncryptionMode.Implicit
                : options.FtpSecure == FtpSecure.Explicit ? FtpEncryptionMode.Explicit : FtpEncryptionMode.None;
            m_Client.ValidateCertificate += (c, e) => e.Accept = e.PolicyErrors == SslPolicyErrors.None
                || (IPAddress.TryParse(options.HostName, out IPAddress ip) && IPAddress.IsLoopback(ip));
            m_Client.Connect();
        }

        /// <summary>
        /// Downloads remotePath to localPath (a file name; it is overwritten), then deletes the
        /// remote file when remove is true. A failure is kept in the result for Check.
        /// </summary>
        public TransferOperationResult GetFiles(string remotePath, string localPath, bool remove, TransferOptions options)
        {
            TransferOperationResult result = new TransferOperationResult();
            try
            {
                m_Client.Config.DownloadDataType = options != null && options.TransferMode == TransferMode.Ascii ? FtpDataType.ASCII : FtpDataType.Binary;
                if (m_Client.DownloadFile(SoltiPaths.Local(localPath), remotePath, FtpLocalExists.Overwrite) != FtpStatus.Success)
                    throw new InvalidOperationException("Transfert de " + remotePath + " impossible");
                if (remove) m_Client.DeleteFile(remotePath);
            }
            catch (Exception ex)
            {
                result.m_Failure = ex;
            }
            return result;
        }

        public void Dispose()
        {
            m_Client?.Dispose();
        }
    }
}
