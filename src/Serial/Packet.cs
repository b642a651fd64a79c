/*
 * Holds the fields PacketSerializator decodes from one 21-byte reader packet. For system packets,
 * ReadState stays Success and both flags stay false. KeyId holds at most 24 bits.
 */
using System;

namespace KeyManager.Serial
{
	public class Packet
	{
		public Packet()
		{
		}

		public PacketType Type { get; set; }
		public KeyType KeyType { get; set; }
		public SystemMessageId SystemMessageId { get; set; }

		public ReadState ReadState { get; set; }

		public bool ContainsRemovableId { get; set; }
		public bool IsCrypto { get; set; }
		public byte PrjNumber { get; set; }
		public int KeyId { get; set; }
		public byte Checksum { get; set; }

		/// <summary>
		/// Enums print as hex through format X, and numbers as at least four hex digits, e.g. KeyId
		/// 0x12 prints as 0012.
		/// </summary>
		public override string ToString()
		{
			return string.Format(
				$"Packet Type: {Enum.Format(typeof(PacketType), Type, "X")}{Environment.NewLine}" +
				$"Key Type: {Enum.Format(typeof(KeyType), KeyType, "X")}{Environment.NewLine}" +
				$"System Message Id: {Enum.Format(typeof(SystemMessageId), SystemMessageId, "X")}{Environment.NewLine}" +
				$"Read State: {Enum.Format(typeof(ReadState), ReadState, "X")}{Environment.NewLine}" +
				$"Contains Removable Id: {ContainsRemovableId}{Environment.NewLine}" +
				$"Crypto: {IsCrypto}{Environment.NewLine}" +
				$"Prj Number: {PrjNumber:X4}{Environment.NewLine}" +
				$"Key Id: {KeyId:X4}{Environment.NewLine}" +
				$"Checksum: {Checksum:X4}");
		}
	}
}
