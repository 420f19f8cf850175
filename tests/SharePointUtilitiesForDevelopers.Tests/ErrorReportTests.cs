/*
 * Tests the error-report helper in two ways: the text formatter on its own, and SMTP sending
 * against a fake mail server run in-process. FormatErrorReport is checked for the user comment,
 * the message and one numbered section per exception in the inner chain. The SMTP test starts a
 * TcpListener before sending and collects the client's commands on a worker thread, then asserts
 * on what arrived.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using SharePointUtilitiesForDevelopers.Client;
using Xunit;

namespace SharePointUtilitiesForDevelopers.Tests
{
    public class ErrorReportTests
    {
        [Fact]
        public void ReportNumbersTheExceptionChainOrStatesItsAbsence()
        {
            // The outer exception wraps one inner exception, so the chain is two deep: sections 1)
            // and 2) appear and 3) must not.
            var report = ErrorReport.FormatErrorReport(new InvalidOperationException("outer", new ArgumentException("inner")), "could not save", "ann", "it broke");

            Assert.Contains("USER COMMENTS for ann:" + Environment.NewLine + "it broke", report);
            Assert.Contains("MESSAGE:" + Environment.NewLine + "could not save", report);
            Assert.Contains("1) Exception Information", report);
            Assert.Contains("Exception FieldType: System.InvalidOperationException", report);
            Assert.Contains("2) Exception Information", report);
            Assert.Contains("Exception FieldType: System.ArgumentException", report);
            Assert.DoesNotContain("3) Exception Information", report);

            // Only the exception is passed here, so the remaining parameters of FormatErrorReport
            // are optional; a null exception still produces a report, with the absence stated.
            Assert.Contains("No Exception object has been provided.", ErrorReport.FormatErrorReport(null));
        }

        [Fact]
        public void SmtpReportNeedsARecipient()
        {
            // The recipient string holds only separators and yields no address, so the call must
            // throw ApplicationException rather than return.
            Assert.Throws<ApplicationException>(() => ErrorReport.SendErrorReportBySmtp(
                new Exception("x"), "x", "localhost", "app@example.com", ";;", "ann", "Error", "", "", ""));
        }

        [Fact]
        public async Task SmtpReportReachesTheServer()
        {
            // The report goes to the host's standard SMTP port.
            var listener = new TcpListener(IPAddress.Loopback, 25);
            // The listener must be started before the send, or the client's connection to port 25
            // is refused.
            listener.Start();
            // SendErrorReportBySmtp blocks until the session ends, so the fake server has to run
            // on a separate thread; on the test thread the two would wait on each other.
            var received = Task.Run(() => ReceiveOneMail(listener));

            ErrorReport.SendErrorReportBySmtp(
                new InvalidOperationException("disk full"), "disk full", "127.0.0.1", "app@example.com",
                "support@example.com", "ann", "Error report", "it broke", "", "");

            // The task completes after QUIT is answered or the client closes the connection, and
            // yields everything the client sent.
            var mail = await received;
            listener.Stop();
            Assert.Contains("RCPT TO:<support@example.com>", mail);
            Assert.Contains("Subject: Error report", mail);
            Assert.Contains("disk full", mail);
        }

        /// <summary>
        /// Plays the server's side of one SMTP session and returns what the client sent.
        /// </summary>
        private static string ReceiveOneMail(TcpListener listener)
        {
            // Collects every command line and every DATA line in arrival order, for the test's
            // Contains checks.
            var log = new StringBuilder();
            using (var connection = listener.AcceptTcpClient())
            using (var stream = connection.GetStream())
            using (var reader = new StreamReader(stream, Encoding.ASCII))
            using (var writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
            {
                // An SMTP client waits for the 220 greeting before it sends EHLO, so this must be
                // written before any read.
                writer.WriteLine("220 localhost ready");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    log.AppendLine(line);
                    // Commands are compared in upper case, so "ehlo" and "EHLO" take the same
                    // branch.
                    var command = line.ToUpperInvariant();
                    if (command.StartsWith("EHLO") || command.StartsWith("HELO"))
                    {
                        writer.WriteLine("250 localhost");
                    }
                    else if (command == "DATA")
                    {
                        writer.WriteLine("354 go on");
                        // After 354, headers and body arrive line by line until a lone "."; those
                        // lines are logged, which is where the Subject header and the exception
                        // text are found, and the terminator itself is not logged.
                        while ((line = reader.ReadLine()) != null && line != ".")
                        {
                            log.AppendLine(line);
                        }

                        // Acknowledges the whole message; without this reply the client would keep
                        // waiting after sending the terminator.
                        writer.WriteLine("250 queued");
                    }
                    else if (command == "QUIT")
                    {
                        writer.WriteLine("221 bye");
                        // Leaving the loop after 221 disposes the stream and closes the
                        // connection, which ends the session.
                        break;
                    }
                    else
                    {
                        // Every other command, such as MAIL FROM and RCPT TO, is accepted with
                        // 250; the RCPT line is still logged above.
                        writer.WriteLine("250 ok");
                    }
                }
            }

            return log.ToString();
        }
    }
}
