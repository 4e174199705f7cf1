/*
 * Subclasses override the print factories to give a fixed default invoice print or an instance
 * built from the ids passed in.
 */
namespace Models.Wydruk
{
    public class WydrukXL : WydrukBase
    {
        public override WydrukBase DomyslnyWydrukFaktury()
        {
            return new WydrukOptima()
            {
                ZrodloId = 0,
                WydrukId = 303,
                FormatId = 6
            };
        }

        /// <summary>
        /// formatId is copied but standardowy is not, so the result keeps Standardowy at its
        /// default true.
        /// </summary>
        public override WydrukBase UtworzObiektWydruku(int zrodloId, int wydrukId, int formatId = 0, bool standardowy = true)
        {
            return new WydrukOptima()
            {
                ZrodloId = zrodloId,
                WydrukId = wydrukId,
                FormatId = formatId
            };
        }
    }

    public class WydrukOptima : WydrukBase
    {
        public override WydrukBase DomyslnyWydrukFaktury()
        {
            return new WydrukOptima()
            {
                ZrodloId = 0,
                WydrukId = 1834,
                Standardowy = true
            };
        }

        /// <summary>
        /// standardowy is copied but formatId is not, so FormatId stays 0 whatever is passed.
        /// </summary>
        public override WydrukBase UtworzObiektWydruku(int zrodloId, int wydrukId, int formatId = 0, bool standardowy = true)
        {
            return new WydrukOptima()
            {
                ZrodloId = zrodloId,
                WydrukId = wydrukId,
                Standardowy = standardowy
            };
        }
    }
}
