/*
 * Nests a single news alert under a NewsAlert property.
 */
namespace BellaLia.DTOModel
{
    public class NewsAlertWrapper
    {
        public NewsAlertDto NewsAlert { get; set; }
    }
}
