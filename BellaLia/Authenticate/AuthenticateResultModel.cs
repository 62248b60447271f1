/*
 * Carries the outcome of a sign-in: access and refresh tokens with their lifetimes in seconds, the
 * user id, and flags that tell the caller whether a password reset, two-factor verification or
 * tenancy selection must come next. It only holds data; nothing here checks that the fields agree.
 */
using System.Collections.Generic;

namespace BellaLia.Authenticate
{
    public class AuthenticateResultModel
    {
        public string AccessToken { get; set; }

        public string EncryptedAccessToken { get; set; }

        public int ExpireInSeconds { get; set; }

        public bool ShouldResetPassword { get; set; }

        public string PasswordResetCode { get; set; }

        public long UserId { get; set; }

        public bool RequiresTwoFactorVerification { get; set; }

        public IList<string> TwoFactorAuthProviders { get; set; }

        public string TwoFactorRememberClientToken { get; set; }

        public string ReturnUrl { get; set; }

        public string RefreshToken { get; set; }

        public int RefreshTokenExpireInSeconds { get; set; }

        public string c { get; set; }

        public bool RequiresTenancySelection { get; set; }

        public string DesktopAuthToken { get; set; }
    }
}
