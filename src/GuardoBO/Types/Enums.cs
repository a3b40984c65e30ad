namespace GuardoBO.Types
{
    /// <summary>
    /// Results of the local and online licence checks.
    /// </summary>
    public enum EnmLicControlResults
    {
        Fail = 0,
        Success = 1,
        GoodLicence = 2,
        LicenseFileProblem = 3,
        TrialExpired = 4,
        ServerRetryLater = 5,
        FailReportUnishe = 6,
        RefusedReportUnishe = 7,
        TrialExpiredReportUnishe = 8,
        ReportMaxActiveMachinesExceeded = 9,
        ReportMaxAllowedMacDisabled = 10
    }

    /// <summary>
    /// Licence types; a licence's stcLicenseType holds one of these values.
    /// </summary>
    public enum EnmLicenseTypes
    {
        unknown = -1,
        NoLicense = 0,
        Demo = 1,
        BasicFree = 2,
        FreeEdition = 3,
        pcGuardianFree = 4,
        SubscriptionHideDetails = 5,
        field_team_license = 6,
        program_issue_for_trial_versions = 7
    }

    /// <summary>
    /// Commands sent to the protection service's command socket.
    /// </summary>
    public enum EnmServiceCommands
    {
        UpdateAll = 1,
        URK_TUMLOGLARISIL = 2,
        SERVISI_YENIDEN_BASLAT = 3
    }

    /// <summary>
    /// Status of a dashboard item.
    /// </summary>
    public enum EnmDashItemStatus
    {
        Unknown = 0,
        None = 1,
        Active = 2,
        Inactive = 3,
        NotActivated = 4,
        Fail = 5,
        NoAccess = 6,
        Disable = 7,
        SoftLockdown = 8
    }

    /// <summary>
    /// Services the protection service watches; names match tbServiceFails.ServiceName.
    /// </summary>
    public enum EnmServiceTypes
    {
        Firewall = 0,
        FTP = 1,
        RDP = 2,
        SQL = 3,
        Application = 4
    }
}
