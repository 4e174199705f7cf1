/*
 * Ties a field id and name to a query string; parameterless construction leaves PoleId zero and
 * both strings null.
 */
namespace Models
{
    public class PoleDodatkoweZapytanie
    {
        public PoleDodatkoweZapytanie() { }

        public PoleDodatkoweZapytanie(int poleId, string poleNazwa, string zapytanie)
        {
            PoleId = poleId;
            PoleNazwa = poleNazwa;
            Zapytanie = zapytanie;
        }

        public int PoleId { get; set; }
        public string PoleNazwa { get; set; }
        public string Zapytanie { get; set; }
    }
}
