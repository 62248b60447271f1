using BellaLia.Common;
using BellaLia.Helper;
using BellaLia.Service;

namespace BellaLia.Tests
{
    [Collection(TrackerCollection.Name)]
    public class AuthenticationTests
    {
        private readonly TestServer server;

        public AuthenticationTests(TestServer server)
        {
            this.server = server;
            Ui.Reset();
            TestEnvironment.Reset(server.BaseUrl);
        }

        [Fact]
        public void SignInStoresTheUserAndTheDesktopTokenWithTheAppVersion()
        {
            var result = TestEnvironment.SignIn("alice", TestEnvironment.AlicePassword);

            Assert.NotNull(result);
            Assert.Equal(1, DBHandlerService.UserDetailsService.GetUserId());
            string token = DBHandlerService.DesktopAuthenticationService.GetToken(1);
            Assert.Contains(DesktopTrackerVariable.DesktopApplicationVersion, token);
            Assert.Equal(token, APIRequestHelper.DesktopAuthToken);
            Assert.True(TokenHelper.ValidateAccessToken());
            Assert.Equal(result!.AccessToken, SettingPropertyHelper.GetListProperties(Properties.Settings.Default.AccessTokenSetting, DesktopTrackerVariable.AccessToken));
            // The server takes the token back with the version added.
            Assert.True(SyncDataHandler.SyncProjectAsync().Result);
        }

        [Fact]
        public void AUserInSeveralTenantsIsAskedForTheTenancyName()
        {
            var first = TestEnvironment.SignIn("bob", "Bob#Globex");

            Assert.True(first!.RequiresTenancySelection);
            Assert.False(TokenHelper.ValidateAccessToken());

            TestEnvironment.SignIn("bob", "Bob#Globex", "globex");

            Assert.Equal(3, DBHandlerService.UserDetailsService.GetUserId());
        }

        [Fact]
        public void AWrongPasswordIsRefusedAndStoresNothing()
        {
            Assert.Null(TestEnvironment.SignIn("alice", "not-her-password"));
            Assert.False(TokenHelper.ValidateAccessToken());
        }

        [Fact]
        public void ARefusedTokenSignsTheUserOut()
        {
            TestEnvironment.SignIn("alice", TestEnvironment.AlicePassword);
            int logouts = 0;
            Action onLogout = () => logouts++;
            SettingPropertyHelper.FireLogoutEvent += onLogout;
            try
            {
                // The server has ended this token.
                APIRequestHelper.DesktopAuthToken = "{\"UserId\":1,\"Token\":\"ended\"}";

                Assert.Null(SettingPropertyHelper.GetSettingsFromServer().Result);

                Assert.Equal(1, logouts);
            }
            finally
            {
                SettingPropertyHelper.FireLogoutEvent -= onLogout;
            }
        }
    }
}
