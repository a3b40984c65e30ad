using System;

namespace GuardoBO.Types
{
    /// <summary>
    /// Licence data as the licence server issues it and the local check reads it back.
    /// </summary>
    public class MidelioWsLicData
    {
        public string ctsProductKey;
        public string ctsMachineKey;
        public int stcLicenseType;
        public bool stcIsTrial;
        public DateTime stcLicenseDate;
        public DateTime stcTrialStart;
        public DateTime stcTrialEnd;
        public int stcNumberOfComputers;
        public string stcNameSurname;
        public string stcCustomerName;
        public string stcCustomerEmail;
    }
}
