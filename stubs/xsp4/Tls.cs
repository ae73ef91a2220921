// Stand-in for the Mono.Security.Protocol.Tls types that Debian 12's xsp4.exe 4.2 refers to and Mono 6.8's
// Mono.Security no longer has, with only the members xsp4.exe uses (its HTTPS path); the TLS work itself is
// done by System.Net.Security.SslStream. Retarget.cs points a copy of xsp4.exe at this assembly.
using System;
using System.IO;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Mono.Security.Protocol.Tls
{
    [Flags]
    public enum SecurityProtocolType { Default = -1073741824, Ssl2 = 12, Ssl3 = 48, Tls = 192 }

    public delegate AsymmetricAlgorithm PrivateKeySelectionCallback(X509Certificate certificate, string targetHost);

    public delegate bool CertificateValidationCallback(X509Certificate certificate, int[] certificateErrors);

    public abstract class SslStreamBase : Stream
    {
        protected SslStream ssl;

        protected abstract void Authenticate();

        SslStream Ssl
        {
            get { lock (ssl) { if (!ssl.IsAuthenticated) Authenticate(); } return ssl; }
        }

        public int CipherStrength { get { return Ssl.CipherStrength; } }
        public int KeyExchangeStrength { get { return Ssl.KeyExchangeStrength; } }

        public override bool CanRead { get { return true; } }
        public override bool CanWrite { get { return true; } }
        public override bool CanSeek { get { return false; } }
        public override long Length { get { throw new NotSupportedException(); } }
        public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }
        public override int Read(byte[] buffer, int offset, int count) { return Ssl.Read(buffer, offset, count); }
        public override void Write(byte[] buffer, int offset, int count) { Ssl.Write(buffer, offset, count); }
        public override void Flush() { Ssl.Flush(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                ssl.Dispose();
            base.Dispose(disposing);
        }
    }

    public class SslServerStream : SslStreamBase
    {
        X509Certificate certificate;
        bool clientCertificateRequired;

        public PrivateKeySelectionCallback PrivateKeyCertSelectionDelegate { get; set; }
        public CertificateValidationCallback ClientCertValidationDelegate { get; set; }

        public SslServerStream(Stream stream, X509Certificate certificate, bool clientCertificateRequired, bool ownsStream)
        {
            this.certificate = certificate;
            this.clientCertificateRequired = clientCertificateRequired;
            ssl = new SslStream(stream, !ownsStream, ValidateClient);
        }

        bool ValidateClient(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors errors)
        {
            // The whole SslPolicyErrors value is passed as a single code, while Mono's class
            // passes one code for each certificate error it found.
            int[] codes = errors == SslPolicyErrors.None ? new int[0] : new int[] { (int)errors };
            if (ClientCertValidationDelegate == null)
                return codes.Length == 0;
            return ClientCertValidationDelegate(cert, codes);
        }

        protected override void Authenticate()
        {
            X509Certificate2 withKey = new X509Certificate2(certificate);
            if (PrivateKeyCertSelectionDelegate != null)
                withKey = withKey.CopyWithPrivateKey((RSA)PrivateKeyCertSelectionDelegate(certificate, null));
            ssl.AuthenticateAsServer(withKey, clientCertificateRequired, SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12, false);
        }
    }
}
