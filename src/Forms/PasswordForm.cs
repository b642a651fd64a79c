/*
 * Compares the typed text with the password it is given. A match closes the form with OK. A
 * mismatch shows an error and keeps the form open with the text selected. Storno or Esc closes it
 * with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace KeyManager.Forms
{
	/// <summary>
	/// Asks for the database password; closes with OK only when the right one is typed.
	/// </summary>
	public class PasswordForm : XtraForm
	{
		readonly string password;
		readonly TextBox txtPassword = new TextBox { UseSystemPasswordChar = true, Location = new Point(12, 34), Width = 260, Name = "txtPassword" };
		readonly Button cmdOk = new Button { Text = "OK", Location = new Point(116, 66), Name = "cmdOk" };
		readonly Button cmdCancel = new Button { Text = "Storno", Location = new Point(197, 66), DialogResult = DialogResult.Cancel };

		public PasswordForm(string password)
		{
			// The comparison in cmdOk_Click is plain string equality. TextBox.Text is never null,
			// so a null password never matches.
			this.password = password;
			Text = AssemblyAccessor.AssemblyProduct;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(284, 100);
			Controls.Add(new Label { Text = "Heslo pro přístup do databáze:", Location = new Point(12, 12), AutoSize = true });
			Controls.Add(txtPassword);
			Controls.Add(cmdOk);
			Controls.Add(cmdCancel);
			AcceptButton = cmdOk;
			CancelButton = cmdCancel;
			cmdOk.Click += cmdOk_Click;
		}

		void cmdOk_Click(object sender, EventArgs e)
		{
			if (txtPassword.Text == password)
			{
				DialogResult = DialogResult.OK;
				Close();
				return;
			}
			Error.Show(this, "Zadané heslo není správné.");
			// The wrong entry is selected before focusing, so the next keystroke replaces all of
			// it.
			txtPassword.SelectAll();
			txtPassword.Focus();
		}
	}
}
