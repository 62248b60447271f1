// Stand-in for the two Abp application-service DTOs the client reads (the served Abp package
// targets net9.0 only). Only the members the client uses.
using System.Collections.Generic;

namespace Abp.Application.Services.Dto
{
    /// <summary>A page of results; the client reads Items.</summary>
    public class PagedResultDto<T>
    {
        public int TotalCount { get; set; }

        public IReadOnlyList<T> Items { get; set; }
    }

    /// <summary>A name and its value, both text.</summary>
    public class NameValueDto
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}

namespace Abp.Authorization
{
    /// <summary>
    /// The client names this namespace in a using and uses none of its types; this marker keeps the
    /// namespace present.
    /// </summary>
    public static class AbpAuthorizationNamespace
    {
    }
}
