/*
 * Builds the About and Activation dialog in code: a product label, the read-only terms, a licence
 * status label, a key box with Activate, and OK. showLicence turns the ClassKey state into the
 * status text. It runs once at construction and again each time a key is accepted. startMode picks
 * the title and, once the dialog is visible, decides whether the key box gets focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace windowinvert
{
    /// <summary>
    /// About: the product, its version, company and terms of use, and the licence state. In
    /// Activation mode it opens on the key entry.
    /// </summary>
    public class FormAbout : Form
    {
        AboutEnum startMode;
        Label lbLicence = new Label();
        TextBox tbKey = new TextBox();

        public FormAbout(AboutEnum startMode)
        {
            this.startMode = startMode;
            // Any mode other than About gets the Activation title.
            Text = LangClass.getTextFromDict(startMode == AboutEnum.About ? "About" : "Activation");
            Icon = Properties.Resources.iconmulti;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(560, 400);

            Label lbProduct = new Label();
            lbProduct.Name = "lbProduct";
            lbProduct.Text = Application.ProductName + "  " + Application.ProductVersion + Environment.NewLine + Application.CompanyName;
            lbProduct.SetBounds(10, 10, 540, 40);
            Controls.Add(lbProduct);

            TextBox tbTerms = new TextBox();
            tbTerms.Name = "tbTerms";
            tbTerms.Multiline = true;
            tbTerms.ReadOnly = true;
            tbTerms.TabStop = false;
            tbTerms.ScrollBars = ScrollBars.Vertical;
            // CRLF is first reduced to LF so the second Replace does not double it; "a\r\nb\nc"
            // becomes "a\nb\nc", then every line ends in Environment.NewLine, which a multiline
            // TextBox needs to break lines.
            tbTerms.Text = Properties.Resources.termofuse.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            tbTerms.SetBounds(10, 55, 540, 220);
            Controls.Add(tbTerms);

            lbLicence.Name = "lbLicence";
            lbLicence.SetBounds(10, 285, 540, 25);
            Controls.Add(lbLicence);

            Label lbKey = new Label();
            lbKey.Text = LangClass.getTextFromDict("Key") + ":";
            lbKey.SetBounds(10, 320, 80, 25);
            Controls.Add(lbKey);

            tbKey.Name = "tbKey";
            tbKey.SetBounds(95, 318, 350, 25);
            Controls.Add(tbKey);

            // DialogResult.None keeps the dialog open after Activate, so the refreshed licence
            // text stays visible.
            Button btnActivate = FormMessage.addButton(this, LangClass.getTextFromDict("Activate"), DialogResult.None, 455, 316);
            btnActivate.Name = "btnActivate";
            btnActivate.Click += BtnActivate_Click;
            // The OK button is also CancelButton, so Esc closes the dialog with the OK result.
            CancelButton = FormMessage.addButton(this, LangClass.getTextFromDict("OK"), DialogResult.OK, 455, 360);

            Theme.setFontSize(this);
            Theme.setForm(this);
            showLicence();
            Shown += FormAbout_Shown;
        }

        private void FormAbout_Shown(object sender, EventArgs e)
        {
            // Focus is set in Shown because controls cannot take focus before the form is
            // displayed.
            if (startMode == AboutEnum.Activation)
            {
                tbKey.Select();
            }
        }

        private void showLicence()
        {
            // Three states: not activated shows the expired text in red; an activated key whose
            // keyMaxDays equals the shareware day count counts as a trial; any other activated key
            // shows as licensed. Both of the last two show remainingDays.
            if (!ClassKey.activated)
            {
                lbLicence.Text = LangClass.getTextFromDict("TrialExpired");
                lbLicence.ForeColor = Color.Red;
            }
            else if (ClassKey.keyStruct.keyMaxDays == ClassKey.sharewareDays.Days)
            {
                lbLicence.Text = LangClass.getTextFromDict("TrialDaysLeft") + ": " + ClassKey.keyStruct.remainingDays;
            }
            else
            {
                lbLicence.Text = LangClass.getTextFromDict("Licensed") + ": " + ClassKey.keyStruct.remainingDays;
            }
        }

        private void BtnActivate_Click(object sender, EventArgs e)
        {
            try
            {
                // A rejected key shows an error and leaves the licence text unchanged; an accepted
                // key refreshes it. Any exception is reported, not thrown.
                if (!ClassKey.setKey(tbKey.Text))
                {
                    new FormMessage(LangClass.getTextFromDict("Error"), LangClass.getTextFromDict("InvalidKey"), false, this).ShowDialog(this);
                    return;
                }
                showLicence();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }
    }
}
