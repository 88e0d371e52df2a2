/*
 * Declares the context an update runs in and the status an update ends with; both use 0 for the
 * neutral value.
 */
using ComponentFactory.Krypton.Toolkit;

using Dorvodor.Iqws;
using Dorvodor.Companion;
using Dorvodor.Companion.Controls;

namespace Dorvodor.Companion.Gui
{
    public enum UpdateContext : int
    {
        CONTEXT_NONE                 = 0,
        FREE_UPDATES                 = 1,
        TRIAL_APPLICATION            = 2,
        REGISTER_TRIAL_APPLICATION   = 3,
        TRIAL_APPLICATION_OFFLINE    = 4,
        TRIAL_APPLICATION_KIT_ONLINE = 5
    }

    public enum UpdateErrorStatus : int
    {
        /// <summary>
        /// Being 0, Success is what a default-initialized status holds.
        /// </summary>
        Success                  = 0,
        FailedToConnect          = 1,
        DownloadInterrupted      = 2,
        InstallFileCorrupted     = 3,
        FailedToTransferToDevice = 4,
        FailedToInstall          = 5
    }
}
