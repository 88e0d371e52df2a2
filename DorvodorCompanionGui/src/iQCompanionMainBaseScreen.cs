/*
 * Declares identifiers for the GUI's screens and for the calls made to the IQ web service, plus a
 * result value that pairs the call that ran with the error code it returned, so a caller can tell
 * which request a code belongs to.
 */
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

using Dorvodor.Iqws;

namespace Dorvodor.Companion.Gui
{
    public enum ScreenID : int
    {
        /// <summary>
        /// SCREEN_NONE is 0, so an unset ScreenID field holds it.
        /// </summary>
        SCREEN_NONE                                     = 0,
        SCREEN_MAIN_SCREEN_PAGE1                        = 1,
        SCREEN_MAIN_SCREEN_PAGE2                        = 2,
        SCREEN_REGISTER_IQ_QUESTION                     = 3,
        SCREEN_USER_LOGIN                               = 4,
        SCREEN_CREATE_USER                              = 5,
        SCREEN_UPDATE_USER                              = 6,
        SCREEN_REGISTER_IQ_CONFIRM                      = 7,
        SCREEN_REGISTER_IQ_SUCCESS                      = 8,
        SCREEN_ENTER_PRODUCT_KEY                        = 9,
        SCREEN_REGISTER_PRODUCT_KEY_SUCCESS             = 10,
        SCREEN_NO_CD_CASE                               = 11,
        SCREEN_APPLICATION_SOFTWARE_OUT_OF_DATE         = 12,
        SCREEN_APPLICATION_SOFTWARE_UPDATE_STATUS       = 13,
        SCREEN_APPLICATION_SOFTWARE_UPDATE_RESULT       = 14,
        SCREEN_APPLICATION_UPTODATE                     = 15,
        SCREEN_REGISTER_APPLICATION_SOFTWARE_OFFLINE    = 16,
        SCREEN_INSTALL_TRIAL_SOFTWARE                   = 17,
        SCREEN_VIEW_SYSTEM_DETAIL                       = 18,
        SCREEN_SET_DATE_TIME                            = 19,
        SCREEN_TRANSFER_REPORT                          = 20,
        SCREEN_UNINSTALL_APPLICATIONS                   = 21,
        SCREEN_ADDAPPLICATION_SUCCESS_OFFLINE           = 22,
        SCREEN_ADDAPPLICATION_SUCCESS_ONLINE            = 23,
        SCREEN_REMOVEAPPLICATION_SUCCESS                = 24,
        SCREEN_SET_OWNER_INFO                           = 25,
        SCREEN_MAINFORM_BASE                            = 26,
        SCREEN_STATUS_DEVICE_PRODUCT_KEY_ENTRY          = 27,
        /// <summary>
        /// Screens 28 to 30 are the generic success, authentication-failure and failure result
        /// pages.
        /// </summary>
        SCREEN_RESULT_SUCCESS                           = 28,
        SCREEN_RESULT_AUTHENTICATION_FAILURE            = 29,
        SCREEN_RESULT_FAILURE                           = 30,
        SCREEN_ENTER_ACTIVATION_CODE                    = 31,
        SCREEN_UPDATE_IQCOMPANION                       = 32,
        /// <summary>
        /// Members 33 to 38 each name a cancel screen for one flow: IQ registration, software
        /// registration, login, user creation, update and registration confirmation.
        /// </summary>
        SCREEN_CANCEL_REGISTER_IQ                       = 33,
        SCREEN_CANCEL_APPLICATION_SOFTWARE_REGISTRATION = 34,
        SCREEN_CANCEL_LOGIN                             = 35,
        SCREEN_CANCEL_CREATE_USER                       = 36,
        SCREEN_CANCEL_UPDATE                            = 37,
        SCREEN_CANCEL_REGISTER_IQ_CONFIRM               = 38,
        SCREEN_MAINBASEFORM_GENERIC_ERROR_SCREEN        = 39
    }

    public enum IQWebServiceAPIID : int
    {
        GET_DEVICE_STATUS        = 0,
        REGISTER_DEVICE          = 1,
        CREATE_USER_NORMAL       = 2,
        UPDATE_USER              = 3,
        GENERATE_ACTIVATION_CODE = 4,
        IDENTIFY_APPLICATION     = 5,
        GET_REGISTERED_APPS      = 6
    }

    /// <summary>
    /// Being a struct, each assignment or return copies both fields, so changing a copy leaves the
    /// original untouched.
    /// </summary>
    public struct IQWebServiceResult
    {
        /// <summary>
        /// A default-initialized result has ApiID equal to GET_DEVICE_STATUS, since that member is
        /// 0, so an unset result cannot be told apart from one for that call by ApiID alone.
        /// </summary>
        public IQWebServiceAPIID ApiID;
        public IqwsErrorCode ErrorCode;
    }
}
