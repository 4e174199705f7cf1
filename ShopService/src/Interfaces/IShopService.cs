/*
 * Declares a contract of two kinds of member: get-only string properties paired with dictionaries
 * that map string keys to two-string tuples, and operations that either return nothing or return
 * lists and int-to-string dictionaries. Callers depend only on these members, so any class
 * implementing them can be swapped in. PobierzZamowienia is the only member that returns a Task;
 * all the others are synchronous. Several operations take a KlientAPI on each call rather than
 * reading one from a property.
 */
using ApiKlient;
using Models;
using Models.Cena;
using Models.Magazyn;
using Models.Towar;
using Models.TwrGrupa;
using System.Collections.Generic;

namespace ShopService.Interfaces
{
    public interface IShopService
    {
        #region IF classes properties

        /// <summary>
        /// Each string property here has a dictionary below with the same stem and a
        /// ParamDictionary suffix, so add or remove them in pairs.
        /// </summary>
        string TworzenieKntKodZapytanie { get; }
        string TworzeniePodmiotNazwaZapytanie { get; }
        string TworzenieOdbiorcaNazwaZapytanie { get; }
        string TworzenieFormaPlatnosciNazwaZapytanie { get; }
        string TworzenieUslugaDostawyKodZapytanie { get; }
        string TworzenieSymboluZamowieniaZapytanie { get; }
        string TworzenieSeriiZamowieniaZapytanie { get; }
        string TworzenieOpisuZamowieniaZapytanie { get; }
        string TworzenieKoduKntNaZamowieniu { get; }

        /// <summary>
        /// The tuple values are unnamed, so what Item1 and Item2 hold is up to the implementation.
        /// The getters return Dictionary, so a caller can still change its contents.
        /// </summary>
        Dictionary<string, (string, string)> TworzenieKntKodParamDictionary { get; }
        Dictionary<string, (string, string)> TworzeniePodmiotNazwaParamDictionary { get; }
        Dictionary<string, (string, string)> TworzenieOdbiorcaNazwaParamDictionary { get; }
        Dictionary<string, (string, string)> TworzenieFormaPlatnosciNazwaParamDictionary { get; }
        Dictionary<string, (string, string)> TworzenieUslugaDostawyKodParamDictionary { get; }
        Dictionary<string, (string, string)> TworzenieSymboluZamowieniaParamDictionary { get; }
        Dictionary<string, (string, string)> TworzenieSeriiZamowieniaParamDictionary { get; }
        Dictionary<string, (string, string)> TworzenieOpisuZamowieniaParamDictionary { get; }
        Dictionary<string, (string, string)> TworzenieKoduKntNaZamowieniuParamDictionary { get; }

        /// <summary>
        /// These two dictionaries have no matching string property in this interface.
        /// </summary>
        Dictionary<string, (string, string)> TworzenieZawartosciPolaDodatkowegoParamDictionary { get; }
        Dictionary<string, (string, string)> TworzenieZawartosciAtrybutuParamDictionary { get; }

        #endregion

        #region Grupy towarowe

        void AktualizujGrupyTowarowe();
        void UsunNiepowiazaneGrupyTowarowe();
       
        #endregion

        #region Magazyn

        List<MagazynBase> PobierzMagazyny();

        #endregion

        #region Powiazane Sklepy

        Dictionary<int, string> PobierzPowiazaneSklepy();

        #endregion

        #region Cena

        List<CenaBase> PobierzCeny();

        #endregion

        #region Towary

        /// <summary>
        /// When a caller leaves out a filter, the implementation receives an empty string, not
        /// null.
        /// </summary>
        void AktualizujTowary(string filtrKoduTowaru = "", string filtrNazwyTowaru = "");
        void AktualizujCeny(string filtrKoduTowaru = "", string filtrNazwyTowaru = "");
        void AktualizujStanyMagazynowe(string filtrKoduTowaru = "", string filtrNazwyTowaru = "");

        #endregion

        #region Zamowienia

        /// <summary>
        /// Callers must await the returned Task to see when it finishes or to catch its exceptions.
        /// The id defaults to null when it is left out.
        /// </summary>
        System.Threading.Tasks.Task PobierzZamowienia(KlientAPI klientAPI, int? zamowienieId = null);
        void AktualizujStatusyZamowien(int? zamowienieId = null);
        List<StatusZamowienia> PobierzStatusyZamowienia();

        #endregion

        /// <summary>
        /// Uses the same optional filter pair as the update methods, plus a KlientAPI.
        /// </summary>
        void PobierzTowaryDoErp(KlientAPI klientAPI, string filtrKoduTowaru = "", string filtrNazwyTowaru = "");

        #region Faktury

        void PrzeslijFaktury(KlientAPI klientAPI);
        Dictionary<int, string> PobierzSerieFaktur();

        #endregion

        #region Paruj

        void ParujTowary(bool parujWarianty);
        void ParujGrupyTowarowe();

        #endregion

        #region Zdjecia

        void PrzeslijZdjecia();
        /// <summary>
        /// Needs a single TowarBase, unlike PrzeslijZdjecia, which takes no arguments.
        /// </summary>
        void GenerowanieFolderowZdjec(TowarBase towar);

        #endregion

        #region Zamowienia

        /// <summary>
        /// This is the second region labelled Zamowienia. Regions only fold code in the editor, so
        /// the repeated label does not change the contract.
        /// </summary>
        void PrzeslijZamowienia();
        void PrzeslijListPrzewozowy();
        void PobierzListPrzewozowy(KlientAPI klientAPI);

        #endregion

        #region Dodatki do IF

        List<TowarBase> PobierzTowaryZeSklepu(bool warianty);
        List<TwrGrupaBase> PobierzGrupyTowaroweZeSklepu();
        List<PoleDodatkowe> PobierzPolaDodatkoweZamowienia();

        #endregion       
    }
}
