/*
 * Lists error outcomes with explicit values from 0 to 45, so each name keeps a fixed number that
 * can be stored or compared as an int. New members need new values rather than a renumbering.
 * Default is 0, the value an unassigned field of this type holds, and Success is 1.
 */
using System;

namespace IxteNo.Model.Enum
{
    public enum ErrorType
    {
        Default = 0,
        Success = 1,
        NoInternetConnection = 2,
        Unauthorized = 3,
        ExpiredCCCard = 4,
        ProcessedFieldsValidationFailed = 5,
        ProcessReachedTimeThreshold = 6,
        OperationError = 7,
        FailedSelfieCompareCC = 8,
        FailedSelfieCompareIRN = 9,
        /// <summary>
        /// errors ocr dados cc
        /// </summary>
        OcrTimeOut = 10,
        /// <summary>
        /// erros relacionado com a verificitional service (IRN)
        /// </summary>
        CheckIRNTimeOut = 11,
        ConnectionProblems = 12,
        InvalidResponseIRN = 13,
        InternalIRNError = 14,
        InvalidCardIRN = 15,
        CMDOcrTimeOut = 16,

        /// <summary>
        /// From here the values continue the sequence without gaps: 17 to 22 cover tries and
        /// comparison failures, and 23 onward the remaining failure kinds.
        /// </summary>
        ValidateDocMaxTries = 17,
        LivenessMaxTries = 18,
        SelfieCompareCCMaxTries = 19,
        SelfieCompareIRNMaxTries = 20,
        FailedPhotoCompareCCIRN = 21,
        FailedSelfieFacemapCompare = 22,

        BlockedUser = 23,
        CardDateExpired = 24,
        CardExpired = 25,
        CardReaderDisabled2 = 26,
        CardReaderDisconnected = 27,
        DataMismatch = 28,
        DifferentIdCivilData = 29,
        ExceedLivenessAttempts = 30,
        ExceedLivenessTokenAmount = 31,
        FailedToConfirmIdCivilData = 32,
        FailedToCreateCMD = 33,
        FailedToObtainCardData = 34,
        FailedToValidateCMDNice = 35,
        FailedToValidateIdCivilData = 36,
        GeneralFailure = 37,
        InvalidBiometricData = 38,
        InvalidCardBlocked = 39,
        InvalidCardExpired = 40,
        InvalidNiss = 41,
        LocalOrTimeOut = 42,
        NotSpecified = 43,
        UnauthorizedUser = 44,
        VICRequestError = 45
    }
}
