using DevExpress.XtraEditors;

namespace KeyManager.Controls
{
	/// <summary>
	/// The base of the program's modules and panels.
	/// </summary>
	public class BaseControl : XtraUserControl
	{
	}
}
