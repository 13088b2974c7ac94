using System;
using System.Configuration;
using System.IO;
using System.Net.Configuration;
using System.Net.Mail;
using selroRel.BLL;

namespace selroRel
{
    /// <summary>
    /// Sends a short notice through SmtpClient with the mail settings of App.config.
    /// </summary>
    public static class MailSender
    {
        /// <summary>
        /// Tells of this start: system and company name, from and to the configured address. The
        /// pickup directory is taken from the program's folder, as Mono does not read it itself.
        /// </summary>
        public static void QuickSend()
        {
            var settings = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
            string text = strings.SystemName + SystemSettings.Instance.CompanyName;
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, settings.SpecifiedPickupDirectory.PickupDirectoryLocation);
            Directory.CreateDirectory(folder);
            using (var client = new SmtpClient { DeliveryMethod = settings.DeliveryMethod, PickupDirectoryLocation = folder })
            using (var message = new MailMessage(settings.From, settings.From, text, text + " " + DateTime.Now.ToString("u")))
                client.Send(message);
        }
    }
}
