// Stand-in for the mail server: each message sent is written as a file into the outbox folder
// of the user's temp directory.
using System;
using System.IO;

namespace Stubs
{
    public class MailServer
    {
        public static string Outbox => Path.Combine(Path.GetTempPath(), "outbox");

        public static MailServer Connect()
        {
            Directory.CreateDirectory(Outbox);
            return new MailServer();
        }

        public void Send(string to, string subject, string body)
        {
            string file = Path.Combine(Outbox, DateTime.Now.ToString("yyyyMMdd-HHmmss-fffffff") + ".eml");
            File.WriteAllText(file, "From: " + AppServer.CurrentUser + "\r\nTo: " + to + "\r\nSubject: " + subject + "\r\n\r\n" + body + "\r\n");
        }
    }
}
