// Stand-in for the licensing library LicencjonowanieLib. It always refuses: no file, database row
// or date makes a licence valid here. A test that needs a licence builds a Licencja itself.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LicencjonowanieLib
{
    public enum ProcesEnum
    {
        BaseLinker = 1,
        BaseLinkerOptima = 2
    }

    public class UstawieniaLicencjonowanieLib
    {
        public static UstawieniaLicencjonowanieLib Ustawienia { get; } = new UstawieniaLicencjonowanieLib();

        internal Action<string> Info = x => { };

        public void KonfiguracjaUstawien(Action<string> trace, Action<string> info, Action<string> error, string connectionString, DateTime dataBuildu, object dodatkowe)
        {
            Info = info ?? Info;
        }
    }

    public class Licencja
    {
        public int CL_ProcesID { get; set; }
        public string NIP { get; set; }
        public DateTime DataKoncaAsysty { get; set; }

        /// <summary>Refuses every licence file.</summary>
        public static void WczytajLicencjeZPliku()
        {
            UstawieniaLicencjonowanieLib.Ustawienia.Info("Licencja: plik licencji odrzucony.");
            MessageBox.Show("Plik licencji jest nieprawidłowy.");
        }

        /// <summary>No row in the database holds a licence this stand-in accepts.</summary>
        public static List<Licencja> PobierzLicencjeZBD()
        {
            return new List<Licencja>();
        }

        public void OdczytajLicencje(bool zPliku, bool pokazKomunikat)
        {
            throw new InvalidOperationException("Licencja nieprawidłowa.");
        }
    }

    /// <summary>The daily service password: never accepted.</summary>
    public class HasloDniaForm : Form
    {
        public bool HasloPoprawne { get; private set; }

        public HasloDniaForm()
        {
            Text = "Hasło dnia";
            var haslo = new TextBox { UseSystemPasswordChar = true, Dock = DockStyle.Top };
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(haslo);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
