using System;
using Elbeto.Admin.TrackerApplication;

namespace BellaLia.DTOModel
{
    /// <summary>
    /// Either id may be null; Type is the AppTypeEnum value carried with them.
    /// </summary>
    public class AppDataDto
    {
        public int? AppId { get; set; }//Use For App.
        public int? AppUrlId { get; set; }//Use For App Url.
        public AppTypeEnum Type { get; set; }
    }
}
