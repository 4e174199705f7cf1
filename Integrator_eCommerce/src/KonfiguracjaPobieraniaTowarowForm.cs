/*
 * Lets the user choose which product fields are downloaded and how ERP product cards get filled
 * in. Each change is written straight into the shared Settings singleton. On Load the form first
 * hides controls that do not apply to the configured ERP. It then starts an asynchronous load that
 * fetches ERP price definitions and units of measure, binds the three drop-downs and copies the
 * stored values into every control. The ladowanieDanych flag is raised around that binding so the
 * drop-down handlers ignore the selection changes it causes; the checkbox handlers have no such
 * guard.
 */
using Models;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Integrator_eCommerce
{
    public partial class KonfiguracjaPobieraniaTowarowForm : Telerik.WinControls.UI.RadForm
    {
        private Telerik.WinControls.UI.RadCheckBox PobTowarowKodChB;
        private Telerik.WinControls.UI.RadCheckBox PobTowarowNazwaChB;
        private Telerik.WinControls.UI.RadCheckBox PobTowarowEanChB;
        private Telerik.WinControls.UI.RadCheckBox PobTowarowStawkaVatChB;
        private Telerik.WinControls.UI.RadCheckBox PobTowarowProducentChB;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadCheckBox PobTowarowTwrGrupaChB;
        private Telerik.WinControls.UI.RadCheckBox PobTowarowAktualizujIstniejaceKartotekiChB;
        private Telerik.WinControls.UI.RadCheckBox PobTowarowAktualizacjaRoznicowaChB;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadCheckBox PobTowarowAktualizujDomyslnaJmChB;
        private Telerik.WinControls.UI.RadCheckBox PobTowarowAktualizujDomyslnyTypChB;
        private Telerik.WinControls.UI.RadCheckBox PobTowarowAktualizujDomyslnaCeneChB;
        private Telerik.WinControls.UI.RadDropDownList PobTowarowDomyslnaJmCB;
        private Telerik.WinControls.UI.RadDropDownList PobTowarowDomyslnaCenaCB;
        private Telerik.WinControls.UI.RadDropDownList PobTowarowDomyslnyTypCB;
        private Telerik.WinControls.UI.RadCheckBox PobTowarowCenyChB;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private Telerik.WinControls.UI.RadCheckBox PobTowarowOpisChB;

        /// <summary>
        /// True only while ladowanieUstawien binds data sources and copies stored values into the
        /// controls; the SelectedValueChanged handlers return early while it is set.
        /// </summary>
        private bool ladowanieDanych = false;

        private System.ComponentModel.IContainer components = null;

        public KonfiguracjaPobieraniaTowarowForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Loads the ERP price definitions and units of measure off the UI thread, then binds them
        /// and copies the stored settings into the controls. If either load fails, the error is
        /// shown and the controls stay unfilled.
        /// </summary>
        private async void ladowanieUstawien()
        {
            Settings settings = Settings.GetInstance();
            ModelsService modelService = ModelsService.GetInstance();

            List<Models.Cena.CenaBase> cenyErpList;
            List<string> jmErpList;
            try
            {
                // Each Task.Run keeps an ERP query off the UI thread, and the two queries run one
                // after the other. Code after each await resumes on the UI thread through the
                // WinForms synchronization context, so the controls below can be touched directly.
                cenyErpList = await System.Threading.Tasks.Task.Run(() => modelService.Cena.PobierzDefinicjeCenErp());
                jmErpList = await System.Threading.Tasks.Task.Run(() => modelService.Towar.PobierzJednostkiMiaryErp());
            }
            catch (Exception ex)
            {
                // Returning here, before the flag is raised, leaves the drop-downs without a data
                // source and the checkboxes at their designer state.
                Utilities.ExtentionsMethods.ExceptionExtensions.ErrorLog(ex);
                MessageBox.Show("Wystąpił błąd " + ex.Message);
                return;
            }

            // Raised before the DataSource assignments because binding a new source can change a
            // drop-down's selection. Without it, the handlers would save that intermediate
            // selection over the stored type, price or unit.
            ladowanieDanych = true;

            // Optima gets its own type dictionary, and any other ErpTyp value uses the XL
            // dictionary.
            PobTowarowDomyslnyTypCB.DataSource = settings.ErpTyp == Utilities.ErpTypEnum.Optima ? Utilities.Static.TypyTowarowOptimaDictionary : Utilities.Static.TypyTowarowXLDictionary;
            PobTowarowDomyslnaCenaCB.DataSource = cenyErpList;
            PobTowarowDomyslnaJmCB.DataSource = jmErpList;

            // A stored price id of 0 counts as not yet chosen and is replaced by the first ERP
            // price definition. For example, stored 0 with a first definition whose Id is 7 stores
            // 7, which the drop-down then selects. Any non-zero id is kept.
            if (settings.PobTowarowDomyslnaCena == 0) settings.PobTowarowDomyslnaCena = cenyErpList[0].Id;

            // The stored values are selected only after all sources are bound, since SelectedValue
            // can match only items already in a list.
            PobTowarowDomyslnyTypCB.SelectedValue = settings.PobTowarowDomyslnyTyp;
            PobTowarowDomyslnaCenaCB.SelectedValue = settings.PobTowarowDomyslnaCena;
            PobTowarowDomyslnaJmCB.SelectedValue = settings.PobTowarowDomyslnaJm;
            // These assignments can fire the unguarded CheckStateChanged handlers, which write
            // back the value just read, so Settings keeps the same values.
            PobTowarowAktualizujDomyslnaCeneChB.Checked = settings.PobTowarowAktualizujDomyslnaCene;
            PobTowarowAktualizujDomyslnyTypChB.Checked = settings.PobTowarowAktualizujDomyslnyTyp;
            PobTowarowAktualizujDomyslnaJmChB.Checked = settings.PobTowarowAktualizujDomyslnaJm;

            PobTowarowKodChB.Checked = settings.PobTowarowKod;
            PobTowarowNazwaChB.Checked = settings.PobTowarowNazwa;
            PobTowarowEanChB.Checked = settings.PobTowarowEan;
            PobTowarowStawkaVatChB.Checked = settings.PobTowarowStawkaVat;
            PobTowarowProducentChB.Checked = settings.PobTowarowProducent;
            PobTowarowTwrGrupaChB.Checked = settings.PobTowarowTwrGrupa;
            PobTowarowCenyChB.Checked = settings.PobTowarowCeny;
            PobTowarowOpisChB.Checked = settings.PobTowarowOpis;

            PobTowarowAktualizacjaRoznicowaChB.Checked = settings.PobTowarowAktualizacjaRoznicowa;
            PobTowarowAktualizujIstniejaceKartotekiChB.Checked = settings.PobTowarowAktualizujIstniejaceKartoteki;

            // Lowered only once every control holds its stored value; from here on, user changes
            // to the drop-downs are saved.
            ladowanieDanych = false;
        }

        /// <summary>
        /// Shows the producer checkbox only for Optima; its stored value is still loaded into it
        /// and saved from it when hidden.
        /// </summary>
        private void dostosowanieWidokuDoErp()
        {
            Settings settings = Settings.GetInstance();

            PobTowarowProducentChB.Visible = settings.ErpTyp == Utilities.ErpTypEnum.Optima;
        }
        /// <summary>
        /// The view is adjusted synchronously first. ladowanieUstawien is async void, so Load
        /// returns at its first await and the controls are filled later.
        /// </summary>
        private void KonfiguracjaPobieraniaTowarowForm_Load(object sender, EventArgs e)
        {
            dostosowanieWidokuDoErp();


            ladowanieUstawien();
        }

        private void PobTowarowDomyslnaJmCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ladowanieDanych) return;
            // The string cast matches the unit list, which ladowanieUstawien binds as strings.
            Settings.GetInstance().PobTowarowDomyslnaJm = (string)PobTowarowDomyslnaJmCB.SelectedValue;
        }

        private void PobTowarowDomyslnyTypCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ladowanieDanych) return;
            // SelectedValue is cast to int, so the bound type dictionary must yield int values.
            Settings.GetInstance().PobTowarowDomyslnyTyp = (int)PobTowarowDomyslnyTypCB.SelectedValue;
        }

        private void PobTowarowDomyslnaCenaCB_SelectedValueChanged(object sender, EventArgs e)
        {
            if (ladowanieDanych) return;
            // Stores the Id of the chosen price definition, the same int that ladowanieUstawien
            // reads from CenaBase when it picks a default.
            Settings.GetInstance().PobTowarowDomyslnaCena = (int)PobTowarowDomyslnaCenaCB.SelectedValue;
        }

        /// <summary>
        /// None of the checkbox handlers check ladowanieDanych, so every state change, including
        /// those made while loading, is written to Settings.
        /// </summary>
        private void PobTowarowAktualizujDomyslnaJmChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PobTowarowAktualizujDomyslnaJm = PobTowarowAktualizujDomyslnaJmChB.Checked;
        }

        private void PobTowarowAktualizujDomyslnyTypChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PobTowarowAktualizujDomyslnyTyp = PobTowarowAktualizujDomyslnyTypChB.Checked;
        }

        private void PobTowarowAktualizujDomyslnaCeneChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PobTowarowAktualizujDomyslnaCene = PobTowarowAktualizujDomyslnaCeneChB.Checked;
        }

        private void PobTowarowAktualizujIstniejaceKartotekiChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PobTowarowAktualizujIstniejaceKartoteki = PobTowarowAktualizujIstniejaceKartotekiChB.Checked;
        }

        private void PobTowarowKodChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PobTowarowKod = PobTowarowKodChB.Checked;
        }

        private void PobTowarowNazwaChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PobTowarowNazwa = PobTowarowNazwaChB.Checked;
        }

        private void PobTowarowEanChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PobTowarowEan = PobTowarowEanChB.Checked;
        }

        private void PobTowarowStawkaVatChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PobTowarowStawkaVat = PobTowarowStawkaVatChB.Checked;
        }

        private void PobTowarowAktualizacjaRoznicowaChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PobTowarowAktualizacjaRoznicowa = PobTowarowAktualizacjaRoznicowaChB.Checked;
        }

        private void PobTowarowCenyChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PobTowarowCeny = PobTowarowCenyChB.Checked;
        }

        private void PobTowarowProducentChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PobTowarowProducent = PobTowarowProducentChB.Checked;
        }

        private void PobTowarowTwrGrupaChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PobTowarowTwrGrupa = PobTowarowTwrGrupaChB.Checked;
        }

        private void PobTowarowOpisChB_CheckStateChanged(object sender, EventArgs e)
        {
            Settings.GetInstance().PobTowarowOpis = PobTowarowOpisChB.Checked;
        }

        /// <summary>
        /// Disposes the designer container, if one exists, before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
