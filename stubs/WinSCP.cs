// Replacement for the WinSCP .NET assembly (not a served package): the types that
// _MAIN_FORM.GetLastFileApiVanWezel uses. The transfer is still to be written (through FluentFTP).
using System;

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
        public void Check() { throw new NotImplementedException(); }
    }

    public class Session : IDisposable
    {
        public void Open(SessionOptions options) { throw new NotImplementedException(); }
        public TransferOperationResult GetFiles(string remotePath, string localPath, bool remove, TransferOptions options) { throw new NotImplementedException(); }
        public void Dispose() { }
    }
}
