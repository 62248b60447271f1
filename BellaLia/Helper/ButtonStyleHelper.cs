using System.Drawing;

namespace BellaLia.Helper
{
    /// <summary>
    /// Styles the buttons of the screens: rounded corners, flat look and the start and stop colours.
    /// </summary>
    internal class ButtonStyleHelper
    {
        public static void RoundButton(params Button[] buttons)
        {
            foreach (var button in buttons)
            {
                button.FlatStyle = FlatStyle.Flat;
                button.FlatAppearance.BorderSize = 0;
                PanelHelper.RoundCorners(button, 10);
            }
        }

        /// <summary>
        /// Visible and Enabled both follow the flag, as for panels.
        /// </summary>
        public static void SetVisibility(Button button, bool isVisible)
        {
            button.Visible = isVisible;
            button.Enabled = isVisible;
        }

        /// <summary>
        /// Flat buttons with no border, showing their image beside the text.
        /// </summary>
        public static void SetButtonStyle(Button[] buttons)
        {
            foreach (var button in buttons)
            {
                button.FlatStyle = FlatStyle.Flat;
                button.FlatAppearance.BorderSize = 0;
                button.Cursor = Cursors.Hand;
                button.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }

        public static Color GetStartButtonColor()
        {
            return Color.FromArgb(40, 167, 69);
        }

        public static Color GetStopButtonColor()
        {
            return Color.FromArgb(220, 53, 69);
        }
    }
}
