namespace Integrator_eCommerce
{
    partial class ListaSparGrupTowarowychForm
    {
        private void InitializeComponent()
        {
            this.sparowaneGrupyRGV = new Telerik.WinControls.UI.RadGridView();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.usunZaznaczonyBtn = new Telerik.WinControls.UI.RadButton();
            this.otwieranieOknaWaitingBar = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsRingWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsRingWaitingBarIndicatorElement();
            this.radGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sparowaneGrupyRGV
            // 
            this.sparowaneGrupyRGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sparowaneGrupyRGV.MasterTemplate.AllowAddNewRow = false;
            this.sparowaneGrupyRGV.MasterTemplate.AllowDeleteRow = false;
            this.sparowaneGrupyRGV.MasterTemplate.EnableFiltering = true;
            this.sparowaneGrupyRGV.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("GrupaErpId") { HeaderText = "ID ERP" });
            this.sparowaneGrupyRGV.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("GrupaShopId") { HeaderText = "ID w sklepie" });
            this.sparowaneGrupyRGV.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("Kod") { HeaderText = "Kod", Width = 150 });
            this.sparowaneGrupyRGV.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("Nazwa") { HeaderText = "Nazwa", Width = 250 });
            this.sparowaneGrupyRGV.Name = "sparowaneGrupyRGV";
            this.sparowaneGrupyRGV.ReadOnly = true;
            this.sparowaneGrupyRGV.ShowGroupPanel = false;
            this.sparowaneGrupyRGV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sparowaneGrupyRGV_KeyDown);
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.Controls.Add(this.usunZaznaczonyBtn);
            this.radGroupBox1.Controls.Add(this.otwieranieOknaWaitingBar);
            this.radGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(700, 44);
            // 
            // usunZaznaczonyBtn
            // 
            this.usunZaznaczonyBtn.Location = new System.Drawing.Point(10, 12);
            this.usunZaznaczonyBtn.Name = "usunZaznaczonyBtn";
            this.usunZaznaczonyBtn.Size = new System.Drawing.Size(160, 26);
            this.usunZaznaczonyBtn.Text = "Usuń zaznaczone parowanie";
            this.usunZaznaczonyBtn.Click += new System.EventHandler(this.usunZaznaczonyBtn_Click);
            // 
            // otwieranieOknaWaitingBar
            // 
            this.otwieranieOknaWaitingBar.Location = new System.Drawing.Point(180, 16);
            this.otwieranieOknaWaitingBar.Name = "otwieranieOknaWaitingBar";
            this.otwieranieOknaWaitingBar.Size = new System.Drawing.Size(120, 18);
            this.otwieranieOknaWaitingBar.WaitingStyle = Telerik.WinControls.UI.WaitingBarStyles.DotsRing;
            // 
            // ListaSparGrupTowarowychForm
            // 
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.sparowaneGrupyRGV);
            this.Controls.Add(this.radGroupBox1);
            this.Name = "ListaSparGrupTowarowychForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lista sparowanych grup towarowych";
            this.Load += new System.EventHandler(this.ListaSparGrupTowarowychForm_Load);
            this.radGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
