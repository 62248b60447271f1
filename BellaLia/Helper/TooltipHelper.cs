using System.Drawing;
using System.Windows.Forms;

namespace BellaLia.Helper
{
    /// <summary>
    /// Static helpers that attach tooltips to controls. Each call builds its own ToolTip instance
    /// for the control.
    /// </summary>
    public class TooltipHelper
    {
        private static readonly Dictionary<Control, ToolTip> tooltips = new Dictionary<Control, ToolTip>();

        // Default tooltip below the control
        public static void SetTooltip(Control control, string tooltipText)
        {
            SetTooltipData(control, tooltipText);
        }
        /// <summary>
        /// Applies the default tooltip to every control/text pair in the dictionary.
        /// </summary>
        public static void SetTooltip(Dictionary<Control, string> controls)
        {
            foreach (var item in controls)
            {
                SetTooltip(item.Key, item.Value);
            }
        }

        // Tooltip above the control
        public static void SetTooltipAbove(Control control, string tooltipText)
        {
            SetTooltipDataAbove(control, tooltipText);
        }

        public static void SetTooltipAbove(Dictionary<Control, string> controls)
        {
            foreach (var item in controls)
            {
                SetTooltipAbove(item.Key, item.Value);
            }
        }

        /// <summary>
        /// Owner-drawn tooltip with word-wrapped text up to 500 px wide and 10 px inner padding. On
        /// hover it is shown centred below the control.
        /// </summary>
        public static void SetTooltipDataInMultipleLines(Control control, string tooltipText)
        {
            // Remove existing tooltip if any
            RemoveExistingTooltip(control);

            ToolTip tooltip = new ToolTip
            {
                AutoPopDelay = 5000,
                InitialDelay = 500,
                ReshowDelay = 100,
                ShowAlways = true,
                OwnerDraw = true
            };

            // Store the size of the tooltip
            Size tooltipSize = Size.Empty;

            tooltip.Draw += (s, e) =>
            {
                using Font font = SystemFonts.DefaultFont;

                int padding = 10;
                // Insets the text by padding on every side. The 20 px added in Popup equals 2 ×
                // padding, so the text area matches the measured text size.
                Rectangle textBounds = new Rectangle(e.Bounds.X + padding, e.Bounds.Y + padding,
                                                      e.Bounds.Width - 2 * padding, e.Bounds.Height - 2 * padding);

                // Draw a white background and the text
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                TextRenderer.DrawText(e.Graphics, tooltipText, font, textBounds, Color.Black, TextFormatFlags.WordBreak);
            };

            tooltip.Popup += (s, e) =>
            {
                // Calculate the size of the tooltip text, adding padding to the calculation
                using (Font font = SystemFonts.DefaultFont)
                {
                    // Width 500 with height 0 caps the line width so WordBreak wraps long text,
                    // and the height grows with the number of lines.
                    Size textSize = TextRenderer.MeasureText(tooltipText, font, new Size(500, 0), TextFormatFlags.WordBreak);

                    // Example: text measured at 300×45 gives a 320×65 tooltip.
                    tooltipSize = new Size(
                       textSize.Width + 20, // Add padding to the width (20px)
                       textSize.Height + 20 // Add padding to the height (20px)
                   );

                    // Set the tooltip size with new dimensions
                    e.ToolTipSize = tooltipSize;
                }
            };

            // Centring uses tooltipSize as set by the most recent Popup; before the first Popup it
            // is Empty, so width 0 is used. Example: a 200 px wide control with a 320 px tooltip
            // gives x = -60, placed 5 px below the control.
            control.MouseHover += (s, e) =>
            {
                // Calculate the position to center the tooltip horizontally below the control.
                Point location = new Point(
                    (control.Width - tooltipSize.Width) / 2,  // Center horizontally
                    control.Height + 5  // Position below the control
                );

                // Show the tooltip at the calculated location
                tooltip.Show(tooltipText, control, location);
            };

            control.MouseLeave += (s, e) => tooltip.Hide(control);
        }

        /// <summary>
        /// Uses ToolTip.SetToolTip, so the framework handles showing and hiding.
        /// </summary>
        private static void SetTooltipData(Control control, string tooltipText)
        {
            ToolTip tooltip = new ToolTip
            {
                AutoPopDelay = 5000,   // Keeps the tooltip visible for 5 seconds
                InitialDelay = 500,    // Delay before the tooltip appears
                ReshowDelay = 100,     // Delay before reshowing when moving within the same control
                ShowAlways = true      // Always show the tooltip even if the control is not focused
            };
            tooltip.SetToolTip(control, tooltipText);
        }

        private static void SetTooltipDataAbove(Control control, string tooltipText)
        {
            ToolTip tooltip = new ToolTip
            {
                AutoPopDelay = 5000,
                InitialDelay = 500,
                ReshowDelay = 100,
                ShowAlways = true
            };

            // Tooltip MouseHover handler
            control.MouseHover += (s, e) =>
            {
                // The tooltip's left edge sits at the control's horizontal middle. y = -Height
                // puts its top one control height above the control.
                Point location = new Point(control.Width / 2, -control.Height); // Centered horizontally above the control

                tooltip.Show(tooltipText, control, location);
            };

            // Tooltip MouseLeave handler
            control.MouseLeave += (s, e) => tooltip.Hide(control);
        }

        /// <summary>
        /// Disposes and forgets a ToolTip held for this control in the tooltips map, if there is
        /// one.
        /// </summary>
        private static void RemoveExistingTooltip(Control control)
        {
            if (tooltips.TryGetValue(control, out ToolTip? existingToolTip))
            {
                existingToolTip.RemoveAll();
                existingToolTip.Dispose();
                tooltips.Remove(control);
            }
        }
    }
}
