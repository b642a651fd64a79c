/*
 * Shows the database file named by Settings.DatabasePath, its size and the numbers of persons,
 * keys and log records. The counts come from a UnitOfWork on the default data layer. Each row of
 * the table becomes a caption label and a value label named lblValue plus the row number.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using KeyManager.Data;

namespace KeyManager.Forms
{
	/// <summary>
	/// The open database's file, size and record counts.
	/// </summary>
	public class DatabasePropertiesForm : XtraForm
	{
		public DatabasePropertiesForm()
		{
			Text = "Vlastnosti databáze";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(460, 170);
			var path = Properties.Settings.Default.DatabasePath;
			var file = new FileInfo(path);
			// The size is empty when the file does not exist. Otherwise it is given in kilobytes
			// with one decimal, in the current culture: 2048 bytes shows as 2.0 kB or 2,0 kB.
			var rows = new[,]
			{
				{ "Soubor databáze:", path },
				{ "Velikost:", file.Exists ? $"{file.Length / 1024.0:N1} kB" : string.Empty },
				{ "Počet osob:", string.Empty },
				{ "Počet klíčů:", string.Empty },
				{ "Počet záznamů logu:", string.Empty }
			};
			using (var uow = new UnitOfWork())
			{
				// The person count covers every stored person, the registration person included.
				rows[2, 1] = new XPCollection<Person>(uow).Count.ToString();
				rows[3, 1] = new XPCollection<Key>(uow).Count.ToString();
				rows[4, 1] = new XPCollection<Log>(uow).Count.ToString();
			}
			for (var i = 0; i < rows.GetLength(0); i++)
			{
				Controls.Add(new Label { Text = rows[i, 0], Location = new Point(12, 12 + i * 24), AutoSize = true });
				// MaximumSize limits the width to 300 and leaves the height free, so a long path
				// wraps onto more lines instead of running past the form.
				Controls.Add(new Label { Text = rows[i, 1], Location = new Point(150, 12 + i * 24), AutoSize = true, MaximumSize = new Size(300, 0), Name = "lblValue" + i });
			}
			var cmdClose = new Button { Text = "Zavřít", Location = new Point(373, 136), DialogResult = DialogResult.OK };
			Controls.Add(cmdClose);
			AcceptButton = CancelButton = cmdClose;
		}
	}
}
