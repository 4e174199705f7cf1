/*
 * Runs a fixed, ordered array of T-SQL statements one after another on a single connection, built
 * from the connection string that Settings produces. The schema statement comes first because
 * every later object is created inside norbeza. Each statement carries its own existence guard
 * (SCHEMA_ID or OBJECT_ID), so the class needs no tracking of what was already applied. A failure
 * is logged and passed on to the caller, and objects created before the failing statement stay in
 * the database.
 */
using Models;
using System;
using System.Data.SqlClient;
using Utilities.ExtentionsMethods;

namespace Integrator_eCommerce
{
    /// <summary>
    /// Creates the program's own objects (schema norbeza) in the company database: the sync and
    /// pairing tables the queries read, the settings table and the seconds-to-date function.
    /// Each script checks first, so running it again changes nothing.
    /// </summary>
    public static class AktualizacjaSkryptowDB
    {
        /// <summary>
        /// CREATE SCHEMA and CREATE FUNCTION are wrapped in EXEC because T-SQL requires them to
        /// start their own batch, which an IF guard in front would otherwise prevent. For the same
        /// reason the date literal inside the function's EXEC string is written with doubled
        /// quotes. Worked value: CtiSeconds2Datetime(86400) gives 1990-01-02 00:00:00. The guards
        /// check names only, and OBJECT_ID with 'U' looks only at user tables, so an existing table
        /// keeps its columns whatever this script declares.
        /// </summary>
        private static readonly string[] Skrypty =
        {
            "IF SCHEMA_ID('norbeza') IS NULL EXEC('CREATE SCHEMA norbeza')",
            // Seconds counted from 1990-01-01, as the ERP stores modification times.
            "IF OBJECT_ID('norbeza.CtiSeconds2Datetime') IS NULL EXEC('CREATE FUNCTION norbeza.CtiSeconds2Datetime(@sekundy int) RETURNS datetime AS BEGIN RETURN DATEADD(second, @sekundy, ''1990-01-01'') END')",
            "IF OBJECT_ID('norbeza.CtiECommerceUstawienia', 'U') IS NULL CREATE TABLE norbeza.CtiECommerceUstawienia (EU_ID int IDENTITY(1,1) PRIMARY KEY, EU_Typ int NOT NULL, EU_Ustawienia nvarchar(max), EU_DataModyfikacji datetime)",
            "IF OBJECT_ID('norbeza.CtiECommerceSynchroTowary', 'U') IS NULL CREATE TABLE norbeza.CtiECommerceSynchroTowary (EST_ID int IDENTITY(1,1) PRIMARY KEY, EST_ErpID int NOT NULL, EST_ShopID int, EST_DataPrzeslania datetime, EST_DataPobrania datetime)",
            "IF OBJECT_ID('norbeza.CtiECommerceSynchroProducenci', 'U') IS NULL CREATE TABLE norbeza.CtiECommerceSynchroProducenci (ESP_ID int IDENTITY(1,1) PRIMARY KEY, ESP_ErpID int NOT NULL, ESP_ShopID int, ESP_DataModyfikacji datetime)",
            "IF OBJECT_ID('norbeza.CtiECommerceSynchroTwrGrupy', 'U') IS NULL CREATE TABLE norbeza.CtiECommerceSynchroTwrGrupy (ESG_ID int IDENTITY(1,1) PRIMARY KEY, ESG_ErpID int NOT NULL, ESG_ShopID int, ESG_ShopParentID int, ESG_DataModyfikacji datetime)",
            "IF OBJECT_ID('norbeza.CtiECommerceSynchroStanyMag', 'U') IS NULL CREATE TABLE norbeza.CtiECommerceSynchroStanyMag (ESM_ID int IDENTITY(1,1) PRIMARY KEY, ESM_TwrErpID int NOT NULL, ESM_StanMagErp decimal(15,4), ESM_MagShopID int, ESM_DataModyfikacji datetime)",
            "IF OBJECT_ID('norbeza.CtiECommerceSynchroTwrCeny', 'U') IS NULL CREATE TABLE norbeza.CtiECommerceSynchroTwrCeny (ESC_ID int IDENTITY(1,1) PRIMARY KEY, ESC_CenaErpID int, ESC_CenaShopID int, ESC_TwrErpID int, ESC_TwrShopID int, ESC_DataModyfikacji datetime)",
            "IF OBJECT_ID('norbeza.CtiECommerceSynchroZamowienia', 'U') IS NULL CREATE TABLE norbeza.CtiECommerceSynchroZamowienia (ESZ_ID int IDENTITY(1,1) PRIMARY KEY, ESZ_ErpID int, ESZ_ShopID int, ESZ_ShopStatusID int, ESZ_DataDodaniaDoErp datetime, ESZ_DataModyfikacji datetime, ESZ_Kierunek int, ESZ_ShopMarketplaceId int)",
            "IF OBJECT_ID('norbeza.CtiECommerceSynchroZdjecia', 'U') IS NULL CREATE TABLE norbeza.CtiECommerceSynchroZdjecia (ESZ_ID int IDENTITY(1,1) PRIMARY KEY, ESZ_ErpID int, ESZ_TwrErpId int, ESZ_Typ int, ESZ_Nazwa nvarchar(255), ESZ_DataModyfikacji datetime)",
            "IF OBJECT_ID('norbeza.CtiECommerceCenySparowane', 'U') IS NULL CREATE TABLE norbeza.CtiECommerceCenySparowane (EC_ID int IDENTITY(1,1) PRIMARY KEY, EC_ErpID int, EC_ShopID int, EC_ShopCenaTyp int, EC_Przelicznik decimal(15,4), EC_DataModyfikacji datetime)",
            "IF OBJECT_ID('norbeza.CtiECommerceMagazynySparowane', 'U') IS NULL CREATE TABLE norbeza.CtiECommerceMagazynySparowane (EM_ID int IDENTITY(1,1) PRIMARY KEY, EM_ErpID int, EM_ShopID int, EM_DataModyfikacji datetime)",
            "IF OBJECT_ID('norbeza.CtiECommerceStawkiVatSparowane', 'U') IS NULL CREATE TABLE norbeza.CtiECommerceStawkiVatSparowane (EV_ID int IDENTITY(1,1) PRIMARY KEY, EV_ErpID int, EV_ErpStawkaWartosc decimal(5,2), EV_ErpStawkaFlaga int, EV_ShopStawkaString nvarchar(50), EV_ShopStawkaWartosc decimal(5,2), EV_DataModyfikacji datetime)",
            "IF OBJECT_ID('norbeza.CtiECommerceWysylkaFaktur', 'U') IS NULL CREATE TABLE norbeza.CtiECommerceWysylkaFaktur (EWF_ID int IDENTITY(1,1) PRIMARY KEY, EWF_ErpID int, EWF_ShopID int, EWF_ZamErpID int, EWF_PrzeslanoWydruk bit, EWF_DataModyfikacji datetime)",
            "IF OBJECT_ID('norbeza.GalleRiaSynchroListyPrzew', 'U') IS NULL CREATE TABLE norbeza.GalleRiaSynchroListyPrzew (ESL_ID int IDENTITY(1,1) PRIMARY KEY, ESL_ZamErpID int, ESL_ZamShopID int, ESL_DataModyfikacji datetime, ESL_Kierunek int)",
            "IF OBJECT_ID('norbeza.CtiKontrahentGusDane', 'U') IS NULL CREATE TABLE norbeza.CtiKontrahentGusDane (KGD_ID int IDENTITY(1,1) PRIMARY KEY, KGD_Nip nvarchar(20), KGD_StatusNip nvarchar(100), KGD_Nazwa nvarchar(500), KGD_Wojewodztwo nvarchar(100), KGD_Powiat nvarchar(100), KGD_Gmina nvarchar(100), KGD_Miejscowosc nvarchar(100), KGD_KodPocztowy nvarchar(20), KGD_Ulica nvarchar(200), KGD_NrNieruchomosci nvarchar(50), KGD_NrLokalu nvarchar(50), KGD_Typ nvarchar(50), KGD_MiejscowoscPoczty nvarchar(100), KGD_Regon nvarchar(20), KGD_DataZakonczeniaDzialalnosci datetime, KGD_DataAktualizacjiDanych datetime)",
            "IF OBJECT_ID('norbeza.CtiKontrahentViesDane', 'U') IS NULL CREATE TABLE norbeza.CtiKontrahentViesDane (KVD_ID int IDENTITY(1,1) PRIMARY KEY, KVD_IsoKraj nvarchar(2), KVD_Nip nvarchar(20), KVD_Nazwa nvarchar(500), KVD_Miejscowosc nvarchar(100), KVD_KodPocztowy nvarchar(20), KVD_Ulica nvarchar(200), KVD_NrNieruchomosci nvarchar(50), KVD_NrLokalu nvarchar(50), KVD_DataAktualizacjiDanych datetime)",
        };

        /// <summary>
        /// Runs every script on the database named in the settings.
        /// </summary>
        public static void AktualizujSkryptyNaDB()
        {
            // No transaction wraps the scripts, so when one fails, the statements already run
            // remain applied and the later ones are skipped.
            try
            {
                // The using block closes the connection even when a script throws, before the
                // catch below logs the error.
                using (var polaczenie = new SqlConnection(Settings.GetInstance().UtworzConnectionStringDoDB()))
                {
                    // The connection is opened once and then shared by every command in the loop.
                    polaczenie.Open();
                    // Scripts execute in array order, so a new object that depends on another must
                    // be placed after it in Skrypty.
                    foreach (var skrypt in Skrypty)
                    {
                        // Each statement is sent as its own command and batch. The row count that
                        // ExecuteNonQuery returns is not used.
                        using (var polecenie = new SqlCommand(skrypt, polaczenie))
                            polecenie.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged here, and the bare throw that follows keeps the original
                // stack trace for the caller.
                ex.ErrorLog();
                throw;
            }
        }
    }
}
