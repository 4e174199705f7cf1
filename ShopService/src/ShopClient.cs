/*
 * Keeps one lazily created ShopClient per process. Through Konfiguracja, it passes settings and
 * logging to the register library and then exposes the shop service through ShopService.
 */
namespace ShopService
{
    public class ShopClient
    {
        #region Private Fields

        private static ShopClient _shopClient { get; set; }
        public global::ShopService.Interfaces.IShopService ShopService { get; set; }

        #endregion

        #region Metods

        /// <summary>
        /// Creates the instance on the first call and returns that same instance afterwards. It
        /// does not run Konfiguracja, so a caller must do that before using ShopService.
        /// </summary>
        public static ShopClient GetInstance()
        {
            if (_shopClient == null)
            {
                _shopClient = new ShopClient();
            }

            return _shopClient;
        }

        /// <summary>
        /// ShopService stays null until this runs; it always installs a BaseLinkerService and gives
        /// the register library (VIES, GUS) the program's database and addresses.
        /// </summary>
        public void Konfiguracja()
        {
            Models.Settings settings = Models.Settings.GetInstance();
            UstawieniaBiblioteki.Ustawienia.ConnectionString = settings.UtworzConnectionStringDoDB();
            UstawieniaBiblioteki.Ustawienia.AdresSerwisuVies = settings.ViesApiUrl;
            UstawieniaBiblioteki.Ustawienia.AdresSerwisuGus = settings.GusApiUrl;
            // Logger methods are passed as delegates, so the library writes its logs through the
            // program's single logger instance.
            UstawieniaBiblioteki.Ustawienia.LogErrorAkcja = Utilities.Logger.GetInstance().Error;
            UstawieniaBiblioteki.Ustawienia.LogInfoAkcja = Utilities.Logger.GetInstance().Info;

            ShopService = new BaseLinker.BaseLinkerService();
        }

        #endregion
    }
}
