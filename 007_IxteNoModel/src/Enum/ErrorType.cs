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

        ValidateDocMaxTries = 17,
        LivenessMaxTries = 18,
        SelfieCompareCCMaxTries = 19,
        SelfieCompareIRNMaxTries = 20,
        FailedPhotoCompareCCIRN = 21,
        FailedSelfieFacemapCompare = 22
    }
}
