/*
 * Signs a user in, first from a username and password and, if the server asks, again with a
 * tenancy name, or else through the browser. The Login button checks that the fields are filled
 * and that the internet is reachable, then posts the credentials through AuthenticateAsync. On
 * success it saves the user ID and token, closes this form and hands the email to a Home form. The
 * form has two modes that share screen space: login mode, and tenancy mode with the tenancy panel
 * and Back button. btnLogin_Click moves it into tenancy mode and btnBack_Click moves it back.
 */
using System.Diagnostics;
using BellaLia.Authenticate;
using BellaLia.Common;
using BellaLia.Helper;
using BellaLia.Service;
using Newtonsoft.Json;
using static BellaLia.Helper.APIUrlHelper;
using static BellaLia.Common.SharedTimer;
using System.Runtime.InteropServices;
using Microsoft.AspNetCore.SignalR.Client;

namespace BellaLia
{
    using static BellaLia.Service.DBHandlerService;

    /// <summary>
    /// Handles user login with tenant support.
    /// </summary>
    public partial class Login : Form
    {
        /// <summary>
        /// InitializeComponent must run first, because the rounding and tooltip helpers below work
        /// on controls it creates; position changes wait until Load.
        /// </summary>
        public Login()
        {
            InitializeComponent();
            LoggerService.logger.Info("Login form initialized");

            // The tenancy panel gets the same 10-pixel corners even though it starts hidden, so it
            // matches when tenancy mode shows it.
            PanelHelper.RoundCorners(
                new[] { pnlTenantNameTextBox,
                pnlUsrNameTextBox,
                pnlPasswordTextBox },
                10
            );

            ButtonStyleHelper.RoundButton(
                Submit,
                btnBack,
                btnLoginWithWeb
            );

            TooltipHelper.SetTooltip(btnBack, "Back to login");

            // Set up form properties
            this.AcceptButton = Submit; // "Submit" triggers login on Enter
            // Login_Load does the layout shifts and logo scaling after construction, before the
            // form is first shown.
            this.Load += Login_Load;

            LoggerService.logger.Info("Login form setup completed");

            TooltipHelper.SetTooltip(Submit, "Click to login");
            TooltipHelper.SetTooltip(btnLoginWithWeb, "Login with web");
        }

        /// <summary>
        /// Moves the form's lower controls up 68 pixels from their designer positions. For example,
        /// the username panel goes from Y 281 to 213, the password panel from 346 to 278 and Submit
        /// from 421 to 353.
        /// </summary>
        private void Login_Load(object? sender, EventArgs e)
        {
            LoggerService.logger.Info("Login form loaded");

            // Set login logo image
            var windowScaleImageSize = WindowHelper.GetWindowScaleImageSize(this);
            // Replaces the designer logo with one sized for the window's current scale.
            picBoxLoginLogo.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgElbetoLoginLogo, windowScaleImageSize);
            LoggerService.logger.Debug("Login logo image set");

            // Adjust panel locations for better alignment
            pnlUsrNameTextBox.Location = new System.Drawing.Point(pnlUsrNameTextBox.Location.X, pnlUsrNameTextBox.Location.Y - 68);
            // Must follow the username shift above: the tenancy panel takes the username panel's
            // new spot, so the two swap in place and only one is shown at a time.
            pnlTenantNameTextBox.Location = pnlUsrNameTextBox.Location;
            pnlPasswordTextBox.Location = new System.Drawing.Point(pnlPasswordTextBox.Location.X, pnlPasswordTextBox.Location.Y - 68);
            lblForgetPass.Location = new System.Drawing.Point(lblForgetPass.Location.X, lblForgetPass.Location.Y - 68);
            Submit.Location = new System.Drawing.Point(Submit.Location.X, Submit.Location.Y - 68);
            // Reads Submit's position after it has moved. Back and "Login with Web" share X 259
            // and the same row, so visibility decides which of them shows.
            btnBack.Location = new System.Drawing.Point(btnBack.Location.X, Submit.Location.Y);
            // Takes btnBack's X (259) so both left-hand buttons sit exactly on top of each other.
            btnLoginWithWeb.Location = new System.Drawing.Point(btnBack.Location.X, Submit.Location.Y);
            pnlSignUp.Location = new System.Drawing.Point(pnlSignUp.Location.X, pnlSignUp.Location.Y - 68);

            TooltipHelper.SetTooltip(Submit, "Click to login");

            LoggerService.logger.Info("Login form UI adjustments completed");
        }

        /// <summary>
        /// Reverts the form to its initial state, hiding the tenancy name textbox.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            LoggerService.logger.Info("Back button clicked");

            // Clears the old tenancy name so it is gone if tenancy mode is entered again; login
            // mode does not read this box anyway.
            txtTenancyName.Text = null;
            PanelHelper.SetVisibility(pnlTenantNameTextBox, false);
            PanelHelper.SetVisibility(pnlUsrNameTextBox, true);
            ButtonStyleHelper.SetVisibility(btnBack, false);
            ButtonStyleHelper.SetVisibility(btnLoginWithWeb, true);
            lblLogin.Text = "Login";
            lblLogin.ForeColor = System.Drawing.Color.Black;
            Submit.Text = "Login";
            TooltipHelper.SetTooltip(Submit, "Click to login");

            LoggerService.logger.Info("UI reset to login mode");
        }

        /// <summary>
        /// Handles the login process based on tenant status in a single button.
        /// </summary>
        private async void btnLogin_Click(object sender, EventArgs e)
        {
            // Runs before validation, so captured images are cleared even when the attempt stops
            // at an empty field.
            SharedTimer.ClearCapturedImages();
            LoggerService.logger.Info("Login button clicked");

            // Capture username and password before UI changes
            string emailText = txtEmail.Text;
            string passwordText = txtPassword.Text;
            // Stays null in login mode, and AuthenticateAsync then sends no tenancy name instead
            // of an encrypted one.
            string tenancyName = null;

            // Only capture tenancy name if the panel is visible and enabled
            if (pnlTenantNameTextBox.Visible && pnlTenantNameTextBox.Enabled)
            {
                tenancyName = txtTenancyName.Text;
                LoggerService.logger.Debug($"Tenancy name provided: {tenancyName}");
            }

            // Validate inputs
            if (!IsLoginCredentialsValid())
            {
                // Only empty fields fail; the validators have already put error icons on each
                // empty box.
                LoggerService.logger.Warn("Login credentials validation failed");
                MessageBox.Show(DesktopTrackerMessage.FillAllRequiredFields, DesktopTrackerMessage.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            LoggerService.logger.Info("Login credentials validated successfully");

            // AuthenticateAsync catches errors in its own request and returns null. This catch
            // therefore covers the connectivity check, the save steps and the Home form setup.
            try
            {

                // Check internet connectivity
                LoggerService.logger.Info("Checking internet connection");
                // Checking first gives an offline user a connection message instead of the generic
                // authentication failure.
                bool isConnected = await InternetCheckerHelper.CheckFullInternetConnectionAsync();
                if (!isConnected)
                {
                    LoggerService.logger.Warn("No internet connection available");
                    MessageBox.Show(DesktopTrackerMessage.InternetNotAvailable, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                LoggerService.logger.Info("Internet connection available");

                // Authenticate with username and password, using tenancyName if provided
                LoggerService.logger.Info("Starting authentication process");
                AuthenticateResultModel result = await AuthenticateAsync(emailText, passwordText, tenancyName);

                // Null stands for a non-OK status, a missing Result, or an exception inside
                // AuthenticateAsync; all three get the same message.
                if (result == null)
                {
                    LoggerService.logger.Error("Authentication failed - null result");
                    LoggerService.LogToDesktopAuditFile("Authentication failed - null result");
                    MessageBox.Show(DesktopTrackerMessage.AuthenticationFailed, DesktopTrackerMessage.LoginFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // This only warns. There is no return, so the run goes on to the tenancy check
                // and, if that passes, to saving and closing.
                if (result.ShouldResetPassword)
                {
                    LoggerService.logger.Warn("User needs to reset password");
                    MessageBox.Show(DesktopTrackerMessage.LoginResetPasswordExceptionMessage, DesktopTrackerMessage.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // The UI changes only while the tenancy panel is in its designer state, hidden and
                // disabled. If it is already showing, the method just returns and the user can
                // edit the name. Example: first click for a multi-tenant user swaps the username
                // panel for the tenancy panel and relabels Submit as "Continue"; the next click
                // sends the name too.
                if (result.RequiresTenancySelection)
                {
                    LoggerService.logger.Info("User belongs to multiple tenants, requiring tenancy selection");
                    if (!pnlTenantNameTextBox.Visible && !pnlTenantNameTextBox.Enabled)
                    {
                        PanelHelper.SetVisibility(pnlTenantNameTextBox, true);
                        PanelHelper.SetVisibility(pnlUsrNameTextBox, false);
                        ButtonStyleHelper.SetVisibility(btnBack, true);
                        ButtonStyleHelper.SetVisibility(btnLoginWithWeb, false);
                        lblLogin.Text = DesktopTrackerMessage.FillTenancyNameMsg;
                        lblLogin.ForeColor = System.Drawing.Color.Red;
                        Submit.Text = "Continue";
                        TooltipHelper.SetTooltip(Submit, "Click to continue");
                        LoggerService.logger.Info("Tenancy selection UI shown");
                    }
                    return;
                }

                // If authentication is successful, update access token and user details
                LoggerService.logger.Info("Authentication successful, saving tokens and user details");
                // Order matters here: user ID, then token, then the form closes, then Home is set
                // up. The Home step uses emailText captured before any UI change.
                UpdateAccessTokenAndUserDetailsList(result);
                DesktopAuthTokenHelper.SaveAccessTokenToDB(result);

                FormHelper.CloseForm(this);
                LoggerService.logger.Info("Login form closed");

                SetHomeFormProperties(emailText);
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error($"Exception during login process: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"Exception during login process: {ex.Message}");
                MessageBox.Show(DesktopTrackerMessage.Error + ex.Message, DesktopTrackerMessage.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// With UseShellExecute, the system opens the URL in its default handler. Any failure is
        /// logged and shown with the exception text.
        /// </summary>
        private void lblForgetPass_Click(object sender, EventArgs e)
        {
            LoggerService.logger.Info("Forgot password link clicked");

            try
            {
                LoggerService.logger.Info($"Opening forgot password URL: {Authentication.ForgetPasswordURL}");
                Process.Start(new ProcessStartInfo
                {
                    FileName = Authentication.ForgetPasswordURL,
                    UseShellExecute = true
                });
                LoggerService.logger.Info("Forgot password page opened successfully");
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error($"Error opening forgot password page: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"Error opening forgot password page: {ex.Message}");
                MessageBox.Show(DesktopTrackerMessage.UnableToOpenForgetPassword + ex.Message, DesktopTrackerMessage.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Works the same way as the forgot-password link, using the create-account URL.
        /// </summary>
        private void lblCreateAccPnlSignUp_Click(object sender, EventArgs e)
        {
            LoggerService.logger.Info("Create account link clicked");

            try
            {
                string createAccountUrl = Helper.APIUrlHelper.Authentication.CreateAccountURL;
                LoggerService.logger.Info($"Opening create account URL: {createAccountUrl}");
                Process.Start(new ProcessStartInfo
                {
                    FileName = createAccountUrl,
                    UseShellExecute = true
                });
                LoggerService.logger.Info("Create account page opened successfully");
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error($"Error opening create account page: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"Error opening create account page: {ex.Message}");
                MessageBox.Show(DesktopTrackerMessage.UnableToOpenCreateAccount + ex.Message, DesktopTrackerMessage.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each click makes a fresh GUID and stores it in SharedTimer.desktopUniqueId, replacing
        /// the one before. The same value goes into the URL query, so the browser session and this
        /// app hold the same ID.
        /// </summary>
        private void btnLoginWithWeb_Click(object sender, EventArgs e)
        {
            // 1) Create a unique ID
            SharedTimer.desktopUniqueId = Guid.NewGuid().ToString();

            // 2) Determine the base URL (e.g., http://localhost:4200)
            string baseUrl = Miscellaneous.GetBaseUrl(); // e.g. "http://localhost:4200"
            if (baseUrl.Contains("localhost", StringComparison.OrdinalIgnoreCase))
            {
                baseUrl = "http://localhost:4200";
            }

            // 3) Build your new route
            //    e.g. http://localhost:4200/account/desktop-login?desktopUniqueId={myId}
            var redirectWebsite = $"{baseUrl}/account/desktop-login?desktopUniqueId={SharedTimer.desktopUniqueId}";

            // 4) Open the browser
            try
            {
                // Windows opens the URL through shell execute, Linux through xdg-open and macOS
                // through open. On any other OS nothing starts and no message is shown.
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = redirectWebsite,
                        UseShellExecute = true
                    });
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                {
                    Process.Start("xdg-open", redirectWebsite);
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                {
                    Process.Start("open", redirectWebsite);
                }
            }
            catch (Exception ex)
            {
                // Shown only when starting the process throws.
                MessageBox.Show("Could not launch browser: " + ex.Message);
            }

        }

        /// <summary>
        /// Authenticates the user and retrieves tokens.
        /// </summary>
        private async Task<AuthenticateResultModel> AuthenticateAsync(string email, string password, string tenancyName = null)
        {
            // Errors inside the request are logged and returned as null, so callers check for null
            // instead of catching.
            LoggerService.logger.Info($"Starting authentication for user: {email}");
            // The random key and the UTC tick count make each encrypted tenancy value differ
            // between calls, even for the same name; the plain text is joined as "name#key#ticks".
            string randomKey = Guid.NewGuid().ToString();
            string timeStamp = Convert.ToString(DateTime.UtcNow.Ticks);

            // A null or empty name sends TenancyName as null, which is the login-mode request.
            string encryptedTenancyName = !string.IsNullOrEmpty(tenancyName) ?
                                          ElbetoCryptography.Encrypt($"{tenancyName}#{randomKey}#{timeStamp}") :
                                          null;
            // Only the tenancy name is encrypted here; the email and password go into the model as
            // typed.
            var model = new { UserNameOrEmailAddress = email, Password = password, TenancyName = encryptedTenancyName };
            try
            {
                LoggerService.logger.Info("Sending authentication request to server");
                var response = await APIRequestHelper.PostAnonymousAPI(model, "api/TokenAuth/DesktopAuthenticate", DesktopTrackerMessage.AuthenticationFailed);

                // IsSuccessStatusCode would also accept other 2xx codes, but the OK check lets
                // only 200 through.
                if (response.StatusCode == System.Net.HttpStatusCode.OK && response.IsSuccessStatusCode)
                {
                    LoggerService.logger.Info("Authentication API call successful");
                    string jsonResponse = await response.Content.ReadAsStringAsync();
                    var apiResponse = JsonConvert.DeserializeObject<AuthenticateApiResponse<AuthenticateResultModel>>(jsonResponse);
                    // The response wraps the model in Result; a null body or null Result both end
                    // in a null return.
                    if (apiResponse?.Result != null)
                    {
                        LoggerService.logger.Info("Authentication successful, result parsed");

                        // Update DesktopAuthTokenDto with version among DesktopAuthToken to store in database
                        if (!string.IsNullOrEmpty(apiResponse.Result.DesktopAuthToken))
                        {
                            // The token is rewritten to carry the app version; if the helper
                            // returns an empty string, the original token is kept.
                            string updatedDesktopAuthTokenDto = DesktopAuthTokenHelper.AddAppVersionToAuthToken(apiResponse.Result.DesktopAuthToken);

                            if (!string.IsNullOrEmpty(updatedDesktopAuthTokenDto))
                            {
                                apiResponse.Result.DesktopAuthToken = updatedDesktopAuthTokenDto;

                                LoggerService.logger.Info("Version added to DesktopAuthToken successfully.");
                            }
                        }
                        return apiResponse.Result;
                    }
                    else
                    {
                        LoggerService.logger.Warn("Authentication response result is null");
                        return null;
                    }
                }
                LoggerService.logger.Warn($"Authentication failed with status: {response.StatusCode}");
                return null;
            }
            catch (Exception ex)
            {
                LoggerService.logger.Error($"Exception during authentication: {ex.Message}");
                LoggerService.LogToDesktopAuditFile($"Exception during authentication: {ex.Message}");
                return null;
            }
        }

        /// <summary>
        /// Validates email and password input fields.
        /// </summary>
        private bool IsLoginCredentialsValid()
        {
            // Both validators run before the && combines them, so empty username and password
            // boxes get error icons in the same click.
            LoggerService.logger.Info("Validating login credentials");

            // Validate the input fields
            var isEmailValid = IsEmailValid();
            var isPasswordValid = IsPasswordValid();

            LoggerService.logger.Info($"Email validation: {isEmailValid}, Password validation: {isPasswordValid}");

            return isEmailValid && isPasswordValid;
        }

        private bool IsEmailValid()
        {
            // IsNullOrEmpty lets whitespace-only text pass. SetError with null clears an icon left
            // by an earlier failed attempt.
            if (string.IsNullOrEmpty(txtEmail.Text))
            {
                LoggerService.logger.Warn("Email validation failed - empty field");
                errorProvider.SetError(txtEmail, DesktopTrackerMessage.UserNameRequired);
                return false;
            }
            else
            {
                LoggerService.logger.Debug("Email validation passed");
                errorProvider.SetError(txtEmail, null);
                return true;
            }
        }

        /// <summary>
        /// Same rule as IsEmailValid, applied to the password box with its own message.
        /// </summary>
        private bool IsPasswordValid()
        {
            if (string.IsNullOrEmpty(txtPassword.Text))
            {
                LoggerService.logger.Warn("Password validation failed - empty field");
                errorProvider.SetError(txtPassword, DesktopTrackerMessage.PasswordRequired);
                return false;
            }
            else
            {
                LoggerService.logger.Debug("Password validation passed");
                errorProvider.SetError(txtPassword, null);
                return true;
            }
        }

        /// <summary>
        /// Sets up the Home form after successful login.
        /// </summary>
        private static void SetHomeFormProperties(string emailText)
        {
            // An open Home form is reused, so a second login does not make a second Home.
            // ValidateUser is called only in this branch.
            LoggerService.logger.Info("Looking for existing Home form");

            // Find the Home form
            foreach (Form form in Application.OpenForms)
            {
                if (form is Home homeForm)
                {
                    LoggerService.logger.Info("Existing Home form found, setting user and validating");
                    homeForm.SetUserAsync(emailText);
                    homeForm.BringToFront();
                    homeForm.ValidateUser();

                    LoggerService.logger.Info("User logged in successfully with existing Home form");
                    return;
                }
            }

            // Create and show the Home form if it doesn't exist
            LoggerService.logger.Info("Creating new Home form");
            // When no Home is open, a new one gets the user and is shown, with no ValidateUser
            // call.
            Home newHomeForm = new Home();
            newHomeForm.SetUserAsync(emailText);
            newHomeForm.Show();
            LoggerService.logger.Info("New Home form created and shown");
        }

        /// <summary>
        /// Updates the current session with user data
        /// </summary>
        private static void UpdateAccessTokenAndUserDetailsList(AuthenticateResultModel result)
        {
            // Only the UserId entry is passed, under the key "UserId"; the token is saved
            // separately by DesktopAuthTokenHelper.
            var masterTableData = new Dictionary<string, object>
            {
                { "UserId", result.UserId }
            };
            UserDetailsService.SaveUser(masterTableData);
            LoggerService.logger.Info("User details and tokens saved successfully");
        }
    }
}
