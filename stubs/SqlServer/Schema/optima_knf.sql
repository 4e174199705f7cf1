-- Stand-in schema (stubs/SqlServer): the ERP Optima configuration database, as far as the project reads it.
CREATE SCHEMA CDN
GO
CREATE TABLE CDN.Konfig (Kon_KonId int IDENTITY(1,1) PRIMARY KEY, Kon_Numer int NOT NULL, Kon_Wartosc nvarchar(1024), Kon_Opis nvarchar(1024))
CREATE TABLE CDN.Operatorzy (Ope_OpeID int IDENTITY(1,1) PRIMARY KEY, Ope_Kod nvarchar(20) NOT NULL, Ope_Haslo nvarchar(50) DEFAULT '')
CREATE TABLE CDN.Kraje (Kra_KraId int IDENTITY(1,1) PRIMARY KEY, Kra_Kod nvarchar(3) NOT NULL, Kra_Nazwa nvarchar(100) NOT NULL)
INSERT INTO CDN.Konfig (Kon_Numer, Kon_Wartosc, Kon_Opis) VALUES (301, '23.00 2 PL', '23%'), (301, '8.00 2 PL', '8%'), (301, '5.00 2 PL', '5%'), (301, '0.00 2 PL', '0%')
INSERT INTO CDN.Kraje (Kra_Kod, Kra_Nazwa) VALUES ('PL', 'Polska'), ('DE', 'Niemcy'), ('CZ', 'Czechy')
