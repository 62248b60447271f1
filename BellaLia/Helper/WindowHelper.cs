/*
 * Fits forms to the monitor's scaling. It turns the form's DPI into a percentage, picks a matching
 * image suffix or form size, and falls back to the 100% variant for unknown scales. It also
 * supplies a fixed window colour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BellaLia.Properties;

namespace BellaLia.Helper
{
    internal class WindowHelper
    {
        public static Color GetDisplayWindowColor()
        {
            return Color.FromArgb(239, 242, 246);
        }

        public static string GetWindowScaleImageSize(Form form)
        {
            int scale = GetWindowDisplayScale(form);

            // Only 125, 150 and 175 get their own suffix; any other scale, such as 200, uses
            // "_100".
            return scale switch
            {
                125 => "_125",
                150 => "_150",
                175 => "_175",
                _ => "_100"
            };
        }
        /// <summary>
        /// For "home" with "_150" it tries home_150 and then home_100; when selected, it tries
        /// home_blue_150 and then home_blue_100. It returns null when neither resource is an Image.
        /// </summary>
        public static Image? TryGetScaledImage(string baseName, string suffix, bool isSelectedImage = false)
        {
            string fallbackName = baseName + "_100";
            string scaledName = baseName + suffix;

            if (isSelectedImage == true)
            {
                scaledName = baseName + "_blue" + suffix;
                fallbackName = baseName + "_blue_100";
            }

            var image = Resources.ResourceManager.GetObject(scaledName) as Image;
            if (image == null)
            {
                // If no scaled image found, use the 100% image
                image = Resources.ResourceManager.GetObject(fallbackName) as Image;
            }

            return image;
        }

        public static void SetFormSizeByScale(Form form, Dictionary<int, Size> scaleSizeMap)
        {
            int displayScale = GetWindowDisplayScale(form);

            // When neither the scale nor 100 is in the map, the form keeps its size.
            if (scaleSizeMap.TryGetValue(displayScale, out var size))
            {
                form.Size = size;
            }
            else if (scaleSizeMap.TryGetValue(100, out var defaultSize))
            {
                // Fallback to 100% size if the current display scale doesn't match any defined scale
                form.Size = defaultSize;
            }
        }

        /// <summary>
        /// Rounds DPI relative to 96: 120 gives 125, 144 gives 150, and 168 gives 175.
        /// </summary>
        private static int GetWindowDisplayScale(Form form)
        {
            using (Graphics g = form.CreateGraphics())
            {
                float dpi = g.DpiX;
                return (int)Math.Round((dpi / 96f) * 100f); // Calculate scaling based on DPI
            }
        }
    }
}
