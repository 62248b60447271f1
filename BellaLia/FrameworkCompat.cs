using System.Runtime.CompilerServices;

namespace System.Windows.Forms
{
    /// <summary>
    /// The DPI modes of newer Windows Forms, which .NET Framework 4.8 does not define.
    /// </summary>
    public enum HighDpiMode
    {
        DpiUnaware,
        SystemAware,
        PerMonitor,
        PerMonitorV2,
        DpiUnawareGdiScaled
    }
}

namespace BellaLia
{
    /// <summary>
    /// Members of newer .NET and Windows Forms that the source calls and .NET Framework 4.8 lacks,
    /// as extension members, so those calls compile unchanged.
    /// </summary>
    internal static class FrameworkCompat
    {
        private static readonly ConditionalWeakTable<TextBox, string> placeholderTexts = new();

        extension(Application)
        {
            /// <summary>
            /// .NET Framework takes its DPI awareness from the manifest and App.config, so there is
            /// nothing to set at run time; false says the mode was not changed.
            /// </summary>
            public static bool SetHighDpiMode(HighDpiMode highDpiMode) => false;
        }

        extension(TextBox textBox)
        {
            /// <summary>
            /// Keeps the hint text. .NET Framework's TextBox has no cue banner of its own, and the
            /// box's Text is never touched.
            /// </summary>
            public string PlaceholderText
            {
                get => placeholderTexts.TryGetValue(textBox, out string text) ? text : string.Empty;
                set
                {
                    placeholderTexts.Remove(textBox);
                    placeholderTexts.Add(textBox, value ?? string.Empty);
                }
            }
        }

        extension(string text)
        {
            /// <summary>
            /// Splits on a whole separator string; an empty separator gives the text unsplit.
            /// </summary>
            public string[] Split(string separator) =>
                string.IsNullOrEmpty(separator) ? new[] { text } : text.Split(new[] { separator }, StringSplitOptions.None);

            /// <summary>
            /// Splits on one character with the given options.
            /// </summary>
            public string[] Split(char separator, StringSplitOptions options) =>
                text.Split(new[] { separator }, options);
        }
    }
}
