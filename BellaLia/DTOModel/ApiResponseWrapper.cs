/*
 * Generic reply envelope whose Error is an untyped object, so any error shape fits.
 */
namespace BellaLia.DTOModel
{
    public class ApiResponseWrapper<T>
    {
        public bool Success { get; set; }

        public T Result { get; set; }

        public object Error { get; set; }

        public bool UnAuthorizedRequest { get; set; }
    }
}
