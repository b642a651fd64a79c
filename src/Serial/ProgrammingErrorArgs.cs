using System;

namespace KeyManager.Serial
{
	/// <summary>
	/// Why programming an erasing key failed: not inserted, timeout or reported by the reader.
	/// </summary>
	public class ProgrammingErrorArgs : EventArgs
	{
		public RemovebleKeyProgrammingError Reason { get; set; }
	}
}
