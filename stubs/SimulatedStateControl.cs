// Stand-in for the diagnostics host and its ECUs, not part of the library.
namespace Stubs
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Vector.Diagnostics.Interfaces;

    /// <summary>
    /// State control for one ECU; the first session service is the default session.
    /// </summary>
    public class SimulatedStateControl : IDfwStateControl
    {
        private string mSession;

        private int? mUnlockedLevel;

        private Task<SecurityAccessResult> mUnlockTask;

        public IInternalEcu Ecu { get; set; }

        public List<string> SessionServices { get; set; }

        public List<string> ResetServices { get; set; }

        public List<SecurityLevelData> SecurityLevels { get; set; }

        public string CurrentSession => this.mSession ?? this.SessionServices[0];

        public bool NormalComm { get; private set; } = true;

        public bool DtcSettings { get; private set; } = true;

        public List<string> GetSessionServices()
        {
            return this.SessionServices;
        }

        public List<SecurityLevelData> GetSecurityLevelList()
        {
            return this.SecurityLevels;
        }

        public List<string> GetEcuResetServices()
        {
            return this.ResetServices;
        }

        public bool IsEnableNormalCommAvailable()
        {
            return !this.NormalComm;
        }

        public bool IsDisableNormalCommAvailable()
        {
            return this.NormalComm;
        }

        public bool IsEnableDtcSettingsAvailable()
        {
            return !this.DtcSettings;
        }

        public bool IsDisableDtcSettingsAvailable()
        {
            return this.DtcSettings;
        }

        public bool IsReturnToNormalModeAvailable()
        {
            return this.CurrentSession != this.SessionServices[0] || !this.NormalComm || !this.DtcSettings;
        }

        public bool IsFunctional()
        {
            return false;
        }

        public void SetSession(string request)
        {
            this.mSession = request;
        }

        public SecurityAccessResult UnlockEcuSync(int level, string iOptions)
        {
            if (!this.SecurityLevels.Exists(data => data.securityLevel == level))
            {
                return SecurityAccessResult.InvalidSecurityLevel;
            }

            if (this.mUnlockedLevel == level)
            {
                return SecurityAccessResult.EcuAlreadyUnlocked;
            }

            this.mUnlockedLevel = level;
            return SecurityAccessResult.Success;
        }

        public bool UnlockEcuAsync(int level, string iOptions)
        {
            this.mUnlockTask = Task.Run(() => this.UnlockEcuSync(level, iOptions));
            return true;
        }

        public bool IsUnlockEcuAsyncFinished()
        {
            return this.mUnlockTask != null && this.mUnlockTask.IsCompleted;
        }

        public SecurityAccessResult GetUnlockEcuAsyncResult()
        {
            return this.IsUnlockEcuAsyncFinished() ? this.mUnlockTask.Result : SecurityAccessResult.NoResult;
        }

        public void SetEcuReset(string request)
        {
            this.mSession = null;
            this.mUnlockedLevel = null;
        }

        public void EnableDtcSettings(bool enable)
        {
            this.DtcSettings = enable;
        }

        public void EnableNormalComm(bool enable)
        {
            this.NormalComm = enable;
        }

        public void ReturnToNormalMode()
        {
            this.mSession = null;
            this.NormalComm = true;
            this.DtcSettings = true;
        }

        public string GetEcuId()
        {
            return this.Ecu.Qualifier;
        }

        public void Dispose()
        {
        }
    }
}
