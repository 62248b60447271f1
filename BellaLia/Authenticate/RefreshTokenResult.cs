/*
 * Holds the tokens issued by a refresh and how many seconds the access token lasts.
 */
namespace BellaLia.Authenticate
{
    public class RefreshTokenResult
    {
        public string AccessToken { get; set; }

        public string EncryptedAccessToken { get; set; }

        public int ExpireInSeconds { get; set; }

        /// <summary>
        /// As the only constructor, it requires all three values, so there is no parameterless way
        /// to create an instance.
        /// </summary>
        public RefreshTokenResult(string accessToken, string encryptedAccessToken, int expireInSeconds)
        {
            AccessToken = accessToken;
            ExpireInSeconds = expireInSeconds;
            EncryptedAccessToken = encryptedAccessToken;
        }
    }
}
