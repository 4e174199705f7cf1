using Models.Zadanie;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utilities.ExtentionsMethods;

namespace Integrator_eCommerce
{
    /// <summary>
    /// The scheduler: runs the tasks from Program.SciezkaDoZadan when they are due, one at a time,
    /// never while a job runs, and saves each task's next planned time.
    /// </summary>
    public partial class PrimaryForm
    {
        /// <summary>The scheduled tasks; ZadaniaUC edits this list.</summary>
        internal List<Zadanie> Zadania { get; private set; } = new List<Zadanie>();
        private Timer harmonogramTimer;
        private bool wykonywanieZadan = false;

        private void uruchomHarmonogram()
        {
            Zadania = Zadanie.LoadTasks(Program.SciezkaDoZadan);
            harmonogramTimer = new Timer { Interval = 30000 };
            harmonogramTimer.Tick += async (s, e) => await WykonajZaplanowaneZadania(DateTime.Now);
            harmonogramTimer.Start();
        }

        internal void ZapiszZadania()
        {
            Zadanie.SaveTasks(Program.SciezkaDoZadan, Zadania);
        }

        /// <summary>
        /// A task is due once its planned time has come, within its hours (GodzinaOd–GodzinaDo)
        /// and on its days (PowtarzanieDniList), where those are set.
        /// </summary>
        public static bool CzyZadanieDoWykonania(Zadanie zadanie, DateTime teraz)
        {
            if (zadanie.PlanowanyCzasWykonania > teraz)
                return false;
            if (zadanie.GodzinaOd.HasValue && (teraz.TimeOfDay < zadanie.GodzinaOd.Value || (zadanie.GodzinaDo.HasValue && teraz.TimeOfDay > zadanie.GodzinaDo.Value)))
                return false;
            if (zadanie.PowtarzanieDniList != null && zadanie.PowtarzanieDniList.Count > 0 && !zadanie.PowtarzanieDniList.Contains((int)teraz.DayOfWeek))
                return false;
            return true;
        }

        /// <summary>
        /// The planned time after a run at teraz: every PowtarzanieCoMin minutes from now, or the
        /// same time on the next day to come; null for a one-off task, which is then removed.
        /// </summary>
        public static DateTime? NastepnyCzasWykonania(Zadanie zadanie, DateTime teraz)
        {
            switch (zadanie.CzasWykonaniaTyp)
            {
                case CzasWykonaniaTypEnum.CoMin:
                    return teraz.AddMinutes(Math.Max(zadanie.PowtarzanieCoMin, 1));
                case CzasWykonaniaTypEnum.Codziennie:
                    DateTime nastepny = zadanie.PlanowanyCzasWykonania;
                    while (nastepny <= teraz)
                        nastepny = nastepny.AddDays(1);
                    return nastepny;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Runs every task due at teraz, one after another. Nothing starts without a licence or
        /// while a job runs.
        /// </summary>
        public async Task WykonajZaplanowaneZadania(DateTime teraz)
        {
            if (wykonywanieZadan || PrzetwarzanieZadan || LicencjaManager.LicencjaProgramu == null)
                return;
            wykonywanieZadan = true;
            try
            {
                foreach (Zadanie zadanie in Zadania.Where(x => CzyZadanieDoWykonania(x, teraz)).ToList())
                {
                    Utilities.Logger.GetInstance().Info("Zadanie " + zadanie.Id + ": " + zadanie.NazwaZadania);
                    PrzetwarzanieZadanStart();
                    try
                    {
                        await wykonajZadanie(zadanie.ZadanieTyp);
                    }
                    catch (Exception ex)
                    {
                        ex.ErrorLog();
                    }
                    finally
                    {
                        PrzetwarzanieZadanStop();
                    }
                    DateTime? nastepny = NastepnyCzasWykonania(zadanie, teraz);
                    if (nastepny.HasValue)
                        zadanie.PlanowanyCzasWykonania = nastepny.Value;
                    else
                        Zadania.Remove(zadanie);
                    ZapiszZadania();
                    zadaniaUC.odswiezListe(true);
                }
            }
            finally
            {
                wykonywanieZadan = false;
            }
        }

        /// <summary>Each task runs the code of its button, or its IShopService call where there is no button.</summary>
        private Task wykonajZadanie(ZadanieTypEnum zadanieTyp)
        {
            var shopService = ShopService.ShopClient.GetInstance().ShopService;
            switch (zadanieTyp)
            {
                case ZadanieTypEnum.PrzesylanieGrupTowarowych:
                    return Task.Run(() => shopService.AktualizujGrupyTowarowe());
                case ZadanieTypEnum.PrzesylanieTowarowDoSklepu:
                    return Task.Run(() => towaryUC.PrzesylanieTowarow());
                case ZadanieTypEnum.PobieranieTowarowZeSklepu:
                    return Task.Run(() => towaryUC.PobierzTowary());
                case ZadanieTypEnum.PrzesylanieStanowMag:
                    return Task.Run(() => towaryUC.PrzesylanieStanowMagazynowych());
                case ZadanieTypEnum.PrzesylanieCen:
                    return Task.Run(() => towaryUC.PrzesylanieCen());
                case ZadanieTypEnum.PobieranieZamowien:
                    return Task.Run(() => zamowieniaUC.PobieranieZamowien());
                case ZadanieTypEnum.AktualizowanieStatusowZam:
                    return Task.Run(() => zamowieniaUC.AktualizujStatusyZamowien());
                case ZadanieTypEnum.PrzesylanieFaktur:
                    return Task.Run(() => zamowieniaUC.PrzeslijFaktury());
                case ZadanieTypEnum.PrzesylanieZdjec:
                    return Task.Run(() => shopService.PrzeslijZdjecia());
                case ZadanieTypEnum.PrzesylanieNrListowPrzewozowych:
                    return Task.Run(() => zamowieniaUC.PrzeslijNrListowPrzewozowy());
                case ZadanieTypEnum.PobieranieNrListowPrzewozowych:
                    return Task.Run(() => zamowieniaUC.PobierzNrListowPrzewozowy());
                default:
                    throw new NotSupportedException(zadanieTyp.ToString());
            }
        }
    }
}
