namespace KeyManager.Serial
{
	/// <summary>
	/// Bit 7 of instr1: a data packet carries a key, a system packet a message of the reader.
	/// </summary>
	public enum PacketType : byte
	{
		Data = 0x00,
		System = 0x80
	}

	/// <summary>
	/// The whole instr1 byte of a system packet, so every id has the system bit set.
	/// </summary>
	public enum SystemMessageId : byte
	{
		None = 0x80,
		KeyRemoved = 0x81,
		ProgrammingRemovableKeySucceded = 0x82,
		ProgrammingRemovableKeyFailed = 0x83,
		CoilShorted = 0x84,
		CoilConnected = 0x85
	}

	/// <summary>
	/// Bit 0 of instr1 of a data packet.
	/// </summary>
	public enum ReadState : byte
	{
		Failed = 0x0,
		Success = 0x1
	}

	/// <summary>
	/// The key-type byte of a packet and of the older program's key file.
	/// </summary>
	public enum KeyType : byte
	{
		Normal = 0x00,
		Master = 0x01,
		Erasing = 0x02,
		SemiFinished = 0x03,
		KeyToRemove = 0x04
	}

	public enum KeyReaderMode
	{
		Idle,
		Reader,
		Writer,
		RequestResponse
	}

	public enum RemovebleKeyProgrammingError
	{
		Unspecified,
		NotInserted,
		Timeout
	}
}
