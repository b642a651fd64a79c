/*
 * These tests check that PacketSerializator decodes a well-formed frame and refuses broken ones
 * with a specific IOException message. They also check that Cryptography.Encrypt gives the same
 * output for the same input and that Decrypt reverses it, including for an empty string.
 */
using System.IO;
using System.Linq;
using System.Text;
using KeyManager.Serial;
using Xunit;

namespace KeyManager.Tests
{
	public class PacketSerializatorTests
	{
		/// <summary>
		/// Builds a 21-byte frame: 7 header bytes, a 6-byte body, 1 checksum byte and 7 footer
		/// bytes. keyId goes low byte first, so 0x123456 becomes 56 34 12. The checksum is the body
		/// sum truncated to a byte; for (0x01, 0x05, 0x123456, 0) that is 1+5+86+52+18+0 = 162.
		/// </summary>
		internal static byte[] Frame(byte instr1, byte instr2, int keyId, byte keyType)
		{
			var body = new byte[] { instr1, instr2, (byte)keyId, (byte)(keyId >> 8), (byte)(keyId >> 16), keyType };
			var checksum = (byte)body.Sum(b => b);
			return Encoding.ASCII.GetBytes("IDSTART").Concat(body).Concat(new[] { checksum })
				.Concat(Encoding.ASCII.GetBytes("ID ENDE")).ToArray();
		}

		[Fact]
		public void DataPacketIsDecodedFieldByField()
		{
			// The assertions expect first byte 0x03 to read as a crypto data packet with no
			// removable id, and second byte 0x05 to give project 5.
			var packet = PacketSerializator.Deserialize(Frame(0x03, 0x05, 0x010203, (byte)KeyType.Master));

			Assert.Equal(PacketType.Data, packet.Type);
			Assert.Equal(ReadState.Success, packet.ReadState);
			Assert.True(packet.IsCrypto);
			Assert.False(packet.ContainsRemovableId);
			Assert.Equal(5, packet.PrjNumber);
			Assert.Equal(0x010203, packet.KeyId);
			Assert.Equal(KeyType.Master, packet.KeyType);
		}

		[Fact]
		public void SystemPacketKeepsDefaultsAndCarriesMessageId()
		{
			// Bits 0 to 2 of a system packet are not read as flags.
			var packet = PacketSerializator.Deserialize(Frame((byte)SystemMessageId.KeyRemoved, 0, 0, 0));

			Assert.Equal(PacketType.System, packet.Type);
			Assert.Equal(SystemMessageId.KeyRemoved, packet.SystemMessageId);
			Assert.Equal(ReadState.Success, packet.ReadState);
			Assert.False(packet.IsCrypto);
		}

		[Fact]
		public void BrokenPacketsAreRefusedWithTheirMessage()
		{
			// Each case below changes one byte of this valid 21-byte frame, so only one check can
			// fail.
			var good = Frame(0x01, 0x05, 0x123456, 0);

			// 20 bytes is one short, so the size check fires before any content is read.
			var size = Assert.Throws<IOException>(() => PacketSerializator.Deserialize(good.Take(20).ToArray()));
			Assert.Equal("Chybná velikost paketu na sériové lince.", size.Message);

			var start = (byte[])good.Clone();
			start[0] = 0x00;
			Assert.Equal("Chyba záklaví/zápatí na sériové lince.",
				Assert.Throws<IOException>(() => PacketSerializator.Deserialize(start)).Message);

			var end = (byte[])good.Clone();
			end[20] = 0x00;
			Assert.Equal("Chyba záklaví/zápatí na sériové lince.",
				Assert.Throws<IOException>(() => PacketSerializator.Deserialize(end)).Message);

			var sum = (byte[])good.Clone();
			// Index 13 is the checksum, after 7 header and 6 body bytes; raising it by one breaks
			// the sum check.
			sum[13]++;
			Assert.Equal("Poškozená data na sériové lince.",
				Assert.Throws<IOException>(() => PacketSerializator.Deserialize(sum)).Message);
		}
	}

	public class CryptographyTests
	{
		[Fact]
		public void EncryptIsStableAndDecryptGivesItBack()
		{
			var cipher = Cryptography.Encrypt("tajné heslo");

			Assert.Equal(Cryptography.Encrypt("tajné heslo"), cipher);
			Assert.NotEqual("tajné heslo", cipher);
			Assert.Equal("tajné heslo", Cryptography.Decrypt(cipher));
			Assert.Equal("", Cryptography.Decrypt(Cryptography.Encrypt("")));
		}
	}
}
