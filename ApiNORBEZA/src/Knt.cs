using System;
using static ApiNORBEZA.NORBEZA.ParametesExample;

namespace ApiNORBEZA
{
    public class Knt : ICloneable
    {
        /// <summary>
        /// Kod kontrahenta (unikalny w obrębie bazy handlowej)
        /// </summary>
        [AttributeParam(true, false, false, false, "")]
        public string Kod { get; set; }
        /// <summary>
        /// Klucz kontrahenta
        /// </summary>
        public int Id { get; set; } = 0;
        /// <summary>
        /// NIP kontrahenta
        /// </summary>
        public string Nip { get; set; }
        /// <summary>
        /// Nazwa kontrahenta obligatoryjna (dokładnie tyle co kod)
        /// </summary>
        [AttributeParam(true, false, false, false, "")]
        public string Nazwa1 { get; set; }
        /// <summary>
        /// Uzupełniona Nazwa kontrahenta
        /// </summary>
        public string Nazwa2 { get; set; }
        /// <summary>
        /// Uzupełniona Nazwa kontrahenta
        /// </summary>
        public string Nazwa3 { get; set; }
        /// <summary>
        /// Telefon kontrahenta
        /// </summary>
        public string Telefon { get; set; }
        /// <summary>
        /// Email kontrahenta
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// Czy dokument liczony od brutto
        /// </summary>
        public bool? CzyDokLiczonyOdBrutto { get; set; }
        /// <summary>
        /// Czy kontrahent wysyłkowy
        /// </summary>
        [AttributeParam(false, false, true, false, "")]
        public bool Wysylkowy { get; set; } = false;
        /// <summary>
        /// Kraj kontrahenta przez nazwę
        /// </summary>
        public string Kraj { get; set; }
        /// <summary>
        /// Wojewodztwo Kontrahenta
        /// </summary>
        public string Wojewodztwo { get; set; }
        /// <summary>
        /// Miasto Kontrahenta
        /// </summary>
        public string Miasto { get; set; }
        /// <summary>
        /// Ulica Kontrahenta
        /// </summary>
        public string Ulica { get; set; }
        /// <summary>
        /// Kod pocztowy w formacie 12-123
        /// </summary>
        public string KodPocztowy { get; set; }
        /// <summary>
        /// Numer domu Kontrahenta
        /// </summary>
        public string NumerDomu { get; set; }
        /// <summary>
        /// Numer lokalu Kontrahenta
        /// </summary>
        public string NumerLokalu { get; set; }
        /// <summary>
        /// Wartosc dodatkowa kontrahenta
        /// </summary>
        public string Dodatkowe { get; set; }
        /// <summary>
        /// Konstruktor
        /// </summary>
        public Knt() { }
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="Kod">kod kontrahenta</param>
        public Knt(string Kod)
        {
            this.Kod = Kod;
            // The required name starts out equal to the code, so an object built from a code alone
            // already has both required fields filled. A later call to Dane with a non-empty name
            // replaces it.
            this.Nazwa1 = Kod;
        }
        /// <summary>
        /// metoda uzupełnia dane kontrahenta 
        /// </summary>
        /// <param name="Nazwa">Nazwa kontrahenta <br /></param>
        /// <param name="Nip">Nip kontrahenta </param>
        /// <param name="Telefon">Telefon kontrahenta</param>
        /// <param name="Email">Email naszego kontrahenta</param>
        public void Dane(string Nazwa = "", string Nip = "", string Telefon = "", string Email = "")
        {
            // A null or empty name keeps the current Nazwa1, so calling Dane without a name leaves
            // the name taken from the code in place.
            if (Nazwa != null && Nazwa != "") { this.Nazwa1 = Nazwa; }
            // These three are always overwritten, even when the argument is omitted or null.
            // Dane("X") therefore resets a Nip, Telefon or Email set earlier to "".
            this.Nip = Nip; this.Telefon = Telefon; this.Email = Email;
        }
        /// <summary>
        /// Metoda uzupełnia adres kontrahenta, pięć parametrów jest obligatoryjnych
        /// </summary>
        /// <param name="Kraj">Kraj</param>
        /// <param name="Miasto"> Miasto </param>
        /// <param name="Ulica"> Ulica </param>
        /// <param name="KodPocztowy"> Kod pocztowy nie ddwa zanków po kresce a trzy </param>
        /// <param name="NumerDomu"> Numer domu </param>
        /// <param name="NumerLokalu"> Numer Lokalu </param>  
        /// <param name="Wojewodztwo"> Wojewodztwo </param> 

        public void Adres(string Kraj, string Miasto, string Ulica, string KodPocztowy, string NumerDomu, string NumerLokalu = "", string Wojewodztwo = "")
        {
            // Every address field is replaced. NumerLokalu and Wojewodztwo become "" when left
            // out, and KodPocztowy is stored without checking its format.
            this.Kraj = Kraj; this.Miasto = Miasto; this.Ulica = Ulica; this.KodPocztowy = KodPocztowy; this.NumerDomu = NumerDomu; this.NumerLokalu = NumerLokalu; this.Wojewodztwo = Wojewodztwo;
        }

        public object Clone()
        {
            // This is a shallow copy. All fields are strings or value types, so setting a property
            // on the copy leaves the original unchanged.
            return this.MemberwiseClone();
        }
    }
}
