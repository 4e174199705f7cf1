namespace Integrator_eCommerce
{
    partial class ListaSparowanychTowarowForm
    {
        private void InitializeComponent()
        {
            this.sparowaneTowaryRGV = new Telerik.WinControls.UI.RadGridView();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.usunZaznaczonyBtn = new Telerik.WinControls.UI.RadButton();
            this.otwieranieOknaWaitingBar = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsRingWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsRingWaitingBarIndicatorElement();
            this.radGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sparowaneTowaryRGV
            // 
            this.sparowaneTowaryRGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sparowaneTowaryRGV.MasterTemplate.AllowAddNewRow = false;
            this.sparowaneTowaryRGV.MasterTemplate.AllowDeleteRow = false;
            this.sparowaneTowaryRGV.MasterTemplate.EnableFiltering = true;
            this.sparowaneTowaryRGV.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("ErpId") { HeaderText = "ID ERP" });
            this.sparowaneTowaryRGV.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("ShopId") { HeaderText = "ID w sklepie" });
            this.sparowaneTowaryRGV.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("Kod") { HeaderText = "Kod", Width = 150 });
            this.sparowaneTowaryRGV.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("Nazwa") { HeaderText = "Nazwa", Width = 250 });
            this.sparowaneTowaryRGV.Name = "sparowaneTowaryRGV";
            this.sparowaneTowaryRGV.ReadOnly = true;
            this.sparowaneTowaryRGV.ShowGroupPanel = false;
            this.sparowaneTowaryRGV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sparowaneTowaryRGV_KeyDown);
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
            // ListaSparowanychTowarowForm
            // 
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.sparowaneTowaryRGV);
            this.Controls.Add(this.radGroupBox1);
            this.Name = "ListaSparowanychTowarowForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lista sparowanych towarów";
            this.Load += new System.EventHandler(this.ListaSparowanychTowarowForm_Load);
            this.radGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
