-- The program's database (SQLite), created by GuardoBO.Service.DbHelper when the file is missing.
-- Declared types follow Mono.Data.Sqlite's mapping: INT -> Int32, BIT -> Boolean, TINYINT -> Byte, DATETIME -> DateTime.

CREATE TABLE tbProgramConfig (
    ProgramConfigID INTEGER PRIMARY KEY AUTOINCREMENT,
    IsRequirePassword BIT NOT NULL DEFAULT 0,
    UserPassword NVARCHAR(100),
    IsMinimizeToTray BIT NOT NULL DEFAULT 1,
    IsShowSuperTooltips BIT NOT NULL DEFAULT 1,
    IsGlobalBlackListActive BIT NOT NULL DEFAULT 1,
    LastGlobalBlackListUpdateDate DATETIME NOT NULL DEFAULT '2000-01-01 00:00:00',
    IsDailyReport BIT NOT NULL DEFAULT 0,
    IsWeeklyReport BIT NOT NULL DEFAULT 0,
    ReportSendTime DATETIME NOT NULL DEFAULT '2000-01-01 08:00:00',
    WeeklyMailStartDay TINYINT NOT NULL DEFAULT 1,
    MailSmtpServer NVARCHAR(200),
    MailSmtpPort INT NOT NULL DEFAULT 25,
    MailIsSSL BIT NOT NULL DEFAULT 0,
    MailUserName NVARCHAR(200),
    MailPassword NVARCHAR(200),
    MailSenderName NVARCHAR(200),
    SenderMailAddress NVARCHAR(200),
    ReportRecieverMailAddress NVARCHAR(200),
    IsSendMailWhenServiceStopped BIT NOT NULL DEFAULT 0,
    IsSendMailWhenBlocked BIT NOT NULL DEFAULT 0,
    FailBlockCount INT NOT NULL DEFAULT 5,
    ClearAllEventsDay INT NOT NULL DEFAULT 30,
    ClearBlockLogMonths INT NOT NULL DEFAULT 3,
    BlockHours INT NOT NULL DEFAULT 24,
    AutoBlackListCount INT NOT NULL DEFAULT 3,
    AutoResetCounterHours INT NOT NULL DEFAULT 24,
    SocketServerPort INT NOT NULL DEFAULT 47800,
    SecurityKey NVARCHAR(100) NOT NULL DEFAULT 'GuardoLocalKey',
    IsURLScanProtectionOn BIT NOT NULL DEFAULT 0,
    IsAutoStartFirewall BIT NOT NULL DEFAULT 0,
    IsAddWhiteListedEventHistory BIT NOT NULL DEFAULT 0,
    IsAuditOnlyMode BIT NOT NULL DEFAULT 0,
    IsSendFails BIT NOT NULL DEFAULT 0,
    IsSendErrorReport BIT NOT NULL DEFAULT 0,
    IsOp1 BIT NOT NULL DEFAULT 0,
    LastDailyMailDate DATETIME NOT NULL DEFAULT '2000-01-01 00:00:00',
    LastWeeklyMailDate DATETIME NOT NULL DEFAULT '2000-01-01 00:00:00',
    LastSendFirewallBlockLogDate DATETIME NOT NULL DEFAULT '2000-01-01 00:00:00',
    IsTrial BIT NOT NULL DEFAULT 0,
    CustomerId NVARCHAR(100),
    ProductKey NVARCHAR(20),
    TrialStartDate DATETIME,
    TrialEndDate DATETIME
);

CREATE TABLE tbWhiteList (
    WhiteListID INTEGER PRIMARY KEY AUTOINCREMENT,
    IP NVARCHAR(50) NOT NULL,
    Description NVARCHAR(500)
);

CREATE TABLE tbLocalBlackList (
    LocalBlackListID INTEGER PRIMARY KEY AUTOINCREMENT,
    IP NVARCHAR(50) NOT NULL,
    Source NVARCHAR(200),
    Reason NVARCHAR(500),
    AddedDate DATETIME NOT NULL,
    IsActive BIT NOT NULL DEFAULT 1,
    IsRuleApplied BIT NOT NULL DEFAULT 0
);

CREATE TABLE tbGlobalBlackList (
    GlobalBlackListID INTEGER PRIMARY KEY AUTOINCREMENT,
    IP NVARCHAR(50) NOT NULL,
    Country NVARCHAR(100),
    AddedDate DATETIME NOT NULL,
    IsAllowed BIT NOT NULL DEFAULT 0,
    ReportCount INT NOT NULL DEFAULT 0,
    Description NVARCHAR(500)
);

CREATE TABLE tbDynamicBlockList (
    DynamicBlockListID INTEGER PRIMARY KEY AUTOINCREMENT,
    IPAddress NVARCHAR(50) NOT NULL,
    Source NVARCHAR(200),
    Reason NVARCHAR(500),
    ExpireDate DATETIME NOT NULL
);

CREATE TABLE tbLogWatcherRules (
    LogWatcherRuleID INTEGER PRIMARY KEY AUTOINCREMENT,
    ServiceName NVARCHAR(50) NOT NULL,
    IsActive BIT NOT NULL DEFAULT 1,
    Description NVARCHAR(500)
);

CREATE TABLE tbFirewallSchedules (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Name NVARCHAR(100) NOT NULL,
    StartTime DATETIME NOT NULL,
    EndTime DATETIME NOT NULL,
    IsActive BIT NOT NULL DEFAULT 1
);

CREATE TABLE tbEventHistory (
    EventHistoryRecordID INTEGER PRIMARY KEY AUTOINCREMENT,
    EventDate DATETIME NOT NULL,
    IPAddress NVARCHAR(50) NOT NULL,
    ServiceName NVARCHAR(50) NOT NULL,
    UserName NVARCHAR(200),
    Country NVARCHAR(100),
    IsResolved BIT NOT NULL DEFAULT 0
);

CREATE TABLE tbBlockLog (
    EventLogRecordID INTEGER PRIMARY KEY AUTOINCREMENT,
    BlockDate DATETIME NOT NULL,
    IPAddress NVARCHAR(50) NOT NULL,
    ServiceName NVARCHAR(50) NOT NULL,
    Country NVARCHAR(100),
    FailCount INT NOT NULL DEFAULT 0,
    IsResolved BIT NOT NULL DEFAULT 0
);

CREATE TABLE tbFirewallBlockLog (
    FirewallBlockLogID INTEGER PRIMARY KEY AUTOINCREMENT,
    BlockDate DATETIME NOT NULL,
    IPAddress NVARCHAR(50) NOT NULL,
    Port INT NOT NULL DEFAULT 0,
    Country NVARCHAR(100),
    IsResolved BIT NOT NULL DEFAULT 0
);

CREATE TABLE tbFailCounters (
    FailCounterID INTEGER PRIMARY KEY AUTOINCREMENT,
    IPAddress NVARCHAR(50) NOT NULL,
    LastFailDate DATETIME NOT NULL,
    FailCount INT NOT NULL DEFAULT 0
);

-- The one settings row: every column at its default (no product key, no trial).
INSERT INTO tbProgramConfig DEFAULT VALUES;
