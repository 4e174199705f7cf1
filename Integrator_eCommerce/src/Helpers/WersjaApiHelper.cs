using ApiNORBEZA.Slowniki;
using Models;
using System;
using Utilities;

namespace Integrator_eCommerce.Helpers
{
    /// <summary>
    /// The ERP API version the program logs in with, from the settings.
    /// </summary>
    public static class WersjaApiHelper
    {
        /// <summary>
        /// Optima always uses its own API; for XL the version chosen in WyborWersjiApiForm
        /// (Settings.ErpWersjaApi), or DOMYSLNA when none is chosen, which KlientAPI resolves.
        /// </summary>
        public static ApiWersja WersjaApi()
        {
            Settings settings = Settings.GetInstance();
            if (settings.ErpTyp == ErpTypEnum.Optima)
                return ApiWersja.Optima_Najnowsza;

            ApiWersja wersja;
            if (!string.IsNullOrEmpty(settings.ErpWersjaApi) && Enum.TryParse(settings.ErpWersjaApi, out wersja))
                return wersja;
            return ApiWersja.DOMYSLNA;
        }
    }
}
