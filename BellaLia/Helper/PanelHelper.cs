using System.Drawing;
using System.Drawing.Drawing2D;

namespace BellaLia.Helper
{
    /// <summary>
    /// Builds and styles the panels of the screens: rounded corners, visibility, and the title and
    /// value rows of the information cards.
    /// </summary>
    internal class PanelHelper
    {
        /// <summary>
        /// The radius each rounded control has, so a call repeated from a Paint handler neither
        /// resets the region (which paints again) nor adds another Resize handler.
        /// </summary>
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Control, object> roundedRadius = new();

        public static void RoundCorners(Control control, int radius = 20)
        {
            if (roundedRadius.TryGetValue(control, out object known))
            {
                if ((int)known == radius)
                {
                    return;
                }
                roundedRadius.Remove(control);
                roundedRadius.Add(control, radius);
                ApplyRoundRegion(control, radius);
                return;
            }
            roundedRadius.Add(control, radius);
            ApplyRoundRegion(control, radius);
            // The region is drawn for one size, so it is drawn again whenever the size changes.
            control.Resize += (s, e) => ApplyRoundRegion(control, (int)(roundedRadius.TryGetValue(control, out object current) ? current : radius));
        }

        public static void RoundCorners(IEnumerable<Control> controls, int radius = 20)
        {
            foreach (var control in controls)
            {
                RoundCorners(control, radius);
            }
        }

        public static void RoundFormCorners(Form form, int radius)
        {
            RoundCorners(form, radius);
        }

        /// <summary>
        /// Visible and Enabled both follow the flag, so a hidden panel is also out of use.
        /// </summary>
        public static void SetVisibility(Panel panel, bool isVisible)
        {
            panel.Visible = isVisible;
            panel.Enabled = isVisible;
        }

        /// <summary>
        /// A row of a card: the title on the left, the value beside it. Long values wrap.
        /// </summary>
        public static Panel CreateFixedLabel(string title, string value, int width = 400)
        {
            var panel = new Panel
            {
                Width = width,
                Height = 30,
                Margin = new Padding(0, 0, 0, 4),
                BackColor = Color.Transparent
            };
            var lblTitle = new Label
            {
                Text = title,
                AutoSize = false,
                Location = new Point(0, 5),
                Size = new Size(width / 2 - 5, 22),
                Font = new Font("Segoe UI", 9F, FontStyle.Bold),
                ForeColor = Color.FromArgb(64, 64, 64)
            };
            var lblValue = new Label
            {
                Text = string.IsNullOrEmpty(value) ? "N/A" : value,
                AutoSize = false,
                Location = new Point(width / 2, 5),
                Size = new Size(width / 2 - 5, 22),
                Font = new Font("Segoe UI", 9F),
                ForeColor = Color.Black,
                AutoEllipsis = true
            };
            panel.Controls.Add(lblTitle);
            panel.Controls.Add(lblValue);
            return panel;
        }

        /// <summary>
        /// A row with an icon before the title, as the browser and antivirus lists show.
        /// </summary>
        public static Panel CreateFixedLabel(string title, string value, Image icon)
        {
            var panel = CreateFixedLabel(title, value, 400);
            panel.Height = 36;
            var picture = new PictureBox
            {
                Image = icon,
                SizeMode = PictureBoxSizeMode.Zoom,
                Location = new Point(0, 4),
                Size = new Size(28, 28)
            };
            foreach (Control child in panel.Controls)
            {
                child.Left += 34;
            }
            panel.Controls.Add(picture);
            return panel;
        }

        public static FlowLayoutPanel CreateFlowLayoutPanel(int height, int width)
        {
            return new FlowLayoutPanel
            {
                Height = height,
                Width = width,
                Margin = new Padding(10, 5, 10, 5),
                Padding = new Padding(15, 10, 15, 10),
                BackColor = Color.White,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                AutoSize = false
            };
        }

        public static TableLayoutPanel CreateTableLayoutPanel(Point location, Padding padding, DockStyle dock)
        {
            return new TableLayoutPanel
            {
                Location = location,
                Padding = padding,
                Dock = dock,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                ColumnCount = 1,
                BackColor = Color.Transparent
            };
        }

        public static void ChangePanelColor(Panel panel, Color color)
        {
            panel.BackColor = color;
        }

        private static void ApplyRoundRegion(Control control, int radius)
        {
            if (control.Width <= 0 || control.Height <= 0)
            {
                return;
            }
            int diameter = Math.Min(radius * 2, Math.Min(control.Width, control.Height));
            if (diameter <= 0)
            {
                return;
            }
            using var path = new GraphicsPath();
            path.AddArc(0, 0, diameter, diameter, 180, 90);
            path.AddArc(control.Width - diameter, 0, diameter, diameter, 270, 90);
            path.AddArc(control.Width - diameter, control.Height - diameter, diameter, diameter, 0, 90);
            path.AddArc(0, control.Height - diameter, diameter, diameter, 90, 90);
            path.CloseFigure();
            control.Region = new Region(path);
        }
    }
}
