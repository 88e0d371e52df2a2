/*
 * Drives the companion's screens through registering the unit, creating and updating an account,
 * resetting a password and entering product keys and activation codes. The tests click buttons and
 * fill text boxes found by control name, then check the device model on the main form and the
 * service's saved XML state. Tests that change account data create a CompanionIqwsFixture in a
 * using block and point Program.IQWebClient at it through PlugIn. The tests poll with WaitFor and
 * WaitForScreen rather than asserting right after a click. CloseMessageBoxes must stay alive for
 * the whole flow in tests whose screens open message boxes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using ComponentFactory.Krypton.Toolkit;
using Dorvodor.Companion.Gui;
using Dorvodor.Iqws;
using Xunit;

namespace Companion.Tests
{
    /// <summary>
    /// Registering the unit, the user's account and application software (issue 8). Tests that
    /// change the web service's data run against a service of their own.
    /// </summary>
    public partial class CompanionTests
    {
        /// <summary>
        /// A user with an existing account logs in on the shipped sample, and the unit ends up
        /// owned by that user both on the device and in the service's state.
        /// </summary>
        [Fact]
        public void RegistersTheShippedUnitToAUserWhoLogsIn()
        {
            // Disposing the fixture at the end of the using block ends this test's own service, so
            // later tests do not see the ownership it writes.
            using (CompanionIqwsFixture own = new CompanionIqwsFixture())
            {
                PlugIn("shipped", own);
                // Yes on the registration question leads to the login screen that LogIn waits for.
                WaitForScreen(ScreenID.SCREEN_REGISTER_IQ_QUESTION).btnYes.PerformClick();
                LogIn("mjones", "secret2");
                WaitForScreen(ScreenID.SCREEN_REGISTER_IQ_CONFIRM).btnYes.PerformClick();

                WaitForScreen(ScreenID.SCREEN_REGISTER_IQ_SUCCESS);
                // Status and owner are joined into one string so that a single failed assertion
                // shows both values.
                Assert.Equal("REGISTERED mjones", mainForm.iQDevice.ProductStatus + " " + mainForm.iQDevice.OwnerUserID);
                // The service's saved state is read back from disk, and the unit with serial
                // 100001 must now name the new owner.
                Assert.Equal("mjones", ServiceState(own).Descendants("Unit").Single(u => (string)u.Attribute("Serial") == "100001").Attribute("Owner").Value);
                Assert.Equal("mjones@example.com", mainForm.iQDevice.IQUserInfo.Email);
            }
        }

        /// <summary>
        /// A user who forgot the password gets a temporary one by user ID (a second click while the
        /// reset runs is ignored), logs in with it, sets a new one and registers the shipped unit.
        /// </summary>
        [Fact]
        public void ANewOwnerSetsANewPasswordAfterAResetAndRegistersTheUnit()
        {
            using (CompanionIqwsFixture own = new CompanionIqwsFixture())
            {
                PlugIn("shipped", own);
                WaitForScreen(ScreenID.SCREEN_REGISTER_IQ_QUESTION).btnYes.PerformClick();
                BaseCompanionControl login = WaitForScreen(ScreenID.SCREEN_USER_LOGIN);
                // A link label is clicked through Click, which raises the protected OnClick by
                // reflection.
                Click(Named<Control>(login, "kryptonForgotCredentialsLinkLabel"));
                // On the reset panel the first password box takes the user ID.
                Named<TextBox>(login, "kryptonTextBoxPass1").Text = "mjones";
                login.btnNo.PerformClick();
                login.btnNo.PerformClick();
                // The No button hides once the reset has finished, so the test waits for that
                // before going on.
                WaitFor(() => !login.btnNo.Visible);
                login.btnYes.PerformClick();
                // The temporary password is read from the service's state, because the test has no
                // other way of seeing it.
                LogIn("mjones", User(own, "mjones").Attribute("Password").Value);
                // After a login with a temporary password, the same screen switches its heading to
                // the set-new-password panel instead of moving on.
                WaitFor(() => login.Heading == Strings.String_SetNewPassword);
                Assert.Equal('*', Named<TextBox>(login, "kryptonTextBoxPass1").PasswordChar);
                // The chained assignment puts the same text in the password box and its
                // confirmation.
                Named<TextBox>(login, "kryptonTextBoxPass1").Text = Named<TextBox>(login, "kryptonTextBoxPass2").Text = "newpass7";
                login.btnNo.PerformClick();

                WaitForScreen(ScreenID.SCREEN_REGISTER_IQ_CONFIRM).btnYes.PerformClick();
                WaitForScreen(ScreenID.SCREEN_REGISTER_IQ_SUCCESS);
                // The service must store the new password and clear MustChangePassword in the same
                // save.
                Assert.Equal("newpass7 false", User(own, "mjones").Attribute("Password").Value + " " + User(own, "mjones").Attribute("MustChangePassword").Value);
                Assert.Equal("REGISTERED mjones", mainForm.iQDevice.ProductStatus + " " + mainForm.iQDevice.OwnerUserID);
            }
        }

        /// <summary>
        /// With the web service out of reach, a login and a password reset end in their failure.
        /// </summary>
        [Fact]
        public void LoginAndPasswordResetFailWhileTheServiceIsOutOfReach()
        {
            // This test uses no fixture of its own, because it only needs the client to be
            // replaced below.
            PlugIn("registered");
            WaitForScreen(ScreenID.SCREEN_APPLICATION_SOFTWARE_OUT_OF_DATE);
            // ScreenController is asked which screen Manage User on main page 2 leads to; the flow
            // after it expects the login screen.
            mainForm.ShowScreen(Program.ScreenController.GetNextScreenToShow(new UserClickedEventArgs(ButtonType.BUTTON_TYPE_MAIN_SCREEN_MANAGE_USER, ScreenID.SCREEN_MAIN_SCREEN_PAGE2)));
            // The client is pointed at a port from IqwsFixture.FreePort where this test starts no
            // service, so every call fails to connect.
            Program.IQWebClient = new IqWebConnection("http://127.0.0.1:" + IqwsFixture.FreePort() + "/iqws/service.svc");
            // A null user ID leaves whatever the login screen already shows.
            BaseCompanionControl login = LogIn(null, "secret1");
            // The expected error is the authentication-failed text, a newline, then the connection
            // hint ending in a period.
            WaitFor(() => Named<Control>(login, "ErrorLabel").Text == Strings.ScreenController_AuthenticationFailedMessage + Environment.NewLine + Strings.ScreenController_InternetConnectedMsg + ".");

            Click(Named<Control>(login, "kryptonForgotCredentialsLinkLabel"));
            // The busy panel is visible as soon as Click returns, and it hides again once the
            // failed reset ends.
            Assert.True(Named<Control>(login, "BusyControlPanel").Visible);
            WaitFor(() => !Named<Control>(login, "BusyControlPanel").Visible);
        }

        /// <summary>
        /// Create stays disabled until every required field holds enough, and the password matches
        /// its confirmation exactly.
        /// </summary>
        [Theory]
        [InlineData(null, null, true)]
        [InlineData("TextBoxUserID", "", false)]
        [InlineData("TextBoxFullName", "Bo", false)]
        [InlineData("TextBoxCity", "", false)]
        [InlineData("TextBoxZIP", "6060", false)]
        [InlineData("TextBoxPhone", "312555019", false)]
        [InlineData("TextBoxNewPassword1", "garag", false)]
        [InlineData("TextBoxNewPassword2", "Garage9", false)]
        public void CreateNeedsEveryRequiredField(string field, string text, bool enabled)
        {
            // The row with a null field keeps the complete account, so Create must be enabled.
            // Each other row spoils one field: for example, "Bo" as a full name, a four-digit ZIP,
            // a nine-digit phone, a five-letter password, or a confirmation that differs only in
            // case.
            StartCompanion();
            BaseCompanionControl create = Show(ScreenID.SCREEN_CREATE_USER);
            FillAccount(create, "bwhite");

            if (field != null)
            {
                Named<TextBox>(create, field).Text = text;
            }

            Assert.Equal(enabled, create.btnYes.Enabled);
        }

        /// <summary>
        /// A user id that is taken is refused by the service and named on the screen; another one
        /// creates the account and registers the unit to it.
        /// </summary>
        [Fact]
        public void CreatingAnAccountRegistersTheShippedUnit()
        {
            // The second using stops the message-box timer before the fixture is disposed.
            using (CompanionIqwsFixture own = new CompanionIqwsFixture())
            using (Timer closer = CloseMessageBoxes())
            {
                PlugIn("shipped", own);
                WaitForScreen(ScreenID.SCREEN_REGISTER_IQ_QUESTION).btnYes.PerformClick();
                WaitForScreen(ScreenID.SCREEN_USER_LOGIN).btnCreateUserAccount.PerformClick();
                BaseCompanionControl create = WaitForScreen(ScreenID.SCREEN_CREATE_USER);
                FillAccount(create, "jsmith");
                create.btnYes.PerformClick();
                // The service refuses the first user ID, and the error label joins the
                // invalid-parameter text with the user-ID field name.
                WaitFor(() => Named<Control>(create, "ErrorLabel").Text == Strings.String_InvalidParameter + Strings.String_UserID);

                // Only the user ID changes; the other fields filled by FillAccount are kept for
                // the second attempt.
                Named<TextBox>(create, "TextBoxUserID").Text = "bwhite";
                create.btnYes.PerformClick();

                WaitForScreen(ScreenID.SCREEN_REGISTER_IQ_SUCCESS);
                Assert.Equal("REGISTERED bwhite", mainForm.iQDevice.ProductStatus + " " + mainForm.iQDevice.OwnerUserID);
                // FillAccount sets no country, so the US value does not come from the test's
                // input.
                Assert.Equal("US", mainForm.iQDevice.IQUserInfo.Country);
            }
        }

        /// <summary>
        /// A wrong password is refused; a reset password must be replaced at the next login, after
        /// which personal information and then the password can be changed.
        /// </summary>
        [Fact]
        public void TheOwnerResetsThePasswordAndUpdatesTheAccount()
        {
            using (CompanionIqwsFixture own = new CompanionIqwsFixture())
            using (Timer closer = CloseMessageBoxes())
            {
                PlugIn("registered", own);
                WaitForScreen(ScreenID.SCREEN_APPLICATION_SOFTWARE_OUT_OF_DATE);
                mainForm.ShowScreen(Program.ScreenController.GetNextScreenToShow(new UserClickedEventArgs(ButtonType.BUTTON_TYPE_MAIN_SCREEN_MANAGE_USER, ScreenID.SCREEN_MAIN_SCREEN_PAGE2)));
                // The login screen is expected to show this sample's registered user, so only a
                // wrong password is typed.
                BaseCompanionControl login = LogIn(null, "wrongpw");
                WaitFor(() => Named<Control>(login, "ErrorLabel").Text == Strings.ScreenController_FailedToAuthenticate);

                Click(Named<Control>(login, "kryptonForgotCredentialsLinkLabel"));
                // The reset's effect is checked in the service's state rather than on screen.
                WaitFor(() => User(own, "jsmith").Attribute("MustChangePassword").Value == "true");
                login.btnYes.PerformClick();
                LogIn(null, User(own, "jsmith").Attribute("Password").Value);
                WaitFor(() => login.Heading == Strings.String_SetNewPassword);
                Named<TextBox>(login, "kryptonTextBoxPass1").Text = Named<TextBox>(login, "kryptonTextBoxPass2").Text = "newpass7";
                login.btnNo.PerformClick();

                // Once the new password is saved, the flow moves on to the update-user screen.
                BaseCompanionControl update = WaitForScreen(ScreenID.SCREEN_UPDATE_USER);
                Assert.Equal("newpass7", User(own, "jsmith").Attribute("Password").Value);
                Named<TextBox>(update, "TextBoxAddress2").Text = "Suite 5";
                update.btnYes.PerformClick();
                WaitFor(() => User(own, "jsmith").Attribute("Address2").Value == "Suite 5");
                // Yes turns off again once the saved details match the screen, which shows that
                // the update has finished.
                WaitFor(() => !update.btnYes.Enabled);
                Named<TextBox>(update, "TextBoxNewPassword1").Text = Named<TextBox>(update, "TextBoxNewPassword2").Text = "secret8";
                update.btnYes.PerformClick();
                // The screen's answer, and its message box, come after the service has saved.
                WaitFor(() => Named<Control>(update, "ErrorLabel").Text == Strings.String_PasswordUpdateSuccess);
                // The service must hold the password set through the update screen.
                Assert.Equal("secret8", User(own, "jsmith").Attribute("Password").Value);

                // Personal information that the service refuses keeps the password from changing.
                Named<TextBox>(update, "TextBoxEmail").Text = "jsmith.example.com";
                Named<TextBox>(update, "TextBoxNewPassword1").Text = Named<TextBox>(update, "TextBoxNewPassword2").Text = "secret9";
                update.btnYes.PerformClick();
                WaitFor(() => Named<Control>(update, "ErrorLabel").Text == Strings.String_InvalidParameter + Strings.String_Email_Address);
                Assert.Equal("secret8", User(own, "jsmith").Attribute("Password").Value);
            }
        }

        /// <summary>
        /// A key is 4, 5 and 4 characters without I, O, 0 and 1; the licence server refuses every
        /// well-formed key.
        /// </summary>
        [Theory]
        [InlineData("ABCD", "EFGHJ", "KLMN", true)]
        [InlineData("ABCD", "EFGH", "KLMN", false)]
        [InlineData("AB0D", "EFGHJ", "KLMN", false)]
        [InlineData("ABCD", "EFIGH", "KLO1", false)]
        public void RegisterSoftwareTakesOnlyAWellFormedKeyAndTheServiceRefusesIt(string part1, string part2, string part3, bool enabled)
        {
            // Each row is typed one character at a time. The first row is well formed; the others
            // have a four-character middle part, a zero, or I, O and 1.
            PlugIn("registered");
            WaitForScreen(ScreenID.SCREEN_APPLICATION_SOFTWARE_OUT_OF_DATE);
            BaseCompanionControl keyEntry = Show(ScreenID.SCREEN_ENTER_PRODUCT_KEY);
            Type(Named<TextBox>(keyEntry, "TextBoxPKey1"), part1);
            Type(Named<TextBox>(keyEntry, "TextBoxPKey2"), part2);
            Type(Named<TextBox>(keyEntry, "TextBoxPKey3"), part3);

            // The key-entry panel must have a nonzero height.
            Assert.NotEqual(0, Named<Control>(keyEntry, "kryptonPanel1").Height);
            Assert.Equal(enabled, keyEntry.btnYes.Enabled);
            if (enabled)
            {
                keyEntry.btnYes.PerformClick();
                // A well-formed key is sent to the licence server, and the screen's heading turns
                // to the invalid-key caption.
                WaitFor(() => keyEntry.Heading == Strings.String_InvalidProductKeyCaption);
            }
        }

        [Fact]
        public void TheUnitRefusesAnActivationCodeItCannotVerify()
        {
            // The rejected sample lands on the authentication-failure screen, from which the
            // register-software button is reached through ScreenController.
            PlugIn("rejected");
            WaitForScreen(ScreenID.SCREEN_RESULT_AUTHENTICATION_FAILURE);
            mainForm.ShowScreen(Program.ScreenController.GetNextScreenToShow(new UserClickedEventArgs(ButtonType.BUTTON_TYPE_MAIN_SCREEN_REGISTER_APPLICATION_SOFTWARE, ScreenID.SCREEN_MAIN_SCREEN_PAGE1)));
            BaseCompanionControl offline = WaitForScreen(ScreenID.SCREEN_REGISTER_APPLICATION_SOFTWARE_OFFLINE);
            // Selecting item 1 of the list and pressing Yes leads on to the activation-code entry
            // screen.
            Find<KryptonListBox>(offline).SelectedIndex = 1;
            offline.btnYes.PerformClick();
            MessageScreen enterCode = (MessageScreen)WaitForScreen(ScreenID.SCREEN_ENTER_ACTIVATION_CODE);
            Find<TextBox>(enterCode).Text = "K7P2-9XQ4-M3B8";
            enterCode.btnYes.PerformClick();

            // The message starts with the application's description and ends with the invalid-code
            // text.
            Assert.EndsWith(Strings.ActivateCodeControl_Message_InvalidActivationCode, enterCode.Message);
            Assert.StartsWith("Emissions", enterCode.Message);
            // The unit's file must still hold the application's line as NotPurchased after the
            // refused code.
            Assert.Contains("App=1002|2.0.0.0|NotPurchased|3|10|2|Emissions", File.ReadAllLines(Path.Combine(unitFolder, "unit.txt")));
        }

        /// <summary>
        /// The companion against a web service of its own, for tests that change its data.
        /// </summary>
        private void PlugIn(string sample, IqwsFixture service)
        {
            // The client is replaced after StartCompanion and before the sample is copied into the
            // unit folder.
            StartCompanion();
            Program.IQWebClient = new IqWebConnection(service.Service.ServiceAddress);
            DeviceTests.CopySample(sample, unitFolder);
        }

        private BaseCompanionControl Show(ScreenID id)
        {
            // The screen is built straight from its ID, skipping the flow that normally leads to
            // it.
            mainForm.ShowScreen(ControlScreenFactory.CreateScreenControl(id, null));
            return WaitForScreen(id);
        }

        /// <summary>
        /// Types into the login screen (the user id only where it is given) and logs in.
        /// </summary>
        private BaseCompanionControl LogIn(string userId, string password)
        {
            // The login screen must already be showing; the same control is returned so that
            // callers can watch its later panels.
            BaseCompanionControl login = WaitForScreen(ScreenID.SCREEN_USER_LOGIN);
            if (userId != null)
            {
                Named<TextBox>(login, "TextBoxUserID").Text = userId;
            }
            Named<TextBox>(login, "TextBoxPassword").Text = password;
            login.btnLogin.PerformClick();
            return login;
        }

        private static void FillAccount(BaseCompanionControl create, string userId)
        {
            // The array holds control names and their values in pairs; these values are the ones
            // that enable Create in the first theory row.
            string[] fields = { "TextBoxUserID", userId, "TextBoxNewPassword1", "garage9", "TextBoxNewPassword2", "garage9", "TextBoxFullName", "Bob White",
                "TextBoxAddress1", "7 Elm Road", "TextBoxCity", "Chicago", "TextBoxState", "IL", "TextBoxZIP", "60601", "TextBoxPhone", "3125550199" };
            // Stepping by 2 reads each name at i and its value at i + 1.
            for (int i = 0; i < fields.Length; i += 2)
            {
                Named<TextBox>(create, fields[i]).Text = fields[i + 1];
            }
        }

        /// <summary>
        /// One character at a time, as typing does (the screen checks the last one typed).
        /// </summary>
        private static void Type(TextBox box, string text)
        {
            foreach (char c in text)
            {
                box.AppendText(c.ToString());
            }
        }

        private static void Click(Control link)
        {
            // Invoking OnClick raises the control's Click event without a real mouse click.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(link, new object[] { EventArgs.Empty });
        }

        private static T Named<T>(Control parent, string name) where T : Control
        {
            // Single throws when no control, or more than one control, with that name exists
            // anywhere under the parent.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Closes each message box the screens show, which would otherwise wait for a click.
        /// </summary>
        private Timer CloseMessageBoxes()
        {
            // A Windows Forms timer ticks on the UI thread, here every 100 ms, so it can close
            // dialogs that a click opened.
            Timer closer = new Timer { Interval = 100 };
            closer.Tick += delegate
            {
                // The forms are copied with ToList before closing, because closing a form changes
                // Application.OpenForms while it is being enumerated.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != mainForm).ToList())
                {
                    box.Close();
                }
            };
            closer.Start();
            return closer;
        }

        private static XElement User(IqwsFixture service, string userId)
        {
            // Single fails the test when the user is missing or appears more than once.
            return ServiceState(service).Descendants("User").Single(u => (string)u.Attribute("UserId") == userId);
        }

        private static XDocument ServiceState(IqwsFixture service)
        {
            // The state file is loaded anew on every call, so each read sees the service's latest
            // save.
            return XDocument.Load(Path.Combine(service.DataFolder, "state.xml"));
        }
    }
}
