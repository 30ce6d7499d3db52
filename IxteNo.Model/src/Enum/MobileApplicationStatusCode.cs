using System;

namespace IxteNo.Model.Enum
{
    public enum MobileApplicationStatusCode
    {
        OperationError = 1,
        EmptyAccessCredentials = 2,
        Success = 3,
        //Esta atribuição explícita serve apenas para tornar claro o facto de que o utilizador não possui registo no CMD
        UserIsNotRegisteredInCMD = 4,
        InvalidPin = 5,
        InvalidUsername = 6,
        InvalidOperativeSystem = 7,
        MobileApplicationOnWaitingState = 8,
        CouldNotRegisterAppInHSM = 9,
        CouldNotCreateMobileApplicationRegistration = 10,
        NonexistentMobileApplicationRegistration = 11,
        SecretKeyNotGenerated = 12,
        CouldNotUpdateFcmRegistration = 13,
        CouldNotInsertReceivedOTP = 14,
        CouldNotObtainOTPCode = 15,
        ExpiredCode = 16,
        InvalidCode = 17,
        InvalidPinForCMD = 703,
        UserHasTemporaryPin = 819
    }
}
