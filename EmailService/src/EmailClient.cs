/*
 * Holds one lazily created shared client whose EmailService stays null until Konfiguracja builds
 * it from the given settings and display name.
 */
namespace EmailService
{
    public class EmailClient
    {
        private static EmailClient _emailClient { get; set; }
        public IEmailService EmailService { get; set; }
        public static EmailClient GetInstance()
        {
            if (_emailClient == null)
            {
                // Tworzymy nową instancję, gdy nikt nie użył jeszcze tej klasy.
                _emailClient = new EmailClient();
            }
            return _emailClient;
        }
        /// <summary>
        /// Each call replaces the previous service, so later sends use the newest settings.
        /// </summary>
        public void Konfiguracja(IEmailSettings emailSettings, string emailDisplayName = "")
        {
            EmailService = new EmailService(emailSettings, emailDisplayName);
        }
    }
}
