using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace KeyManager.Forms
{
	/// <summary>
	/// The program's name, version, description and copyright.
	/// </summary>
	public class AboutForm : XtraForm
	{
		public AboutForm()
		{
			Text = "O aplikaci " + AssemblyAccessor.AssemblyProduct;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(400, 170);
			Controls.Add(new Label
			{
				Location = new Point(12, 12),
				Size = new Size(376, 120),
				Text = string.Join(Environment.NewLine, AssemblyAccessor.AssemblyTitle, "Verze " + AssemblyAccessor.AssemblyVersion,
					AssemblyAccessor.AssemblyDescription, string.Empty, AssemblyAccessor.AssemblyCopyright, AssemblyAccessor.AssemblyCompany)
			});
			var cmdClose = new Button { Text = "Zavřít", Location = new Point(313, 136), DialogResult = DialogResult.OK };
			Controls.Add(cmdClose);
			// The one button is both the accept and the cancel button, so Enter, Esc and a click
			// each close the dialog with OK.
			AcceptButton = CancelButton = cmdClose;
		}
	}
}
