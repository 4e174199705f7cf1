/*
 * Abstract base for an ERP payment method: id, name, and a lookup by name.
 */
namespace Models.FormaPlatnosci
{
    public abstract class FormaPlatnosciBase
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }

        public abstract FormaPlatnosciBase PobierzFormePlatnosciErpNaPodstawieNazwy(string nazwa);
    }
}
