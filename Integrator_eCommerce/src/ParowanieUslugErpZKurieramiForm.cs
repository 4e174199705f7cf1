/*
 * Lets the user enter a courier for each ERP service, and keeps these service-to-courier pairings
 * in the program settings. On load, the service list is fetched from the ERP off the UI thread and
 * the stored pairings are refreshed against it. New services are appended with an empty courier,
 * and the grid is bound to the result sorted by service code. There is no closing handler; the
 * grid is bound to the list held in the settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Models;

using Utilities;
using Models.Atrybut;
using System.Threading.Tasks;
using Models.Towar;

namespace Integrator_eCommerce
{
    public partial class ParowanieUslugErpZKurieramiForm : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Flaga określająca status załadowania danych
        /// </summary>
        bool ladowanieDanych = false;

        public ParowanieUslugErpZKurieramiForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pobranie listy usług ERP w celu sparowania z kurierami i ustawienia źródła danych kontrolki
        /// </summary>
        private async void ladowanieUstawien()
        {
            Settings ustawieniaProgramu = Settings.GetInstance();
            ladowanieDanych = true;
            uslugaKurierRGV.Enabled = false;

            ModelsService services = ModelsService.GetInstance();

            if (ustawieniaProgramu.ZamKonfDodatUslugaErpKurierList == null)
                ustawieniaProgramu.ZamKonfDodatUslugaErpKurierList = new List<UslugaErpKurier>();

            List<TowarBase> uslugiList;
            try
            {
                uslugiList = await Task.Run(() => services.Towar.PobierzListeUslugErp());
            }
            catch (Exception ex)
            {
                // On failure the grid is re-enabled and the flag cleared, but this call binds no
                // data source.
                MessageBox.Show(ex.Message);
                uslugaKurierRGV.Enabled = true;
                ladowanieDanych = false;
                return;
            }

            //Pobranie usług, które nie zostały sparowane
            List<int> sparowaneUslugiIdList = ustawieniaProgramu.ZamKonfDodatUslugaErpKurierList.Select(x => x.UslugaErpId).ToList();            
            // Example: stored ids 10 and 12, ERP returns 10 and 11: 11 becomes a new pairing with
            // an empty courier, 10 gets its current code, and 12 is removed.
            List<UslugaErpKurier> uslugiDoDodaniaList = uslugiList.Where(x => !sparowaneUslugiIdList.Contains(x.ErpId)).Select(x => new UslugaErpKurier(x.ErpId, x.Kod, "")).ToList();            
            List<int> uslugiUsunieteList = new List<int>();

            //Aktualizacja danych dla usług, które są w Erp
            ustawieniaProgramu.ZamKonfDodatUslugaErpKurierList.ForEach(x => {
                TowarBase usluga = uslugiList.FirstOrDefault(z => z.ErpId == x.UslugaErpId);
                if (usluga != null)
                    x.UslugaErpKod = usluga.Kod;
                else
                    uslugiUsunieteList.Add(x.UslugaErpId);
            });

            //Usunięcie usług, które nie istnieją w Erp
            ustawieniaProgramu.ZamKonfDodatUslugaErpKurierList.RemoveAll(x => uslugiUsunieteList.Contains(x.UslugaErpId));

            ustawieniaProgramu.ZamKonfDodatUslugaErpKurierList.AddRange(uslugiDoDodaniaList);

            // OrderBy builds a new list and the settings property is replaced by it, so the grid
            // is bound to this sorted list rather than the earlier one.
            ustawieniaProgramu.ZamKonfDodatUslugaErpKurierList = ustawieniaProgramu.ZamKonfDodatUslugaErpKurierList.OrderBy(x => x.UslugaErpKod).ToList();
            
            uslugaKurierRGV.BeginUpdate();
            uslugaKurierRGV.DataSource = ustawieniaProgramu.ZamKonfDodatUslugaErpKurierList;
            uslugaKurierRGV.EndUpdate();
            uslugaKurierRGV.Enabled = true;
            ladowanieDanych = false;
        }

        private void ParowanieUslugErpZKurieramiForm_Load(object sender, EventArgs e)
        {
            ladowanieUstawien();
        }
    }
}
