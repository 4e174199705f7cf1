using System;
using System.Net;
using System.Net.Mail;
using System.Text;
namespace EmailService
{
    /// <summary>
    /// Klasa służąca do obsługi wysyłania wiadomości na Emaile z aplikacji
    /// </summary>
    public class EmailService : IEmailService
    {
        IEmailSettings emailSettings;
        // Pole do uzupełnienia dla maila, które wyświetli się odbiorcy w mailu 
        private string emailDisplayName;
        /// <param name="emailDisplayName">Pole do uzupełnienia dla maila, które wyświetli się odbiorcy w mailu </param>
        public EmailService(IEmailSettings emailSettings, string emailDisplayName = "")
        {
            this.emailSettings = emailSettings;
            this.emailDisplayName = emailDisplayName;
        }
        /// <summary>
        /// Wysyła wiadomość do podanego lub predefiniowanego adresata
        /// </summary>
        /// <param name="adresat">Adres odbiorcy</param>
        /// <param name="temat">Temat wiadomości</param>
        /// <param name="tresc">Treść wiadomości</param>
        public bool WyslijWiadomosc(string temat, string tresc = null, string adresat = null)
        {
            // Podany adresat, oraz domyślny adresat
            if (string.IsNullOrEmpty(adresat))
                adresat = emailSettings.WysylkaEmailAdresyDocelowe;
            // The password is sent with the sender address as the user name, so that address must
            // also be the server login.
            MailAddress from = new MailAddress(emailSettings.WysylkaEmailAdresZrodlowy, emailDisplayName);
            // Address parsing happens before the try, so an empty or malformed recipient throws
            // FormatException here.
            MailAddress to = new MailAddress(adresat);
            try
            {
                // Obsługa wiadomości
                StringBuilder wiadomoscMail = new StringBuilder();
                // Treść wiadomości
                if (string.IsNullOrEmpty(tresc))
                    wiadomoscMail.AppendLine("");
                else
                    wiadomoscMail.AppendLine(tresc);
                // Dane serwera pocztowego
                SmtpClient smtpClient = new SmtpClient
                {
                    Host = emailSettings.WysylkaEmailHost,
                    Port = emailSettings.WysylkaEmailPort,
                    EnableSsl = emailSettings.WysylkaEmailSSL,
                    DeliveryMethod = SmtpDeliveryMethod.Network,
                    UseDefaultCredentials = false,
                    Credentials = new NetworkCredential(from.Address, emailSettings.WysylkaEmailHaslo),
                    Timeout = 20000
                };
                MailMessage message = new MailMessage(from, to);
                // Temat
                message.Subject = temat;
                // Treść
                message.Body = wiadomoscMail.ToString();
                // Send blocks until the server accepts the message; any failure propagates to the
                // caller.
                smtpClient.Send(message);
                // Never returns false: the method either returns true or throws.
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
