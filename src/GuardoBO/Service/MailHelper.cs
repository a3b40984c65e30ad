/*
 * Checks mail addresses and sends a test mail through the SMTP settings of the config row, which
 * it reloads first so that values just saved are the ones used. Every failure lands in the one
 * catch: missing settings, a bad address or a refused send. That catch fills errorInfo, writes a
 * warning to the log and returns false.
 */
using System;
using System.Net;
using System.Net.Mail;
using BelbeTor;

namespace GuardoBO.Service
{
    public static class MailHelper
    {
        /// <summary>
        /// True when the text is one plain mail address (no display name, nothing around it).
        /// </summary>
        public static bool IsMailValid(string mail)
        {
            // MailAddress rejects empty text with ArgumentException, which the FormatException
            // catch below would not take, so empty input is turned away here.
            if (string.IsNullOrWhiteSpace(mail))
            {
                return false;
            }
            try
            {
                MailAddress address = new MailAddress(mail.Trim());
                return address.Address == mail.Trim() && address.Host.Contains(".");
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends a test mail to the report receiver through the SMTP server of the stored
        /// settings. On failure errorInfo holds the reason.
        /// </summary>
        public static bool SendTestMail(out string errorInfo)
        {
            errorInfo = string.Empty;
            try
            {
                SettingsHelper.RefreshConfig();
                GuardoDataSet.tbProgramConfigRow config = SettingsHelper.Config;
                // Only NULL is caught here. An empty address passes this test, then fails in the
                // MailAddress constructor and ends in the catch.
                if (config.IsMailSmtpServerNull() || config.IsSenderMailAddressNull() || config.IsReportRecieverMailAddressNull())
                {
                    errorInfo = "The SMTP server, the sender or the receiver address is not set.";
                    return false;
                }

                MailAddress from = config.IsMailSenderNameNull() || string.IsNullOrWhiteSpace(config.MailSenderName)
                    ? new MailAddress(config.SenderMailAddress)
                    : new MailAddress(config.SenderMailAddress, config.MailSenderName);

                using (MailMessage message = new MailMessage(from, new MailAddress(config.ReportRecieverMailAddress)))
                using (SmtpClient client = new SmtpClient(config.MailSmtpServer, config.MailSmtpPort))
                {
                    message.Subject = SettingsHelper.ProductNameFull + " test mail";
                    message.Body = "This is a test mail sent by " + SettingsHelper.ProductNameFull + " on " + Environment.MachineName + " at " + DateTime.Now + ".";
                    client.EnableSsl = config.MailIsSSL;
                    // In milliseconds: 30 seconds for the synchronous Send.
                    client.Timeout = 30000;
                    if (!config.IsMailUserNameNull() && !string.IsNullOrWhiteSpace(config.MailUserName))
                    {
                        client.Credentials = new NetworkCredential(config.MailUserName, config.IsMailPasswordNull() ? string.Empty : config.MailPassword);
                    }
                    client.Send(message);
                }
                return true;
            }
            catch (Exception ex)
            {
                // The inner message is appended so that the underlying cause is kept when the
                // outer message is general.
                errorInfo = ex.InnerException == null ? ex.Message : ex.Message + " " + ex.InnerException.Message;
                LogManager.WriteLog("MailHelper", "SendTestMail", errorInfo, System.Diagnostics.EventLogEntryType.Warning);
                return false;
            }
        }
    }
}
