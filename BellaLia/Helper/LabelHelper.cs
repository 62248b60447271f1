using System.Drawing;

namespace BellaLia.Helper
{
    internal class LabelHelper
    {
        public static Label CreateLabel(string text, Size size, Padding margin = default)
        {
            return new Label
            {
                Text = text,
                AutoSize = false,
                Size = size,
                Margin = margin,
                Font = new Font("Segoe UI", 10F, FontStyle.Bold),
                ForeColor = Color.FromArgb(64, 64, 64),
                TextAlign = ContentAlignment.MiddleLeft
            };
        }

        public static void ChangeForeColor(IEnumerable<Label> labels, Color color)
        {
            foreach (var label in labels)
            {
                label.ForeColor = color;
            }
        }
    }
}
