-- Stand-in schema (stubs/SqlServer): an ERP XL company database, the tables, columns and
-- functions the project reads. Dates in ..._Data* columns are Clarion day numbers, modification
-- times (..._CzasModyfikacji, Twr_LastModL) are seconds since 1990-01-01.
CREATE SCHEMA CDN
GO
CREATE TABLE CDN.TwrKarty (Twr_GIDNumer int IDENTITY(1,1) PRIMARY KEY, Twr_GIDTyp smallint DEFAULT 16, Twr_GIDFirma int DEFAULT 1, Twr_Kod nvarchar(40) NOT NULL,
  Twr_Nazwa nvarchar(255), Twr_Nazwa1 nvarchar(255), Twr_EAN nvarchar(40), Twr_Typ smallint DEFAULT 1, Twr_Archiwalny smallint DEFAULT 0, Twr_Jm nvarchar(8) DEFAULT 'szt.',
  Twr_Katalog nvarchar(40), Twr_CenaSpr smallint DEFAULT 1, Twr_StawkaPod decimal(5,2) DEFAULT 23, Twr_StawkaPodSpr decimal(5,2) DEFAULT 23, Twr_FlagaVat smallint DEFAULT 2,
  Twr_FlagaVatSpr smallint DEFAULT 2, Twr_PrdNumer int DEFAULT 0, Twr_PrdTyp smallint DEFAULT 0, Twr_PrdFirma int DEFAULT 0, Twr_LastModL int DEFAULT 0,
  Twr_WagaBrutto decimal(15,4), Twr_Opis nvarchar(max), Twr_KodDostawcy nvarchar(40), Twr_NumerKat nvarchar(40), Twr_GrupaPod nvarchar(2) DEFAULT 'A', Twr_GrupaPodSpr nvarchar(2) DEFAULT 'A')
CREATE TABLE CDN.TwrCeny (TwC_ID int IDENTITY(1,1) PRIMARY KEY, TwC_TwrNumer int, TwC_TwrTyp smallint DEFAULT 16, TwC_TwrFirma int DEFAULT 1, TwC_TwrLp int, TwC_TcnId int,
  TwC_Waluta nvarchar(3) DEFAULT 'PLN', TwC_Wartosc decimal(15,4) DEFAULT 0, TwC_CzasModyfikacji int DEFAULT 0)
CREATE TABLE CDN.TwrCenyNag (TCN_Id int IDENTITY(1,1) PRIMARY KEY, TCN_Nazwa nvarchar(40), TCN_RodzajCeny smallint DEFAULT 1, TCN_DataOd int DEFAULT 0, TCN_WalutaCenySprzedazy nvarchar(3) DEFAULT 'PLN')
CREATE TABLE CDN.Atrybuty (Atr_Id int IDENTITY(1,1) PRIMARY KEY, Atr_AtkId int, Atr_ObiNumer int, Atr_OBITyp smallint, Atr_OBIFirma int DEFAULT 1, Atr_OBILp int DEFAULT 0, Atr_OBISubLp int DEFAULT 0, Atr_Wartosc nvarchar(1024))
CREATE TABLE CDN.AtrybutyKlasy (AtK_ID int IDENTITY(1,1) PRIMARY KEY, AtK_Nazwa nvarchar(40), AtK_Typ smallint DEFAULT 1)
CREATE TABLE CDN.AtrybutyObiekty (AtO_Id int IDENTITY(1,1) PRIMARY KEY, AtO_AtKId int, AtO_GIDTyp smallint)
CREATE TABLE CDN.DaneBinarne (DAB_ID int IDENTITY(1,1) PRIMARY KEY, DAB_TypId int, DAB_CzasModyfikacji int, DAB_Nazwa nvarchar(255), DAB_Dane varbinary(max))
CREATE TABLE CDN.DaneObiekty (DAO_Id int IDENTITY(1,1) PRIMARY KEY, DAO_DABId int, DAO_ObiNumer int, DAO_ObiTyp smallint)
CREATE TABLE CDN.DokDefinicje (Dok_Id int IDENTITY(1,1) PRIMARY KEY, Dok_GIDTyp smallint)
CREATE TABLE CDN.DokRelacje (DoR_Id int, DoR_MSTyp smallint, DoR_MSNumer int)
CREATE TABLE CDN.Serie (SER_GIDNumer int IDENTITY(1,1) PRIMARY KEY, SER_Nazwa nvarchar(5))
CREATE TABLE CDN.OpeKarty (Ope_GIDNumer int IDENTITY(1,1) PRIMARY KEY, Ope_Ident nvarchar(20) NOT NULL, Ope_Haslo nvarchar(50) DEFAULT '')
CREATE TABLE CDN.KntKarty (Knt_GIDNumer int IDENTITY(1,1) PRIMARY KEY, Knt_GIDTyp smallint DEFAULT 32, Knt_GIDFirma int DEFAULT 1, Knt_Akronim nvarchar(20), Knt_Archiwalny smallint DEFAULT 0,
  Knt_Nazwa1 nvarchar(50) DEFAULT '', Knt_Nazwa2 nvarchar(50) DEFAULT '', Knt_Nazwa3 nvarchar(50) DEFAULT '', Knt_Nip nvarchar(13) DEFAULT '', Knt_NipE nvarchar(20) DEFAULT '',
  Knt_NipPrefiks nvarchar(2) DEFAULT '', Knt_EMail nvarchar(255) DEFAULT '', Knt_Telefon1 nvarchar(30) DEFAULT '', Knt_Ulica nvarchar(30) DEFAULT '', Knt_Adres nvarchar(30) DEFAULT '',
  Knt_Miasto nvarchar(30) DEFAULT '', Knt_KodP nvarchar(10) DEFAULT '', Knt_Kraj nvarchar(2) DEFAULT 'PL', Knt_Wojewodztwo nvarchar(20) DEFAULT '', Knt_ExpoKraj smallint DEFAULT 0,
  Knt_WSTO smallint DEFAULT 0, Knt_FormaPl smallint DEFAULT 0, Knt_Rabat decimal(5,2) DEFAULT 0, Knt_Cena smallint DEFAULT 0, Knt_Status smallint DEFAULT 0, Knt_PlatnikVat smallint DEFAULT 0)
CREATE TABLE CDN.KntAdresy (KnA_GIDNumer int IDENTITY(1,1) PRIMARY KEY, KnA_KntNumer int, KnA_KntTyp smallint DEFAULT 32, KnA_Nazwa1 nvarchar(50) DEFAULT '', KnA_Nazwa2 nvarchar(50) DEFAULT '',
  KnA_Nazwa3 nvarchar(50) DEFAULT '', KnA_Ulica nvarchar(30) DEFAULT '', KnA_Miasto nvarchar(30) DEFAULT '', KnA_KodP nvarchar(10) DEFAULT '', KnA_Akronim nvarchar(20) DEFAULT '',
  KnA_NipE nvarchar(20) DEFAULT '', KnA_NipPrefiks nvarchar(2) DEFAULT '', KnA_Telefon1 nvarchar(30) DEFAULT '', KnA_EMail nvarchar(255) DEFAULT '', KnA_Kraj nvarchar(2) DEFAULT 'PL', KnA_Wysylkowy smallint DEFAULT 0)
CREATE TABLE CDN.KntOpisy (KnO_KntTyp smallint, KnO_KntFirma int, KnO_KntNumer int, KnO_KntLp int, KnO_Typ smallint, KnO_Opis nvarchar(max))
CREATE TABLE CDN.Konfig (Kon_Lp int IDENTITY(1,1) PRIMARY KEY, Kon_Numer int, Kon_Wartosc nvarchar(1024), Kon_Archiwalny smallint DEFAULT 0)
CREATE TABLE CDN.Magazyny (MAG_GIDNumer int IDENTITY(1,1) PRIMARY KEY, MAG_Kod nvarchar(10), MAG_Nazwa nvarchar(30), Mag_Zablokowany smallint DEFAULT 0)
CREATE TABLE CDN.Nazwy (Naz_GIDTyp smallint, Naz_GIDLp int, Naz_Nazwa nvarchar(40), Naz_Nazwa1 nvarchar(40), Naz_Archiwalny smallint DEFAULT 0)
CREATE TABLE CDN.TraNag (TrN_GIDNumer int IDENTITY(1,1) PRIMARY KEY, TrN_GIDTyp smallint, TrN_GIDFirma int DEFAULT 1, TrN_GIDLp int DEFAULT 0, TrN_SpiNumer int DEFAULT 0,
  TrN_SpiTyp smallint DEFAULT 0, TrN_SpiFirma int DEFAULT 0, TrN_SpiLp int DEFAULT 0, TrN_Stan smallint DEFAULT 1, TrN_ZaNNumer int DEFAULT 0, TrN_ZaNTyp smallint DEFAULT 0,
  TrN_TrNTyp smallint DEFAULT 0, TrN_TrNNumer int, TrN_TrNRok smallint, TrN_TrNSeria nvarchar(5) DEFAULT '', TrN_TrNMiesiac smallint DEFAULT 0, TrN_KntNumer int, TrN_KntTyp smallint DEFAULT 32,
  TrN_KnDNumer int, TrN_Korekta smallint DEFAULT 0, TrN_DokumentObcy nvarchar(40) DEFAULT '', TrN_Waluta nvarchar(3) DEFAULT 'PLN', TrN_Opis nvarchar(max), TrN_FlagaNB nvarchar(1) DEFAULT 'N',
  TrN_Data2 int, TrN_Anulowany smallint DEFAULT 0)
CREATE TABLE CDN.TraElem (TrE_GIDNumer int, TrE_GIDTyp smallint, TrE_GIDLp int, TrE_TwrNumer int, TrE_TwrKod nvarchar(40), TrE_TwrNazwa nvarchar(255), TrE_Ilosc decimal(15,4),
  TrE_Cena decimal(15,4), TrE_Wartosc decimal(15,2), TrE_StawkaPod decimal(5,2), TrE_Rabat decimal(5,2) DEFAULT 0, TrE_Opis nvarchar(max))
CREATE TABLE CDN.TwrGrupy (TwG_GIDNumer int, TwG_GIDTyp smallint, TwG_GrONumer int, TwG_Kod nvarchar(40), TwG_Nazwa nvarchar(255), TwG_CzasModyfikacji int DEFAULT 0)
CREATE TABLE CDN.TwrOpisy (TwO_TwrNumer int, TwO_Jezyk smallint DEFAULT 0, TwO_Opis nvarchar(max))
-- stock per item and warehouse, summed by CDN.DokSumaStanowTowaru
CREATE TABLE CDN.TwrZasoby (TwZ_Id int IDENTITY(1,1) PRIMARY KEY, TwZ_TwrNumer int, TwZ_MagNumer int, TwZ_Ilosc decimal(15,4) DEFAULT 0)
CREATE TABLE CDN.ZamNag (ZaN_GIDNumer int IDENTITY(1,1) PRIMARY KEY, ZaN_GIDTyp smallint DEFAULT 960, ZaN_ZamTyp smallint DEFAULT 1280, ZaN_Rodzaj smallint DEFAULT 4, ZaN_Stan smallint DEFAULT 1,
  ZaN_DataWystawienia int, ZaN_Waluta nvarchar(3) DEFAULT 'PLN', ZaN_FormaNazwa nvarchar(30), ZaN_FlagaNB nvarchar(1) DEFAULT 'N', ZaN_KntNumer int, ZaN_KntTyp smallint DEFAULT 32,
  ZaN_KnDNumer int, ZaN_ZamNumer int, ZaN_ZamRok smallint, ZaN_ZamSeria nvarchar(5) DEFAULT '', ZaN_ZamMiesiac smallint DEFAULT 0, ZaN_GIDFirma int DEFAULT 1, ZaN_DokumentObcy nvarchar(40) DEFAULT '',
  ZaN_FormaNr smallint DEFAULT 0, ZaN_AdwTyp smallint DEFAULT 0, ZaN_AdwNumer int DEFAULT 0, ZaN_MagNumer int DEFAULT 0)
CREATE TABLE CDN.ZamElem (ZaE_GIDNumer int, ZaE_GIDTyp smallint DEFAULT 960, ZaE_GIDLp int DEFAULT 1, ZaE_TwrNumer int, ZaE_TwrKod nvarchar(40), ZaE_TwrNazwa nvarchar(255), ZaE_TwrTyp smallint DEFAULT 1,
  ZaE_Ilosc decimal(15,4), ZaE_CenaUzgodniona decimal(15,4), ZaE_StawkaPod decimal(5,2), ZaE_FlagaVAT smallint DEFAULT 2, ZaE_FlagaNB nvarchar(1) DEFAULT 'N', ZaE_MagNumer int, ZaE_Opis nvarchar(max))
CREATE TABLE CDN.ZaNOpisy (ZnO_ZamNumer int, ZnO_Opis nvarchar(max))
CREATE TABLE CDN.Firma (Frm_GIDNumer int IDENTITY(1,1) PRIMARY KEY, Frm_Nazwa1 nvarchar(50), Frm_Nazwa2 nvarchar(50), Frm_Nazwa3 nvarchar(50), Frm_NIP nvarchar(20), Frm_Miasto nvarchar(30), Frm_Ulica nvarchar(30))
-- what a new company holds: the root product group (its parent is negative), a unit (names of type 144), the VAT rates (type 624: '<group> <rate>',
-- '<rate> <flag×10>'), a warehouse and a gross sale price (its kind, type 64, has N or B as the 11th character)
INSERT INTO CDN.TwrGrupy (TwG_GIDNumer, TwG_GIDTyp, TwG_GrONumer, TwG_Kod, TwG_Nazwa) VALUES (0, -16, -1, 'Grupy', 'Grupy')
INSERT INTO CDN.Nazwy (Naz_GIDTyp, Naz_GIDLp, Naz_Nazwa, Naz_Nazwa1) VALUES (144, 1, 'szt.', ''),
  (624, 1, 'A 23,00', '23.00 20'), (624, 2, 'B 8,00', '8.00 20'), (624, 3, 'C 5,00', '5.00 20'), (624, 4, 'D 0,00', '0.00 20'), (64, 1, 'Brutto    B', 'B')
INSERT INTO CDN.Magazyny (MAG_Kod, MAG_Nazwa) VALUES ('MAG', 'Magazyn główny')
INSERT INTO CDN.TwrCenyNag (TCN_Nazwa, TCN_RodzajCeny) VALUES ('Detaliczna', 1)
GO
-- @flag 0: @ts is a Clarion day number; otherwise seconds since 1990-01-01
CREATE FUNCTION CDN.TsToDate(@ts int, @flag int) RETURNS datetime AS BEGIN
  RETURN CASE WHEN @flag = 0 THEN DATEADD(day, @ts, '1800-12-28') ELSE DATEADD(second, @ts, '1990-01-01') END
END
GO
CREATE FUNCTION CDN.DokMapTypDokumentu(@gidTyp int, @zamTyp int, @rodzaj int) RETURNS int AS BEGIN
  RETURN CASE WHEN @gidTyp = 960 THEN @zamTyp ELSE @gidTyp END
END
GO
-- document number such as FS-12/24/A from type, number, year, series and month
CREATE FUNCTION CDN.NumerDokumentu(@gidTyp int, @spiTyp int, @trnTyp int, @numer int, @rok int, @seria nvarchar(5), @miesiac int) RETURNS nvarchar(40) AS BEGIN
  RETURN CASE @gidTyp WHEN 2033 THEN 'FS' WHEN 2001 THEN 'WZ' WHEN 2034 THEN 'PA' WHEN 2041 THEN 'FSK' WHEN 1280 THEN 'ZS' WHEN 1152 THEN 'ZZ' ELSE 'DOK' END
    + '-' + CAST(@numer AS nvarchar(10)) + '/' + RIGHT(CAST(@rok AS nvarchar(4)), 2)
    + CASE WHEN @miesiac > 0 THEN '/' + RIGHT('0' + CAST(@miesiac AS nvarchar(2)), 2) ELSE '' END
    + CASE WHEN ISNULL(@seria, '') <> '' THEN '/' + @seria ELSE '' END
END
GO
-- stock of item @twrNumer in warehouse @magNumer, as 'quantity:'
CREATE FUNCTION CDN.DokSumaStanowTowaru(@a1 int, @a2 int, @twrNumer int, @twrTyp int, @a5 int, @a6 int, @a7 int, @a8 int, @magNumer int, @a10 int, @a11 int, @a12 int,
  @data int, @a14 int, @a15 int, @a16 int, @a17 int, @a18 int, @a19 int, @a20 int, @a21 int, @a22 int, @a23 int) RETURNS nvarchar(40) AS BEGIN
  RETURN CAST((SELECT ISNULL(SUM(TwZ_Ilosc), 0) FROM CDN.TwrZasoby WHERE TwZ_TwrNumer = @twrNumer AND TwZ_MagNumer = @magNumer) AS nvarchar(30)) + ':'
END
