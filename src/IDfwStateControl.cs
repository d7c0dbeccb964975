/*
 * Declares session, security, reset, communication and DTC-setting control for an ECU, with an
 * availability check for each optional service. Security access outcomes use SecurityAccessResult,
 * and levels are listed as SecurityLevelData.
 */
namespace Vector.Diagnostics.Interfaces
{
    using System;
    using System.Collections.Generic;

    #region Enums

    /// <summary>
    /// Unnumbered members take the previous value plus one, so NoDiagChannelProvided is 9 and
    /// KeyCalculationFailed is 20, leaving gaps before 30, 40 and 100.
    /// </summary>
    public enum SecurityAccessResult
    {
        Success,
        EcuAlreadyUnlocked = 1,
        NoResult = 8,
        NoDiagChannelProvided,
        InvalidSeedKeyDll,
        InvalidVariant,
        InvalidSecurityLevel,
        CommunicationError,
        NegativeResponseRequestSeed,
        NegativeResponseSendKey,
        DllNotFound,
        BufferTooSmall,
        SeedArrayTooLarge,
        KeyBufferTooLarge,
        KeyCalculationFailed,
        CreateRequestSeedMessageFailed = 30,
        CreateSendKeyMessageFailed = 31,
        Timeout = 40,
        Failure = 100
    }

    #endregion

    #region Structs

    /// <summary>
    /// Public mutable fields: a numeric level with two descriptive strings.
    /// </summary>
    public struct SecurityLevelData
    {
        public int securityLevel;
        public string securityLevelInfo;
        public string securityLevelDescription;
    }

    #endregion


    public interface IDfwStateControl : IDisposable
    {
        List<string> GetSessionServices();

        List<SecurityLevelData> GetSecurityLevelList();

        List<string> GetEcuResetServices();

        bool IsEnableNormalCommAvailable();

        bool IsDisableNormalCommAvailable();

        bool IsEnableDtcSettingsAvailable();

        bool IsDisableDtcSettingsAvailable();

        bool IsReturnToNormalModeAvailable();

        bool IsFunctional();

        void SetSession(string request);

        SecurityAccessResult UnlockEcuSync(int level, string iOptions);

        /// <summary>
        /// The asynchronous unlock spans three members: this one starts it with a bool result, the
        /// next reports completion, and the last returns its SecurityAccessResult.
        /// </summary>
        bool UnlockEcuAsync(int level, string iOptions);

        bool IsUnlockEcuAsyncFinished();

        SecurityAccessResult GetUnlockEcuAsyncResult();

        void SetEcuReset(string request);

        void EnableDtcSettings(bool enable);

        void EnableNormalComm(bool enable);

        void ReturnToNormalMode();

        string GetEcuId();
    }
}
