/*
 * Fills the borderless About dialog with assembly details read through ProductInformationHelper,
 * then colors its text. The constructor must build the designer controls before SetAboutUsData
 * runs, because that method writes into those label fields. Caption labels are passed to
 * LabelHelper with black and their value labels with gray.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BellaLia.Helper;
using Color = System.Drawing.Color;

namespace BellaLia
{
    internal partial class AboutUs : Form
    {
        #region DefaultConstructors

        public AboutUs()
        {
            InitializeComponent();
            // Runs after InitializeComponent; before that call the label fields are still null.
            SetAboutUsData();
        }

        #endregion

        #region SetAboutUsData  
        /// <summary>
        /// Function to Set About Us Data
        /// </summary>
        private void SetAboutUsData()
        {
            // Initialize the form with assembly information
            Text = string.Format("About {0}", ProductInformationHelper.AssemblyTitle);
            lblProductNameValue.Text = ProductInformationHelper.AssemblyProduct;
            lblProductVersionValue.Text = string.Format("Version {0}", ProductInformationHelper.AssemblyVersion);
            lblCopyrightValue.Text = ProductInformationHelper.AssemblyCopyright;
            lblCompanyNameValue.Text = ProductInformationHelper.AssemblyCompany;
            textBoxDescription.Text = ProductInformationHelper.AssemblyDescription;

            // Show Text Color
            List<Label> captionLabels = new List<Label>();
            List<Label> valueLabels = new List<Label>();
            captionLabels.Add(labelProductName);
            captionLabels.Add(labelVersion);
            captionLabels.Add(labelCopyright);
            captionLabels.Add(labelCompanyName);
            valueLabels.Add(lblProductNameValue);
            valueLabels.Add(lblProductVersionValue);
            valueLabels.Add(lblCopyrightValue);
            valueLabels.Add(lblCompanyNameValue);
            // lblDescription is added after the value labels but still joins the caption list, so
            // it gets black like the other headings.
            captionLabels.Add(lblDescription);

            LabelHelper.ChangeForeColor(captionLabels, Color.Black);
            LabelHelper.ChangeForeColor(valueLabels, Color.Gray);
        }

        #endregion
    }
}
