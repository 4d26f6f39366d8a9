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

-- System parameters by name (GlobalStatics.SYSPARAM_KEY_PRV) and subsystem (SYSPARAM_TEILSYSTEME).
CREATE TABLE [dbo].[systemparameter] (
    [systemparameterid] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [name] NVARCHAR(100) NOT NULL,
    [teilsystem] NVARCHAR(50) NOT NULL,
    [wert] NVARCHAR(4000) NULL
)
GO
-- The web service's certificate (subject in LocalMachine\My), its serial and the trusted root.
INSERT INTO [dbo].[systemparameter] ([name], [teilsystem], [wert]) VALUES (N'CERTIFICATE_SUBJECT', N'AM', N'FPVService')
GO
INSERT INTO [dbo].[systemparameter] ([name], [teilsystem], [wert]) VALUES (N'CERTSERIAL', N'COMMON', N'')
GO
INSERT INTO [dbo].[systemparameter] ([name], [teilsystem], [wert]) VALUES (N'EMRCAROOTSERIAL', N'COMMON', N'')
GO

-- The log of the web service and its clients.
CREATE TABLE [dbo].[Systemlog] (
    [ID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Zeitpunkt] DATETIME NOT NULL,
    [Methode] NVARCHAR(200) NULL,
    [MessageTyp] INT NOT NULL,
    [Datensatz] NVARCHAR(4000) NULL,
    [FehlerBeschreibung] NVARCHAR(4000) NULL,
    [FehlerStacktrace] NVARCHAR(4000) NULL,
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
