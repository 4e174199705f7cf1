// Stand-in for the ERP XL API's data classes (cdn_api.dll): only the fields the project's code
// reads or writes; int fields unless the code gives them text.
namespace cdn_api
{
    public class XLLoginInfo_20231
    {
        public int Wersja;
        public string ProgramID;
        public string Baza;
        public string OpeIdent;
        public string OpeHaslo;
        public string SerwerKlucza;
        public int Winieta;
        public int TrybWsadowy;
        public int UtworzWlasnaSesje;
    }
    public class XLKomunikatInfo_20231
    {
        public int Wersja;
        public int Funkcja;
        public int Blad;
        public string OpisBledu;
    }
    public class XLPolaczenieInfo_20231
    {
        public int Wersja;
        public string ConnectString;
    }
    public class XLDokumentNagInfo_20231
    {
        public int Wersja;
        public int Tryb;
        public int IgnorujRodzajKnt;
        public int Typ;
        public int Korekta;
        public int ZwrTyp;
        public int ZwrNumer;
        public string Akronim;
        public int KntNumer;
        public int KntFirma;
        public int KntTyp;
        public int KnDNumer;
        public int KnDFirma;
        public int KnDTyp;
        public int KnPNumer;
        public int KnPTyp;
        public int AdwTyp;
        public int AdwFirma;
        public int AdwNumer;
        public int FRSID;
        public int ZamNumer;
        public int ZamTyp;
        public int ZamLp;
        public string NB;
        public string DokumentObcy;
        public string Waluta;
        public string Opis;
        public string SposobDst;
        public string MagazynZ;
        public string MagazynD;
        public string IncotermsSymbol;
        public string KodRodzajuTransportu;
        public string KodRodzajuTransakcji;
        public string Kraj;
        public string Seria;
        public int Rabat;
        public int Forma;
        public int ExpoNorm;
        public int Data;
        public int DataMag;
        public int DataSpr;
        public int DataVat;
        public int Termin;
        public int GIDNumer;
        public int GIDTyp;
        public int Numer;
        public int Rok;
    }
    public class XLDokumentElemInfo_20231
    {
        public int Wersja;
        public int IloscReq;
        public string Ilosc;
        public string TowarKod;
        public int TwrNumer;
        public int TwrTyp;
        public string JmZ;
        public string Waluta;
        public string TowarNazwa;
        public string Cena;
        public string Wartosc;
        public int Rabat;
        public int StawkaPod;
        public string Opis;
        public int PrecyzjaCeny;
        public int Rownanie;
        public int WartoscOst;
        public int TypKorekty;
        public int GIDLpOrg;
        public int GIDLp;
        public int ZamNumer;
        public int ZamTyp;
        public int ZamLp;
    }
    public class XLModyfikujElemInfo_20231
    {
        public int Wersja;
        public int EleLp;
        public string Waluta;
        public int Rabat;
        public int StawkaPod;
        public int FlagaVAT;
        public string Vat;
        public string CenaP;
        public string Ilosc;
        public string Cena;
        public string Wartosc;
    }
    public class XLZamkniecieDokumentuInfo_20231
    {
        public int Wersja;
        public int Tryb;
        public int GidNumer;
        public int GidTyp;
    }
    public class XLOtwarcieNagInfo_20231
    {
        public int Wersja;
        public int Tryb;
        public int GIDNumer;
        public int GIDTyp;
        public int GIDLp;
        public int GIDFirma;
    }
    public class XLDokumentZamNagInfo_20231
    {
        public int Wersja;
        public int Tryb;
        public int IgnorujRodzajKnt;
        public int Typ;
        public string Akronim;
        public int KntNumer;
        public int KntFirma;
        public int KntTyp;
        public int KnDNumer;
        public int KnDFirma;
        public int KnDTyp;
        public int KnPNumer;
        public int KnPTyp;
        public int AdwTyp;
        public int AdwFirma;
        public int AdwNumer;
        public int FrsID;
        public string FlagaNB;
        public string DokumentObcy;
        public string Waluta;
        public string Opis;
        public string SposobDst;
        public string Magazyn;
        public string MagazynW;
        public string ZamSeria;
        public string IncotermsSymbol;
        public string KodRodzajuTransportu;
        public string KodRodzajuTransakcji;
        public string Kraj;
        public string Opiekun;
        public int FormaPl;
        public int ExpoNorm;
        public int DataWystawienia;
        public int TerminPlatnosci;
        public int DataRealizacji;
        public int DataAktywacjiRezerwacji;
        public int DataWaznosci;
        public int GIDNumer;
        public int Numer;
        public int Rok;
    }
    public class XLDokumentZamElemInfo_20231
    {
        public int Wersja;
        public string Ilosc;
        public string Towar;
        public int TwrNumer;
        public int TwrTyp;
        public string JmZ;
        public string Waluta;
        public string Nazwa;
        public string CenaOferowana;
        public string Wartosc;
        public string Rabat;
        public string GrupaVAT;
        public string StawkaVAT;
        public string Opis;
        public int PrecyzjaCeny;
        public int Rownanie;
        public int GIDLp;
    }
    public class XLDokumentZamElemModInfo_20231
    {
        public int Wersja;
        public int EleLp;
        public string Waluta;
        public int Rabat;
        public string StawkaVAT;
        public int FlagaVat;
        public string Vat;
        public string CenaP;
        public string Ilosc;
        public string Cena;
        public string Wartosc;
    }
    public class XLZamkniecieDokumentuZamInfo_20231
    {
        public int Wersja;
        public int TrybZamkniecia;
        public int ZamNumer;
        public int ZamTyp;
    }
    public class XLOtwarcieDokumentuZamInfo_20231
    {
        public int Wersja;
        public int Tryb;
        public int ZaNNumer;
        public int ZaNTyp;
        public int ZaNLp;
        public int ZaNFirma;
    }
    public class XLAtrybutInfo_20231
    {
        public int Wersja;
        public int GIDTyp;
        public int GIDFirma;
        public int GIDNumer;
        public int GIDLp;
        public int GIDSubLp;
        public string Klasa;
        public string Wartosc;
    }
    public class XLKontrahentInfo_20231
    {
        public int Wersja;
        public int Tryb;
        public string Akronim;
        public string EMail;
        public string Nazwa1;
        public string Nazwa2;
        public string Nazwa3;
        public string NipE;
        public string NipPrefiks;
        public string Telefon1;
        public string KodP;
        public string Kraj;
        public string Miasto;
        public string Ulica;
        public string Wojewodztwo;
        public string Adres;
        public int Status;
        public int PlatnikVat;
        public int ExpoKraj;
        public string WSTO;
        public int FormaPl;
        public string Opis;
        public string Rabat;
        public int Cena;
        public int GIDNumer;
    }
    public class XLKontrahentInfo_20220
    {
        public int Wersja;
        public int Tryb;
        public string Akronim;
        public string KodP;
        public string Kraj;
        public string Miasto;
        public string Ulica;
        public string Wojewodztwo;
        public string Adres;
        public int GIDNumer;
    }
    public class XLZamkniecieKontrahentaInfo_20231
    {
        public int Wersja;
    }
    public class XLAdresInfo_20231
    {
        public int Wersja;
        public int Tryb;
        public int GIDNumer;
        public string Akronim;
        public string Nazwa1;
        public string Nazwa2;
        public string Nazwa3;
        public string NipE;
        public string NipPrefiks;
        public string Telefon1;
        public string EMail;
        public string KodP;
        public string Kraj;
        public string Miasto;
        public string Ulica;
        public int Wysylkowy;
        public int KntNumer;
        public int KntFirma;
        public int KntLp;
        public int KntTyp;
    }
    public class XLZamkniecieAdresuInfo_20231
    {
        public int Wersja;
    }
    public class XLTowarInfo_20231
    {
        public int Wersja;
        public string EAN;
        public string Symbol;
        public string Jm;
        public string Kod;
        public string Nazwa;
        public string Opis;
        public string GrupaPod;
        public string StawkaPod;
        public string GrupaPodSpr;
        public string StawkaPodSpr;
        public int Typ;
        public int TwGNumer;
        public int CenaSpr;
        public int GIDNumer;
    }
    public class XLZamkniecieTowaruInfo_20231
    {
        public int Wersja;
    }
    public class XLCenaInfo_20231
    {
        public int Wersja;
        public string Kod;
        public int Numer;
        public string Wartosc;
    }
    public class XLWydrukInfo_20231
    {
        public int Wersja;
        public int DrukujDoPliku;
        public int Wydruk;
        public int Zrodlo;
        public int Format;
        public string FiltrSQL;
        public string PlikDocelowy;
    }
}
