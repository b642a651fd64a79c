using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using KeyManager.Data;

namespace KeyManager.Controls
{
	/// <summary>
	/// The info pane: photo, name, address and contacts of the focused person.
	/// </summary>
	public class PersonInfo : BaseControl
	{
		readonly PictureBox photo = new PictureBox { Dock = DockStyle.Top, Height = 140, SizeMode = PictureBoxSizeMode.Zoom };
		readonly Label caption = new Label { Dock = DockStyle.Top, Height = 28, Font = new Font(FontResources.BoldFont.FontFamily, 11F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter };
		readonly Label details = new Label { Dock = DockStyle.Fill, Padding = new Padding(6) };

		public PersonInfo()
		{
			Controls.Add(details);
			Controls.Add(caption);
			Controls.Add(photo);
		}

		/// <summary>
		/// Shows the person; the caption is the person's full name unless one is given. A null
		/// person empties the pane.
		/// </summary>
		public void Initialize(Person person, string title)
		{
			photo.Image = person?.Photo ?? Properties.Resources.UnknownUser;
			caption.Text = title ?? person?.FullName ?? string.Empty;
			details.Text = person == null ? string.Empty : string.Join("\n", new[]
			{
				person.Address,
				person.Phone,
				person.Mobile,
				person.Email,
				person.Keys.Count > 0 ? "Počet klíčů: " + person.Keys.Count : null,
				person.Notes
			}.Where(s => !string.IsNullOrWhiteSpace(s)));
		}
	}
}
