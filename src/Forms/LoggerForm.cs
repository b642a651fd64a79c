/*
 * A resizable window whose text box fills it and shows the import log read-only, with both scroll
 * bars; a null builder shows an empty box.
 */
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace KeyManager.Forms
{
	/// <summary>
	/// Shows the log of the import.
	/// </summary>
	public class LoggerForm : XtraForm
	{
		public LoggerForm(StringBuilder logger)
		{
			Text = "Log importu";
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(560, 360);
			Controls.Add(new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Text = logger?.ToString() ?? string.Empty, Name = "txtLog" });
		}
	}
}
