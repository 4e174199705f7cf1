namespace Integrator_eCommerce
{
    partial class ListaNiesparGrupTowarowychForm
    {
        private void InitializeComponent()
        {
            this.niesparowaneGrupyRGV = new Telerik.WinControls.UI.RadGridView();
            this.otwieranieOknaWaitingBar = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsRingWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsRingWaitingBarIndicatorElement();
            this.SuspendLayout();
            // 
            // niesparowaneGrupyRGV
            // 
            this.niesparowaneGrupyRGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.niesparowaneGrupyRGV.MasterTemplate.AllowAddNewRow = false;
            this.niesparowaneGrupyRGV.MasterTemplate.EnableFiltering = true;
            this.niesparowaneGrupyRGV.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("GrupaErpId") { HeaderText = "ID ERP" });
            this.niesparowaneGrupyRGV.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("GrupaShopId") { HeaderText = "ID w sklepie" });
            this.niesparowaneGrupyRGV.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("Kod") { HeaderText = "Kod", Width = 150 });
            this.niesparowaneGrupyRGV.MasterTemplate.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("Nazwa") { HeaderText = "Nazwa", Width = 250 });
            this.niesparowaneGrupyRGV.Name = "niesparowaneGrupyRGV";
            this.niesparowaneGrupyRGV.ReadOnly = true;
            this.niesparowaneGrupyRGV.ShowGroupPanel = false;
            // 
            // otwieranieOknaWaitingBar
            // 
            this.otwieranieOknaWaitingBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.otwieranieOknaWaitingBar.Name = "otwieranieOknaWaitingBar";
            this.otwieranieOknaWaitingBar.Size = new System.Drawing.Size(700, 18);
            this.otwieranieOknaWaitingBar.WaitingStyle = Telerik.WinControls.UI.WaitingBarStyles.DotsRing;
            // 
            // ListaNiesparGrupTowarowychForm
            // 
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.niesparowaneGrupyRGV);
            this.Controls.Add(this.otwieranieOknaWaitingBar);
            this.Name = "ListaNiesparGrupTowarowychForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lista niesparowanych grup towarowych";
            this.Load += new System.EventHandler(this.ListaNiesparGrupTowarowychForm_Load);
            this.ResumeLayout(false);
        }
    }
}
