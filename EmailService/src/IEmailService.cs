/*
 * Contract for sending one message with a subject and an optional body and recipient.
 */
namespace EmailService
{
    public interface IEmailService
    {
        bool WyslijWiadomosc(string temat, string tresc = null, string adresat = null);
    }
}
