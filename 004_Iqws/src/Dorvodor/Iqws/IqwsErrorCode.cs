namespace Dorvodor.Iqws
{
	/// <summary>
	/// Values returned as int by every IqWebConnection call; compare against these after a cast.
	/// </summary>
	public enum IqwsErrorCode 
	{
		Success = 0,
		Failure = 1,
    SuccessUserNeedsToChangePassword = 2,
    NoUpdatesSinceLastCheck = 77,
		InvalidParameter = 87,
		ClientAuthentication = 100,
		ParameterUserID = 201,
		ParameterFullName,
		ParameterCompanyName = 204,
		ParameterAddress1,
		ParameterAddress2,
		ParameterCity,
		ParameterState,
		ParameterZip,
		ParameterCountry,
		ParameterPhone,
		ParameterEmail =212,
		DeactivatedProductKey = 500,
		InvalidProductKey,
		ApplicationAlreadyActivated,
		ApplicationNotSupported,
		ActivationCodeAlreadyGenerated,
    /// <summary>
    /// Values from 2000 up are not returned by the calls shown here.
    /// </summary>
    NoEndPointFound  = 2000,
    InvalidCertificate,
	};
}
