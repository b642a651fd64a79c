/*
 * Shared strikeout and bold variants of the DevExpress default appearance font, created once when
 * the class is initialized.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace KeyManager
{
	public class FontResources
	{
		public FontResources()
		{
			
		}
		public static Font StrikeoutFont = new Font(AppearanceObject.DefaultFont, FontStyle.Strikeout);
		public static Font BoldFont = new Font(AppearanceObject.DefaultFont, FontStyle.Bold);
	}
}
