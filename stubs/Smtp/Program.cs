// Stand-in for the SMTP server the site mails through (Mailer.Mail sets SmtpMail.SmtpServer = ID.SMTP; Mono's
// System.Web.Mail always connects to port 25 of that host). It accepts every message on the address and port given
// on its command line and stores each one, as received after DATA, in a file of its own in the given folder.
// Usage: mono Smtp.exe ADDRESS PORT FOLDER
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs.Smtp
{
    public static class Program
    {
        static string folder;
        static int count;

        public static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: Smtp.exe ADDRESS PORT FOLDER");
                Environment.Exit(2);
            }
            folder = args[2];
            Directory.CreateDirectory(folder);
            TcpListener listener = new TcpListener(IPAddress.Parse(args[0]), int.Parse(args[1]));
            listener.Start();
            Console.WriteLine("SMTP stand-in on " + args[0] + ":" + args[1] + ", messages into " + Path.GetFullPath(folder));
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                writer.WriteLine("220 localhost SMTP stand-in");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string verb = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
                    if (verb == "DATA")
                    {
                        writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                        StringBuilder data = new StringBuilder();
                        while ((line = reader.ReadLine()) != null && line != ".")
                        {
                            data.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
                        }
                        string name = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + Interlocked.Increment(ref count) + ".eml");
                        File.WriteAllText(name, data.ToString());
                        writer.WriteLine("250 stored as " + Path.GetFileName(name));
                    }
                    else if (verb == "QUIT")
                    {
                        writer.WriteLine("221 bye");
                        return;
                    }
                    else if (verb == "EHLO" || verb == "HELO")
                    {
                        writer.WriteLine("250 localhost");
                    }
                    else
                    {
                        writer.WriteLine("250 OK");
                    }
                }
            }
        }
    }
}
