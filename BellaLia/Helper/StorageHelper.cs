/*
 * Empty internal class whose only member is a constructor that does nothing.
 */
namespace BellaLia.Helper
{
    internal class StorageHelper
    {
        public StorageHelper()
        {
        }
    }
}
