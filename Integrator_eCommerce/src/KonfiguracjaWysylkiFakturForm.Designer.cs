using Telerik.WinControls.UI;

namespace Integrator_eCommerce
{
    partial class KonfiguracjaWysylkiFakturForm
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KonfiguracjaWysylkiFakturForm));
            this.radLabel1 = new RadLabel();
            this.WysylkaFakturSeriaFakturySklepCB = new RadDropDownList();
            this.WysylkaFakturWysylajFaWBuforzeChB = new RadCheckBox();
            this.WysylkaFakturGenerujPdfFakturyChB = new RadCheckBox();
            this.radLabel2 = new RadLabel();
            this.WysylkaFakturDatyZlozeniaZamowieniaCB = new RadDropDownList();
            this.WysylkaFakturDataGranicznaDTP = new RadDateTimePicker();
            this.WysylkaFakturWlasnyWydrukFaChB = new RadCheckBox();
            this.WlasnyWydrukFaPanel = new System.Windows.Forms.Panel();
            this.radLabel3 = new RadLabel();
            this.WysylkaFakturWlasnyWydrukFaZrodloIdNum = new RadSpinEditor();
            this.radLabel5 = new RadLabel();
            this.WysylkaFakturWlasnyWydrukFaWydrukIdNum = new RadSpinEditor();
            this.wydrukFaLabel = new RadLabel();
            this.WysylkaFakturWlasnyWydrukFaFormatIdNum = new RadSpinEditor();
            this.WysylkaFakturWlasnyStandardowyWydrukFaChB = new RadCheckBox();
            this.WysylkaFakturIndywidWydrukiDlaMarketplacowChB = new RadCheckBox();
            this.konfWydrukowDlaMarketpacowBtn = new RadButton();
            this.WlasnyWydrukFaPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.AutoSize = true;
            this.radLabel1.Location = new System.Drawing.Point(12, 15);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Text = "Seria faktury w sklepie:";
            // 
            // WysylkaFakturSeriaFakturySklepCB
            // 
            this.WysylkaFakturSeriaFakturySklepCB.DisplayMember = "Value";
            this.WysylkaFakturSeriaFakturySklepCB.ValueMember = "Key";
            this.WysylkaFakturSeriaFakturySklepCB.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.WysylkaFakturSeriaFakturySklepCB.Location = new System.Drawing.Point(190, 12);
            this.WysylkaFakturSeriaFakturySklepCB.Name = "WysylkaFakturSeriaFakturySklepCB";
            this.WysylkaFakturSeriaFakturySklepCB.Size = new System.Drawing.Size(200, 22);
            this.WysylkaFakturSeriaFakturySklepCB.SelectedValueChanged += new System.EventHandler(this.WysylkaFakturSeriaFakturySklepCB_SelectedValueChanged);
            // 
            // WysylkaFakturWysylajFaWBuforzeChB
            // 
            this.WysylkaFakturWysylajFaWBuforzeChB.AutoSize = true;
            this.WysylkaFakturWysylajFaWBuforzeChB.Location = new System.Drawing.Point(12, 44);
            this.WysylkaFakturWysylajFaWBuforzeChB.Name = "WysylkaFakturWysylajFaWBuforzeChB";
            this.WysylkaFakturWysylajFaWBuforzeChB.Text = "Wysyłaj faktury będące w buforze";
            this.WysylkaFakturWysylajFaWBuforzeChB.CheckStateChanged += new System.EventHandler(this.WysylkaFakturWysylajFaWBuforzeChB_CheckStateChanged);
            // 
            // WysylkaFakturGenerujPdfFakturyChB
            // 
            this.WysylkaFakturGenerujPdfFakturyChB.AutoSize = true;
            this.WysylkaFakturGenerujPdfFakturyChB.Location = new System.Drawing.Point(12, 68);
            this.WysylkaFakturGenerujPdfFakturyChB.Name = "WysylkaFakturGenerujPdfFakturyChB";
            this.WysylkaFakturGenerujPdfFakturyChB.Text = "Generuj PDF faktur";
            this.WysylkaFakturGenerujPdfFakturyChB.CheckStateChanged += new System.EventHandler(this.WysylkaFakturGenerujPdfFakturyChB_CheckStateChanged);
            // 
            // radLabel2
            // 
            this.radLabel2.AutoSize = true;
            this.radLabel2.Location = new System.Drawing.Point(30, 95);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Text = "Data złożenia zamówienia:";
            // 
            // WysylkaFakturDatyZlozeniaZamowieniaCB
            // 
            this.WysylkaFakturDatyZlozeniaZamowieniaCB.DisplayMember = "Value";
            this.WysylkaFakturDatyZlozeniaZamowieniaCB.ValueMember = "Key";
            this.WysylkaFakturDatyZlozeniaZamowieniaCB.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.WysylkaFakturDatyZlozeniaZamowieniaCB.Enabled = false;
            this.WysylkaFakturDatyZlozeniaZamowieniaCB.Location = new System.Drawing.Point(190, 92);
            this.WysylkaFakturDatyZlozeniaZamowieniaCB.Name = "WysylkaFakturDatyZlozeniaZamowieniaCB";
            this.WysylkaFakturDatyZlozeniaZamowieniaCB.Size = new System.Drawing.Size(180, 22);
            this.WysylkaFakturDatyZlozeniaZamowieniaCB.SelectedValueChanged += new System.EventHandler(this.WysylkaFakturDataZlozeniaCB_SelectedValueChanged);
            // 
            // WysylkaFakturDataGranicznaDTP
            // 
            this.WysylkaFakturDataGranicznaDTP.Enabled = false;
            this.WysylkaFakturDataGranicznaDTP.Location = new System.Drawing.Point(380, 92);
            this.WysylkaFakturDataGranicznaDTP.Name = "WysylkaFakturDataGranicznaDTP";
            this.WysylkaFakturDataGranicznaDTP.Size = new System.Drawing.Size(150, 22);
            this.WysylkaFakturDataGranicznaDTP.Visible = false;
            this.WysylkaFakturDataGranicznaDTP.ValueChanged += new System.EventHandler(this.WysylkaFakturDataGranicznaDTP_ValueChanged);
            // 
            // WysylkaFakturWlasnyWydrukFaChB
            // 
            this.WysylkaFakturWlasnyWydrukFaChB.AutoSize = true;
            this.WysylkaFakturWlasnyWydrukFaChB.Location = new System.Drawing.Point(12, 124);
            this.WysylkaFakturWlasnyWydrukFaChB.Name = "WysylkaFakturWlasnyWydrukFaChB";
            this.WysylkaFakturWlasnyWydrukFaChB.Text = "Własny wydruk faktury";
            this.WysylkaFakturWlasnyWydrukFaChB.CheckStateChanged += new System.EventHandler(this.WysylkaFakturWlasnyWydrukFaChB_CheckStateChanged);
            // 
            // WlasnyWydrukFaPanel
            // 
            this.WlasnyWydrukFaPanel.Controls.Add(this.radLabel3);
            this.WlasnyWydrukFaPanel.Controls.Add(this.WysylkaFakturWlasnyWydrukFaZrodloIdNum);
            this.WlasnyWydrukFaPanel.Controls.Add(this.radLabel5);
            this.WlasnyWydrukFaPanel.Controls.Add(this.WysylkaFakturWlasnyWydrukFaWydrukIdNum);
            this.WlasnyWydrukFaPanel.Controls.Add(this.wydrukFaLabel);
            this.WlasnyWydrukFaPanel.Controls.Add(this.WysylkaFakturWlasnyWydrukFaFormatIdNum);
            this.WlasnyWydrukFaPanel.Controls.Add(this.WysylkaFakturWlasnyStandardowyWydrukFaChB);
            this.WlasnyWydrukFaPanel.Enabled = false;
            this.WlasnyWydrukFaPanel.Location = new System.Drawing.Point(30, 146);
            this.WlasnyWydrukFaPanel.Name = "WlasnyWydrukFaPanel";
            this.WlasnyWydrukFaPanel.Size = new System.Drawing.Size(500, 56);
            this.radLabel3.AutoSize = true;
            this.radLabel3.Location = new System.Drawing.Point(0, 5);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Text = "Id źródła:";
            this.WysylkaFakturWlasnyWydrukFaZrodloIdNum.Location = new System.Drawing.Point(80, 2);
            this.WysylkaFakturWlasnyWydrukFaZrodloIdNum.Maximum = new decimal(int.MaxValue);
            this.WysylkaFakturWlasnyWydrukFaZrodloIdNum.Name = "WysylkaFakturWlasnyWydrukFaZrodloIdNum";
            this.WysylkaFakturWlasnyWydrukFaZrodloIdNum.Size = new System.Drawing.Size(80, 20);
            this.radLabel5.AutoSize = true;
            this.radLabel5.Location = new System.Drawing.Point(180, 5);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Text = "Id wydruku:";
            this.WysylkaFakturWlasnyWydrukFaWydrukIdNum.Location = new System.Drawing.Point(260, 2);
            this.WysylkaFakturWlasnyWydrukFaWydrukIdNum.Maximum = new decimal(int.MaxValue);
            this.WysylkaFakturWlasnyWydrukFaWydrukIdNum.Name = "WysylkaFakturWlasnyWydrukFaWydrukIdNum";
            this.WysylkaFakturWlasnyWydrukFaWydrukIdNum.Size = new System.Drawing.Size(80, 20);
            this.wydrukFaLabel.AutoSize = true;
            this.wydrukFaLabel.Location = new System.Drawing.Point(0, 33);
            this.wydrukFaLabel.Name = "wydrukFaLabel";
            this.wydrukFaLabel.Text = "Id formatu:";
            this.WysylkaFakturWlasnyWydrukFaFormatIdNum.Location = new System.Drawing.Point(80, 30);
            this.WysylkaFakturWlasnyWydrukFaFormatIdNum.Maximum = new decimal(int.MaxValue);
            this.WysylkaFakturWlasnyWydrukFaFormatIdNum.Name = "WysylkaFakturWlasnyWydrukFaFormatIdNum";
            this.WysylkaFakturWlasnyWydrukFaFormatIdNum.Size = new System.Drawing.Size(80, 20);
            this.WysylkaFakturWlasnyStandardowyWydrukFaChB.AutoSize = true;
            this.WysylkaFakturWlasnyStandardowyWydrukFaChB.Location = new System.Drawing.Point(180, 32);
            this.WysylkaFakturWlasnyStandardowyWydrukFaChB.Name = "WysylkaFakturWlasnyStandardowyWydrukFaChB";
            this.WysylkaFakturWlasnyStandardowyWydrukFaChB.Text = "Wydruk standardowy";
            this.WysylkaFakturWlasnyStandardowyWydrukFaChB.CheckStateChanged += new System.EventHandler(this.WysylkaFakturWlasnyStandardowyWydrukFaChB_CheckStateChanged);
            // 
            // WysylkaFakturIndywidWydrukiDlaMarketplacowChB
            // 
            this.WysylkaFakturIndywidWydrukiDlaMarketplacowChB.AutoSize = true;
            this.WysylkaFakturIndywidWydrukiDlaMarketplacowChB.Location = new System.Drawing.Point(12, 214);
            this.WysylkaFakturIndywidWydrukiDlaMarketplacowChB.Name = "WysylkaFakturIndywidWydrukiDlaMarketplacowChB";
            this.WysylkaFakturIndywidWydrukiDlaMarketplacowChB.Text = "Indywidualne wydruki dla sklepów";
            this.WysylkaFakturIndywidWydrukiDlaMarketplacowChB.CheckStateChanged += new System.EventHandler(this.WysylkaFakturIndywidWydrukiDlaMarketplacowChB_CheckStateChanged);
            // 
            // konfWydrukowDlaMarketpacowBtn
            // 
            this.konfWydrukowDlaMarketpacowBtn.Enabled = false;
            this.konfWydrukowDlaMarketpacowBtn.Location = new System.Drawing.Point(300, 210);
            this.konfWydrukowDlaMarketpacowBtn.Name = "konfWydrukowDlaMarketpacowBtn";
            this.konfWydrukowDlaMarketpacowBtn.Size = new System.Drawing.Size(230, 24);
            this.konfWydrukowDlaMarketpacowBtn.Text = "Konfiguracja wydruków dla sklepów";
            this.konfWydrukowDlaMarketpacowBtn.Click += new System.EventHandler(this.konfWydrukowDlaMarketpacowBtn_Click);
            // 
            // KonfiguracjaWysylkiFakturForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 250);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.WysylkaFakturSeriaFakturySklepCB);
            this.Controls.Add(this.WysylkaFakturWysylajFaWBuforzeChB);
            this.Controls.Add(this.WysylkaFakturGenerujPdfFakturyChB);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.WysylkaFakturDatyZlozeniaZamowieniaCB);
            this.Controls.Add(this.WysylkaFakturDataGranicznaDTP);
            this.Controls.Add(this.WysylkaFakturWlasnyWydrukFaChB);
            this.Controls.Add(this.WlasnyWydrukFaPanel);
            this.Controls.Add(this.WysylkaFakturIndywidWydrukiDlaMarketplacowChB);
            this.Controls.Add(this.konfWydrukowDlaMarketpacowBtn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "KonfiguracjaWysylkiFakturForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Konfiguracja wysyłki faktur";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KonfiguracjaWysylkiFakturForm_FormClosing);
            this.Load += new System.EventHandler(this.KonfiguracjaWysylkiFakturForm_Load);
            this.WlasnyWydrukFaPanel.ResumeLayout(false);
            this.WlasnyWydrukFaPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
