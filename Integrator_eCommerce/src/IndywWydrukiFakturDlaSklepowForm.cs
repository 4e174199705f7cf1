/*
 * Load first shows or hides the FormatId and Standardowy columns by ERP type, then fills the grid
 * asynchronously: one row per linked shop, id to name, carrying that shop's saved print. The
 * ladowanieDanych flag is raised for the whole fill, and closing is skipped while it is set.
 * Otherwise closing rebuilds the whole shop list from the grid rows and replaces the setting.
 */
using Models;
using Models.Wydruk;
using ShopService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Utilities;
using Utilities.ExtentionsMethods;

namespace Integrator_eCommerce
{
    /// <summary>
    /// Window that gives each shop (marketplace) linked to the account its own invoice print
    /// (Settings.WysylkaFakturIndywWydrukDlaSklepuList). A shop whose print id stays 0 gets the
    /// general invoice print.
    /// </summary>
    public class IndywWydrukiFakturDlaSklepowForm : RadForm
    {
        private RadGridView wydrukiSklepowRGV;
        /// <summary>
        /// True from the start of the fill until it finishes. If the fetch throws, the flag stays
        /// true, so the grid stays disabled and closing saves nothing.
        /// </summary>
        private bool ladowanieDanych = false;
        private IContainer components = null;

        public IndywWydrukiFakturDlaSklepowForm()
        {
            InitializeComponent();
        }

        private async void ladowanieUstawien()
        {
            try
            {
                ladowanieDanych = true;
                wydrukiSklepowRGV.Enabled = false;
                Settings settings = Settings.GetInstance();

                Dictionary<int, string> sklepy = await Task.Run(() => ShopClient.GetInstance().ShopService.PobierzPowiazaneSklepy());

                // Every linked shop gets a row with its saved print; saved entries of shops no
                // longer linked are dropped when the window closes.
                foreach (KeyValuePair<int, string> sklep in sklepy)
                {
                    // A null settings list or a shop with no saved entry falls back to a new
                    // WydrukBase with its default values. When shops are duplicated in the saved
                    // list, the first match wins.
                    WydrukBase wydruk = settings.WysylkaFakturIndywWydrukDlaSklepuList?.FirstOrDefault(x => x.SklepId == sklep.Key)?.Wydruk ?? new WydrukBase();
                    // The values are given positionally and must follow the column order: SklepId,
                    // SklepNazwa, ZrodloId, WydrukId, FormatId, Standardowy.
                    wydrukiSklepowRGV.Rows.Add(sklep.Key, sklep.Value, wydruk.ZrodloId, wydruk.WydrukId, wydruk.FormatId, wydruk.Standardowy);
                }

                wydrukiSklepowRGV.Enabled = true;
                ladowanieDanych = false;
            }
            catch (Exception ex)
            {
                ex.ErrorLog();
                MessageBox.Show("Wystąpił błąd " + ex.Message);
            }
        }

        /// <summary>
        /// The format id is shown only for WFMagazyn and the standard-print flag only for Optima,
        /// as in the general invoice print settings.
        /// </summary>
        private void IndywWydrukiFakturDlaSklepowForm_Load(object sender, EventArgs e)
        {
            ErpTypEnum erpTyp = Settings.GetInstance().ErpTyp;
            wydrukiSklepowRGV.Columns["FormatId"].IsVisible = erpTyp == ErpTypEnum.WFMagazyn;
            wydrukiSklepowRGV.Columns["Standardowy"].IsVisible = erpTyp == ErpTypEnum.Optima;
            ladowanieUstawien();
        }

        private void IndywWydrukiFakturDlaSklepowForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A window closed before its list arrived keeps the saved list.
            if (ladowanieDanych)
                return;

            wydrukiSklepowRGV.EndEdit();
            // Columns hidden for the current ERP are still read, so their loaded values are kept.
            // An emptied cell is null and is saved as 0 or false; for example, a cleared Id
            // wydruku cell saves WydrukId 0.
            Settings.GetInstance().WysylkaFakturIndywWydrukDlaSklepuList = wydrukiSklepowRGV.Rows
                .Select(x => new IndywWydrukSklep(Convert.ToInt32(x.Cells["SklepId"].Value), (string)x.Cells["SklepNazwa"].Value, new WydrukBase
                {
                    ZrodloId = Convert.ToInt32(x.Cells["ZrodloId"].Value ?? 0),
                    WydrukId = Convert.ToInt32(x.Cells["WydrukId"].Value ?? 0),
                    FormatId = Convert.ToInt32(x.Cells["FormatId"].Value ?? 0),
                    Standardowy = Convert.ToBoolean(x.Cells["Standardowy"].Value ?? false)
                }))
                .ToList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// No column here sets FieldName, so the grid is unbound: rows are added by hand in
        /// ladowanieUstawien and read back by column Name on closing.
        /// </summary>
        private void InitializeComponent()
        {
            GridViewDecimalColumn sklepIdColumn = new GridViewDecimalColumn();
            GridViewTextBoxColumn sklepNazwaColumn = new GridViewTextBoxColumn();
            GridViewDecimalColumn zrodloIdColumn = new GridViewDecimalColumn();
            GridViewDecimalColumn wydrukIdColumn = new GridViewDecimalColumn();
            GridViewDecimalColumn formatIdColumn = new GridViewDecimalColumn();
            GridViewCheckBoxColumn standardowyColumn = new GridViewCheckBoxColumn();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IndywWydrukiFakturDlaSklepowForm));
            this.wydrukiSklepowRGV = new RadGridView();
            this.SuspendLayout();
            // 
            // wydrukiSklepowRGV
            // 
            this.wydrukiSklepowRGV.Dock = DockStyle.Fill;
            this.wydrukiSklepowRGV.MasterTemplate.AllowAddNewRow = false;
            this.wydrukiSklepowRGV.MasterTemplate.AllowDeleteRow = false;
            sklepIdColumn.DecimalPlaces = 0;
            sklepIdColumn.IsVisible = false;
            sklepIdColumn.Name = "SklepId";
            sklepNazwaColumn.HeaderText = "Sklep";
            sklepNazwaColumn.Name = "SklepNazwa";
            sklepNazwaColumn.ReadOnly = true;
            sklepNazwaColumn.Width = 200;
            zrodloIdColumn.DecimalPlaces = 0;
            zrodloIdColumn.HeaderText = "Id źródła";
            zrodloIdColumn.Name = "ZrodloId";
            wydrukIdColumn.DecimalPlaces = 0;
            wydrukIdColumn.HeaderText = "Id wydruku";
            wydrukIdColumn.Name = "WydrukId";
            formatIdColumn.DecimalPlaces = 0;
            formatIdColumn.HeaderText = "Id formatu";
            formatIdColumn.Name = "FormatId";
            standardowyColumn.HeaderText = "Wydruk standardowy";
            standardowyColumn.Name = "Standardowy";
            this.wydrukiSklepowRGV.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] { sklepIdColumn, sklepNazwaColumn, zrodloIdColumn, wydrukIdColumn, formatIdColumn, standardowyColumn });
            this.wydrukiSklepowRGV.Name = "wydrukiSklepowRGV";
            this.wydrukiSklepowRGV.ShowGroupPanel = false;
            // 
            // IndywWydrukiFakturDlaSklepowForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(580, 270);
            this.Controls.Add(this.wydrukiSklepowRGV);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "IndywWydrukiFakturDlaSklepowForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Wydruki faktur dla sklepów";
            this.FormClosing += new FormClosingEventHandler(this.IndywWydrukiFakturDlaSklepowForm_FormClosing);
            this.Load += new EventHandler(this.IndywWydrukiFakturDlaSklepowForm_Load);
            this.ResumeLayout(false);
        }
    }
}
