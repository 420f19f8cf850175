/*
 * Builds a plain-text error report from an exception and either shows it in the report dialog or
 * mails it over SMTP. HandleException opens ErrorReportForm, whose Shown handler calls
 * FormatErrorReport to fill its details box. SendErrorReportBySmtp uses SplitEmailAddressList to
 * split semicolon-delimited recipient lists, makes the same report text the message body, and
 * sends it synchronously. The shorter FormatErrorReport overloads pass null for the parts they
 * lack. Everything is static and nothing is kept between calls.
 */
using System;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using SharePointUtilitiesForDevelopers.Client.Forms;
using SharePointUtilitiesForDevelopers.Client.Properties;

namespace SharePointUtilitiesForDevelopers.Client
{
    public static class ErrorReport
    {
        /// <summary>
        /// Shows the report dialog modally over owner, titled from Resources.ApplicationName and
        /// using the exception's own message. ex must not be null because its Message is read
        /// before the form exists. The three-argument form constructor leaves every SMTP setting
        /// empty.
        /// </summary>
        public static void HandleException(IWin32Window owner, Exception ex)
        {
            ErrorReportForm f = new ErrorReportForm(
                ex,
                Resources.ApplicationName,
                ex.Message);

            f.ShowDialog(owner);
            // A form shown with ShowDialog is not disposed when it closes, so it is released here
            // once the dialog returns.
            f.Dispose();
        }

        /// <summary>
        /// Sends the error report using the SMTP service.
        /// </summary>
        public static void SendErrorReportBySmtp(
            System.Exception exception,
            string message,
            string hostName,
            string fromAddress,
            string toAddressList,
            string userName,
            string subject,
            string userComments,
            string replyToAddress,
            string bccAddressList)
        {
            // Both lists must be non-null strings because Split is called on them. For example,
            // "x;;y;" yields two entries because empty pieces are dropped.
            string[] emailAddresses = ErrorReport.SplitEmailAddressList(toAddressList);
            string[] bccEmailAddresses = ErrorReport.SplitEmailAddressList(bccAddressList);

            // A recipient in either list is enough, so a report with BCC recipients and no To
            // addresses is still sent.
            if (emailAddresses.Length == 0 && bccEmailAddresses.Length == 0)
            {
                throw new ApplicationException("No error report recipients were specified. Please contact technical support.");
            }

            System.Net.Mail.MailMessage mailMsg = new System.Net.Mail.MailMessage();

            // MailAddress throws on an empty or malformed sender before any recipient is added.
            mailMsg.From = new System.Net.Mail.MailAddress(fromAddress);
            mailMsg.Subject = subject;

            if (!String.IsNullOrEmpty(replyToAddress))
            {
                mailMsg.ReplyTo = new System.Net.Mail.MailAddress(replyToAddress);
            }

            foreach (string emailAddress in emailAddresses)
            {
                System.Net.Mail.MailAddress toAddress = new System.Net.Mail.MailAddress(emailAddress);
                mailMsg.To.Add(toAddress);
            }

            foreach (string emailAddress in bccEmailAddresses)
            {
                System.Net.Mail.MailAddress toAddress = new System.Net.Mail.MailAddress(emailAddress);
                mailMsg.Bcc.Add(toAddress);
            }

            // The body is the same text FormatErrorReport produces for the dialog, and it is sent
            // as plain text.
            mailMsg.Body = ErrorReport.FormatErrorReport(exception, message, userName, userComments);
            mailMsg.IsBodyHtml = false;

            System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient(hostName);
            // Sends synchronously, so a failure to deliver surfaces as an exception to the caller.
            // Both are released whether or not the send succeeds.
            using (mailMsg)
            using (smtpClient)
            {
                smtpClient.Send(mailMsg);
            }
        }

        public static string[] SplitEmailAddressList(string delimitedList)
        {
            // Splits only on semicolons and drops empty pieces, so whitespace around an address is
            // kept: "x; y" gives "x" and " y".
            return delimitedList.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Without a message, user name or comments, the user name falls back to its placeholder
        /// and the empty sections still print their headings.
        /// </summary>
        public static string FormatErrorReport(Exception exception)
        {
            return FormatErrorReport(exception, null, null, null);
        }

        public static string FormatErrorReport(Exception exception, string message)
        {
            return FormatErrorReport(exception, message, null, null);
        }

        /// <summary>
        /// Generates a formatted error report body containing all relevant application state.
        /// Suitable for serialization to the clipboard, email, a file, etc.
        /// If exception is null a report stating its absense is provided.
        /// </summary>
        public static string FormatErrorReport(Exception exception, string message, string userName, string userComments)
        {
            // Only the user name has a fallback. A null message or null comments print as an empty
            // line under their heading, because AppendFormat renders null arguments as empty text.
            if (String.IsNullOrEmpty(userName)) userName = "[Username not specified]";

            StringBuilder report = new StringBuilder();

            // Append user comments (if any)

            report.AppendFormat("{0}{1}USER COMMENTS for {2}:{1}{3}{1}{1}",
                 "**********************************************************************",
                 Environment.NewLine,
                userName,
                userComments);

            // The caller's message, such as the one the report form shows above the details.

            report.AppendFormat("{0}{1}MESSAGE:{1}{2}{1}{1}",
                 "**********************************************************************",
                 Environment.NewLine,
                message);

            // Standard .NET environment information (machine name, path, .net version, etc.):

            report.AppendFormat("{0}{1}ENVIRONMENT INFORMATION:{1}",
                 "**********************************************************************",
                 Environment.NewLine);

            // Values are formatted with the current culture, so the date appears in local time and
            // local format.
            report.AppendFormat("{0}{1}: {2}", Environment.NewLine, "Date", DateTime.Now);
            report.AppendFormat("{0}{1}: {2}", Environment.NewLine, ".NET Version", Environment.Version);
            report.AppendFormat("{0}{1}: {2}", Environment.NewLine, "OS Version", Environment.OSVersion);
            report.AppendFormat("{0}{1}: {2}", Environment.NewLine, "CurrentDirectory", Environment.CurrentDirectory);
            report.AppendFormat("{0}{1}: {2}", Environment.NewLine, "MachineName", Environment.MachineName);
            report.AppendFormat("{0}{1}: {2}", Environment.NewLine, "UserDomainName", Environment.UserDomainName);
            report.AppendFormat("{0}{1}: {2}", Environment.NewLine, "UserName", Environment.UserName);
            report.AppendFormat("{0}{0}", Environment.NewLine);

            // Identity information:

            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            // The current Windows identity is read once and disposed after its fields are written.
            // If it is null, the whole identity section is left out.
            if (identity != null)
            {
                report.AppendFormat("{0}{1}IDENTITY INFORMATION:{1}",
                     "**********************************************************************",
                     Environment.NewLine);

                report.AppendFormat("{0}{1}: {2}", Environment.NewLine, "UserName", identity.Name);
                report.AppendFormat("{0}{1}: {2}", Environment.NewLine, "IsSystem", identity.IsSystem);
                report.AppendFormat("{0}{1}: {2}", Environment.NewLine, "IsAuthenticated", identity.IsAuthenticated);
                report.AppendFormat("{0}{1}: {2}", Environment.NewLine, "AuthenticationType", identity.AuthenticationType);
                report.AppendFormat("{0}{1}: {2}", Environment.NewLine, "Token", identity.Token);
                report.AppendFormat("{0}{0}", Environment.NewLine);
                identity.Dispose();
            }

            // Exception information:

            report.AppendFormat("{0}{1}EXCEPTION INFORMATION:{1}{1}",
                 "**********************************************************************",
                 Environment.NewLine);

            // A null exception still produces a full report with the environment and identity
            // sections; this one line takes the place of the exception details.
            if (exception == null)
            {
                report.AppendFormat("No Exception object has been provided.{0}", Environment.NewLine);
            }
            else
            {
                // Walks the InnerException chain from the outer exception inward, numbering each
                // level from 1. An exception that wraps one inner exception produces sections 1)
                // and 2), each with its own type, properties and stack trace.
                Exception currentException = exception;
                int i = 1;

                do
                {
                    report.AppendFormat("{0}{1}",
                         "======================================================================",
                         Environment.NewLine);

                    report.AppendFormat("{1}) Exception Information{0}",
                        Environment.NewLine,
                        i);

                    report.AppendFormat("{0}Exception FieldType: {1}",
                        Environment.NewLine,
                        currentException.GetType().FullName);

                    // loop through all public properties on current exception using reflection and display
                    // any defined ones along with their non-null values in the report

                    System.Reflection.PropertyInfo[] props = currentException.GetType().GetProperties();

                    // Lists every public property of the runtime type, so derived exception types
                    // add their own fields automatically. Values are rendered through ToString, so
                    // a collection-valued property shows only what its ToString returns.
                    foreach (System.Reflection.PropertyInfo prop in props)
                    {
                        // skip InnerException and StackTrace since those are handled differently
                        if (prop.Name != "InnerException" && prop.Name != "StackTrace")
                        {
                            // Null values print as the literal word NULL instead of an empty
                            // value.
                            if (prop.GetValue(currentException, null) == null)
                            {
                                report.AppendFormat("{0}{1}: NULL",
                                    Environment.NewLine,
                                    prop.Name);
                            }
                            else
                            {
                                report.AppendFormat("{0}{1}: {2}",
                                    Environment.NewLine,
                                    prop.Name,
                                    prop.GetValue(currentException, null));
                            }
                        }
                    }

                    // Stack Trace part of exception:

                    if (currentException.StackTrace != null)
                    {
                        // The stack trace heading reuses the level number of its exception. An
                        // exception that was never thrown has no trace and skips this part.
                        report.AppendFormat("{0}{0}{1}{0}{2}) StackTrace Information:{0}",
                            Environment.NewLine,
                             "----------------------------------------------------------------------",
                            i);

                        report.AppendFormat("{0}{1}",
                            Environment.NewLine,
                            currentException.StackTrace);
                    }

                    // loop to next inner exception:

                    currentException = currentException.InnerException;
                    i++;
                }
                while (currentException != null);
            }

            // Trim removes the leading and trailing line breaks the sections leave, such as the
            // newline after the no-exception line.
            return report.ToString().Trim();
        }
    }
}
