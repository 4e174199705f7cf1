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
        /// Returns the one shared instance, creating it on first call.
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
        /// ShopService stays null until this runs; it always installs a BaseLinkerService.
        /// </summary>
        public void Konfiguracja()
        {
            ShopService = new BaseLinker.BaseLinkerService();
        }

        #endregion
    }
}
