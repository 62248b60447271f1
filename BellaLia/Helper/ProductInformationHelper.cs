using System.Reflection;

namespace BellaLia.Helper
{
    /// <summary>
    /// The product texts, read from the program's assembly attributes, which the build file sets.
    /// </summary>
    internal class ProductInformationHelper
    {
        private static readonly Assembly assembly = typeof(ProductInformationHelper).Assembly;

        public static string AssemblyTitle =>
            assembly.GetCustomAttribute<AssemblyTitleAttribute>()?.Title is { Length: > 0 } title
                ? title
                : System.IO.Path.GetFileNameWithoutExtension(assembly.Location);

        public static string AssemblyVersion => assembly.GetName().Version.ToString();

        public static string AssemblyDescription => assembly.GetCustomAttribute<AssemblyDescriptionAttribute>()?.Description ?? string.Empty;

        public static string AssemblyProduct => assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? string.Empty;

        public static string AssemblyCopyright => assembly.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright ?? string.Empty;

        public static string AssemblyCompany => assembly.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company ?? string.Empty;
    }
}
