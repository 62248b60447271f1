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
            // SetAboutUsData must run after InitializeComponent, since it writes to the labels
            // that method creates.
            InitializeComponent();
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
            List<Label> lblOne = new List<Label>();
            List<Label> lblTwo = new List<Label>();
            lblOne.Add(labelProductName);
            lblOne.Add(labelVersion);
            lblOne.Add(labelCopyright);
            lblOne.Add(labelCompanyName);
            lblTwo.Add(lblProductNameValue);
            lblTwo.Add(lblProductVersionValue);
            lblTwo.Add(lblCopyrightValue);
            lblTwo.Add(lblCompanyNameValue);
            // The description caption joins the black captions. The description text box is not a
            // Label, so neither list recolors it.
            lblOne.Add(lblDescription);

            // These colors replace the designer's fore colors, so captions show black and values
            // show gray.
            LabelHelper.ChangeForeColor(lblOne, Color.Black);
            LabelHelper.ChangeForeColor(lblTwo, Color.Gray);
        }

        #endregion
    }
}
