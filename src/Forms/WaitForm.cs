/*
 * The wait window: a bold caption docked at the top and a description filling the rest. SetCaption
 * and SetDescription replace their texts, which start as a please-wait caption and a loading
 * message.
 */
using System.Drawing;
using System.Windows.Forms;

namespace KeyManager.Forms
{
	/// <summary>
	/// The small window shown while the program opens a database or a module.
	/// </summary>
	public class WaitForm : DevExpress.XtraWaitForm.WaitForm
	{
		readonly Label caption = new Label { Dock = DockStyle.Top, Height = 30, Text = "Čekejte prosím", Font = new Font(FontResources.BoldFont, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter };
		readonly Label description = new Label { Dock = DockStyle.Fill, Text = "Načítání...", TextAlign = ContentAlignment.MiddleCenter };

		public WaitForm()
		{
			FormBorderStyle = FormBorderStyle.FixedSingle;
			ControlBox = false;
			ClientSize = new Size(260, 70);
			// Docking lays out the control added last first, so the caption takes the top strip
			// and the description fills what is left.
			Controls.Add(description);
			Controls.Add(caption);
		}

		public override void SetCaption(string caption) => this.caption.Text = caption;

		public override void SetDescription(string description) => this.description.Text = description;
	}
}
