/*
 * Decodes one 21-byte reader packet. Bytes 0-6 and 14-20 must match the fixed header and trailer
 * tables, and byte 13 must equal the checksum of bytes 7-12. Byte 7 carries the type bit and
 * flags, and byte 8 carries a project number or the echoed command. Bytes 9-11 hold the key id,
 * least significant first, and byte 12 holds the key type. Any failed check throws IOException, so
 * no path returns null.
 */
using System;
using System.IO;

namespace KeyManager.Serial
{
	public static class PacketSerializator
	{
		private static readonly byte[] ID_BEGIN = {0x49, 0x44, 0x53, 0x54, 0x41, 0x52, 0x54};
		private static readonly byte[] ID_END = {0x49, 0x44, 0x20, 0x45, 0x4E, 0x44, 0x45};

		private const byte PACKET_POS_INSTR1 = 7;
		private const byte PACKET_POS_INSTR2 = 8;
		private const byte PACKET_POS_TRANSPONDER_ID1 = 9;
		private const byte PACKET_POS_TRANSPONDER_ID2 = 10;
		private const byte PACKET_POS_TRANSPONDER_ID3 = 11;
		private const byte PACKET_POS_KENNUNG = 12;
		private const byte PACKET_POS_CHECKSUM = 13;

		private const byte INSTR1_TYPE_MASK = 0x80;
		private const byte INSTR1_SYS_MSG_MASK = 0xFF;
		private const byte INSTR1_READ_STATE_MASK = 0x1;
		private const byte INSTR1_CRYPTO_MASK = 0x2;
		private const byte INSTR1_CONTAINS_REMOVABLE_ID_MASK = 0x4;

		private const int PACKET_SIZE = 21;

		public static Packet Deserialize(byte[] buffer)
		{
			Packet packet;
			if (buffer.Length == PACKET_SIZE)
			{
				if (CheckPartOfArray(buffer, 0, ID_BEGIN, 0, ID_BEGIN.Length) &&
				    CheckPartOfArray(buffer, PACKET_SIZE - ID_BEGIN.Length, ID_END, 0, ID_END.Length))
				{
					// The checksum is the low byte of the sum of bytes 7 to 12 inclusive. For
					// example, 80 EE 01 00 01 00 sums to 0x170, so byte 13 must be 0x70.
					if (buffer[PACKET_POS_CHECKSUM] == CalcChecksum(buffer, PACKET_POS_INSTR1, PACKET_POS_KENNUNG))
					{
						// SystemMessageId takes the whole of byte 7, type bit included, while Type
						// keeps only bit 7.
						packet = new Packet
						{
							Type = (PacketType)(buffer[PACKET_POS_INSTR1] & INSTR1_TYPE_MASK),
							SystemMessageId = (SystemMessageId)(buffer[PACKET_POS_INSTR1] & INSTR1_SYS_MSG_MASK),
							ReadState = ReadState.Success,
							IsCrypto = false,
							ContainsRemovableId = false,
							Checksum = buffer[PACKET_POS_CHECKSUM]
						};
						// Only non-system packets read bits 0, 1 and 2 of byte 7 as read state,
						// crypto flag and removable-id flag.
						if (packet.Type != PacketType.System)
						{
							packet.ReadState = (ReadState)(buffer[PACKET_POS_INSTR1] & INSTR1_READ_STATE_MASK);
							packet.IsCrypto = (buffer[PACKET_POS_INSTR1] & INSTR1_CRYPTO_MASK) > 0;
							packet.ContainsRemovableId = (buffer[PACKET_POS_INSTR1] & INSTR1_CONTAINS_REMOVABLE_ID_MASK) > 0;
						}

						packet.PrjNumber = buffer[PACKET_POS_INSTR2];
						// Example: bytes 9-11 of 45 23 01 give KeyId 0x012345.
						packet.KeyId = (buffer[PACKET_POS_TRANSPONDER_ID1]
						                | (buffer[PACKET_POS_TRANSPONDER_ID2] << 8)
						                | (buffer[PACKET_POS_TRANSPONDER_ID3] << 16));
						packet.KeyType = (KeyType) buffer[PACKET_POS_KENNUNG];
					}
					else
					{
						throw new IOException("Poškozená data na sériové lince.");
					}
				}
				else
				{
					throw new IOException("Chyba záklaví/zápatí na sériové lince.");
				}
			}
			else
			{
				throw new IOException("Chybná velikost paketu na sériové lince.");
			}

			return packet;
		}

		private static byte CalcChecksum(byte[] data, int begin, int end)
		{
			var result = 0;
			for (var i = begin; i <= end; ++i)
			{
				result += data[i];
			}

			return (byte)(result & 0xFF);
		}

		private static bool CheckPartOfArray(
			byte[] arr1, int offset1, 
			byte[] arr2, int offset2, 
			int length)
		{
			// Compares length bytes of arr1 from offset1 against arr2 from offset2.
			if (offset1 + length - 1 < arr1.Length &&
			    offset2 + length - 1 < arr2.Length)
			{
				for (var i = 0; i < length; ++i)
				{
					if (arr1[offset1 + i] != arr2[i + offset2])
					{
						return false;
					}
				}
			}
			return true;
		}
	}
}
