/*
 * Lays out its rows at run time, adding the current-password row only when a password exists, and
 * then the new and confirmation rows. OK checks the current password first and then that the new
 * entry and its confirmation match. Only when both pass does the dialog close with OK. Password
 * then holds the new text, which may be empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace KeyManager.Forms
{
	/// <summary>
	/// Sets or changes the database password: the current one, when there is one, and the new one
	/// twice. Password holds the new password after OK.
	/// </summary>
	public class ChangePasswordForm : XtraForm
	{
		readonly string currentPassword;
		readonly TextBox txtCurrent = new TextBox { UseSystemPasswordChar = true, Width = 200, Name = "txtCurrent" };
		readonly TextBox txtNew = new TextBox { UseSystemPasswordChar = true, Width = 200, Name = "txtNew" };
		readonly TextBox txtConfirm = new TextBox { UseSystemPasswordChar = true, Width = 200, Name = "txtConfirm" };

		public ChangePasswordForm(string currentPassword)
		{
			// Null counts as no password. txtCurrent is then never shown and stays empty, so the
			// check of the current password in cmdOk_Click passes.
			this.currentPassword = currentPassword ?? string.Empty;
			Text = this.currentPassword.Length > 0 ? "Změna hesla databáze" : "Nastavení hesla databáze";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 150);
			var top = 12;
			if (this.currentPassword.Length > 0) AddRow("Stávající heslo:", txtCurrent, ref top);
			AddRow("Nové heslo:", txtNew, ref top);
			AddRow("Potvrzení hesla:", txtConfirm, ref top);
			var cmdOk = new Button { Text = "OK", Location = new Point(192, top + 8), Name = "cmdOk" };
			var cmdCancel = new Button { Text = "Storno", Location = new Point(273, top + 8), DialogResult = DialogResult.Cancel };
			cmdOk.Click += cmdOk_Click;
			Controls.Add(cmdOk);
			Controls.Add(cmdCancel);
			AcceptButton = cmdOk;
			CancelButton = cmdCancel;
			// The height is set again once the rows are placed. With three rows top ends at 102,
			// giving 146; with two rows it ends at 72, giving 116.
			ClientSize = new Size(360, top + 44);
		}

		public string Password => txtNew.Text;

		/// <summary>
		/// Puts the caption and its box on the row at top, with the label 3 pixels lower to line up
		/// with the text, and then moves top down 30 for the next row.
		/// </summary>
		void AddRow(string caption, TextBox box, ref int top)
		{
			Controls.Add(new Label { Text = caption, Location = new Point(12, top + 3), AutoSize = true });
			box.Location = new Point(148, top);
			Controls.Add(box);
			top += 30;
		}

		void cmdOk_Click(object sender, EventArgs e)
		{
			// The current password is checked before the confirmation, so only the first failure
			// is reported and the dialog stays open.
			if (txtCurrent.Text != currentPassword)
				Error.Show(this, "Stávající heslo není správné.");
			else if (txtNew.Text != txtConfirm.Text)
				Error.Show(this, "Nové heslo a jeho potvrzení se neshodují.");
			else
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}
	}
}
