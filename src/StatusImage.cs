namespace KeyManager
{
	/// <summary>
	/// The picture beside a status bar message; Ok to Question follow the order of the status
	/// images in MainForm.
	/// </summary>
	public enum StatusImage
	{
		None,
		Ok,
		Error,
		Information,
		Question
	}
}
