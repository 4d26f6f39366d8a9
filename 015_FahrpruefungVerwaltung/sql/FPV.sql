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
