/*
 * SMTP connection data, sender address and password used as login, and the default recipient used
 * when none is given.
 */
namespace EmailService
{
    public interface IEmailSettings
    {
        string WysylkaEmailAdresZrodlowy { get; set; }
        string WysylkaEmailHaslo { get; set; }
        string WysylkaEmailHost { get; set; }
        int WysylkaEmailPort { get; set; }
        bool WysylkaEmailSSL { get; set; }
        string WysylkaEmailAdresyDocelowe { get; set; }
    }
}
