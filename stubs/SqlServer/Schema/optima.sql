-- Stand-in schema (stubs/SqlServer): an ERP Optima company database, the tables, columns and
-- functions the project reads. $(KNF) is the configuration database's name.
CREATE SCHEMA CDN
GO
CREATE TABLE CDN.Towary (Twr_TwrId int IDENTITY(1,1) PRIMARY KEY, Twr_Kod nvarchar(50) NOT NULL, Twr_Nazwa nvarchar(255), Twr_EAN nvarchar(40),
  Twr_Opis nvarchar(max), Twr_Typ smallint DEFAULT 1, Twr_NieAktywny tinyint DEFAULT 0, Twr_Stawka decimal(5,2) DEFAULT 23, Twr_Flaga smallint DEFAULT 2,
  Twr_PrdID int, Twr_TwGGIDNumer int, Twr_TwCNumer int DEFAULT 1, Twr_TS_Mod datetime DEFAULT getdate(), Twr_JMWysCm decimal(15,2), Twr_JMDlugCm decimal(15,2),
  Twr_JMSzerCm decimal(15,2), Twr_WagaKG decimal(15,4), Twr_KodDostawcy nvarchar(50), Twr_NumerKat nvarchar(50), Twr_JM nvarchar(20), Twr_Produkt tinyint DEFAULT 0,
  Twr_StawkaZak decimal(5,2) DEFAULT 23, Twr_FlagaZak smallint DEFAULT 2)
CREATE TABLE CDN.TwrCeny (TwC_TwCID int IDENTITY(1,1) PRIMARY KEY, TwC_TwrID int NOT NULL, TwC_TwCNumer int NOT NULL, TwC_Typ smallint DEFAULT 1, TwC_Wartosc decimal(15,4) DEFAULT 0)
CREATE TABLE CDN.DefCeny (DfC_DfCId int IDENTITY(1,1) PRIMARY KEY, DfC_Nazwa nvarchar(40), DfC_Waluta nvarchar(3) DEFAULT '', DfC_Nieaktywna tinyint, DfC_LP int)
CREATE TABLE CDN.DefAtrybuty (DeA_DeAId int IDENTITY(1,1) PRIMARY KEY, DeA_Kod nvarchar(50), DeA_Nazwa nvarchar(100), DeA_Typ smallint DEFAULT 1, DeA_Format smallint DEFAULT 1)
CREATE TABLE CDN.TwrAtrybuty (TwA_TwAId int IDENTITY(1,1) PRIMARY KEY, TwA_TwrId int, TwA_DeAId int, TwA_WartoscTxt nvarchar(1024), TwA_DABID int)
CREATE TABLE CDN.DaneBinarne (DAB_DABID int IDENTITY(1,1) PRIMARY KEY, DAB_Ts_Mod datetime DEFAULT getdate(), DAB_Nazwa nvarchar(255), DAB_Dane varbinary(max))
CREATE TABLE CDN.DokAtrybuty (DAt_DAtID int IDENTITY(1,1) PRIMARY KEY, DAt_TrNId int, DAt_DeAId int, DAt_Kod nvarchar(50), DAt_WartoscTxt nvarchar(1024))
CREATE TABLE CDN.DokDefinicje (DDf_DDfID int IDENTITY(1,1) PRIMARY KEY, DDf_Symbol nvarchar(10), DDf_Klasa int, DDf_Nieaktywna tinyint DEFAULT 0, DDf_Numeracja nvarchar(100))
CREATE TABLE CDN.FormyPlatnosci (FPl_FPlId int IDENTITY(1,1) PRIMARY KEY, FPl_Nazwa nvarchar(40), FPl_NieAktywny tinyint DEFAULT 0)
CREATE TABLE CDN.Grupy (Gru_GruID int IDENTITY(1,1) PRIMARY KEY, Gru_Nazwa nvarchar(50), Gru_Typ int)
CREATE TABLE CDN.Kontrahenci (Knt_KntId int IDENTITY(1,1) PRIMARY KEY, Knt_Kod nvarchar(50), Knt_Email nvarchar(255), Knt_Nip nvarchar(20), Knt_NipPelny nvarchar(20), Knt_Nieaktywny tinyint DEFAULT 0,
  Knt_Nazwa1 nvarchar(255), Knt_Telefon nvarchar(50), Knt_NipKraj nvarchar(3), Knt_Ulica nvarchar(100), Knt_KodPocztowy nvarchar(10), Knt_Miasto nvarchar(50), Knt_Kraj nvarchar(50), Knt_PodatekVat smallint DEFAULT 0,
  Knt_Nazwa2 nvarchar(255), Knt_Nazwa3 nvarchar(255), Knt_NrDomu nvarchar(20), Knt_NrLokalu nvarchar(20), Knt_Wojewodztwo nvarchar(50), Knt_Export smallint DEFAULT 0, Knt_Finalny smallint DEFAULT 0, Knt_FPlId int)
CREATE TABLE CDN.Magazyny (Mag_MagId int IDENTITY(1,1) PRIMARY KEY, Mag_Symbol nvarchar(20), Mag_Nazwa nvarchar(50), Mag_NieAktywny tinyint DEFAULT 0)
CREATE TABLE CDN.Producenci (Prd_PrdId int IDENTITY(1,1) PRIMARY KEY, Prd_Kod nvarchar(50), Prd_Nazwa nvarchar(255))
CREATE TABLE CDN.TraNag (TrN_TrNID int IDENTITY(1,1) PRIMARY KEY, TrN_TypDokumentu int, TrN_Rodzaj int, TrN_Bufor smallint DEFAULT 0, TrN_Anulowany smallint DEFAULT 0,
  TrN_NumerPelny nvarchar(50), TrN_DataWys datetime, TrN_TS_Zal datetime DEFAULT getdate(), TrN_Waluta nvarchar(3) DEFAULT '', TrN_Opis nvarchar(max), TrN_FPlId int,
  TrN_NrListuPrzewozowego nvarchar(100), TrN_NrListuPrzewozowegoTypKuriera int, TrN_OdbEmail nvarchar(255), TrN_OdbTelefon nvarchar(50),
  TrN_OdbNazwa1 nvarchar(255), TrN_OdbNazwa2 nvarchar(255), TrN_OdbNazwa3 nvarchar(255), TrN_OdbUlica nvarchar(100), TrN_OdbNrDomu nvarchar(20), TrN_OdbNrLokalu nvarchar(20),
  TrN_OdbMiasto nvarchar(50), TrN_OdbKodPocztowy nvarchar(10), TrN_OdbKraj nvarchar(50), TrN_PodNipE nvarchar(20),
  TrN_PodNazwa1 nvarchar(255), TrN_PodNazwa2 nvarchar(255), TrN_PodNazwa3 nvarchar(255), TrN_PodUlica nvarchar(100), TrN_PodNrDomu nvarchar(20), TrN_PodNrLokalu nvarchar(20),
  TrN_PodMiasto nvarchar(50), TrN_PodKodPocztowy nvarchar(10), TrN_PodKraj nvarchar(50),
  TrN_NumerNr int, TrN_NumerObcy nvarchar(50), TrN_PodmiotID int, TrN_OdbID int, TrN_MagZrdId int, TrN_DataDok datetime, TrN_OdbNipE nvarchar(20),
  TrN_OdbWojewodztwo nvarchar(50), TrN_PodWojewodztwo nvarchar(50), TrN_MagDocId int, TrN_KatID int)
CREATE TABLE CDN.TraElem (TrE_TrEID int IDENTITY(1,1) PRIMARY KEY, TrE_TrNId int, TrE_TwrId int, TrE_TwrKod nvarchar(50), TrE_TwrNazwa nvarchar(255), TrE_TwrEAN nvarchar(40),
  TrE_TwrTyp smallint, TrE_Ilosc decimal(15,4), TrE_WartoscBruttoWal decimal(15,2), TrE_Stawka decimal(5,2), TrE_Flaga smallint, TrE_MagId int,
  TrE_Lp int, TrE_Cena0WD decimal(15,4), TrE_WartoscNettoWal decimal(15,2), TrE_Rabat decimal(5,2) DEFAULT 0)
-- links between documents (an order and the invoices or receipts made from it), read by CDN.powiazania
CREATE TABLE CDN.TraNagRelacje (TrR_TrRID int IDENTITY(1,1) PRIMARY KEY, TrR_TrNId int NOT NULL, TrR_RelTrNId int NOT NULL)
CREATE TABLE CDN.TwrGrupy (TwG_TwGID int IDENTITY(1,1) PRIMARY KEY, TwG_GIDNumer int, TwG_GrONumer int, TwG_GidTyp smallint, TwG_Kod nvarchar(50), TwG_Nazwa nvarchar(255), TwG_CzasModyfikacji int)
CREATE TABLE CDN.TwrIlosci (TwI_TwIId int IDENTITY(1,1) PRIMARY KEY, TwI_TwrId int, TwI_MagId int, TwI_Data datetime, TwI_Ilosc decimal(15,4) DEFAULT 0, TwI_Rezerwacje decimal(15,4) DEFAULT 0,
  TwI_Zamowienia decimal(15,4) DEFAULT 0, TwI_Braki decimal(15,4) DEFAULT 0, TwI_Wartosc decimal(15,2) DEFAULT 0)
CREATE TABLE CDN.TwrJezykObcy (TwrJ_TwrJID int IDENTITY(1,1) PRIMARY KEY, TwrJ_TwrID int, TwrJ_JezykID int, TwrJ_eSklepID int, TwrJ_NazwaHTML nvarchar(max), TwrJ_OpisHTML nvarchar(max))
CREATE TABLE CDN.TwrStawkiVAT (TwV_TwVID int IDENTITY(1,1) PRIMARY KEY, TwV_TwrId int, TwV_KodKraju nvarchar(3))
CREATE TABLE CDN.Firma (Fir_FirID int IDENTITY(1,1) PRIMARY KEY, Fir_Numer int, Fir_Wartosc nvarchar(1024))
CREATE TABLE CDN.Kategorie (Kat_KatID int IDENTITY(1,1) PRIMARY KEY, Kat_KodSzczegol nvarchar(50))
-- what a new company holds: the root product group (its parent is negative), a unit, the document definitions of the invoice, receipt and order classes,
-- a warehouse and an active sale price definition
INSERT INTO CDN.TwrGrupy (TwG_GIDNumer, TwG_GrONumer, TwG_GidTyp, TwG_Kod, TwG_Nazwa, TwG_CzasModyfikacji) VALUES (0, -1, -16, 'Grupy', 'Grupy', 0)
INSERT INTO CDN.Grupy (Gru_Nazwa, Gru_Typ) VALUES ('szt.', 32)
INSERT INTO CDN.DokDefinicje (DDf_Symbol, DDf_Klasa) VALUES ('FA', 302), ('PA', 305), ('RO', 308)
INSERT INTO CDN.Magazyny (Mag_Symbol, Mag_Nazwa) VALUES ('MAGAZYN', 'Magazyn główny')
INSERT INTO CDN.DefCeny (DfC_Nazwa, DfC_LP) VALUES ('Detaliczna', 1)
GO
CREATE FUNCTION CDN.BazaKonfiguracyjna() RETURNS nvarchar(128) AS BEGIN RETURN '$(KNF)' END
GO
-- documents linked to document @id (of type @typ), in either direction
CREATE FUNCTION CDN.powiazania(@id int, @typ int) RETURNS TABLE AS RETURN (
  SELECT n.TrN_TrNID, n.TrN_TypDokumentu FROM CDN.TraNagRelacje r JOIN CDN.TraNag n ON n.TrN_TrNID = r.TrR_RelTrNId
    WHERE r.TrR_TrNId = @id AND EXISTS (SELECT 1 FROM CDN.TraNag s WHERE s.TrN_TrNID = @id AND s.TrN_TypDokumentu = @typ)
  UNION
  SELECT n.TrN_TrNID, n.TrN_TypDokumentu FROM CDN.TraNagRelacje r JOIN CDN.TraNag n ON n.TrN_TrNID = r.TrR_TrNId
    WHERE r.TrR_RelTrNId = @id AND EXISTS (SELECT 1 FROM CDN.TraNag s WHERE s.TrN_TrNID = @id AND s.TrN_TypDokumentu = @typ))
