/*
 * Splits one free-text address into tokens and maps them onto the postal code, street, house
 * number, flat number and town fields of a KontrahentDane, using a different layout rule for each
 * supported country code. KonwertujDane cuts the stored address at newlines and then at spaces,
 * and picks a branch by the upper-cased country code. That branch calls the matching
 * WyodrebnijIndeksyStandard helper, which does not change the tokens and only reports their
 * positions through ref parameters. The branch then checks that the positions it needs were found
 * and joins the tokens at those positions into the output fields. For a country code with no
 * branch, or an address whose layout the helper cannot match, no address field is set. Each helper
 * rethrows its errors with a country-tagged message, and KonwertujDane wraps those once more.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaneKontrahentaLib.VIES
{
    /// <summary>
    /// Holds one address and its country code and converts them on demand; KonwertujDane only reads
    /// the two fields and never changes them.
    /// </summary>
    internal sealed class ViesFormatToOptimaFormatConverter
    {
        /// <summary>
        /// Raw address text that KonwertujDane tokenizes. An empty value, or one with neither a
        /// newline nor a space, produces no tokens, so no branch finds anything and the result
        /// carries no address data. A null value fails at the first Contains call and surfaces as
        /// the wrapped exception.
        /// </summary>
        private string adres = "";

        /// <summary>
        /// Selects the parsing branch after ToUpper and TrimEnd, so "pl" and "PL " both pick the
        /// Polish rules. Only trailing whitespace is removed, so a code with leading spaces, like
        /// an unsupported code, matches no branch.
        /// </summary>
        private string kodIsoKraju = "";

        /// <summary>
        /// Leaves both fields empty, so KonwertujDane on such an instance returns a KontrahentDane
        /// without address data instead of failing.
        /// </summary>
        public ViesFormatToOptimaFormatConverter()
        {
        }

        /// <summary>
        /// Stores the values as given without checks; a null address or code shows up only later,
        /// inside KonwertujDane, as its wrapped exception.
        /// </summary>
        public ViesFormatToOptimaFormatConverter(string adres, string kodIsoKraju)
        {
            this.adres = adres;
            this.kodIsoKraju = kodIsoKraju;
        }

        /// <summary>
        /// Produces the KontrahentDane for the stored address: tokenizes it, picks the country
        /// branch, lets the matching helper locate token positions, and copies the tokens at those
        /// positions into the fields. Any exception raised inside, including ones already wrapped
        /// by a helper, is rethrown as a plain Exception whose message starts with "(Parser adresu)
        /// Błąd:". Otherwise the object is returned whether or not any field was filled.
        /// </summary>
        public KontrahentDane KonwertujDane()
        {
            bool czyUdaloSiePrzypisacDane = false;
            KontrahentDane kontrahentDane = new KontrahentDane();
            try
            {
                // Token list built in one pass per separator in znakiRozdzielajace;
                // whitespace-only pieces are dropped, so repeated spaces or blank lines never
                // create empty tokens. Example: "UL. DŁUGA 5/3\n00-950 WARSZAWA" becomes "UL.
                // DŁUGA 5/3" and "00-950 WARSZAWA" after the newline pass, then UL., DŁUGA, 5/3,
                // 00-950, WARSZAWA after the space pass.
                List<string> tekstElementy = new List<string>();
                foreach (char separator in znakiRozdzielajace)
                {
                    // While the list is still empty the whole address is split. This holds for the
                    // newline pass, and also for the space pass when the address had no newline.
                    // If the address contains neither separator, the list stays empty even though
                    // the address is not.
                    if (tekstElementy.Count == 0)
                    {
                        if (adres.Contains(separator))
                        {
                            string[] splitted = adres.Split(separator);
                            foreach (string element in splitted)
                            {
                                if (!string.IsNullOrWhiteSpace(element))
                                {
                                    tekstElementy.Add(element);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Once tokens exist, each one is split again on the current separator and
                        // its pieces are kept in place. The positions the helpers read later
                        // therefore follow the reading order of the address.
                        List<string> tempElementTekstu = new List<string>();
                        foreach (string element in tekstElementy)
                        {
                            if (element.Contains(separator))
                            {
                                string[] splitted = element.Split(separator);
                                foreach (string teskt in splitted)
                                {
                                    if (!string.IsNullOrWhiteSpace(teskt))
                                    {
                                        tempElementTekstu.Add(teskt);
                                    }
                                }
                            }
                            else
                            {
                                tempElementTekstu.Add(element);
                            }
                        }
                        tekstElementy = tempElementTekstu;
                    }
                }

                // Polish layout: street words, then a house number (possibly with a flat), then a
                // six-character postal code, then the town. Only the postal code is required; if
                // WyodrebnijIndeksyStandardPl finds none, no field is set at all.
                if (kodIsoKraju.ToUpper().TrimEnd() == "PL")
                {
                    // These must start at -1 because WyodrebnijIndeksyStandardPl does not reset
                    // them. It only assigns the positions it finds, and the checks below treat -1
                    // as not found.
                    int indexKodPocztowy = -1;
                    int indexNrDomu = -1;
                    int indexNrLokalu = -1;
                    WyodrebnijIndeksyStandardPl(tekstElementy, ref indexKodPocztowy, ref indexNrDomu, ref indexNrLokalu);
                    if (indexKodPocztowy > -1)
                    {
                        kontrahentDane.KodPocztowy = tekstElementy[indexKodPocztowy];
                        // Equal positions mean the helper found one combined house/flat token. In
                        // the example, 5/3 splits into house 5 and flat 3. A token with two
                        // slashes, such as 5/3/1, splits into three parts and leaves both numbers
                        // unset.
                        if (indexNrDomu == indexNrLokalu && indexNrDomu > -1)
                        {
                            string[] splitted = tekstElementy[indexNrDomu].Split('/');
                            if (splitted.Length == 2)
                            {
                                kontrahentDane.NrNieruchomosci = splitted[0];
                                kontrahentDane.NrLokalu = splitted[1];
                            }
                        }
                        else
                        {
                            // Separate positions: either a house number alone, or a house number
                            // and a flat number in the two tokens just before the postal code.
                            if (indexNrDomu > -1)
                            {
                                kontrahentDane.NrNieruchomosci = tekstElementy[indexNrDomu];
                            }
                            if (indexNrLokalu > -1)
                            {
                                kontrahentDane.NrLokalu = tekstElementy[indexNrLokalu];
                            }
                        }

                        // Street is every token before the house number, or before the postal code
                        // when no house number was found. In the example the bound is 2, so Ulica
                        // becomes "UL. DŁUGA". A separate flat token lies between house and code
                        // and is excluded. If the house number is at index 0, the loop does not
                        // run.
                        for (int i = 0; i < ((indexNrDomu > -1) ? indexNrDomu : indexKodPocztowy); i++)
                        {
                            kontrahentDane.Ulica += ((i == 0) ? "" : " ") + tekstElementy[i];
                        }

                        // Town is every token after the postal code, joined with spaces: only
                        // WARSZAWA in the example. Any trailing word, such as a country name, is
                        // appended to Miejscowosc too.
                        for (int i = indexKodPocztowy + 1; i < tekstElementy.Count; i++)
                        {
                            kontrahentDane.Miejscowosc += ((i == indexKodPocztowy + 1) ? "" : " ") + tekstElementy[i];
                        }

                        czyUdaloSiePrzypisacDane = true;
                    }
                }
                else if (kodIsoKraju.ToUpper().TrimEnd() == "FR")
                {
                    // French layout as read by WyodrebnijIndeksyStandardFr: house number tokens
                    // first, then street words, then a five-digit postal code, then the town. All
                    // four groups must be found, or the branch sets nothing.
                    List<int> indeksyNrDomu = new List<int>();
                    List<int> indeksyUlica = new List<int>();
                    int indeksKodPocztowy = -1;
                    List<int> indeksyMiasto = new List<int>();
                    WyodrebnijIndeksyStandardFr(tekstElementy, ref indeksyNrDomu, ref indeksyUlica, ref indeksKodPocztowy, ref indeksyMiasto);
                    if (indeksyNrDomu.Count > 0 && indeksyUlica.Count > 0 && indeksKodPocztowy > -1 && indeksyMiasto.Count > 0)
                    {
                        kontrahentDane.KodPocztowy = tekstElementy[indeksKodPocztowy];
                        // Each join puts one space between tokens and none before the first. Every
                        // multi-token field in the branches below is built with this same pattern.
                        for (int i = 0; i < indeksyUlica.Count; i++)
                        {
                            int indeks = indeksyUlica[i];
                            kontrahentDane.Ulica += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        for (int i = 0; i < indeksyNrDomu.Count; i++)
                        {
                            int indeks = indeksyNrDomu[i];
                            // With two or more house tokens, the last one goes to NrLokalu and the
                            // rest to NrNieruchomosci. A single token always goes to
                            // NrNieruchomosci because of the i > 0 test. For tokens 12 and B, 12
                            // lands in NrNieruchomosci and B is appended to NrLokalu.
                            if (i == indeksyNrDomu.Count - 1 && i > 0)
                            {
                                kontrahentDane.NrLokalu += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                            }
                            else
                            {
                                kontrahentDane.NrNieruchomosci += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                            }
                        }
                        for (int i = 0; i < indeksyMiasto.Count; i++)
                        {
                            int indeks = indeksyMiasto[i];
                            kontrahentDane.Miejscowosc += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        czyUdaloSiePrzypisacDane = true;
                    }
                }
                else if (kodIsoKraju.ToUpper().TrimEnd() == "CZ")
                {
                    // Czech layout: street, house numbers, a first town group, postal code digits,
                    // then a second town group, all found strictly left to right by
                    // WyodrebnijIndeksyStandardCz. All five groups must be non-empty. The first
                    // town group is required but is not copied into any field; Miejscowosc comes
                    // from the second group only.
                    List<int> indeksyUlica = new List<int>();
                    List<int> indeksyNumeryDomu = new List<int>();
                    List<int> indeksyMiasto1 = new List<int>();
                    List<int> indeksyKodPocztowy = new List<int>();
                    List<int> indeksyMiasto2 = new List<int>();
                    WyodrebnijIndeksyStandardCz(tekstElementy, ref indeksyUlica, ref indeksyNumeryDomu, ref indeksyMiasto1, ref indeksyKodPocztowy, ref indeksyMiasto2);
                    if (indeksyUlica.Count > 0 && indeksyNumeryDomu.Count > 0 && indeksyMiasto1.Count > 0 && indeksyKodPocztowy.Count > 0 && indeksyMiasto2.Count > 0)
                    {
                        // The postal code may span several tokens, for example 110 and 00, which
                        // are joined back into "110 00".
                        for (int i = 0; i < indeksyKodPocztowy.Count; i++)
                        {
                            int indeks = indeksyKodPocztowy[i];
                            kontrahentDane.KodPocztowy += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        for (int i = 0; i < indeksyMiasto2.Count; i++)
                        {
                            int indeks = indeksyMiasto2[i];
                            kontrahentDane.Miejscowosc += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        for (int i = 0; i < indeksyUlica.Count; i++)
                        {
                            int indeks = indeksyUlica[i];
                            kontrahentDane.Ulica += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        // A single house token is split on '/' into house and flat only when it
                        // has exactly two parts: 12/4 gives 12 and 4. A token like 1/2/3, or one
                        // without a slash, is stored whole as NrNieruchomosci.
                        if (indeksyNumeryDomu.Count == 1)
                        {
                            int indeks = indeksyNumeryDomu[0];
                            string nrDomuLokalu = tekstElementy[indeks];
                            if (nrDomuLokalu.Contains('/'))
                            {
                                string[] split = nrDomuLokalu.Split('/');
                                if (split.Length == 2)
                                {
                                    kontrahentDane.NrNieruchomosci = split[0];
                                    kontrahentDane.NrLokalu = split[1];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci = nrDomuLokalu;
                                }
                            }
                            else
                            {
                                kontrahentDane.NrNieruchomosci = nrDomuLokalu;
                            }
                        }
                        else if (indeksyNumeryDomu.Count > 1)
                        {
                            // Several house tokens: all but the last are joined into
                            // NrNieruchomosci. The last token alone is then assigned to NrLokalu,
                            // replacing rather than appending.
                            for (int i = 0; i < indeksyNumeryDomu.Count - 1; i++)
                            {
                                int indeks = indeksyNumeryDomu[i];
                                kontrahentDane.NrNieruchomosci += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                            }
                            int lastIndeks = indeksyNumeryDomu[indeksyNumeryDomu.Count - 1];
                            kontrahentDane.NrLokalu = tekstElementy[lastIndeks];
                        }
                        czyUdaloSiePrzypisacDane = true;
                    }
                }
                else if (kodIsoKraju.ToUpper().TrimEnd() == "SK")
                {
                    // Slovak layout: street, house tokens, five-digit postal code, then town. The
                    // helper leaves a trailing country word out of the town list.
                    int indeksKodPocztowy = -1;
                    List<int> indeksyUlica = new List<int>();
                    List<int> indeksyMiasto = new List<int>();
                    List<int> indeksyNrDomu = new List<int>();
                    WyodrebnijIndeksyStandardSk(tekstElementy, ref indeksKodPocztowy, ref indeksyUlica, ref indeksyNrDomu, ref indeksyMiasto);
                    if (indeksKodPocztowy > -1 && indeksyUlica.Count > 0 && indeksyMiasto.Count > 0 && indeksyNrDomu.Count > 0)
                    {
                        kontrahentDane.KodPocztowy = tekstElementy[indeksKodPocztowy];
                        for (int i = 0; i < indeksyUlica.Count; i++)
                        {
                            int indeks = indeksyUlica[i];
                            kontrahentDane.Ulica += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        for (int i = 0; i < indeksyMiasto.Count; i++)
                        {
                            int indeks = indeksyMiasto[i];
                            kontrahentDane.Miejscowosc += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        // One house token goes whole to NrNieruchomosci, with no slash split. With
                        // several tokens, the last is assigned to NrLokalu and the others are
                        // joined into NrNieruchomosci. The AT, HU and LT branches use the same
                        // rule.
                        if (indeksyNrDomu.Count == 1)
                        {
                            kontrahentDane.NrNieruchomosci = tekstElementy[indeksyNrDomu[0]];
                        }
                        else
                        {
                            for (int i = 0; i < indeksyNrDomu.Count; i++)
                            {
                                if (i == indeksyNrDomu.Count - 1)
                                {
                                    kontrahentDane.NrLokalu = tekstElementy[indeksyNrDomu[i]];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci += ((i == 0) ? "" : " ") + tekstElementy[indeksyNrDomu[i]];
                                }
                            }
                        }
                        czyUdaloSiePrzypisacDane = true;
                    }
                }
                else if (kodIsoKraju.ToUpper().TrimEnd() == "AT")
                {
                    // Austrian layout: street, house tokens, a seven-character postal token made
                    // of two characters, a hyphen and four digits, then the town. All four groups
                    // are required.
                    int indeksKodPocztowy = -1;
                    List<int> indeksyUlica = new List<int>();
                    List<int> indeksyNrDomu = new List<int>();
                    List<int> indeksyMiasto = new List<int>();
                    WyodrebnijIndeksyStandardAt(tekstElementy, ref indeksKodPocztowy, ref indeksyUlica, ref indeksyNrDomu, ref indeksyMiasto);
                    if (indeksKodPocztowy > -1 && indeksyUlica.Count > 0 && indeksyMiasto.Count > 0 && indeksyNrDomu.Count > 0)
                    {
                        kontrahentDane.KodPocztowy = tekstElementy[indeksKodPocztowy];
                        for (int i = 0; i < indeksyUlica.Count; i++)
                        {
                            int indeks = indeksyUlica[i];
                            kontrahentDane.Ulica += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        for (int i = 0; i < indeksyMiasto.Count; i++)
                        {
                            int indeks = indeksyMiasto[i];
                            kontrahentDane.Miejscowosc += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        if (indeksyNrDomu.Count == 1)
                        {
                            kontrahentDane.NrNieruchomosci = tekstElementy[indeksyNrDomu[0]];
                        }
                        else
                        {
                            for (int i = 0; i < indeksyNrDomu.Count; i++)
                            {
                                if (i == indeksyNrDomu.Count - 1)
                                {
                                    kontrahentDane.NrLokalu = tekstElementy[indeksyNrDomu[i]];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci += ((i == 0) ? "" : " ") + tekstElementy[indeksyNrDomu[i]];
                                }
                            }
                        }
                        czyUdaloSiePrzypisacDane = true;
                    }
                }
                else if (kodIsoKraju.ToUpper().TrimEnd() == "HU")
                {
                    // Hungarian layout runs the other way round: four-digit postal code first,
                    // town second, then street words, then house tokens. Miejscowosc is always
                    // exactly one token here.
                    int indeksKodPocztowy = -1;
                    int indeksMiasto = -1;
                    List<int> indeksyUlica = new List<int>();
                    List<int> indeksyNrDomu = new List<int>();
                    WyodrebnijIndeksyStandardHu(tekstElementy, ref indeksKodPocztowy, ref indeksMiasto, ref indeksyUlica, ref indeksyNrDomu);
                    if (indeksKodPocztowy > -1 && indeksMiasto > -1 && indeksyUlica.Count > 0 && indeksyNrDomu.Count > 0)
                    {
                        kontrahentDane.KodPocztowy = tekstElementy[indeksKodPocztowy];
                        kontrahentDane.Miejscowosc = tekstElementy[indeksMiasto];
                        for (int i = 0; i < indeksyUlica.Count; i++)
                        {
                            int indeks = indeksyUlica[i];
                            kontrahentDane.Ulica += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        if (indeksyNrDomu.Count == 1)
                        {
                            kontrahentDane.NrNieruchomosci = tekstElementy[indeksyNrDomu[0]];
                        }
                        else
                        {
                            for (int i = 0; i < indeksyNrDomu.Count; i++)
                            {
                                if (i == indeksyNrDomu.Count - 1)
                                {
                                    kontrahentDane.NrLokalu = tekstElementy[indeksyNrDomu[i]];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci += ((i == 0) ? "" : " ") + tekstElementy[indeksyNrDomu[i]];
                                }
                            }
                        }
                        czyUdaloSiePrzypisacDane = true;
                    }
                }
                else if (kodIsoKraju.ToUpper().TrimEnd() == "LT")
                {
                    // Lithuanian layout: street words, house tokens, then one town token. No
                    // postal code is looked for, so this branch never sets KodPocztowy.
                    List<int> indeksyUlica = new List<int>();
                    List<int> indeksyNrDomu = new List<int>();
                    int indeksMiasto = -1;
                    WyodrebnijIndeksyStandardLt(tekstElementy, ref indeksyUlica, ref indeksyNrDomu, ref indeksMiasto);
                    if (indeksyUlica.Count > 0 && indeksyNrDomu.Count > 0 && indeksMiasto > -1)
                    {
                        kontrahentDane.Miejscowosc = tekstElementy[indeksMiasto];
                        for (int i = 0; i < indeksyUlica.Count; i++)
                        {
                            int indeks = indeksyUlica[i];
                            kontrahentDane.Ulica += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        if (indeksyNrDomu.Count == 1)
                        {
                            kontrahentDane.NrNieruchomosci = tekstElementy[indeksyNrDomu[0]];
                        }
                        else
                        {
                            for (int i = 0; i < indeksyNrDomu.Count; i++)
                            {
                                if (i == indeksyNrDomu.Count - 1)
                                {
                                    kontrahentDane.NrLokalu = tekstElementy[indeksyNrDomu[i]];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci += ((i == 0) ? "" : " ") + tekstElementy[indeksyNrDomu[i]];
                                }
                            }
                        }
                        czyUdaloSiePrzypisacDane = true;
                    }
                }
                else if (kodIsoKraju.ToUpper().TrimEnd() == "LV")
                {
                    // Latvian layout: street, house tokens, town words, then a final postal token
                    // containing a hyphen. From here on, a single house token is also split on '/'
                    // as in the CZ branch, and several tokens are handled as in the SK branch.
                    List<int> indeksyUlica = new List<int>();
                    List<int> indeksyNrDomu = new List<int>();
                    List<int> indeksyMiasto = new List<int>();
                    int indeksKodPocztowy = -1;
                    WyodrebnijIndeksyStandardLv(tekstElementy, ref indeksyUlica, ref indeksyNrDomu, ref indeksyMiasto, ref indeksKodPocztowy);
                    if (indeksyUlica.Count > 0 && indeksyNrDomu.Count > 0 && indeksyMiasto.Count > 0 && indeksKodPocztowy > -1)
                    {
                        kontrahentDane.KodPocztowy = tekstElementy[indeksKodPocztowy];
                        for (int i = 0; i < indeksyUlica.Count; i++)
                        {
                            int indeks = indeksyUlica[i];
                            kontrahentDane.Ulica += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        if (indeksyNrDomu.Count == 1)
                        {
                            string nrDomuLokalu = tekstElementy[indeksyNrDomu[0]];
                            if (nrDomuLokalu.Contains('/'))
                            {
                                string[] split = nrDomuLokalu.Split('/');
                                if (split.Length == 2)
                                {
                                    kontrahentDane.NrNieruchomosci = split[0];
                                    kontrahentDane.NrLokalu = split[1];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci = nrDomuLokalu;
                                }
                            }
                            else
                            {
                                kontrahentDane.NrNieruchomosci = nrDomuLokalu;
                            }
                        }
                        else
                        {
                            for (int i = 0; i < indeksyNrDomu.Count; i++)
                            {
                                if (i == indeksyNrDomu.Count - 1)
                                {
                                    kontrahentDane.NrLokalu = tekstElementy[indeksyNrDomu[i]];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci += ((i == 0) ? "" : " ") + tekstElementy[indeksyNrDomu[i]];
                                }
                            }
                        }
                        for (int i = 0; i < indeksyMiasto.Count; i++)
                        {
                            int indeks = indeksyMiasto[i];
                            kontrahentDane.Miejscowosc += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        czyUdaloSiePrzypisacDane = true;
                    }
                }
                else if (kodIsoKraju.ToUpper().TrimEnd() == "EE")
                {
                    int indeksKodPocztowy = -1;
                    List<int> indeksyUlica = new List<int>();
                    List<int> indeksyNrDomu = new List<int>();
                    List<int> indeksyMiasto = new List<int>();
                    WyodrebnijIndeksyStandardEe(tekstElementy, ref indeksKodPocztowy, ref indeksyUlica, ref indeksyNrDomu, ref indeksyMiasto);
                    // Only the postal code and town are required here. Street and house may be
                    // empty, in which case their loops run zero times and those fields are not
                    // touched.
                    if (indeksKodPocztowy > -1 && indeksyMiasto.Count > 0)
                    {
                        kontrahentDane.KodPocztowy = tekstElementy[indeksKodPocztowy];
                        for (int i = 0; i < indeksyUlica.Count; i++)
                        {
                            int indeks = indeksyUlica[i];
                            kontrahentDane.Ulica += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        if (indeksyNrDomu.Count == 1)
                        {
                            string nrDomuLokalu = tekstElementy[indeksyNrDomu[0]];
                            if (nrDomuLokalu.Contains('/'))
                            {
                                string[] split = nrDomuLokalu.Split('/');
                                if (split.Length == 2)
                                {
                                    kontrahentDane.NrNieruchomosci = split[0];
                                    kontrahentDane.NrLokalu = split[1];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci = nrDomuLokalu;
                                }
                            }
                            else
                            {
                                kontrahentDane.NrNieruchomosci = nrDomuLokalu;
                            }
                        }
                        else
                        {
                            for (int i = 0; i < indeksyNrDomu.Count; i++)
                            {
                                if (i == indeksyNrDomu.Count - 1)
                                {
                                    kontrahentDane.NrLokalu = tekstElementy[indeksyNrDomu[i]];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci += ((i == 0) ? "" : " ") + tekstElementy[indeksyNrDomu[i]];
                                }
                            }
                        }
                        for (int i = 0; i < indeksyMiasto.Count; i++)
                        {
                            int indeks = indeksyMiasto[i];
                            kontrahentDane.Miejscowosc += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        czyUdaloSiePrzypisacDane = true;
                    }
                }
                else if (kodIsoKraju.ToUpper().TrimEnd() == "FI")
                {
                    // Finnish layout: street, house tokens, five-digit postal code, and exactly
                    // one town token. Street is required but the house number is not; with no
                    // house token, the loop in the else path runs zero times.
                    int indeksKodPocztowy = -1;
                    int indeksMiasto = -1;
                    List<int> indeksyNrDomu = new List<int>();
                    List<int> indeksyUlica = new List<int>();
                    WyodrebnijIndeksyStandardFi(tekstElementy, ref indeksKodPocztowy, ref indeksMiasto, ref indeksyNrDomu, ref indeksyUlica);
                    if (indeksKodPocztowy > -1 && indeksMiasto > -1 && indeksyUlica.Count > 0)
                    {
                        kontrahentDane.KodPocztowy = tekstElementy[indeksKodPocztowy];
                        kontrahentDane.Miejscowosc = tekstElementy[indeksMiasto];
                        if (indeksyNrDomu.Count == 1)
                        {
                            string nrDomuLokalu = tekstElementy[indeksyNrDomu[0]];
                            if (nrDomuLokalu.Contains('/'))
                            {
                                string[] split = nrDomuLokalu.Split('/');
                                if (split.Length == 2)
                                {
                                    kontrahentDane.NrNieruchomosci = split[0];
                                    kontrahentDane.NrLokalu = split[1];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci = nrDomuLokalu;
                                }
                            }
                            else
                            {
                                kontrahentDane.NrNieruchomosci = nrDomuLokalu;
                            }
                        }
                        else
                        {
                            for (int i = 0; i < indeksyNrDomu.Count; i++)
                            {
                                if (i == indeksyNrDomu.Count - 1)
                                {
                                    kontrahentDane.NrLokalu = tekstElementy[indeksyNrDomu[i]];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci += ((i == 0) ? "" : " ") + tekstElementy[indeksyNrDomu[i]];
                                }
                            }
                        }
                        for (int i = 0; i < indeksyUlica.Count; i++)
                        {
                            int indeks = indeksyUlica[i];
                            kontrahentDane.Ulica += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        czyUdaloSiePrzypisacDane = true;
                    }
                }
                else if (kodIsoKraju.ToUpper().TrimEnd() == "SE")
                {
                    // Swedish layout writes the postal code as a three-digit token followed by a
                    // two-digit token. Both positions come back in indeksyKodPocztowy and are
                    // joined with a space into KodPocztowy, e.g. 111 and 22 give "111 22".
                    List<int> indeksyKodPocztowy = new List<int>();
                    List<int> indeksyMiasto = new List<int>();
                    List<int> indeksyNrDomu = new List<int>();
                    List<int> indeksyUlica = new List<int>();
                    WyodrebnijIndeksyStandardSe(tekstElementy, ref indeksyKodPocztowy, ref indeksyMiasto, ref indeksyNrDomu, ref indeksyUlica);
                    if (indeksyKodPocztowy.Count > 0 && indeksyMiasto.Count > 0 && indeksyNrDomu.Count > 0 && indeksyUlica.Count > 0)
                    {
                        for (int i = 0; i < indeksyKodPocztowy.Count; i++)
                        {
                            int indeks = indeksyKodPocztowy[i];
                            kontrahentDane.KodPocztowy += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        for (int i = 0; i < indeksyMiasto.Count; i++)
                        {
                            int indeks = indeksyMiasto[i];
                            kontrahentDane.Miejscowosc += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        if (indeksyNrDomu.Count == 1)
                        {
                            string nrDomuLokalu = tekstElementy[indeksyNrDomu[0]];
                            if (nrDomuLokalu.Contains('/'))
                            {
                                string[] split = nrDomuLokalu.Split('/');
                                if (split.Length == 2)
                                {
                                    kontrahentDane.NrNieruchomosci = split[0];
                                    kontrahentDane.NrLokalu = split[1];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci = nrDomuLokalu;
                                }
                            }
                            else
                            {
                                kontrahentDane.NrNieruchomosci = nrDomuLokalu;
                            }
                        }
                        else
                        {
                            for (int i = 0; i < indeksyNrDomu.Count; i++)
                            {
                                if (i == indeksyNrDomu.Count - 1)
                                {
                                    kontrahentDane.NrLokalu = tekstElementy[indeksyNrDomu[i]];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci += ((i == 0) ? "" : " ") + tekstElementy[indeksyNrDomu[i]];
                                }
                            }
                        }
                        for (int i = 0; i < indeksyUlica.Count; i++)
                        {
                            int indeks = indeksyUlica[i];
                            kontrahentDane.Ulica += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        czyUdaloSiePrzypisacDane = true;
                    }
                }
                else if (kodIsoKraju.ToUpper().TrimEnd() == "DK")
                {
                    // Danish layout: street, house tokens, four-digit postal code, then town. A
                    // single house token is split on '-' rather than '/': 7-2 gives house 7 and
                    // flat 2 when it has exactly two parts.
                    int indeksKodPocztowy = -1;
                    List<int> indeksyMiasto = new List<int>();
                    List<int> indeksyNrDomu = new List<int>();
                    List<int> indeksyUlica = new List<int>();
                    WyodrebnijIndeksyStandardDk(tekstElementy, ref indeksKodPocztowy, ref indeksyMiasto, ref indeksyNrDomu, ref indeksyUlica);
                    if (indeksKodPocztowy > -1 && indeksyMiasto.Count > 0 && indeksyNrDomu.Count > 0 && indeksyUlica.Count > 0)
                    {
                        kontrahentDane.KodPocztowy = tekstElementy[indeksKodPocztowy];
                        for (int i = 0; i < indeksyMiasto.Count; i++)
                        {
                            int indeks = indeksyMiasto[i];
                            kontrahentDane.Miejscowosc += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        if (indeksyNrDomu.Count == 1)
                        {
                            string nrDomuLokalu = tekstElementy[indeksyNrDomu[0]];
                            if (nrDomuLokalu.Contains('-'))
                            {
                                string[] split = nrDomuLokalu.Split('-');
                                if (split.Length == 2)
                                {
                                    kontrahentDane.NrNieruchomosci = split[0];
                                    kontrahentDane.NrLokalu = split[1];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci = nrDomuLokalu;
                                }
                            }
                            else
                            {
                                kontrahentDane.NrNieruchomosci = nrDomuLokalu;
                            }
                        }
                        else
                        {
                            for (int i = 0; i < indeksyNrDomu.Count; i++)
                            {
                                if (i == indeksyNrDomu.Count - 1)
                                {
                                    kontrahentDane.NrLokalu = tekstElementy[indeksyNrDomu[i]];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci += ((i == 0) ? "" : " ") + tekstElementy[indeksyNrDomu[i]];
                                }
                            }
                        }
                        for (int i = 0; i < indeksyUlica.Count; i++)
                        {
                            int indeks = indeksyUlica[i];
                            kontrahentDane.Ulica += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        czyUdaloSiePrzypisacDane = true;
                    }
                }
                else if (kodIsoKraju.ToUpper().TrimEnd() == "BE")
                {
                    // Belgian layout: street, house tokens containing digits, four-digit postal
                    // code, then town. House handling is the same as in the LV branch.
                    int indeksKodPocztowy = -1;
                    List<int> indeksyMiasto = new List<int>();
                    List<int> indeksyNrDomu = new List<int>();
                    List<int> indeksyUlica = new List<int>();
                    WyodrebnijIndeksyStandardBe(tekstElementy, ref indeksKodPocztowy, ref indeksyMiasto, ref indeksyNrDomu, ref indeksyUlica);
                    if (indeksKodPocztowy > -1 && indeksyMiasto.Count > 0 && indeksyNrDomu.Count > 0 && indeksyUlica.Count > 0)
                    {
                        kontrahentDane.KodPocztowy = tekstElementy[indeksKodPocztowy];
                        for (int i = 0; i < indeksyMiasto.Count; i++)
                        {
                            int indeks = indeksyMiasto[i];
                            kontrahentDane.Miejscowosc += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        if (indeksyNrDomu.Count == 1)
                        {
                            string nrDomuLokalu = tekstElementy[indeksyNrDomu[0]];
                            if (nrDomuLokalu.Contains('/'))
                            {
                                string[] split = nrDomuLokalu.Split('/');
                                if (split.Length == 2)
                                {
                                    kontrahentDane.NrNieruchomosci = split[0];
                                    kontrahentDane.NrLokalu = split[1];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci = nrDomuLokalu;
                                }
                            }
                            else
                            {
                                kontrahentDane.NrNieruchomosci = nrDomuLokalu;
                            }
                        }
                        else
                        {
                            for (int i = 0; i < indeksyNrDomu.Count; i++)
                            {
                                if (i == indeksyNrDomu.Count - 1)
                                {
                                    kontrahentDane.NrLokalu = tekstElementy[indeksyNrDomu[i]];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci += ((i == 0) ? "" : " ") + tekstElementy[indeksyNrDomu[i]];
                                }
                            }
                        }
                        for (int i = 0; i < indeksyUlica.Count; i++)
                        {
                            int indeks = indeksyUlica[i];
                            kontrahentDane.Ulica += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        czyUdaloSiePrzypisacDane = true;
                    }
                }
                else if (kodIsoKraju.ToUpper().TrimEnd() == "BG")
                {
                    // Bulgarian layout reads the postal code only from the very last token. The
                    // street, house tokens and town words all come before it.
                    int indeksKodPocztowy = -1;
                    List<int> indeksyUlica = new List<int>();
                    List<int> indeksyNrDomu = new List<int>();
                    List<int> indeksyMiasto = new List<int>();
                    WyodrebnijIndeksyStandardBg(tekstElementy, ref indeksKodPocztowy, ref indeksyUlica, ref indeksyNrDomu, ref indeksyMiasto);
                    if (indeksKodPocztowy > -1 && indeksyUlica.Count > 0 && indeksyNrDomu.Count > 0 && indeksyMiasto.Count > 0)
                    {
                        kontrahentDane.KodPocztowy = tekstElementy[indeksKodPocztowy];
                        for (int i = 0; i < indeksyUlica.Count; i++)
                        {
                            int indeks = indeksyUlica[i];
                            kontrahentDane.Ulica += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        if (indeksyNrDomu.Count == 1)
                        {
                            string nrDomuLokalu = tekstElementy[indeksyNrDomu[0]];
                            if (nrDomuLokalu.Contains('/'))
                            {
                                string[] split = nrDomuLokalu.Split('/');
                                if (split.Length == 2)
                                {
                                    kontrahentDane.NrNieruchomosci = split[0];
                                    kontrahentDane.NrLokalu = split[1];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci = nrDomuLokalu;
                                }
                            }
                            else
                            {
                                kontrahentDane.NrNieruchomosci = nrDomuLokalu;
                            }
                        }
                        else
                        {
                            for (int i = 0; i < indeksyNrDomu.Count; i++)
                            {
                                if (i == indeksyNrDomu.Count - 1)
                                {
                                    kontrahentDane.NrLokalu = tekstElementy[indeksyNrDomu[i]];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci += ((i == 0) ? "" : " ") + tekstElementy[indeksyNrDomu[i]];
                                }
                            }
                        }
                        for (int i = 0; i < indeksyMiasto.Count; i++)
                        {
                            int indeks = indeksyMiasto[i];
                            kontrahentDane.Miejscowosc += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        czyUdaloSiePrzypisacDane = true;
                    }
                }
                else if (kodIsoKraju.ToUpper().TrimEnd() == "HR")
                {
                    // Croatian layout: street, house tokens, five-digit postal code, then town.
                    // The SI branch below uses the same rules with a four-digit code.
                    int indeksKodPocztowy = -1;
                    List<int> indeksyMiasto = new List<int>();
                    List<int> indeksyNrDomu = new List<int>();
                    List<int> indeksyUlica = new List<int>();
                    WyodrebnijIndeksyStandardHr(tekstElementy, ref indeksKodPocztowy, ref indeksyMiasto, ref indeksyNrDomu, ref indeksyUlica);
                    if (indeksKodPocztowy > -1 && indeksyMiasto.Count > 0 && indeksyNrDomu.Count > 0 && indeksyUlica.Count > 0)
                    {
                        kontrahentDane.KodPocztowy = tekstElementy[indeksKodPocztowy];
                        for (int i = 0; i < indeksyMiasto.Count; i++)
                        {
                            int indeks = indeksyMiasto[i];
                            kontrahentDane.Miejscowosc += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        if (indeksyNrDomu.Count == 1)
                        {
                            string nrDomuLokalu = tekstElementy[indeksyNrDomu[0]];
                            if (nrDomuLokalu.Contains('/'))
                            {
                                string[] split = nrDomuLokalu.Split('/');
                                if (split.Length == 2)
                                {
                                    kontrahentDane.NrNieruchomosci = split[0];
                                    kontrahentDane.NrLokalu = split[1];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci = nrDomuLokalu;
                                }
                            }
                            else
                            {
                                kontrahentDane.NrNieruchomosci = nrDomuLokalu;
                            }
                        }
                        else
                        {
                            for (int i = 0; i < indeksyNrDomu.Count; i++)
                            {
                                if (i == indeksyNrDomu.Count - 1)
                                {
                                    kontrahentDane.NrLokalu = tekstElementy[indeksyNrDomu[i]];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci += ((i == 0) ? "" : " ") + tekstElementy[indeksyNrDomu[i]];
                                }
                            }
                        }
                        for (int i = 0; i < indeksyUlica.Count; i++)
                        {
                            int indeks = indeksyUlica[i];
                            kontrahentDane.Ulica += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        czyUdaloSiePrzypisacDane = true;
                    }
                }
                else if (kodIsoKraju.ToUpper().TrimEnd() == "IE")
                {
                    // Irish layout has no postal code field. The town is everything after the last
                    // token that holds a comma, and street and house are read backwards from that
                    // comma. Only town and street are required.
                    List<int> indeksyMiasto = new List<int>();
                    List<int> indeksyUlica = new List<int>();
                    List<int> indeksyNrDomu = new List<int>();
                    WyodrebnijIndeksyStandardIe(tekstElementy, ref indeksyMiasto, ref indeksyUlica, ref indeksyNrDomu);
                    if (indeksyMiasto.Count > 0 && indeksyUlica.Count > 0)
                    {
                        for (int i = 0; i < indeksyMiasto.Count; i++)
                        {
                            int indeks = indeksyMiasto[i];
                            kontrahentDane.Miejscowosc += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        // Commas are not removed by tokenizing, so the comma that ends the street,
                        // as in "Street,", stays part of Ulica.
                        for (int i = 0; i < indeksyUlica.Count; i++)
                        {
                            int indeks = indeksyUlica[i];
                            kontrahentDane.Ulica += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        if (indeksyNrDomu.Count == 1)
                        {
                            string nrDomuLokalu = tekstElementy[indeksyNrDomu[0]];
                            if (nrDomuLokalu.Contains('/'))
                            {
                                string[] split = nrDomuLokalu.Split('/');
                                if (split.Length == 2)
                                {
                                    kontrahentDane.NrNieruchomosci = split[0];
                                    kontrahentDane.NrLokalu = split[1];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci = nrDomuLokalu;
                                }
                            }
                            else
                            {
                                kontrahentDane.NrNieruchomosci = nrDomuLokalu;
                            }
                        }
                        else
                        {
                            for (int i = 0; i < indeksyNrDomu.Count; i++)
                            {
                                if (i == indeksyNrDomu.Count - 1)
                                {
                                    kontrahentDane.NrLokalu = tekstElementy[indeksyNrDomu[i]];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci += ((i == 0) ? "" : " ") + tekstElementy[indeksyNrDomu[i]];
                                }
                            }
                        }
                        czyUdaloSiePrzypisacDane = true;
                    }
                }
                else if (kodIsoKraju.ToUpper().TrimEnd() == "PT")
                {
                    // Portuguese layout: street words, house tokens, an eight-character postal
                    // token shaped like 1234-567, then the town. The house number is optional.
                    int indeksKodPocztowy = -1;
                    List<int> indeksyMiasto = new List<int>();
                    List<int> indeksyUlica = new List<int>();
                    List<int> indeksyNrDomu = new List<int>();
                    WyodrebnijIndeksyStandardPt(tekstElementy, ref indeksKodPocztowy, ref indeksyMiasto, ref indeksyUlica, ref indeksyNrDomu);
                    if (indeksKodPocztowy > -1 && indeksyMiasto.Count > 0 && indeksyUlica.Count > 0)
                    {
                        kontrahentDane.KodPocztowy = tekstElementy[indeksKodPocztowy];
                        for (int i = 0; i < indeksyMiasto.Count; i++)
                        {
                            int indeks = indeksyMiasto[i];
                            kontrahentDane.Miejscowosc += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        for (int i = 0; i < indeksyUlica.Count; i++)
                        {
                            int indeks = indeksyUlica[i];
                            kontrahentDane.Ulica += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        if (indeksyNrDomu.Count == 1)
                        {
                            string nrDomuLokalu = tekstElementy[indeksyNrDomu[0]];
                            if (nrDomuLokalu.Contains('/'))
                            {
                                string[] split = nrDomuLokalu.Split('/');
                                if (split.Length == 2)
                                {
                                    kontrahentDane.NrNieruchomosci = split[0];
                                    kontrahentDane.NrLokalu = split[1];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci = nrDomuLokalu;
                                }
                            }
                            else
                            {
                                kontrahentDane.NrNieruchomosci = nrDomuLokalu;
                            }
                        }
                        else
                        {
                            for (int i = 0; i < indeksyNrDomu.Count; i++)
                            {
                                if (i == indeksyNrDomu.Count - 1)
                                {
                                    kontrahentDane.NrLokalu = tekstElementy[indeksyNrDomu[i]];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci += ((i == 0) ? "" : " ") + tekstElementy[indeksyNrDomu[i]];
                                }
                            }
                        }
                        czyUdaloSiePrzypisacDane = true;
                    }
                }
                else if (kodIsoKraju.ToUpper().TrimEnd() == "SI")
                {
                    // Slovenian layout: street, house tokens, four-digit postal code, then town.
                    // It is found the same way as the HR layout.
                    int indeksKodPocztowy = -1;
                    List<int> indeksyMiasto = new List<int>();
                    List<int> indeksyNrDomu = new List<int>();
                    List<int> indeksyUlica = new List<int>();
                    wyodrebnijIndeksyStandardSi(tekstElementy, ref indeksKodPocztowy, ref indeksyMiasto, ref indeksyNrDomu, ref indeksyUlica);
                    if (indeksKodPocztowy > -1 && indeksyMiasto.Count > 0 && indeksyNrDomu.Count > 0 && indeksyUlica.Count > 0)
                    {
                        kontrahentDane.KodPocztowy = tekstElementy[indeksKodPocztowy];
                        for (int i = 0; i < indeksyMiasto.Count; i++)
                        {
                            int indeks = indeksyMiasto[i];
                            kontrahentDane.Miejscowosc += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        if (indeksyNrDomu.Count == 1)
                        {
                            string nrDomuLokalu = tekstElementy[indeksyNrDomu[0]];
                            if (nrDomuLokalu.Contains('/'))
                            {
                                string[] split = nrDomuLokalu.Split('/');
                                if (split.Length == 2)
                                {
                                    kontrahentDane.NrNieruchomosci = split[0];
                                    kontrahentDane.NrLokalu = split[1];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci = nrDomuLokalu;
                                }
                            }
                            else
                            {
                                kontrahentDane.NrNieruchomosci = nrDomuLokalu;
                            }
                        }
                        else
                        {
                            for (int i = 0; i < indeksyNrDomu.Count; i++)
                            {
                                if (i == indeksyNrDomu.Count - 1)
                                {
                                    kontrahentDane.NrLokalu = tekstElementy[indeksyNrDomu[i]];
                                }
                                else
                                {
                                    kontrahentDane.NrNieruchomosci += ((i == 0) ? "" : " ") + tekstElementy[indeksyNrDomu[i]];
                                }
                            }
                        }
                        for (int i = 0; i < indeksyUlica.Count; i++)
                        {
                            int indeks = indeksyUlica[i];
                            kontrahentDane.Ulica += ((i == 0) ? "" : " ") + tekstElementy[indeks];
                        }
                        czyUdaloSiePrzypisacDane = true;
                    }
                }
            }
            catch(Exception ex)
            {
                // Every failure, including the country-tagged messages from the helpers, is
                // rethrown with the text prefixed, e.g. "(Parser adresu) Błąd: błąd wyodrębniania
                // indeksów (standard PL): ...".
                throw new Exception($"(Parser adresu) Błąd: {ex.Message}");
            }

            // Returned even when no branch matched or required positions were missing. Callers
            // must inspect the fields to tell a parsed address from an unparsed one.
            return kontrahentDane;
        }

        /// <summary>
        /// For the SI layout, the last four-digit token is taken as the postal code and every later
        /// token as the town. The run of digit-holding tokens nearest before the code is the house
        /// number, and everything from the start through the word before that run is the street.
        /// The lists are appended to, not cleared, so the caller passes fresh lists.
        /// </summary>
        private void wyodrebnijIndeksyStandardSi(List<string> elementyTekstu, ref int indeksKodPocztowy, ref List<int> indeksyMiasto, ref List<int> indeksyNrDomu, ref List<int> indeksyUlica)
        {
            try
            {
                indeksKodPocztowy = -1;
                int indeksTekstuDoKonca = -1;

                //wyszukaj kod pocztowy
                for (int i = elementyTekstu.Count - 1; i >= 0; i--)
                {
                    string elementTekstu = elementyTekstu[i];
                    // Scanning from the end picks the last token that passes
                    // SprawdzCzyCiagSkladaSieZCyfr with length 4, so an earlier token of that form
                    // is not taken as the postal code.
                    if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfr(elementTekstu) && elementTekstu.Length == 4)
                    {
                        indeksKodPocztowy = i;
                        break;
                    }
                }

                //sprawdz co jest za kodem pocztowym
                if (indeksKodPocztowy > -1)
                {
                    for (int i = indeksKodPocztowy + 1; i < elementyTekstu.Count; i++)
                    {
                        indeksyMiasto.Add(i);
                    }
                }

                if (indeksKodPocztowy > -1)
                {
                    // Digit-free tokens between the postal code and the house number are skipped
                    // until the first digit-holding token. After that, each digit token is
                    // prepended, and the first digit-free token ends the run and marks where the
                    // street ends. Example: Slovenska, cesta, 5, 1000, Ljubljana gives postal 3,
                    // town [4], house [2], street [0, 1].
                    bool czyRozpoczetoPoszukiwaniaDomu = false;
                    for (int i = indeksKodPocztowy - 1; i >= 0; i--)
                    {
                        string elementTekstu = elementyTekstu[i];
                        if(KonwerterDanych.SprawdzCzyCiagZawieraCyfry(elementTekstu))
                        {
                            czyRozpoczetoPoszukiwaniaDomu = true;
                            indeksyNrDomu.Insert(0, i);
                            continue;
                        }
                        else
                        {
                            // Skipped words between house number and postal code belong to no
                            // list. If the house run reaches index 0 without meeting a digit-free
                            // token, the street stays empty and the SI branch rejects the address.
                            if(czyRozpoczetoPoszukiwaniaDomu)
                            {
                                indeksTekstuDoKonca = i;
                                break;
                            }
                        }
                    }
                }

                if (indeksTekstuDoKonca>-1)
                {
                    for (int i = indeksTekstuDoKonca; i >= 0; i--)
                    {
                        indeksyUlica.Insert(0, i);
                    }
                }
            }
            catch(Exception ex)
            {
                // The layout tag in the message shows which helper failed once KonwertujDane adds
                // its own prefix.
                throw new Exception("błąd wyodrębniania indeksów (standard SI): " + ex.Message);
            }
        }

        /// <summary>
        /// For the PT layout, the last eight-character token accepted by
        /// SprawdzCzyCiagSkladaSieZCyfrLubZnaku with '-' is the postal code, and every later token
        /// is the town. Street words are collected from the start up to the first token accepted by
        /// SprawdzCzyCiagSkladaSieZCyfr. From that token on, consecutive digit-holding tokens up to
        /// the postal code form the house number.
        /// </summary>
        private static void WyodrebnijIndeksyStandardPt(List<string> elementyTekstu, ref int indeksKodPocztowy, ref List<int> indeksyMiasto, ref List<int> indeksyUlica, ref List<int> indeksyNrDomu)
        {
            try
            {
                indeksKodPocztowy = -1;
                int indeksTekstuDoKonca = -1;
                //wyszukaj kod pocztowy
                for (int i = elementyTekstu.Count - 1; i >= 0; i--)
                {
                    string elementTekstu = elementyTekstu[i];
                    // Length 8 together with the digits-or-hyphen test targets postal tokens
                    // shaped like 1234-567.
                    if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfrLubZnaku(elementTekstu, '-') && elementTekstu.Length == 8)
                    {
                        indeksKodPocztowy = i;
                        break;
                    }
                }

                //sprawdz co jest za kodem pocztowym
                if (indeksKodPocztowy > -1)
                {
                    for (int i = indeksKodPocztowy + 1; i < elementyTekstu.Count; i++)
                    {
                        indeksyMiasto.Add(i);
                    }
                }

                if (indeksKodPocztowy > -1)
                {
                    for (int i = 0; i < indeksKodPocztowy; i++)
                    {
                        string elementTekstu = elementyTekstu[i];
                        // The street ends only at a token accepted by
                        // SprawdzCzyCiagSkladaSieZCyfr, while the house run below uses
                        // SprawdzCzyCiagZawieraCyfry, so the two tests set the two boundaries
                        // separately. If no token before the postal code passes, all of them
                        // become street and the house list stays empty.
                        if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfr(elementTekstu))
                        {
                            indeksTekstuDoKonca = i;
                            break;
                        }
                        indeksyUlica.Add(i);
                    }
                }

                if (indeksKodPocztowy > -1 && indeksTekstuDoKonca > -1)
                {
                    for (int i = indeksTekstuDoKonca; i < indeksKodPocztowy; i++)
                    {
                        string elementTekstu = elementyTekstu[i];
                        // The house run stops at the first digit-free token, so words between the
                        // house number and the code are dropped. Example: Rua, Augusta, 100,
                        // 1234-567, Lisboa gives street [0, 1], house [2], postal 3 and town [4],
                        // provided 100 passes both digit tests.
                        if (KonwerterDanych.SprawdzCzyCiagZawieraCyfry(elementTekstu))
                        {
                            indeksyNrDomu.Add(i);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                throw new Exception("błąd wyodrębniania indeksów (standard PT): " + ex.Message);
            }
        }

        /// <summary>
        /// For the IE layout, the address is split around the last token containing a comma. Later
        /// tokens are the town; the comma token and the digit-free tokens before it are the street.
        /// Digit-holding tokens from the first such token back to the start are the house number.
        /// </summary>
        private static void WyodrebnijIndeksyStandardIe(List<string> elementyTekstu, ref List<int> indeksyMiasto, ref List<int> indeksyUlica, ref List<int> indeksyNrDomu)
        {
            try
            {
                int indeksPrzecinka = -1;
                int indeksNrDomu = -1;
                for (int i = elementyTekstu.Count - 1; i >= 0; i--)
                {
                    string elementTekstu = elementyTekstu[i];
                    // Each token after the last comma is prepended to the town list until the
                    // comma is met. With no comma at all, every token ends up as town, the street
                    // stays empty, and the branch rejects the address.
                    if (elementTekstu.Contains(','))
                    {
                        indeksPrzecinka = i;
                        break;
                    }
                    indeksyMiasto.Insert(0, i);
                }

                if (indeksPrzecinka > -1)
                {
                    for (int i = indeksPrzecinka; i >= 0; i--)
                    {
                        string elementTekstu = elementyTekstu[i];
                        // The comma token itself is tested too. If it passes the digit test, it
                        // becomes the house position and no street is collected, so the IE branch
                        // rejects the address.
                        if (KonwerterDanych.SprawdzCzyCiagZawieraCyfry(elementTekstu))
                        {
                            indeksNrDomu = i;
                            break;
                        }
                        indeksyUlica.Insert(0, i);
                    }
                }

                if (indeksNrDomu > -1)
                {
                    for (int i = indeksNrDomu; i >= 0; i--)
                    {
                        string elementTekstu = elementyTekstu[i];
                        // This loop does not stop at digit-free tokens: from the house position
                        // down to index 0 it keeps every token that passes. With 12, Unit, 3,
                        // Main, Street,, Dublin the house list is [0, 2], Unit belongs to no
                        // field, and the branch stores 12 as house and 3 as flat.
                        if (KonwerterDanych.SprawdzCzyCiagZawieraCyfry(elementTekstu))
                        {
                            indeksyNrDomu.Insert(0, i);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                throw new Exception("błąd wyodrębniania indeksów (standard IE): " + ex.Message);
            }
        }

        /// <summary>
        /// Same search as the SI helper, except the postal code is the last five-digit token.
        /// Example: Ilica, 12, 10000, Zagreb gives postal 2, town [3], house [1], street [0].
        /// </summary>
        private static void WyodrebnijIndeksyStandardHr(List<string> elementyTekstu, ref int indeksKodPocztowy, ref List<int> indeksyMiasto, ref List<int> indeksyNrDomu, ref List<int> indeksyUlica)
        {
            try
            {
                indeksKodPocztowy = -1;
                int indeksTekstuDoKonca = -1;
                //wyszukaj kod pocztowy
                for (int i = elementyTekstu.Count - 1; i >= 0; i--)
                {
                    string elementTekstu = elementyTekstu[i];
                    if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfr(elementTekstu) && elementTekstu.Length == 5)
                    {
                        indeksKodPocztowy = i;
                        break;
                    }
                }

                //sprawdz co jest za kodem pocztowym
                if (indeksKodPocztowy > -1)
                {
                    for (int i = indeksKodPocztowy + 1; i < elementyTekstu.Count; i++)
                    {
                        indeksyMiasto.Add(i);
                    }
                }

                if (indeksKodPocztowy > -1)
                {
                    bool czyRozpoczetoPoszukiwaniaDomu = false;
                    for (int i = indeksKodPocztowy - 1; i >= 0; i--)
                    {
                        string elementTekstu = elementyTekstu[i];
                        // As in the SI helper, digit-free words right before the postal code are
                        // passed over. Only the run of digit-holding tokens nearest the code
                        // counts as the house number, and the word before that run is the last
                        // street token.
                        if (KonwerterDanych.SprawdzCzyCiagZawieraCyfry(elementTekstu))
                        {
                            czyRozpoczetoPoszukiwaniaDomu = true;
                            indeksyNrDomu.Insert(0, i);
                            continue;
                        }
                        else
                        {
                            if (czyRozpoczetoPoszukiwaniaDomu)
                            {
                                indeksTekstuDoKonca = i;
                                break;
                            }
                        }
                    }
                }

                if (indeksTekstuDoKonca > -1)
                {
                    for (int i = indeksTekstuDoKonca; i >= 0; i--)
                    {
                        indeksyUlica.Insert(0, i);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("błąd wyodrębniania indeksów (standard HR): " + ex.Message);
            }
        }

        /// <summary>
        /// For the BG layout, the postal code must be the last token and four digits long, or every
        /// list stays empty. Walking backwards, digit-free tokens before the code are town words
        /// and the digit-holding run in front of them is the house number. Everything from the
        /// start through the word before that run is the street.
        /// </summary>
        private static void WyodrebnijIndeksyStandardBg(List<string> elementyTekstu, ref int indeksKodPocztowy, ref List<int> indeksyUlica, ref List<int> indeksyNrDomu, ref List<int> indeksyMiasto)
        {
            try
            {
                indeksKodPocztowy = -1;
                int indeksTekstuDoKonca = -1;
                int indeksMiasto = -1;
                // Needed because the next line indexes Count - 1, which would throw on an empty
                // token list.
                if (elementyTekstu.Count == 0) return;
                string ostatniElementTekstu = elementyTekstu[elementyTekstu.Count - 1];
                if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfr(ostatniElementTekstu) && ostatniElementTekstu.Length == 4)
                {
                    indeksKodPocztowy = elementyTekstu.Count - 1;
                }

                if (indeksKodPocztowy > -1)
                {
                    for (int i = indeksKodPocztowy - 1; i >= 0; i--)
                    {
                        string elementTekstu = elementyTekstu[i];
                        if (KonwerterDanych.SprawdzCzyCiagZawieraCyfry(elementTekstu))
                        {
                            // indeksMiasto marks the last house token, not a town token; the house
                            // scan below starts there. Example: ul., Vitosha, 15, Sofia, 1000
                            // gives town [3], house [2], street [0, 1].
                            indeksMiasto = i;
                            break;
                        }
                        indeksyMiasto.Insert(0, i);
                    }
                }

                if (indeksMiasto >-1)
                {
                    for (int i = indeksMiasto; i >= 0; i--)
                    {
                        string elementTekstu = elementyTekstu[i];
                        if (KonwerterDanych.SprawdzCzyCiagZawieraCyfry(elementTekstu))
                        {
                            indeksyNrDomu.Insert(0, i);
                        }
                        else
                        {
                            indeksTekstuDoKonca = i;
                            break;
                        }
                    }
                }

                if(indeksTekstuDoKonca>-1)
                {
                    for(int i = indeksTekstuDoKonca;i>=0;i--)
                    {
                        indeksyUlica.Insert(0, i);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("błąd wyodrębniania indeksów (standard BG): " + ex.Message);
            }
        }

        /// <summary>
        /// For the BE layout, the last four-digit token is the postal code and later tokens are the
        /// town. The digit-holding tokens directly before the code are the house number, and
        /// everything from the start through the word before them is the street.
        /// </summary>
        private static void WyodrebnijIndeksyStandardBe(List<string> elementyTekstu, ref int indeksKodPocztowy, ref List<int> indeksyMiasto, ref List<int> indeksyNrDomu, ref List<int> indeksyUlica)
        {
            try
            {
                indeksKodPocztowy = -1;
                int indeksTekstDoKonca = -1;
                //wyszukaj kod pocztowy
                for (int i = elementyTekstu.Count - 1; i >= 0; i--)
                {
                    string elementTekstu = elementyTekstu[i];
                    if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfr(elementTekstu) && elementTekstu.Length == 4)
                    {
                        indeksKodPocztowy = i;
                        break;
                    }
                }

                //sprawdz co jest za kodem pocztowym
                if (indeksKodPocztowy > -1)
                {
                    for (int i = indeksKodPocztowy + 1; i < elementyTekstu.Count; i++)
                    {
                        indeksyMiasto.Add(i);
                    }
                }

                if (indeksKodPocztowy > -1)
                {
                    for (int i = indeksKodPocztowy - 1; i >= 0; i--)
                    {
                        string elementTekstu = elementyTekstu[i];
                        // Unlike the SI and HR helpers, the house run must touch the postal code.
                        // A word right before the code ends it at once, leaving the house list
                        // empty and the BE branch rejecting the address. Example: Rue, Neuve, 5,
                        // 1000, Bruxelles gives house [2] and street [0, 1].
                        if (KonwerterDanych.SprawdzCzyCiagZawieraCyfry(elementTekstu))
                        {
                            indeksyNrDomu.Insert(0, i);
                        }
                        else
                        {
                            indeksTekstDoKonca = i;
                            break;
                        }
                    }
                }

                if (indeksTekstDoKonca > -1)
                {
                    for (int i = indeksTekstDoKonca; i >= 0; i--)
                    {
                        indeksyUlica.Insert(0, i);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("błąd wyodrębniania indeksów (standard BE): " + ex.Message);
            }
        }

        /// <summary>
        /// The DK layout is located like BE, except a house token must pass
        /// SprawdzCzyCiagSkladaSieZCyfrLubZnaku with '-'. A hyphenated house/flat form can thus
        /// join the house run, and the DK branch later splits it.
        /// </summary>
        private static void WyodrebnijIndeksyStandardDk(List<string> elementyTekstu, ref int indeksKodPocztowy, ref List<int> indeksyMiasto, ref List<int> indeksyNrDomu, ref List<int> indeksyUlica)
        {
            try
            {
                indeksKodPocztowy = -1;
                int indeksTekstuDoKonca = -1;
                //wyszukaj kod pocztowy
                for (int i = elementyTekstu.Count - 1; i >= 0; i--)
                {
                    string elementTekstu = elementyTekstu[i];
                    if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfr(elementTekstu) && elementTekstu.Length == 4)
                    {
                        indeksKodPocztowy = i;
                        break;
                    }
                }

                //sprawdz co jest za kodem pocztowym
                if (indeksKodPocztowy > -1)
                {
                    for (int i = indeksKodPocztowy + 1; i < elementyTekstu.Count; i++)
                    {
                        indeksyMiasto.Add(i);
                    }
                }

                if (indeksKodPocztowy > -1)
                {
                    for (int i = indeksKodPocztowy - 1; i >= 0; i--)
                    {
                        string elementTekstu = elementyTekstu[i];
                        // Example: Vesterbrogade, 7-2, 1620, København gives postal 2, town [3],
                        // house [1], street [0], provided 7-2 passes the digits-or-hyphen test.
                        if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfrLubZnaku(elementTekstu, '-'))
                        {
                            indeksyNrDomu.Insert(0, i);
                        }
                        else
                        {
                            indeksTekstuDoKonca = i;
                            break;
                        }
                    }
                }

                if(indeksTekstuDoKonca>-1)
                {
                    for(int i = indeksTekstuDoKonca; i >= 0;i--)
                    {
                        indeksyUlica.Insert(0, i);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("błąd wyodrębniania indeksów (standard DK): " + ex.Message);
            }
        }

        /// <summary>
        /// Finds the two postal tokens by scanning backwards: first a two-character all-digit
        /// token, then a three-character all-digit token in front of it. The town is everything
        /// after the two-digit token. The house number is the all-digit run right before the
        /// three-digit token, and the street is the rest from the start.
        /// </summary>
        private static void WyodrebnijIndeksyStandardSe(List<string> elementyTekstu, ref List<int> indeksyKodPocztowy, ref List<int> indeksyMiasto, ref List<int> indeksyNrDomu, ref List<int> indeksyUlica)
        {
            try
            {
                int indeksPoczatkuKodu = -1;
                int indeksPrzecinka = -1;
                int indeksPoczatkowyTekstu = -1;
                for (int i = elementyTekstu.Count - 1; i >= 0; i--)
                {
                    // Stops once both parts are known, so numbers further left, such as a
                    // three-digit house number, are never considered for the postal code.
                    if (indeksPoczatkuKodu > -1 && indeksPrzecinka > -1)
                    {
                        break;
                    }
                    string elementTekstu = elementyTekstu[i];
                    if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfr(elementTekstu))
                    {
                        // A two-digit token counts only before either part is found, and a
                        // three-digit one only after the two-digit part, so the three-then-two
                        // order is enforced. Tokens lying between the two parts belong to no list.
                        // Example: Storgatan, 1, 111, 22, Stockholm gives postal [2, 3], town [4],
                        // house [1], street [0].
                        if (elementTekstu.Length == 2 && indeksPoczatkuKodu == -1 && indeksPrzecinka == -1)
                        {
                            indeksPrzecinka = i;
                        }
                        else if (elementTekstu.Length == 3 && indeksPoczatkuKodu == -1 && indeksPrzecinka > -1)
                        {
                            indeksPoczatkuKodu = i;
                        }
                    }
                }

                // Without both parts nothing is filled, and the SE branch rejects the address.
                if(indeksPoczatkuKodu<0 || indeksPrzecinka<0)
                {
                    return;
                }

                indeksyKodPocztowy.Add(indeksPoczatkuKodu);
                indeksyKodPocztowy.Add(indeksPrzecinka);

                for (int i = indeksPrzecinka + 1; i < elementyTekstu.Count; i++)
                {
                    indeksyMiasto.Add(i);
                }

                for (int i = indeksPoczatkuKodu - 1; i >= 0; i--)
                {
                    string elementTekstu = elementyTekstu[i];
                    // The house run uses the all-digit test, so a house number with a letter ends
                    // the run and is taken as the last street token instead.
                    if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfr(elementTekstu))
                    {
                        indeksyNrDomu.Insert(0, i);
                    }
                    else
                    {
                        indeksPoczatkowyTekstu = i;
                        break;
                    }
                }

                if(indeksPoczatkowyTekstu>-1)
                {
                    for(int i = indeksPoczatkowyTekstu; i >= 0; i--)
                    {
                        indeksyUlica.Insert(0, i);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("błąd wyodrębniania indeksów (standard SE): " + ex.Message);
            }
        }

        /// <summary>
        /// For the FI layout, the last five-digit token is the postal code, and a town is set only
        /// when exactly one token follows it. The house number is the run of tokens before the code
        /// accepted by SprawdzCzyCiagSkladaSieZCyfr. The street is everything from the start
        /// through the word before that run.
        /// </summary>
        private static void WyodrebnijIndeksyStandardFi(List<string> elementyTekstu, ref int indeksKodPocztowy, ref int indeksMiasto, ref List<int> indeksyNrDomu, ref List<int> indeksyUlica)
        {
            try
            {
                indeksKodPocztowy = -1;
                indeksMiasto = -1;
                int indeksPoczatkowyTekst = -1;
                //wyszukaj kod pocztowy
                for (int i = elementyTekstu.Count - 1; i >= 0; i--)
                {
                    string elementTekstu = elementyTekstu[i];
                    if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfr(elementTekstu) && elementTekstu.Length == 5)
                    {
                        indeksKodPocztowy = i;
                        break;
                    }
                }

                // Count equal to the postal index plus 2 means exactly one token follows the code.
                // With a two-word town or a trailing country name, the town stays -1 and the
                // branch rejects the address. Example: Mannerheimintie, 10, 00100, Helsinki gives
                // postal 2, town 3, house [1], street [0].
                if (indeksKodPocztowy > -1 && elementyTekstu.Count == indeksKodPocztowy + 2)
                {
                    indeksMiasto = indeksKodPocztowy + 1;
                }

                if (indeksKodPocztowy > -1)
                {
                    for (int i = indeksKodPocztowy - 1; i >= 0; i--)
                    {
                        string elementTekstu = elementyTekstu[i];
                        if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfr(elementTekstu))
                        {
                            indeksyNrDomu.Insert(0, i);
                        }
                        else
                        {
                            indeksPoczatkowyTekst = i;
                            break;
                        }
                    }
                }

                if (indeksPoczatkowyTekst > -1)
                {
                    for (int i = indeksPoczatkowyTekst; i >= 0; i--)
                    {
                        indeksyUlica.Insert(0, i);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("błąd wyodrębniania indeksów (standard FI): " + ex.Message);
            }
        }

        /// <summary>
        /// For the EE layout, the last five-digit token is the postal code and all later tokens are
        /// the town. Tokens before it accepted by SprawdzCzyCiagSkladaSieZCyfrLubZnaku with '/'
        /// form the house run, and the words from the start through the one before that run form
        /// the street.
        /// </summary>
        private static void WyodrebnijIndeksyStandardEe(List<string> elementyTekstu, ref int indeksKodPocztowy, ref List<int> indeksyUlica, ref List<int> indeksyNrDomu, ref List<int> indeksyMiasto)
        {
            try
            {
                indeksKodPocztowy = -1;
                int indeksPoczatkowyTekst = -1;
                //wyszukaj kod pocztowy
                for (int i = elementyTekstu.Count - 1; i >= 0; i--)
                {
                    string elementTekstu = elementyTekstu[i];
                    if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfr(elementTekstu) && elementTekstu.Length == 5)
                    {
                        indeksKodPocztowy = i;
                        break;
                    }
                }

                if (indeksKodPocztowy > -1)
                {
                    for (int i = indeksKodPocztowy + 1; i < elementyTekstu.Count; i++)
                    {
                        indeksyMiasto.Add(i);
                    }
                }

                if (indeksKodPocztowy > -1)
                {
                    for (int i = indeksKodPocztowy - 1; i >= 0; i--)
                    {
                        string elementTekstu = elementyTekstu[i];
                        // The house run must touch the postal code. A word right before the code
                        // ends it at once and everything from there back becomes street, which the
                        // EE branch still accepts because the house number is optional there.
                        if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfrLubZnaku(elementTekstu, '/'))
                        {
                            indeksyNrDomu.Insert(0, i);
                        }
                        else
                        {
                            indeksPoczatkowyTekst = i;
                            break;
                        }
                    }
                }

                if (indeksPoczatkowyTekst > -1)
                {
                    for (int i = indeksPoczatkowyTekst; i >= 0; i--)
                    {
                        indeksyUlica.Insert(0, i);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("błąd wyodrębniania indeksów (standard EE): " + ex.Message);
            }
        }

        /// <summary>
        /// The LV layout is read backwards from a postal token that must be the last one.
        /// Digit-free words before the code are the town, the digit-holding run before those is the
        /// house number, and what precedes that run is the street.
        /// </summary>
        private static void WyodrebnijIndeksyStandardLv(List<string> elementyTekstu, ref List<int> indeksyUlica, ref List<int> indeksyNrDomu, ref List<int> indeksyMiasto, ref int indeksKodPocztowy)
        {
            try
            {
                indeksKodPocztowy = -1;
                int indeksTekstuDoKonca = -1;
                int indeksNrDomu = -1;

                if (elementyTekstu.Count > 0)
                {
                    int ostatniIndeks = elementyTekstu.Count - 1;
                    string ostatnieElementTekstu = elementyTekstu[ostatniIndeks];
                    // The postal token must be seven characters long, contain exactly one hyphen,
                    // and have a part after it accepted by SprawdzCzyCiagSkladaSieZCyfr; the part
                    // before the hyphen is not checked. A token shaped like XX-1234 fits.
                    if (ostatnieElementTekstu.Length == 7 && ostatnieElementTekstu.Contains('-'))
                    {
                        string[] split = ostatnieElementTekstu.Split('-');
                        if (split.Length == 2)
                        {
                            if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfr(split[1]))
                            {
                                indeksKodPocztowy = ostatniIndeks;
                            }
                        }
                    }
                }

                if (indeksKodPocztowy > -1)
                {
                    for (int i = indeksKodPocztowy - 1; i >= 0; i--)
                    {
                        string elementTekstu = elementyTekstu[i];
                        // indeksNrDomu marks the last house token and starts the backward house
                        // scan below. Example: Brīvības, iela, 21, Rīga, XX-1234 gives town [3],
                        // house [2], street [0, 1].
                        if (KonwerterDanych.SprawdzCzyCiagZawieraCyfry(elementTekstu))
                        {
                            indeksNrDomu = i;
                            break;
                        }
                        indeksyMiasto.Insert(0, i);
                    }
                }

                if (indeksNrDomu > -1)
                {
                    for (int i = indeksNrDomu; i >= 0; i--)
                    {
                        string elementTekstu = elementyTekstu[i];
                        if (KonwerterDanych.SprawdzCzyCiagZawieraCyfry(elementTekstu))
                        {
                            indeksyNrDomu.Insert(0, i);
                        }
                        else
                        {
                            indeksTekstuDoKonca = i;
                            break;
                        }
                    }
                }

                if (indeksTekstuDoKonca > -1)
                {
                    for (int i = indeksTekstuDoKonca; i >= 0; i--)
                    {
                        indeksyUlica.Insert(0, i);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("błąd wyodrębniania indeksów (standard LV): " + ex.Message);
            }
        }

        /// <summary>
        /// Reads the LT layout from the left. Words up to the first digit-holding token are the
        /// street, the following digit-holding tokens are the house number, and the first
        /// digit-free token after them is the town. Tokens after the town are not assigned
        /// anywhere.
        /// </summary>
        private static void WyodrebnijIndeksyStandardLt(List<string> elementyTekstu, ref List<int> indeksyUlica, ref List<int> indeksyNrDomu, ref int indeksMiasto)
        {
            try
            {
                indeksMiasto = -1;
                int indeksPoczatkowyNrDomu = -1;

                for (int i = 0; i < elementyTekstu.Count; i++)
                {
                    string elementTekstu = elementyTekstu[i];
                    if (KonwerterDanych.SprawdzCzyCiagZawieraCyfry(elementTekstu))
                    {
                        indeksPoczatkowyNrDomu = i;
                        break;
                    }
                    indeksyUlica.Add(i);
                }

                if (indeksPoczatkowyNrDomu > -1)
                {
                    for (int i = indeksPoczatkowyNrDomu; i < elementyTekstu.Count; i++)
                    {
                        string elementTekstu = elementyTekstu[i];
                        if (KonwerterDanych.SprawdzCzyCiagZawieraCyfry(elementTekstu))
                        {
                            indeksyNrDomu.Add(i);
                        }
                        else
                        {
                            // Only one token is kept as the town, so a two-word town keeps just
                            // its first word. Example: Gedimino, pr., 9, Vilnius gives street [0,
                            // 1], house [2], town 3. If the address ends right after the house
                            // number, the town stays -1 and the branch rejects it.
                            indeksMiasto = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("błąd wyodrębniania indeksów (standard LT): " + ex.Message);
            }
        }

        /// <summary>
        /// Reads the HU layout from the left. A four-digit first token is the postal code, and the
        /// second token is the town whenever there are at least two tokens. Words from the third
        /// token up to the first digit-holding one are the street, and every remaining token is the
        /// house number.
        /// </summary>
        private static void WyodrebnijIndeksyStandardHu(List<string> elementyTekstu, ref int indeksKodPocztowy, ref int indeksMiasto, ref List<int> indeksyUlica, ref List<int> indeksyNrDomu)
        {
            try
            {
                indeksKodPocztowy = -1;
                indeksMiasto = -1;
                int indeksPierwszegoNrDomu = -1;

                if (elementyTekstu.Count > 0)
                {
                    if (elementyTekstu[0].Length == 4 && KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfr(elementyTekstu[0]))
                    {
                        indeksKodPocztowy = 0;
                    }
                }

                // The town is taken from position 1 even when no postal code was found at position
                // 0; the HU branch still rejects the address because it requires both.
                if (elementyTekstu.Count > 1)
                {
                    indeksMiasto = 1;
                }

                if (indeksMiasto > -1)
                {
                    for (int i = indeksMiasto + 1; i < elementyTekstu.Count; i++)
                    {
                        if (KonwerterDanych.SprawdzCzyCiagZawieraCyfry(elementyTekstu[i]))
                        {
                            indeksPierwszegoNrDomu = i;
                            break;
                        }
                        indeksyUlica.Add(i);
                    }
                }

                if (indeksPierwszegoNrDomu > -1)
                {
                    // There is no digit test here: once the house number starts, every later token
                    // joins it. With 1051, Budapest, Nádor, utca, 7, fsz., 2 the house tokens are
                    // 7, fsz. and 2, so the branch stores "7 fsz." as house and 2 as flat.
                    for (int i = indeksPierwszegoNrDomu; i < elementyTekstu.Count; i++)
                    {
                        indeksyNrDomu.Add(i);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("błąd wyodrębniania indeksów (standard HU): " + ex.Message);
            }
        }

        /// <summary>
        /// For the AT layout, the first token shaped as two characters, a hyphen and four digits is
        /// the postal code. Tokens before it accepted by SprawdzCzyCiagSkladaSieZCyfr or
        /// SprawdzCzyCiagSkladaSieZCyfrIOstatniejLitery form the house run. The words from the
        /// start through the one before that run are the street, and tokens after the code are the
        /// town.
        /// </summary>
        private static void WyodrebnijIndeksyStandardAt(List<string> elementyTekstu, ref int indeksKodPocztowy, ref List<int> indeksyUlica, ref List<int> indeksyNrDomu, ref List<int> indeksyMiasto)
        {
            try
            {
                indeksKodPocztowy = -1;
                int indeksTekstuDoKonca = -1;
                //wyszukaj kod pocztowy
                for (int i = 0; i < elementyTekstu.Count; i++)
                {
                    string elementTekstu = elementyTekstu[i];
                    // Scans forward, so the first matching token wins. The part before the hyphen
                    // only has to be two characters long and is not checked further.
                    if (elementTekstu.Length == 7 && elementTekstu.Contains('-'))
                    {
                        string[] split = elementTekstu.Split('-');
                        if (split.Length == 2)
                        {
                            string pierwszaCzesc = split[0];
                            string drugaCzesc = split[1];
                            if (pierwszaCzesc.Length == 2 && drugaCzesc.Length == 4 && KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfr(drugaCzesc))
                            {
                                indeksKodPocztowy = i;
                                break;
                            }
                        }
                    }
                }

                if (indeksKodPocztowy > -1)
                {
                    for (int i = indeksKodPocztowy - 1; i >= 0; i--)
                    {
                        string elementTekstu = elementyTekstu[i];
                        // Example: Ringstraße, 5, 7, then a postal token of that shape at 3 and
                        // Wien at 4 gives house [1, 2], street [0], town [4]. The AT branch then
                        // stores 5 as house and 7 as flat.
                        if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfr(elementTekstu) || KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfrIOstatniejLitery(elementTekstu))
                        {
                            indeksyNrDomu.Insert(0, i);
                        }
                        else
                        {
                            indeksTekstuDoKonca = i;
                            break;
                        }
                    }
                }

                if (indeksTekstuDoKonca > -1)
                {
                    // The street is built forward from index 0 through the stopping word, giving
                    // the same order as the helpers that insert backwards. If the house run
                    // reaches index 0, no street is found and the AT branch rejects the address.
                    for (int i = 0; i <= indeksTekstuDoKonca; i++)
                    {
                        indeksyUlica.Add(i);
                    }
                }
                if (indeksKodPocztowy > -1)
                {
                    for (int i = indeksKodPocztowy + 1; i < elementyTekstu.Count; i++)
                    {
                        indeksyMiasto.Add(i);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("błąd wyodrębniania indeksów (standard AT): " + ex.Message);
            }
        }

        /// <summary>
        /// For the SK layout, the last five-digit token is the postal code, and later tokens are
        /// the town except the word slovensko. The run before the code of tokens accepted by
        /// SprawdzCzyCiagSkladaSieZCyfr or SprawdzCzyCiagSkladaSieZCyfrIOstatniejLitery is the
        /// house number. The words from the start through the one before that run are the street.
        /// </summary>
        private static void WyodrebnijIndeksyStandardSk(List<string> elementyTekstu, ref int indeksKodPocztowy, ref List<int> indeksyUlica, ref List<int> indeksyNrDomu, ref List<int> indeksyMiasto)
        {
            try
            {
                indeksKodPocztowy = -1;
                int indeksTekstuDoKonca = -1;
                //wyszukaj kod pocztowy
                for (int i = elementyTekstu.Count - 1; i >= 0; i--)
                {
                    string elementTekstu = elementyTekstu[i];
                    if (elementTekstu.Length == 5 && KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfr(elementTekstu))
                    {
                        indeksKodPocztowy = i;
                        break;
                    }
                }

                if (indeksKodPocztowy > -1)
                {
                    for (int i = indeksKodPocztowy + 1; i < elementyTekstu.Count; i++)
                    {
                        string elementTekstu = elementyTekstu[i];
                        // The country word is compared after ToLower and TrimEnd and skipped
                        // wherever it appears after the code. If it is the only token after the
                        // code, the town list is empty and the branch rejects the address.
                        if (elementTekstu.ToLower().TrimEnd() != "slovensko")
                        {
                            indeksyMiasto.Add(i);
                        }
                    }
                }

                if (indeksKodPocztowy > -1)
                {
                    for (int i = indeksKodPocztowy - 1; i >= 0; i--)
                    {
                        string elementTekstu = elementyTekstu[i];
                        // Example: Hlavná, 12, 81101, Bratislava, Slovensko gives postal 2, town
                        // [3], house [1], street [0].
                        if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfr(elementTekstu) || KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfrIOstatniejLitery(elementTekstu))
                        {
                            indeksyNrDomu.Insert(0, i);
                        }
                        else
                        {
                            indeksTekstuDoKonca = i;
                            break;
                        }
                    }
                }

                if (indeksTekstuDoKonca > -1)
                {
                    for (int i = 0; i <= indeksTekstuDoKonca; i++)
                    {
                        indeksyUlica.Add(i);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("błąd wyodrębniania indeksów (standard SK): " + ex.Message);
            }
        }

        /// <summary>
        /// Walks the CZ layout strictly left to right in five stages, each starting where the
        /// previous one stopped. Street runs until the first token accepted by
        /// SprawdzCzyCiagSkladaSieZCyfrLubZnaku with '/', and the run of such tokens is the house
        /// number. Then come tokens not accepted by SprawdzCzyCiagSkladaSieZCyfr as the first town
        /// group, accepted ones as the postal code, and the rest as the second town group.
        /// </summary>
        private static void WyodrebnijIndeksyStandardCz(List<string> elementyTekstu, ref List<int> indeksyUlica, ref List<int> indeksyNumeryDomu, ref List<int> indeksyMiasto1, ref List<int> indeksyKodPocztowy, ref List<int> indeksyMiasto2)
        {
            try
            {
                int indeksPoczatkuNumeruDomu = -1;
                int indeksPoczatkuKodu = -1;
                int indeksPoczatkuDrugiegoMiasta = -1;
                int indeksPoczatkuPierwszegoMiasta = -1;

                //ulica
                for (int i = 0; i < elementyTekstu.Count; i++)
                {
                    string elementTekstu = elementyTekstu[i];
                    if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfrLubZnaku(elementTekstu, '/'))
                    {
                        indeksPoczatkuNumeruDomu = i;
                        break;
                    }
                    indeksyUlica.Add(i);
                }

                // Each stage returns early when its end is not found, leaving later lists empty.
                // The CZ branch needs all five non-empty, so an address that ends right after the
                // postal digits is rejected.
                if (indeksPoczatkuNumeruDomu < 0)
                {
                    return;
                }

                for (int i = indeksPoczatkuNumeruDomu; i < elementyTekstu.Count; i++)
                {
                    string elementTekstu = elementyTekstu[i];
                    if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfrLubZnaku(elementTekstu, '/'))
                    {
                        indeksyNumeryDomu.Add(i);
                    }
                    else
                    {
                        indeksPoczatkuPierwszegoMiasta = i;
                        break;
                    }
                }

                if (indeksPoczatkuPierwszegoMiasta < 0)
                {
                    return;
                }

                for (int i = indeksPoczatkuPierwszegoMiasta; i < elementyTekstu.Count; i++)
                {
                    string elementTekstu = elementyTekstu[i];
                    if (!KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfr(elementTekstu))
                    {
                        indeksyMiasto1.Add(i);
                    }
                    else
                    {
                        indeksPoczatkuKodu = i;
                        break;
                    }
                }

                if (indeksPoczatkuKodu < 0)
                {
                    return;
                }

                for (int i = indeksPoczatkuKodu; i < elementyTekstu.Count; i++)
                {
                    string elementTekstu = elementyTekstu[i];
                    if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfr(elementTekstu))
                    {
                        indeksyKodPocztowy.Add(i);
                    }
                    else
                    {
                        indeksPoczatkuDrugiegoMiasta = i;
                        break;
                    }
                }
                if (indeksPoczatkuDrugiegoMiasta < 0)
                {
                    return;
                }

                // Example: Národní, 10, Praha, 110, 00, Praha, 1 gives street [0], house [1],
                // first town [2], postal [3, 4] and second town [5, 6]. The branch then writes
                // KodPocztowy "110 00" and Miejscowosc "Praha 1".
                for (int i = indeksPoczatkuDrugiegoMiasta; i < elementyTekstu.Count; i++)
                {
                    indeksyMiasto2.Add(i);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("błąd wyodrębniania indeksów (standard CZ): " + ex.Message);
            }
        }

        /// <summary>
        /// Reads the FR layout from the left. Every token up to and including the first all-digit
        /// one is the house number, plus any further all-digit tokens and one-character tokens. The
        /// next longer word starts the street, which runs until the first all-digit token; that
        /// token is the postal code only if it is five characters long, and everything after it is
        /// the town.
        /// </summary>
        private static void WyodrebnijIndeksyStandardFr(List<string> elementyTekstu, ref List<int> indeksyNrDomu, ref List<int> indeksyUlica, ref int indeksKodPocztowy, ref List<int> indeksyMiasto)
        {
            try
            {
                bool czyPojawilsieNrDomu = false;
                bool czyPojawilaSieUlica = false;
                int indeksPoczatkuKodPocztowy = -1;
                indeksKodPocztowy = -1;

                for (int i = 0; i < elementyTekstu.Count; i++)
                {
                    string elementTekstu = elementyTekstu[i];
                    // A token of at most one character joins the house list wherever it appears
                    // before the street starts, even before the first digit token. In 12, B, rue,
                    // the B becomes part of the house number.
                    if (elementTekstu.Length <= 1)
                    {
                        indeksyNrDomu.Add(i);
                        continue;
                    }

                    // Before the first all-digit token, every token is collected as house number.
                    // An address starting with words, such as rue, de, la, 12, therefore puts
                    // those words in the house list too.
                    if (!czyPojawilsieNrDomu)
                    {
                        indeksyNrDomu.Add(i);
                        if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfr(elementTekstu))
                        {
                            czyPojawilsieNrDomu = true;
                        }
                    }
                    else
                    {
                        if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfr(elementTekstu))
                        {
                            indeksyNrDomu.Add(i);
                        }
                        else
                        {
                            indeksPoczatkuKodPocztowy = i;
                            break;
                        }
                    }
                }

                if (indeksPoczatkuKodPocztowy < 0)
                {
                    return;
                }

                for (int i = indeksPoczatkuKodPocztowy; i < elementyTekstu.Count; i++)
                {
                    string elementTekstu = elementyTekstu[i];
                    if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfr(elementTekstu))
                    {
                        // The first all-digit token after the street always ends the scan. If it
                        // is not five characters long, the postal code stays -1 and the town is
                        // not filled. Example: 12, rue, de, la, Paix, 75002, Paris gives house
                        // [0], street [1..4], postal 5, town [6].
                        if (elementTekstu.Length == 5)
                        {
                            indeksKodPocztowy = i;
                        }
                        break;
                    }
                    else
                    {
                        indeksyUlica.Add(i);
                        czyPojawilaSieUlica = true;
                    }
                }

                if (indeksKodPocztowy < 0 || !czyPojawilaSieUlica)
                {
                    return;
                }

                for (int i = indeksKodPocztowy + 1; i < elementyTekstu.Count; i++)
                {
                    indeksyMiasto.Add(i);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("błąd wyodrębniania indeksów (standard FR): " + ex.Message);
            }
        }

        /// <summary>
        /// For the PL layout, finds the first six-character token accepted with '-', shaped like
        /// 00-950. It then inspects only the one or two tokens just before it, to choose between a
        /// combined house/flat token, separate house and flat tokens, or a house number alone.
        /// Positions it cannot determine are left as passed in.
        /// </summary>
        private static void WyodrebnijIndeksyStandardPl(List<string> elementyTekstu, ref int indexKodPocztowy, ref int indexNrDomu, ref int indexNrLokalu)
        {
            try
            {
                for (int i = 0; i < elementyTekstu.Count; i++)
                {
                    string elementTekstu = elementyTekstu[i];
                    // Forward search, so the first six-character token of this shape wins even if
                    // a later one exists.
                    if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfrLubZnaku(elementTekstu, '-') && elementTekstu.Length == 6)
                    {
                        indexKodPocztowy = i;
                        break;
                    }
                }

                // Tested first: a slash token right before the code marks both house and flat at
                // the same index. The method returns so the checks below cannot override that
                // choice. The index > 0 guard keeps indexKodPocztowy - 1 inside the list.
                if (indexKodPocztowy > 0)
                {
                    if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfrLubZnaku(elementyTekstu[indexKodPocztowy - 1], '/') && elementyTekstu[indexKodPocztowy - 1].Contains('/'))
                    {
                        indexNrDomu = indexKodPocztowy - 1;
                        indexNrLokalu = indexKodPocztowy - 1;
                        return;
                    }
                }

                if (indexKodPocztowy > 1)
                {
                    // An all-digit token before the code, preceded by an all-digit or
                    // digits-plus-letter token, is read as flat, with the one before it as house.
                    // In 10A, 4, 00-950 the house is 10A and the flat is 4, provided 10A passes
                    // SprawdzCzyCiagSkladaSieZCyfrIOstatniejLitery. The index > 1 guard keeps
                    // indexKodPocztowy - 2 inside the list.
                    if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfr(elementyTekstu[indexKodPocztowy - 1]) &&
                        (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfr(elementyTekstu[indexKodPocztowy - 2]) ||
                        KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfrIOstatniejLitery(elementyTekstu[indexKodPocztowy - 2])))
                    {
                        indexNrLokalu = indexKodPocztowy - 1;
                        indexNrDomu = indexKodPocztowy - 2;
                        return;
                    }
                }

                // Fallback: a single number, or number with a letter, right before the code is the
                // house number. Otherwise only the postal code is set, and the caller's street
                // then runs up to the code.
                if (indexKodPocztowy > 0)
                {
                    if (KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfr(elementyTekstu[indexKodPocztowy - 1]) ||
                        KonwerterDanych.SprawdzCzyCiagSkladaSieZCyfrIOstatniejLitery(elementyTekstu[indexKodPocztowy - 1]))
                    {
                        indexNrDomu = indexKodPocztowy - 1;
                    }
                }
            }
            catch(Exception ex)
            {
                throw new Exception("błąd wyodrębniania indeksów (standard PL): " + ex.Message);
            }
        }

        /// <summary>
        /// Applied in this order by the passes in KonwertujDane. Every piece is split by each
        /// character listed, so adding a character here splits the tokens further for all country
        /// layouts.
        /// </summary>
        private static char[] znakiRozdzielajace = { '\n', ' ' };
    }
}
