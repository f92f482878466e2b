/*
 * Builds a small fixed-size dialog in code: a message label and an OK button that closes it.
 * Because the button is the AcceptButton and carries DialogResult.OK, pressing Enter or clicking
 * ends a ShowDialog call with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomChecks
{
    // The dialog that InstallerLauncher shows during setup.
    public class FrmInstaller : Form
    {
        private Label lblMessage;
        private Button btnOK;

        public FrmInstaller()
        {
            this.lblMessage = new Label();
            this.btnOK = new Button();
            // Layout is held until ResumeLayout(false) below, so controls aren't laid out again
            // after each bound is set.
            this.SuspendLayout();

            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Size = new Size(300, 40);
            this.lblMessage.Text = "JalriDexLib setup";

            // The button's right edge is 237 + 75 = 312, leaving 12 px to the 324-wide client
            // area, the same as the label's left margin.
            this.btnOK.Location = new Point(237, 60);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "&OK";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);

            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(324, 95);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOK);
            // A fixed border and no maximize or minimize box keep the client size that these
            // hand-placed positions assume.
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "JalriDexLib";
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
