/*
 * Gives each of the API versions 20232, 20230, 20221, 20220 and 20211 the same eight classes:
 * Logowanie, Dokument, Kontrahent, Producent, Towar, Wydruk, KntAdres and Atrybut. Each derives
 * from its _20231 class and adds only a constructor that hands its argument to the base, so every
 * one of these versions runs the 20231 code. Logowanie classes take ApiDaneDoLogowania, while all
 * others take a BaseLogowanieBuilder, so a login builder has to exist before any of them can be
 * constructed.
 */
using ApiBuilder;
using ApiBuilder.Builders;

namespace XLApiBuilder
{
    /// <summary>
    /// The document builder of the 20231 API under the name KlientAPI gives it.
    /// </summary>
    public class Dokument_20231 : DocumentBuilder
    {
        /// <summary>
        /// Adds nothing to DocumentBuilder; it gives it the _20231 name that every Dokument_ class
        /// below derives from, so a change to DocumentBuilder reaches all of them.
        /// </summary>
        public Dokument_20231(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }

    /// <summary>
    /// Version 20232 of the API works through the 20231 builders.
    /// </summary>
    public class Logowanie_20232 : Logowanie_20231
    {
        /// <summary>
        /// The login data goes to Logowanie_20231 unchanged, and nothing here differs for 20232, so
        /// a 20232 login behaves exactly as a 20231 one.
        /// </summary>
        public Logowanie_20232(ApiDaneDoLogowania dane) : base(dane) { }
    }
    /// <summary>
    /// Derives from Dokument_20231 rather than from DocumentBuilder, so anything overridden in
    /// Dokument_20231 also changes this class and the other versions' Dokument classes.
    /// </summary>
    public class Dokument_20232 : Dokument_20231
    {
        public Dokument_20232(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    /// <summary>
    /// The parameter is typed BaseLogowanieBuilder, so any login builder is accepted, including one
    /// of another version; nothing in the types ties a 20232 builder to a 20232 login.
    /// </summary>
    public class Kontrahent_20232 : Kontrahent_20231
    {
        public Kontrahent_20232(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class Producent_20232 : Producent_20231
    {
        public Producent_20232(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class Towar_20232 : Towar_20231
    {
        public Towar_20232(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class Wydruk_20232 : Wydruk_20231
    {
        /// <summary>
        /// Print behaviour comes entirely from Wydruk_20231; this class declares no member besides
        /// the forwarding constructor.
        /// </summary>
        public Wydruk_20232(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class KntAdres_20232 : KntAdres_20231
    {
        public KntAdres_20232(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class Atrybut_20232 : Atrybut_20231
    {
        public Atrybut_20232(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }

    /// <summary>
    /// Version 20230 of the API works through the 20231 builders.
    /// </summary>
    public class Logowanie_20230 : Logowanie_20231
    {
        /// <summary>
        /// Same pattern as the 20232 block: each constructor only forwards to the 20231 base and
        /// nothing is overridden, so choosing 20230 changes which type is created but not what it
        /// does.
        /// </summary>
        public Logowanie_20230(ApiDaneDoLogowania dane) : base(dane) { }
    }
    public class Dokument_20230 : Dokument_20231
    {
        public Dokument_20230(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class Kontrahent_20230 : Kontrahent_20231
    {
        public Kontrahent_20230(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class Producent_20230 : Producent_20231
    {
        public Producent_20230(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class Towar_20230 : Towar_20231
    {
        public Towar_20230(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class Wydruk_20230 : Wydruk_20231
    {
        public Wydruk_20230(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class KntAdres_20230 : KntAdres_20231
    {
        public KntAdres_20230(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class Atrybut_20230 : Atrybut_20231
    {
        public Atrybut_20230(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }

    /// <summary>
    /// Version 20221 of the API works through the 20231 builders.
    /// </summary>
    public class Logowanie_20221 : Logowanie_20231
    {
        /// <summary>
        /// As for 20230, the 20221 classes differ from their 20231 bases only in their type names.
        /// </summary>
        public Logowanie_20221(ApiDaneDoLogowania dane) : base(dane) { }
    }
    public class Dokument_20221 : Dokument_20231
    {
        public Dokument_20221(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class Kontrahent_20221 : Kontrahent_20231
    {
        public Kontrahent_20221(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class Producent_20221 : Producent_20231
    {
        public Producent_20221(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class Towar_20221 : Towar_20231
    {
        public Towar_20221(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class Wydruk_20221 : Wydruk_20231
    {
        public Wydruk_20221(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class KntAdres_20221 : KntAdres_20231
    {
        public KntAdres_20221(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class Atrybut_20221 : Atrybut_20231
    {
        public Atrybut_20221(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }

    /// <summary>
    /// Version 20220 of the API works through the 20231 builders.
    /// </summary>
    public class Logowanie_20220 : Logowanie_20231
    {
        /// <summary>
        /// The 20220 set repeats the pattern; a difference that one version needs would have to be
        /// added as an override in its own class here.
        /// </summary>
        public Logowanie_20220(ApiDaneDoLogowania dane) : base(dane) { }
    }
    public class Dokument_20220 : Dokument_20231
    {
        public Dokument_20220(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class Kontrahent_20220 : Kontrahent_20231
    {
        public Kontrahent_20220(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class Producent_20220 : Producent_20231
    {
        public Producent_20220(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class Towar_20220 : Towar_20231
    {
        public Towar_20220(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class Wydruk_20220 : Wydruk_20231
    {
        public Wydruk_20220(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class KntAdres_20220 : KntAdres_20231
    {
        public KntAdres_20220(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class Atrybut_20220 : Atrybut_20231
    {
        public Atrybut_20220(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }

    /// <summary>
    /// Version 20211 of the API works through the 20231 builders.
    /// </summary>
    public class Logowanie_20211 : Logowanie_20231
    {
        /// <summary>
        /// The 20211 set also gets no code of its own and uses the same constructor arguments as
        /// every other version.
        /// </summary>
        public Logowanie_20211(ApiDaneDoLogowania dane) : base(dane) { }
    }
    public class Dokument_20211 : Dokument_20231
    {
        public Dokument_20211(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class Kontrahent_20211 : Kontrahent_20231
    {
        public Kontrahent_20211(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class Producent_20211 : Producent_20231
    {
        public Producent_20211(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class Towar_20211 : Towar_20231
    {
        public Towar_20211(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class Wydruk_20211 : Wydruk_20231
    {
        public Wydruk_20211(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    public class KntAdres_20211 : KntAdres_20231
    {
        public KntAdres_20211(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
    /// <summary>
    /// Like every class in this file, it declares no fields, so all state lives in Atrybut_20231
    /// and its bases.
    /// </summary>
    public class Atrybut_20211 : Atrybut_20231
    {
        public Atrybut_20211(BaseLogowanieBuilder logowanie) : base(logowanie) { }
    }
}
