/*
 * Names the multi-screen flow in progress; MainScreenController stores one in
 * Program.RegisterWizardStatus and reads it when a cancel is confirmed.
 */
using System.Windows.Forms;
using System.ServiceModel;

using static Dorvodor.Iqws.IqWebConnection;

using Dorvodor.Companion.Controls;
using Dorvodor.Companion.iQDevice;

namespace Dorvodor.Companion.Gui
{
    public enum ActiveWizards : int
    {
        WizardNone,
        IQRegisterWizard_Auto,   // authenticate, register
        IQRegisterWizard_Manual, //authenticate, register
        IQUpdateWizard,
        IQRegisterAppWizard,     //Register Application wizard
    };
}
