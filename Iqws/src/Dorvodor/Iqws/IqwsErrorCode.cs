/*
 * Lists the integer result codes passed between the web service and the connection wrapper, which
 * compares returned ints against these members. Several members are aliases that share a value, so
 * a code has more than one name. Codes from 2002 up are produced by the program itself.
 */
namespace Dorvodor.Iqws
{
	public enum IqwsErrorCode 
	{
		Success = 0,
		/// <summary>
		/// Because aliases share values, Enum.ToString on one of these returns one of the matching
		/// names, and which one is not fixed by .NET.
		/// </summary>
		SUCCESS = Success,
		NO_ERROR = Success,
		IQWS_OK = Success,
		IQWS_ERR_NONE = Success,
		Failure = 1,
    SuccessUserNeedsToChangePassword = 2,
		IQWS_PASSWORD_RESET_REQUIRED = SuccessUserNeedsToChangePassword,
    NoUpdatesSinceLastCheck = 77,
		APPLICATION_NOT_UPDATED = NoUpdatesSinceLastCheck,
		InvalidParameter = 87,
		IQWS_ERR_INVALID_PARAMETER = InvalidParameter,
		ClientAuthentication = 100,
		IQWS_ERR_UNAUTHENTICATED = ClientAuthentication,
		IQWS_NOT_REGISTERED = ClientAuthentication,
		INVALID_CREDENTIALS = ClientAuthentication,
		INVALID_OR_UNREGISTERED_PRODUCT_KEY = ClientAuthentication,
		ParameterUserID = 201,
		/// <summary>
		/// Unnumbered members take the previous value plus one: ParameterFullName is 202, 203 is
		/// unused, and ParameterAddress1 through ParameterPhone run 205 to 211.
		/// </summary>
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
		IQWS_ERR_INVALID_ARG_USERID = ParameterUserID,
		IQWS_ERR_INVALID_ARG_FULLNAME = ParameterFullName,
		IQWS_ERR_INVALID_ARG_COMPANY = ParameterCompanyName,
		IQWS_ERR_INVALID_ARG_ADDRESS1 = ParameterAddress1,
		IQWS_ERR_INVALID_ARG_ADDRESS2 = ParameterAddress2,
		IQWS_ERR_INVALID_ARG_CITY = ParameterCity,
		IQWS_ERR_INVALID_ARG_STATE = ParameterState,
		IQWS_ERR_INVALID_ARG_ZIPCODE = ParameterZip,
		IQWS_ERR_INVALID_ARG_COUNTRY = ParameterCountry,
		IQWS_ERR_INVALID_ARG_PHONE = ParameterPhone,
		IQWS_ERR_INVALID_ARG_EMAIL = ParameterEmail,
		DeactivatedProductKey = 500,
		/// <summary>
		/// Counting on from 500, InvalidProductKey is 501 and ActivationCodeAlreadyGenerated is
		/// 504.
		/// </summary>
		InvalidProductKey,
		ApplicationAlreadyActivated,
		ApplicationNotSupported,
		ActivationCodeAlreadyGenerated,
		ACTIVATION_CODES_ALREADY_ON_DEVICE = ApplicationAlreadyActivated,
		APPLICATIONS_MISSING = ApplicationNotSupported,
    NoEndPointFound  = 2000,
    /// <summary>
    /// InvalidCertificate is 2001, just below the program's own codes.
    /// </summary>
    InvalidCertificate,
		NETWORK_NOT_AVAILABLE = NoEndPointFound,
		CERTIFICATE_ERROR = InvalidCertificate,
		/// <summary>
		/// Outcomes of the program's own product key checks; the service never returns them.
		/// </summary>
		ACTIVATION_CODES_MISSING = 2002,
		/// <summary>
		/// Counting on from 2002, these run 2003 through 2008.
		/// </summary>
		NO_FLASH_UPDATE_REQURIED,
		APPLICATIONS_NOT_ALLOWED_TO_PURCHASE,
		TRIAL_APP_ALREADY_REGISTERED,
		TRIAL_APP_ALREADY_ACTIVATED,
		APPLICATIONS_ARE_NOT_DOWNLOADABLE,
		EXCEPTION_ENCOUNTERED,
	};
}
