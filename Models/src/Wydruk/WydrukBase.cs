/*
 * Holds a print choice as source, print and format ids plus a standard flag; the base factories
 * ignore their arguments and return a default instance.
 */
namespace Models.Wydruk
{
    public class WydrukBase
    {
        public int ZrodloId { get; set; }
        public int WydrukId { get; set; }
        public int FormatId { get; set; }
        public bool Standardowy { get; set; } = true;

        public virtual WydrukBase DomyslnyWydrukFaktury()
        {
            return new WydrukBase();
        }

        public virtual WydrukBase UtworzObiektWydruku(int zrodloId, int wydrukId, int formatId = 0, bool standardowy = true)
        {
            return new WydrukBase();
        }
    }
}
