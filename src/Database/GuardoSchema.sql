-- The program's database (SQL Server Compact), created by GuardoBO.Service.DbHelper when the file is missing.
-- DbHelper runs it one statement at a time, split at each semicolon.

CREATE TABLE tbProgramConfig (
    ProgramConfigID INT IDENTITY(1,1) PRIMARY KEY,
    IsRequirePassword BIT DEFAULT 0 NOT NULL,
    UserPassword NVARCHAR(100),
    IsMinimizeToTray BIT DEFAULT 1 NOT NULL,
    IsShowSuperTooltips BIT DEFAULT 1 NOT NULL,
    IsGlobalBlackListActive BIT DEFAULT 1 NOT NULL,
    LastGlobalBlackListUpdateDate DATETIME DEFAULT '2000-01-01 00:00:00' NOT NULL,
    IsDailyReport BIT DEFAULT 0 NOT NULL,
    IsWeeklyReport BIT DEFAULT 0 NOT NULL,
    ReportSendTime DATETIME DEFAULT '2000-01-01 08:00:00' NOT NULL,
    WeeklyMailStartDay TINYINT DEFAULT 1 NOT NULL,
    MailSmtpServer NVARCHAR(200),
    MailSmtpPort INT DEFAULT 25 NOT NULL,
    MailIsSSL BIT DEFAULT 0 NOT NULL,
    MailUserName NVARCHAR(200),
    MailPassword NVARCHAR(200),
    MailSenderName NVARCHAR(200),
    SenderMailAddress NVARCHAR(200),
    ReportRecieverMailAddress NVARCHAR(200),
    IsSendMailWhenServiceStopped BIT DEFAULT 0 NOT NULL,
    IsSendMailWhenBlocked BIT DEFAULT 0 NOT NULL,
    FailBlockCount INT DEFAULT 5 NOT NULL,
    ClearAllEventsDay INT DEFAULT 30 NOT NULL,
    ClearBlockLogMonths INT DEFAULT 3 NOT NULL,
    BlockHours INT DEFAULT 24 NOT NULL,
    AutoBlackListCount INT DEFAULT 3 NOT NULL,
    AutoResetCounterHours INT DEFAULT 24 NOT NULL,
    SocketServerPort INT DEFAULT 47800 NOT NULL,
    SecurityKey NVARCHAR(100) DEFAULT 'GuardoLocalKey' NOT NULL,
    IsURLScanProtectionOn BIT DEFAULT 0 NOT NULL,
    IsAutoStartFirewall BIT DEFAULT 0 NOT NULL,
    IsAddWhiteListedEventHistory BIT DEFAULT 0 NOT NULL,
    IsAuditOnlyMode BIT DEFAULT 0 NOT NULL,
    IsSendFails BIT DEFAULT 0 NOT NULL,
    IsSendErrorReport BIT DEFAULT 0 NOT NULL,
    IsOp1 BIT DEFAULT 0 NOT NULL,
    LastDailyMailDate DATETIME DEFAULT '2000-01-01 00:00:00' NOT NULL,
    LastWeeklyMailDate DATETIME DEFAULT '2000-01-01 00:00:00' NOT NULL,
    LastSendFirewallBlockLogDate DATETIME DEFAULT '2000-01-01 00:00:00' NOT NULL,
    IsTrial BIT DEFAULT 0 NOT NULL,
    CustomerId NVARCHAR(100),
    ProductKey NVARCHAR(20),
    TrialStartDate DATETIME,
    TrialEndDate DATETIME
);

CREATE TABLE tbWhiteList (
    WhiteListID INT IDENTITY(1,1) PRIMARY KEY,
    IP NVARCHAR(50) NOT NULL,
    Description NVARCHAR(500)
);

CREATE TABLE tbLocalBlackList (
    LocalBlackListID INT IDENTITY(1,1) PRIMARY KEY,
    IP NVARCHAR(50) NOT NULL,
    Source NVARCHAR(200),
    Reason NVARCHAR(500),
    AddedDate DATETIME NOT NULL,
    IsActive BIT DEFAULT 1 NOT NULL,
    IsRuleApplied BIT DEFAULT 0 NOT NULL
);

CREATE TABLE tbGlobalBlackList (
    GlobalBlackListID INT IDENTITY(1,1) PRIMARY KEY,
    IP NVARCHAR(50) NOT NULL,
    Country NVARCHAR(100),
    AddedDate DATETIME NOT NULL,
    IsAllowed BIT DEFAULT 0 NOT NULL,
    ReportCount INT DEFAULT 0 NOT NULL,
    Description NVARCHAR(500)
);

CREATE TABLE tbDynamicBlockList (
    DynamicBlockListID INT IDENTITY(1,1) PRIMARY KEY,
    IPAddress NVARCHAR(50) NOT NULL,
    Source NVARCHAR(200),
    Reason NVARCHAR(500),
    ExpireDate DATETIME NOT NULL
);

CREATE TABLE tbLogWatcherRules (
    LogWatcherRuleID INT IDENTITY(1,1) PRIMARY KEY,
    ServiceName NVARCHAR(50) NOT NULL,
    IsActive BIT DEFAULT 1 NOT NULL,
    Description NVARCHAR(500)
);

CREATE TABLE tbFirewallSchedules (
    Id INT IDENTITY(1,1) PRIMARY KEY,
    Name NVARCHAR(100) NOT NULL,
    StartTime DATETIME NOT NULL,
    EndTime DATETIME NOT NULL,
    IsActive BIT DEFAULT 1 NOT NULL
);

CREATE TABLE tbEventHistory (
    EventHistoryRecordID INT IDENTITY(1,1) PRIMARY KEY,
    EventDate DATETIME NOT NULL,
    IPAddress NVARCHAR(50) NOT NULL,
    ServiceName NVARCHAR(50) NOT NULL,
    UserName NVARCHAR(200),
    Country NVARCHAR(100),
    IsResolved BIT DEFAULT 0 NOT NULL
);

CREATE TABLE tbBlockLog (
    EventLogRecordID INT IDENTITY(1,1) PRIMARY KEY,
    BlockDate DATETIME NOT NULL,
    IPAddress NVARCHAR(50) NOT NULL,
    ServiceName NVARCHAR(50) NOT NULL,
    Country NVARCHAR(100),
    FailCount INT DEFAULT 0 NOT NULL,
    IsResolved BIT DEFAULT 0 NOT NULL
);

CREATE TABLE tbFirewallBlockLog (
    FirewallBlockLogID INT IDENTITY(1,1) PRIMARY KEY,
    BlockDate DATETIME NOT NULL,
    IPAddress NVARCHAR(50) NOT NULL,
    Port INT DEFAULT 0 NOT NULL,
    Country NVARCHAR(100),
    IsResolved BIT DEFAULT 0 NOT NULL
);

CREATE TABLE tbFailCounters (
    FailCounterID INT IDENTITY(1,1) PRIMARY KEY,
    IPAddress NVARCHAR(50) NOT NULL,
    LastFailDate DATETIME NOT NULL,
    FailCount INT DEFAULT 0 NOT NULL
);

-- The one settings row: every column at its default (no product key, no trial).
INSERT INTO tbProgramConfig (IsRequirePassword) VALUES (0);
