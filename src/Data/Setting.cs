using DevExpress.Xpo;

namespace KeyManager.Data
{
	/// <summary>
	/// The database's own settings: one row, holding the encrypted password (empty when none).
	/// </summary>
	public class Setting : XPObject
	{
		public Setting(Session session) : base(session) { }

		string password;
		public string Password { get => password; set => SetPropertyValue(nameof(Password), ref password, value); }
	}
}
