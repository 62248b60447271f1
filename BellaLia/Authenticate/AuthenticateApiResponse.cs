/*
 * Generic envelope for an authentication reply: the payload sits in Result, with success, error
 * text and authorization flags beside it.
 */
namespace BellaLia.Authenticate
{
    public class AuthenticateApiResponse<T>
    {
        public T Result { get; set; }
        public bool Success { get; set; }
        public string Error { get; set; }
        public bool UnAuthorizedRequest { get; set; }
        public bool Abp { get; set; }
    }
}
