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
