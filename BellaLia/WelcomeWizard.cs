/*
 * Runs a three-page setup dialog in which one panel is shown at a time, chosen by the index
 * currentStep. Back and Next change that index and call ShowStep to swap panels and relabel the
 * buttons. Next on the URL page refuses to move on until the text box holds a well-formed absolute
 * URI. Next on the last page saves the trimmed URL through SettingPropertyHelper and closes the
 * dialog with DialogResult.OK. wizardSteps is only filled in the Load handler, so ShowStep and
 * both click handlers need Load to have run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BellaLia.Helper;
using BellaLia.DTOModel;
using BellaLia.Common;

namespace BellaLia
{
    public partial class WelcomeWizard : Form
    {
        /// <summary>
        /// The values match the panel positions in wizardSteps, so reordering either one moves the
        /// URL check onto a different panel.
        /// </summary>
        private enum WizardStep
        {
            Welcome,
            AppBaseUrl,
            Finish
        }    

        private List<Panel> wizardSteps;
        private int currentStep = 0;

        public WelcomeWizard()
        {
            InitializeComponent();

            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        private void WelcomeWizard_Load(object sender, EventArgs e)
        {
            // This list order sets each step's index and must match WizardStep.
            wizardSteps = new List<Panel>() { pnlWelcome, pnlAppUrlSetup, pnlFinishWizard };

            foreach (var step in wizardSteps)
                step.Visible = false;

            ShowStep(currentStep);
        }

        private void btnWizardBack_Click(object sender, EventArgs e)
        {
            if (currentStep > 0)
            {
                currentStep--;
                ShowStep(currentStep);
            }
        }

        private void btnWizardNext_Click(object sender, EventArgs e)
        {
            // Read on every click but only validated on the AppBaseUrl step and only saved on the
            // last step. Going Back keeps the typed text in the box.
            var appBaseUrl = txtAppBaseUrl.Text.Trim();

            if (currentStep == (int)WizardStep.AppBaseUrl && !ValidateUrlInput(appBaseUrl))
            {
                MessageBox.Show(DesktopTrackerMessage.EnterValidURL, DesktopTrackerMessage.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtAppBaseUrl.Focus();
                return;
            }
            
            // With three panels, steps 0 and 1 advance, while step 2 saves and closes.
            if (currentStep < wizardSteps.Count - 1)
            {
                currentStep++;
                ShowStep(currentStep);
            }
            else
            {
                // Save values and close the wizard
                SettingPropertyHelper.SetProperties(new SettingPropertiesDTO()
                {
                    AppBaseUrl = appBaseUrl
                });

                // Hide the wizard window
                this.Hide();

                // Close the form with a success result
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }    

        private void ShowStep(int step)
        {
            // Disable buttons temporarily and show only the current step
            btnWizardBack.Enabled = false;
            btnWizardNext.Enabled = false;

            for (int i = 0; i < wizardSteps.Count; i++)
            {
                wizardSteps[i].Visible = (i == step);
            }

            // Enable navigation buttons appropriately based on the new step
            btnWizardBack.Enabled = step > 0;
            // For example, with three panels step 2 shows "Finish" and steps 0 and 1 show "Next".
            btnWizardNext.Text = (step == wizardSteps.Count - 1) ? "Finish" : "Next";
            btnWizardNext.Enabled = true;
        }

        /// <summary>
        /// Returns false for empty text and for text without a scheme, such as "example.com".
        /// </summary>
        private bool ValidateUrlInput(string url)
        {
            // Validate that the input is an absolute URL
            return Uri.IsWellFormedUriString(url, UriKind.Absolute);
        }
    }
}
