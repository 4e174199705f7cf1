/*
 * Lets the user pair each additional order field from the shop with an ERP attribute code, and
 * keeps that pairing list in the program settings. On load, the shop's fields and the matching ERP
 * attributes are fetched off the UI thread. The stored list is then brought in line with the
 * current fields, and the grid is bound to it with the attribute codes as the combo box choices.
 * On closing, the bound list is written back into the settings unless ladowanieDanych is still
 * set, so that flag links the two handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Models;

using Utilities;
using Models.Atrybut;
using System.Threading.Tasks;

namespace Integrator_eCommerce
{
    /// <summary>
    /// Klasa odpowiedzialna za parowanie pól dodatkowych z atrybutami ERP
    /// </summary>
    public partial class ParowaniePolaDodatZAtrErpForm : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Flaga określająca status załadowania danych
        /// </summary>
        bool ladowanieDanych = false;

        public ParowaniePolaDodatZAtrErpForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pobranie listy pól dodatkowych i atrybutów w celu za parowania załadowania i ustawenia źródła danych z kontrolki
        /// </summary>
        private async void ladowanieUstawien()
        {
            Settings ustawieniaProgramu = Settings.GetInstance();
            // The flag is raised and the grid disabled before any await, so closing mid-load
            // writes nothing back.
            ladowanieDanych = true;
            polaDodatkoweAtrybutyRGV.Enabled = false;

            ShopService.ShopClient shopClient = ShopService.ShopClient.GetInstance();
            ModelsService services = ModelsService.GetInstance();

            //Pobieranie danych
            List<PoleDodatkowe> polaDodatkoweList;
            List<AtrybutBase> atrybutyList;
            try
            {
                polaDodatkoweList = await Task.Run(() => shopClient.ShopService.PobierzPolaDodatkoweZamowienia());
                // Only fields with an Id above 2 are kept; the removal step below checks against
                // this filtered list, so a stored pairing for a lower id is dropped as well.
                polaDodatkoweList = polaDodatkoweList.Where(x => x.Id > 2).ToList();
                // By default only text-format contractor attributes are offered; for the ERP type
                // checked next, universal-format order-detail attributes are used instead.
                List<int> atrTyp = new List<int>() { (int)AtrybutTypEnum.KontrahentAtrybut };
                List<int> atrFormat = new List<int>() { (int)AtrybutFormatEnum.Tekst };
                if (Settings.GetInstance().ErpTyp == ErpTypEnum.Subiekt)
                {
                    atrTyp = new List<int>() { (int)AtrybutTypEnum.ZamowienieSzczegoly };
                    atrFormat = new List<int>() { (int)AtrybutFormatEnum.Uniwersalny };
                }
                atrybutyList = await Task.Run(() => services.Atrybut.PobierzListeAtrybutowErp(atrTyp, atrFormat));
            }
            catch (Exception ex)
            {
                Utilities.ExtentionsMethods.ExceptionExtensions.ErrorLog(ex);
                MessageBox.Show("Wystąpił błąd " + ex.Message);
                // The flag stays set, so closing the window keeps the stored list.
                return;
            }

            List<PoleDodatkoweAtrybut> polaDodatkoweAtrybutyList = new List<PoleDodatkoweAtrybut>();                        
            if (ustawieniaProgramu.KonfZamowieniaPoleDodatAtrybutList == null)
                ustawieniaProgramu.KonfZamowieniaPoleDodatAtrybutList = new List<PoleDodatkoweAtrybut>();

            //Dodawanie nowych pól dodatkowych
            List<int> aktualnePoleAtrybutList = ustawieniaProgramu.KonfZamowieniaPoleDodatAtrybutList.Select(x => x.PoleId).ToList();
            // Example: stored pairings for fields 3 and 5, shop returns 3 and 4: field 4 is
            // appended with an empty attribute, then the pairing for 5 is removed, leaving 3 then
            // 4.
            List<PoleDodatkowe> polaDoDodaniaList = polaDodatkoweList.Where(x => !aktualnePoleAtrybutList.Contains(x.Id)).ToList();
            polaDoDodaniaList.ForEach(x => ustawieniaProgramu.KonfZamowieniaPoleDodatAtrybutList.Add(new PoleDodatkoweAtrybut(x.Id, x.Nazwa, "")));
            
            //Usuwanie parowań gdy nie istnieje dane pole dodatkowe
            List<PoleDodatkoweAtrybut> doUsunieciaPoleAtrybutList = ustawieniaProgramu.KonfZamowieniaPoleDodatAtrybutList.Where(x => !polaDodatkoweList.Select(z => z.Id).Contains(x.PoleId)).ToList();
            doUsunieciaPoleAtrybutList.ForEach(x => ustawieniaProgramu.KonfZamowieniaPoleDodatAtrybutList.Remove(x));

            //Ustawienie źródła danych kontrolek
            ((Telerik.WinControls.UI.GridViewComboBoxColumn)polaDodatkoweAtrybutyRGV.Columns["Atrybut"]).DataSource = atrybutyList.Select(x => x.Kod).ToList();

            polaDodatkoweAtrybutyRGV.BeginUpdate();
            polaDodatkoweAtrybutyRGV.DataSource = ustawieniaProgramu.KonfZamowieniaPoleDodatAtrybutList;
            polaDodatkoweAtrybutyRGV.EndUpdate();
            polaDodatkoweAtrybutyRGV.Enabled = true;
            ladowanieDanych = false;
        }

        private void ParowaniePolaDodatZAtrErpForm_Load(object sender, EventArgs e)
        {
            ladowanieUstawien();
        }

        private void ParowaniePolaDodatZAtrErpForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Usunięcie zaznaczenia dla ostatniego rekordu w celu zmiany w parowaniach
            if (polaDodatkoweAtrybutyRGV.CurrentRow != null)
            {
                polaDodatkoweAtrybutyRGV.CurrentRow.IsSelected = false;
                polaDodatkoweAtrybutyRGV.CurrentRow.IsCurrent = false;
            }

            Settings ustawieniaProgramu = Settings.GetInstance();
            // Writing back is skipped while the flag is set, which covers both a load in progress
            // and one that failed, and when no list was bound.
            if (!ladowanieDanych && polaDodatkoweAtrybutyRGV.DataSource != null)
                ustawieniaProgramu.KonfZamowieniaPoleDodatAtrybutList = (List<PoleDodatkoweAtrybut>)polaDodatkoweAtrybutyRGV.DataSource;
        }
    }
}
