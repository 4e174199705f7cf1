using Telerik.WinControls.UI;

namespace Integrator_eCommerce
{
    partial class ZamowieniaUC
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private RadScrollablePanelContainer PanelContainer;
        private RadGroupBox radGroupBox2;
        private RadButton przeslijFakturyBtn;
        private RadButton pobieranieZamowienBtn;
        private RadButton aktualizujStatusyZamBtn;
        private System.Windows.Forms.Panel panel1;
        private RadGroupBox radGroupBox5;
        private RadCheckBox ZamowieniaZrodloZamNaOpisChB;
        private RadCheckBox ZamowieniaTelefonZamNaOpisChB;
        private RadCheckBox ZamowieniaEmailZamNaOpisChB;
        private RadCheckBox ZamowieniaLoginZamNaOpisChB;
        private RadCheckBox ZamowieniaNrListPrzewozowegoNaOpisChB;
        private RadCheckBox ZamowieniaUwagiNaOpisChB;
        private RadGroupBox radGroupBox4;
        private RadDropDownList ZamowieniaAtrybutZNierozpoznanymTowaremCB;
        private RadCheckBox ZamowieniaZapisujInfoONierozpoznanymTowarzeDoAtrybutuZamChB;
        private RadCheckBox ZamowieniaPomijajZamowieniaZNierozpoznanymiTowaramiChB;
        private RadCheckBox ZamowieniaTworzNoweKartotekiTowaroweChB;
        private RadGroupBox radGroupBox1;
        private RadDropDownList ZamowieniaAtrybutDlaOpcjiChceFaktureCB;
        private RadCheckBox ZamowieniaDodajAtrybutDlaOpcjiChceFaktureChB;
        private RadDateTimePicker ZamowieniaDataPobieraniaZamowienDTP;
        private RadDropDownList ZamowieniaDataZlozeniaCB;
        private RadLabel radLabel2;
        private RadLabel radLabel1;
        private RadButton wczytajListeStatusowZamowienBtn;
        private RadCheckedDropDownList StatusZamowieniaChBList;
        private RadScrollablePanel radScrollablePanel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private RadGroupBox radGroupBox3;
        private RadButton parowanieFormPlatnosciBtn;
        private RadButton pobieranieKontrahentowBtn;
        private RadButton parowanieUslugDostawyBtn;
        private RadButton parowanieStatusowBtn;
        private RadButton konfiguracjaWysylkiFakturBtn;
        private RadButton konfiguracjaDodatkowaBtn;
        private RadButton konfiguracjaSymboleBtn;
        private RadCheckBox ZamowieniaNrZamowieniaNaOpisChB;
        private RadCheckBox ZamowieniaUzupelniajPoleNrZamowieniaRoChB;
        private RadCheckBox ZamowieniaPomijajDostawyOZerowymKoszcieChB;
        private RadButton zaawansowanaKonfOpisuZamowieniaBtn;
        private RadButton konfiguracjaZamowienBtn;
        private RadButton konfiguracjaSerieBtn;
        private RadSpinEditor IdKonkretnegoZamowieniaNum;
        private RadLabel radLabel3;
        private RadButton przeslijZamowieniaBtn;
        private RadButton konfiguracjaWysylkaZamowienBtn;
        private RadButton przeslijNrListowPrzewozowychBtn;
        private RadCheckBox ZamowieniaPobierajJedynieZamPotwierdzoneChB;
        private RadButton konfPolDodatkowychBtn;
        private RadButton pobierzNrListowPrzewozowychBtn;
    }
}
