/*
 * Gives each dialog or main-screen button an integer code: generic answers come first, then
 * account actions, then the main screen's actions from 8 onward.
 */
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

using Dorvodor.Companion.Controls;

namespace Dorvodor.Companion.Gui
{
    public enum ButtonType : int
    {
        BUTTON_TYPE_YES                                       = 0,
        BUTTON_TYPE_NO                                        = 1,
        BUTTON_TYPE_CANCEL                                    = 2,
        BUTTON_TYPE_NEXT                                      = 3,
        BUTTON_TYPE_PREVIOUS                                  = 4,
        BUTTON_TYPE_USER_LOGIN                                = 5,
        BUTTON_TYPE_CREATE_USER_ACCOUNT                       = 6,
        BUTTON_TYPE_UPDATE_USER_ACCOUNT                       = 7,
        BUTTON_TYPE_MAIN_SCREEN_REGISTER_APPLICATION_SOFTWARE = 8,
        BUTTON_TYPE_MAIN_SCREEN_GET_FREE_UPDATE               = 9,
        BUTTON_TYPE_MAIN_SCREEN_INSTALL_TRIAL_SOFTWARE        = 10,
        BUTTON_TYPE_MAIN_SCREEN_VIEW_SYSTEM_DETAIL            = 11,
        BUTTON_TYPE_MAIN_SCREEN_SET_DATE_TIME                 = 12,
        BUTTON_TYPE_MAIN_SCREEN_NEXT_PAGE                     = 13,
        BUTTON_TYPE_MAIN_SCREEN_TRANSFER_REPORTS              = 14,
        BUTTON_TYPE_MAIN_SCREEN_UNINSTALL                     = 15,
        BUTTON_TYPE_MAIN_SCREEN_MANAGE_USER                   = 16,
        BUTTON_TYPE_MAIN_SCREEN_SET_OWNER_INFO                = 17,
        BUTTON_TYPE_MAIN_SCREEN_REGISTER_IQ                   = 18,
        /// <summary>
        /// PREVIOUS_PAGE sits after REGISTER_IQ rather than next to NEXT_PAGE, so code must not
        /// rely on the page buttons being adjacent values.
        /// </summary>
        BUTTON_TYPE_MAIN_SCREEN_PREVIOUS_PAGE                 = 19,
        /// <summary>
        /// The success screens show only btnYes, so OK is Yes.
        /// </summary>
        BUTTON_TYPE_OK                                        = BUTTON_TYPE_YES
    }
}
