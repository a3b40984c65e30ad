namespace GuardoBO.Helpers
{
    /// <summary>
    /// Message texts of the settings screen. Names ending in P0, P1, ... are the pieces of one
    /// message, joined by the caller around line breaks or values.
    /// </summary>
    public static class SettingsMessages
    {
        /// <summary>
        /// The import dialog's filter; the caller appends "|*.cfx". The first pair lets the file
        /// the export writes (*.grd) be chosen.
        /// </summary>
        public const string ImportFileFilter = "Guardo File(*.grd)|*.grd|Configuration File(*.cfx)";

        public const string ErrorCaption = "Error";
        public const string WarningCaption = "Warning";
        public const string SuccessCaption = "Success";
        public const string ConfirmationCaption = "Confirmation";

        public const string BackupFileIncorrectCaption = "Incorrect Backup File";
        public const string BackupFileIncorrectDescP0 = "The selected backup file is not correct.";
        public const string BackupFileIncorrectDescP1 = "It must hold exactly one settings record.";
        public const string BackupFileIncorrectDescP2 = "Please select another file";
        public const string BackupFileIncorrectDescP3 = "or export the settings again.";
        public const string BackupFileReadErrorDesc = "The backup file could not be read.";

        public const string ProgramSettingChangeConfirmDescP0 = "The program settings will be replaced with the ones in the backup file.";
        public const string ProgramSettingChangeConfirmDescP1 = "Do you want to continue?";

        public const string ServiceIsNotRunningMsg = "The service is not running.";

        public const string LastLoadDateWordP0 = "Last load: ";
        public const string LastLoadDateFormat = "dd.MM.yyyy HH:mm:ss";

        public const string ResetAllLogsSuccessDesc = "All logs have been cleared.";
        public const string ResetAllLogsDescP0 = "The logs could not be cleared.";
        public const string ResetAllLogsDescP1 = " Service message: ";

        public const string ServiceRestartInfoP0 = "The settings have been saved.";
        public const string ServiceRestartInfoP1 = "The service must restart to apply them.";
        public const string ServiceRestartInfoP2 = "The restart command could not be sent to the service.";

        public const string ProgramIsNotFoundDescP0 = "The program could not be found.";
        public const string ProgramIsNotFoundDescP1 = "Please reinstall the product.";

        public const string StartProgramErrorDescP0 = "The program could not be started: ";
    }
}
