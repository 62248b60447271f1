namespace BellaLia.Helper
{
    internal class FormHelper
    {
        /// <summary>
        /// Closes the form on its own thread; a form shown inside another one is also removed from
        /// its parent.
        /// </summary>
        public static void CloseForm(Form form)
        {
            if (form == null || form.IsDisposed)
            {
                return;
            }
            if (form.InvokeRequired)
            {
                form.Invoke(new Action(() => CloseForm(form)));
                return;
            }
            form.Parent?.Controls.Remove(form);
            form.Close();
        }
    }
}
