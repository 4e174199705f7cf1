//Maps country codes to country names and back
using System;
using System.Collections.Generic;
using System.Linq;
using ApiNORBEZA.NORBEZA;
using ApiNORBEZA.Slowniki;

namespace ApiNORBEZA.Mappers 
{

    /// <summary>
    /// class CountryMapper maps two- and three-letter country codes to Polish country names and back.
    ///  An empty country name maps to Poland ("PL" or "POL").
    ///  Also, some country codes may not be valid ISO 3166-1 alpha-2 or alpha-3 codes.
    /// </summary>
    public class CountryMapper
    {
        /// <summary>
        /// Char2 selects two-letter codes. MapToCode treats every other value, Char3 included, as
        /// three-letter. TwoLetterIso3166 is only a second name for Char2 and compares equal to it.
        /// </summary>
        public enum CountryFormat { Char2, Char3, TwoLetterIso3166 = Char2 }
        /// <summary>
        /// Keys are three-letter and two-letter codes and values are Polish names, so a country is
        /// entered under both lengths: "DEU" and "DE" both give "Niemcy", and Greece is keyed by
        /// "EL". Key lookups use the default comparer, so they are case-sensitive. The initializer
        /// calls Add for each pair, so a repeated key throws when the class is first used, and
        /// every member then becomes unusable.
        /// </summary>
        private static readonly Dictionary<string, string> countryCodesMapping = new Dictionary<string, string>() {
    { "AFG", "Afganistan" },{"AF", "Afganistan"},{ "ALB", "Albania" },{"AL","Albania"},{ "ARE", "Zjednoczone emiraty arabskie" },{"AE","Zjednoczone emiraty arabskie"},
    { "ARG", "Argentyna" },{"AR","Argentyna"},{ "ARM", "Armenia" },{"AM","Armenia"  },  { "AUS", "Australia" },{"AU","Australia" },{"AUT","Austria"},{ "AT", "Austria" },
    {"AZE","Azerbejdżan"},{"AZ","Azerbejdżan"},{ "BEL", "Belgia" },{"BE","Belgia" },{"BGD","Bangladesz"},{ "BD", "Bangladesz" },{"BGR","Bułgaria"},{ "BG", "Bułgaria" },
    {"BHR","Bahrajn"},{"BH","Bahrajn"},{ "BIH", "Bośnia i Hercegowina" },{"BA","Bośnia i Hercegowina"},{"BLR","Białoruś"},{ "BY", "Białoruś" },{"BLZ","Belize"},{ "BZ", "Belize" },
    {"BOL","Boliwia"},{"BO","Boliwia" },{"BRA","Brazylia"},{ "BR", "Brazylia" },{"BRN","Brunei Darussalam"},{ "BN", "Brunei Darussalam" },{"CAN","Kanada"},{ "CA", "Kanada" },
    {"CHE","Szwajcaria"},{"CH","Szwajcaria" },{"CHL","Chile"},{ "CL", "Chile" },{"CHN","Chińska republika ludowa"},{ "CN", "Chińska republika ludowa" },{"COL","Kolumbia"},{ "CO", "Kolumbia" },
    {"CRI","Kostaryka"},{"CR","Kostaryka" },{"CZE","Republika Czeska"},{ "CZ", "Republika Czeska" },{"CYP","Cypr"},{ "CY", "Cypr" },{"DEU","Niemcy"},{ "DE", "Niemcy" },
    {"DNK","Dania"},{"DK","Dania" },{"DOM","Republika Dominikany"},{ "DO", "Republika Dominikany" },{"DZA","Algieria"},{ "DZ", "Algieria" },{"ECU","Ekwador"},{ "EC", "Ekwador" },
    {"EGY","Egipt"},{"EG","Egipt"},{"ESP","Hiszpania"},{ "ES", "Hiszpania" },{"EST","Estonia"},{ "EE", "Estonia" },{"ETH","Etiopia"},{ "ET", "Etiopia" },
    {"FIN","Finlandia"},{"FI","Finlandia"},{"FRA","Francja"},{ "FR", "Francja" },{"FRO","Wyspy Owcze"},{"FO","Wyspy Owcze" },{"GBR","Wielka Brytania"},{ "GB", "Wielka Brytania" },
    {"GEO","Gruzja"},{"GE","Gruzja" },{"GRC","Grecja"},{ "EL", "Grecja" },{"GRL","Grenlandia"},{"GL","Grenlandia" },{"GTM","Gwatemala"},{ "GT", "Gwatemala" },
    {"HKG","Hongkong"},{"HK","Hongkong" },{"HND","Honduras"},{ "HN", "Honduras" },{"HRV","Chorwacja"},{ "HR", "Chorwacja" },{"HUN","Węgry"},{ "HU", "Węgry" },
    {"IDN","Indonezja"},{ "ID", "Indonezja" },{"IND","Indie"},{ "IN", "Indie" },{"IRL","Irlandia"},{ "IE", "Irlandia" },{"IRN","Iran"},{ "IR", "Iran" },
    {"IRQ","Irak"},{"IQ","Irak"},{"ISL","Islandia"},{ "IS", "Islandia" },{"ISR","Izrael"},{ "IL", "Izrael" },{"ITA","Włochy"},{ "IT", "Włochy" },
    {"JAM","Jamajka"},{"JM","Jamajka" },{"JOR","Jordania"},{ "JO", "Jordania" },{"JPN","Japonia"},{ "JP", "Japonia" },{"KAZ","Kazachstan"},{ "KZ", "Kazachstan" },
    {"KEN","Kenia"},{"KE","Kenia" },{"KGZ","Kirgistan"},{ "KG", "Kirgistan" },{"KHM","Kambodża"},{ "KH", "Kambodża" },{"KOR","Korea"},{ "KR", "Korea" },
    {"KWT","Kuwejt"},{"KW","Kuwejt" },{"LAO","Laotańska Republika Ludowo-Demokratyczna"},{ "LA", "Laotańska Republika Ludowo-Demokratyczna" },{"LBN","Lebanon"},{ "LB", "Lebanon" },{"LBY","Libia"},{ "LY", "Libia" },
    {"LIE","Liechtenstein"},{"LI","Liechtenstein" },{"LKA","Sri Lanka"},{ "LK", "Sri Lanka" },{"LTU","Litwa"},{ "LT", "Litwa" },{"LUX","Luksemburg"},{ "LU", "Luksemburg" },
    {"LVA","Łotwa"},{"LV","Łotwa" },{"MAC","Makao"},{ "MO", "Makao" },{"MAR","Maroko"},{ "MA", "Maroko" },{"MCO","Księstwo Monako"},{ "MC", "Księstwo Monako" },
    {"MDV","Malediwy"},{"MV","Malediwy" },{"MEX","Meksyk"},{ "MX", "Meksyk" },{"MKD","Macedonia"},{ "MK", "Macedonia" },{"MLT","Malta"},{ "MT", "Malta" },
    {"MNE","Montenegro"},{"ME","Montenegro" },{"MNG","Mongolia"},{ "MN", "Mongolia" },{"MYS","Malezja"},{ "MY", "Malezja" },{"NGA","Nigeria"},{ "NG", "Nigeria" },
    {"NIC","Nikaragua"},{"NI","Nikaragua" },{"NLD","Holandia"},{ "NL", "Holandia" },{"NOR","Norwegia"},{ "NO", "Norwegia"  },{"NPL","Nepal"},{ "NP", "Nepal" },
    {"NZL","Nowa Zelandia"},{"NZ","Nowa Zelandia" },{"OMN","Oman"},{ "OM", "Oman" },{"PAK","Islamska Republika Pakistanu"},{ "PK", "Islamska Republika Pakistanu" },{"PAN","Panama"},{ "PA", "Panama" },
    {"PER","Peru"},{"PE","Peru" },{"PHL","Republika Filipin"},{ "PH", "Republika Filipin" },{"POL","Polska"},{ "PL", "Polska" },{"PRI","Portoryko"},{ "PR", "Portoryko" },
    {"PRT","Portugalia"},{"PT","Portugalia" },{"PRY","Paragwaj"},{ "PY", "Paragwaj" },{"QAT","Katar"},{ "QA", "Katar" },{"ROU","Rumunia"},{ "RO", "Rumunia" },
    {"RUS","Rosja"},{"RU","Rosja" },{"RWA","Ruanda"},{ "RW", "Ruanda" },{"SAU","Arabia Saudyjska"},{ "SA", "Arabia Saudyjska" },{"SCG","Dawna Serbia i Montenegro"},{ "CS", "Dawna Serbia i Montenegro" },
    {"SEN","Senegal"},{"SN","Senegal" },{"SGP","Singapur"},{ "SG", "Singapur" },{"SLV","Salwador"},{ "SV", "Salwador" },{"SRB","Serbia"},{ "RS", "Serbia" },
    {"SVK","Słowacja"},{"SK","Słowacja" },{"SVN","Słowenia"},{ "SI", "Słowenia" },{"SWE","Szwecja"},{ "SE", "Szwecja" },{"SYR","Syria"},{ "SY", "Syria" },
    {"TAJ","Tadżykistan"},{"TJ","Tadżykistan" },{"THA","Tajlandia"},{ "TH", "Tajlandia" },{"TKM","Turkmenia"},{ "TM", "Turkmenia" },{"TTO","Trynidad i Tobago"},{ "TT", "Trynidad i Tobago" },
    {"TUN","Tunezja"},{"TN","Tunezja" },{"TUR","Turcja"},{ "TR", "Turcja" },{"TWN","Tajwan"},{ "TW", "Tajwan" }, {"UKR","Ukraina"},{ "UA", "Ukraina" },
    {"URY","Urugwaj"},{"UY","Urugwaj" },{"USA","Stany Zjednoczone"},{ "US", "Stany Zjednoczone" },{"UZB","Uzbekistan"},{ "UZ", "Uzbekistan" },{"VEN","Boliwariańska Republika Wenezueli"},{ "VE", "Boliwariańska Republika Wenezueli" },
    {"VNM","Wietnam"},{"VN","Wietnam" }
    ,{"YEM","Jemen"},{"YE","Jemen" },{"ZAF","Afryka Południowa"},{ "ZA", "Afryka Południowa" },{"ZWE","Zimbabwe"},{ "ZW", "Zimbabwe" }
    };

        /// <summary>
        /// Turns a code into its Polish name by exact key lookup. Anything not in the table,
        /// including a code in a different letter case, comes back unchanged: "DE" gives "Niemcy",
        /// while "de" and "XX" are returned as given. A null code makes the dictionary lookup throw
        /// ArgumentNullException.
        /// </summary>
        public static string MapCode(string code)
        { if (countryCodesMapping.ContainsKey(code)) return countryCodesMapping[code]; else return code; }

        /// <summary>
        /// Reverses MapCode for one code length, with checks in a fixed order. Empty or null input
        /// becomes Poland. Input already of the target length is returned untouched, with no table
        /// check. Otherwise the input is matched as a name, ignoring case, among keys of that
        /// length, and anything else is returned as given. For example, "niemcy" with Char3 gives
        /// "DEU" and "Grecja" with Char2 gives "EL". "DE" with Char3 stays "DE", since it is
        /// neither three letters long nor a name.
        /// </summary>
        public static string MapToCode(string country, CountryFormat format)
        {
            int length = format == CountryFormat.Char2 ? 2 : 3;
            // Poland is the default, so a blank name yields "PL" for Char2 and "POL" for any other
            // format. A string of the target length is taken to be a code already, so "XYZ" with
            // Char3 is returned as is. The name search scans the table twice, once in Any and
            // again in First. First returns the first matching key in dictionary enumeration
            // order.
            if (string.IsNullOrEmpty(country)) return length==2?"PL":"POL";
            else if (country.Length == length) return country;
            else if(countryCodesMapping.Any(o=>o.Value.ToUpper()==country.ToUpper() && o.Key.Length==length))
                return countryCodesMapping.First(o=>o.Value.ToUpper()==country.ToUpper() && o.Key.Length==length).Key;
            else return country;
        }
    }
}
