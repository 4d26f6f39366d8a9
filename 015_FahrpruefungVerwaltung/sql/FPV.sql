-- Schema of the FPV database: the tables that the programs' SQL reads and writes.

-- Configuration values; CFG_Key 'DBVersion' holds the database's version (restore checks it).
CREATE TABLE [dbo].[app_cfg] (
    [CFG_Key] NVARCHAR(100) NOT NULL PRIMARY KEY,
    [CFG_Value] NVARCHAR(4000) NULL
)
GO
INSERT INTO [dbo].[app_cfg] ([CFG_Key], [CFG_Value]) VALUES (N'DBVersion', N'VIT_DB_30_003_000')
GO

-- Settings of the backup program (the largest database size after a restore).
CREATE TABLE [dbo].[Sync_Globals_Settings_Sicherung] (
    [VariableName] NVARCHAR(100) NOT NULL,
    [teilsystem] NVARCHAR(50) NOT NULL,
    [Einstellung] NVARCHAR(4000) NULL,
    [wert] NVARCHAR(100) NULL
)
GO

-- The schema version the programs accept (LocalStatics.MsSql.ConnectionStringValues.Database).
CREATE TABLE [dbo].[schemainfo] (
    [majorversion] INT NOT NULL,
    [minorversion] INT NOT NULL
)
GO
INSERT INTO [dbo].[schemainfo] ([majorversion], [minorversion]) VALUES (30, 3)
GO

-- System parameters by name (GlobalStatics.SYSPARAM_KEY_PRV, EidCommon.NameString) and subsystem
-- (SYSPARAM_TEILSYSTEME).
CREATE TABLE [dbo].[systemparameter] (
    [systemparameterid] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [name] NVARCHAR(100) NOT NULL,
    [teilsystem] NVARCHAR(50) NOT NULL DEFAULT N'Alle',
    [wert] NVARCHAR(4000) NULL,
    [beschreibung] NVARCHAR(400) NULL
)
GO
-- The web service's certificate (subject in LocalMachine\My).
INSERT INTO [dbo].[systemparameter] ([name], [teilsystem], [wert]) VALUES (N'CERTIFICATE_SUBJECT', N'AM', N'FPVService')
GO
-- ID Austria sign-in (EidAnmeldung): switched on, the client at the provider, the claim of the
-- bPK, the provider's and the IdToken service's addresses, the licence and the federal state.
INSERT INTO [dbo].[systemparameter] ([name], [wert]) VALUES (N'IstEidAktive', N'1')
GO
INSERT INTO [dbo].[systemparameter] ([name], [wert]) VALUES (N'EidClientId', N'fpv-client')
GO
INSERT INTO [dbo].[systemparameter] ([name], [wert]) VALUES (N'EidClientSecret', N'fpv-client-secret')
GO
INSERT INTO [dbo].[systemparameter] ([name], [wert]) VALUES (N'EidVerfahrensbereich', N'urn:pvpgvat:oidc.bpk')
GO
INSERT INTO [dbo].[systemparameter] ([name], [wert]) VALUES (N'EidIssuerUri', N'http://localhost:8080/eid')
GO
INSERT INTO [dbo].[systemparameter] ([name], [wert]) VALUES (N'EidAuthorizationEndpointUri', N'http://localhost:8080/eid/Authorize.ashx')
GO
INSERT INTO [dbo].[systemparameter] ([name], [wert]) VALUES (N'EidTokenEndpointUri', N'http://localhost:8080/eid/IdTokenService.asmx')
GO
INSERT INTO [dbo].[systemparameter] ([name], [wert]) VALUES (N'EidRedirectUri', N'http://localhost:8080/eid/IdTokenService.asmx')
GO
INSERT INTO [dbo].[systemparameter] ([name], [wert]) VALUES (N'FsLizenznummer', N'4711')
GO
INSERT INTO [dbo].[systemparameter] ([name], [wert]) VALUES (N'FsBundesland', N'1')
GO
-- The supervisor signed in, which EidAnmeldung updates (empty while none is, as a sign-off leaves them).
INSERT INTO [dbo].[systemparameter] ([name], [wert]) VALUES (N'Aufsichtsperson', N'')
GO
INSERT INTO [dbo].[systemparameter] ([name], [wert]) VALUES (N'Name', N'')
GO
INSERT INTO [dbo].[systemparameter] ([name], [wert]) VALUES (N'WorkstationName', N'')
GO
INSERT INTO [dbo].[systemparameter] ([name], [wert]) VALUES (N'BenutzerId', N'')
GO

-- The log of the web service, its clients and EidAnmeldung.
CREATE TABLE [dbo].[systemlog] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [meldungszeitpunkt] DATETIME NOT NULL,
    [klasse] NVARCHAR(255) NULL,
    [thread] NVARCHAR(50) NULL,
    [logger] INT NOT NULL,
    [meldung] NVARCHAR(2000) NULL,
    [applserver] NVARCHAR(2000) NULL,
    [meldungscode] NVARCHAR(2000) NULL,
    [PSUpload] BIT NOT NULL DEFAULT 0
)
GO

-- The subsystems (PCs and programs) with their version and online state.
CREATE TABLE [dbo].[TeilSysteme] (
    [PT_ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] NVARCHAR(100) NULL,
    [TeilSystem_Kennung] NVARCHAR(100) NOT NULL,
    [Komponenten_Version] NVARCHAR(50) NULL,
    [InstalledSince] DATETIME NULL,
    [Abgleich] DATETIME NULL,
    [Online] BIT NULL,
    [PCKontakt] DATETIME NULL
)
GO

-- The answers of a question version and their points (answer checking).
CREATE TABLE [dbo].[Fragen_Antwort] (
    [Antwort_ID] INT NOT NULL PRIMARY KEY,
    [Fragen_ID] INT NOT NULL,
    [Fragen_Version] INT NOT NULL
)
GO
CREATE TABLE [dbo].[Fragen_Antwort_Punkte] (
    [Antwort_ID] INT NOT NULL,
    [Punkte] INT NOT NULL,
    [Richtig] BIT NOT NULL
)
GO

-- The question catalogue: question versions with their details, their special-use lists, topic
-- groups and topics (exam building and question swapping).
CREATE TABLE [dbo].[tblSondernutzunName] (
    [id] INT NOT NULL PRIMARY KEY,
    [dtUntil] DATETIME NULL
)
GO
CREATE TABLE [dbo].[tblTNSondernutzungFrage] (
    [Frage_ID] INT NOT NULL,
    [Frage_version] INT NOT NULL,
    [sondernutzungID] INT NOT NULL,
    [sondernutzungVersion] INT NULL,
    [sondernutzungDtUntil] DATETIME NULL,
    [dtVon] DATETIME NOT NULL,
    [dtBis] DATETIME NULL,
    [hauptfrage_id] INT NULL,
    [hauptfrage_version] INT NULL,
    [in_pool] BIT NULL,
    [bIstDGSFrage] BIT NULL,
    [inr] INT NULL,
    [bTrennerSNZusatzFrage] BIT NULL,
    [inSchwierigkeitsklassen] INT NOT NULL,
    [video_chapter] INT NOT NULL DEFAULT 0,
    [Thema_id] INT NOT NULL,
    [Bezeichnung] NVARCHAR(400) NULL,
    [Seriennummer] INT NULL,
    [Zivil] INT NULL,
    [Richtig1] INT NULL,
    [Richtig2] INT NULL,
    [Richtig3] INT NULL,
    [Richtig4] INT NULL,
    [Aktiv] INT NULL,
    [BildKlein_ID] BIGINT NULL,
    [BildKleinAnimation_ID] BIGINT NULL,
    [BildGross_ID] BIGINT NULL,
    [BildGrossAnimation_ID] BIGINT NULL,
    [Video_ID] BIGINT NULL
)
GO
CREATE TABLE [dbo].[tblSNKatalogFrageThemagruppe] (
    [Frage_ID] INT NOT NULL,
    [Thematgruppen_ID] INT NOT NULL
)
GO
CREATE TABLE [dbo].[tblSNThemagruppenThema] (
    [Thema_id] INT NOT NULL,
    [themagruppen_id] INT NOT NULL,
    [dtGueltigAb] DATETIME NULL,
    [dtGueltigBis] DATETIME NULL
)
GO

-- Parameters of the workstation programs by key (ID) and subsystem; CertificateStoreManager keeps
-- the manufacturer, the federal state, the certificate service's URL and the certificate's serial.
CREATE TABLE [dbo].[SYSPARAM] (
    [ID] NVARCHAR(100) NOT NULL,
    [TEILSYSTEM] NVARCHAR(50) NOT NULL,
    [WERT] NVARCHAR(4000) NULL,
    PRIMARY KEY ([ID], [TEILSYSTEM])
)
GO
INSERT INTO [dbo].[SYSPARAM] ([ID], [TEILSYSTEM], [WERT]) VALUES (N'Benutzername', N'EPVWFS', N'')
GO
INSERT INTO [dbo].[SYSPARAM] ([ID], [TEILSYSTEM], [WERT]) VALUES (N'STANDORT_BUNDESLAND', N'EPVWFS', N'0')
GO
INSERT INTO [dbo].[SYSPARAM] ([ID], [TEILSYSTEM], [WERT]) VALUES (N'WFServerWebService', N'EPVWFS', N'http://localhost:8080/cert/CertificateService.asmx')
GO

-- The program's users (FPV_Benutzer) as EidAnmeldung reads them (fpv_benutzer_v), and the
-- supervisors with the day they are valid from.
CREATE TABLE [dbo].[FPV_Benutzer] (
    [ID] INT NOT NULL PRIMARY KEY,
    [Vorname] NVARCHAR(100) NULL,
    [Zuname] NVARCHAR(100) NULL,
    [BPK] NVARCHAR(200) NULL,
    [IstAdmin] BIT NOT NULL DEFAULT 0,
    [AdminUserIsUser] INT NULL
)
GO
CREATE VIEW [dbo].[fpv_benutzer_v] AS SELECT [ID] AS [BenutzerID], [Vorname], [Zuname], [BPK], [IstAdmin], [AdminUserIsUser] FROM [dbo].[FPV_Benutzer]
GO
CREATE TABLE [dbo].[aufsichtsperson] (
    [int_aufsicht_id] INT NOT NULL PRIMARY KEY,
    [idat_gueltig_von] DATETIME NOT NULL
)
GO
