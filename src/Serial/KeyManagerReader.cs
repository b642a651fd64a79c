/*
 * Talks to a key reader over a serial port and turns its byte stream into events.
 * ProcessIncomingData receives bytes on the port's read callback and dispatches on mode. In Reader
 * mode bytes are gathered into 21-byte packets, decoded and published; RequestResponse gathers one
 * packet for a waiting query; in Writer mode each byte received answers one byte sent; in Idle
 * mode bytes are dropped. Queries and writes run on the caller's thread and meet the read callback
 * through sendLock with Monitor.Wait and Pulse. Start must run first, since only it leaves Idle.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace KeyManager.Serial
{
	public class KeyManagerReader
	{
		private const string COMPONENT_VERSION = "1.0.0";
		private const string SUPPORTED_FW_VERSION_1_0_1 = "1.0.1";

		private readonly ReliableSerialPort port;
		private const int BAUD_RATE = 19200;
		private const Parity PARITY = Parity.None;
		private const int DATA_BITS = 8;
		private const StopBits STOP_BITS = StopBits.One;
		/// <summary>
		/// Every reader packet, whether published or answering a query, is exactly this long;
		/// PacketSerializator rejects any other length.
		/// </summary>
		private const int PACKET_LENGTH = 21;

		private readonly static byte[] ID_BEGIN = {0x49, 0x44, 0x53, 0x54, 0x41, 0x52, 0x54};
		private readonly static byte[] ID_END = {0x49, 0x44, 0x20, 0x45, 0x4E, 0x44, 0x45};

		/// <summary>
		/// Writer mode expects exactly this single byte back for each byte sent; any other reply
		/// fails the write.
		/// </summary>
		private const byte WRITE_SUCCESS = 0xAA;
		private const byte WRITE_FAILED = 0x11;

		private const byte COMMAND_WRITE_REMOVE_ID = 0xAE;
		private const byte COMMAND_GET_FW_VERSION = 0xEE;
		/// <summary>
		/// Count of bytes still missing from the current packet; the next chunk is copied at offset
		/// buffer.Length - freeSpace, e.g. after 15 of 21 bytes freeSpace is 6 and copying resumes
		/// at 15.
		/// </summary>
		private int freeSpace;
        private readonly byte[] buffer;
		private KeyReaderMode mode;
		private readonly object sendLock;
		private bool writeError;
		/// <summary>
		/// True from reading an erasing key until the reader reports the key removed;
		/// ProgrammingErasingKey sends a command only while it is set.
		/// </summary>
		private bool programmingEnabled;
		private KeyInsertedArgs eraseKeyArgs;
		private string modelName;

		public event EventHandler<KeyInsertedArgs> OnKeyInserted;
		public event EventHandler OnKeyRemoved;
		public event EventHandler OnKeyProgrammingSuccess;
		public event EventHandler<ProgrammingErrorArgs> OnKeyProgrammingFailed;
		public event EventHandler OnCoilShorted;
		public event EventHandler OnCoilConnected;
		public event EventHandler OnReaderDisconnected;

		readonly Dictionary<string, Version> supportedFwVersions = new Dictionary<string, Version>()
		{
			{SUPPORTED_FW_VERSION_1_0_1, new Version(SUPPORTED_FW_VERSION_1_0_1)}
		};

		public KeyManagerReader(string modelName, string portName)
		{
			ComponentVersion = new Version(COMPONENT_VERSION);
			this.modelName = modelName;
			this.buffer = new byte[PACKET_LENGTH];
			this.freeSpace = this.buffer.Length;
			this.mode = KeyReaderMode.Idle;
			this.sendLock = new object();
			this.programmingEnabled = false;
			this.port = new ReliableSerialPort(portName, BAUD_RATE, PARITY, DATA_BITS, STOP_BITS);
			// Events raised from received data therefore come from the port's read callback
			// thread, not from the thread that called Start.
			this.port.DataReceived += (sender, e) => ProcessIncomingData(e.Data);
			// to je jedno - nemám na to v sériovém vedení pin, takže to využívám na detekci odpojení čtečky
			this.port.Disconnected += (sender, e) => ProcessReaderDisconnected();
		}

		public Version ComponentVersion { get; private set; }
		public Version FirmwareVersion { get; private set; }

		public Version[] SupportedFwVersions
        {
			get
            {
				return this.supportedFwVersions.Values.ToArray();
            }
			private set
            {
            }
        }

		/// <summary>
		/// Returns false when the port cannot be opened, swallowing the open error. An open port
		/// with an unlisted model name, or a reader that fails the firmware check, throws
		/// IOException instead.
		/// </summary>
		public bool Start()
		{
			try
			{
				this.port.Open();
			}
			catch
            {
            }
			if(IsOpen)
            {
	            if (modelName == "USB-COP (modrá)" || modelName == "COM Port")
	            {
					// No communication with reader
			    }
	            else if (modelName == "USB-PIC (červená)")
	            {
		            // Runs while mode is still Idle, so bytes the reader sent earlier were
		            // dropped.
		            FirmwareVersion = GetFirmwareVersionInternal();
		            if (FirmwareVersion == null)
		            {
			            // Prázdný paket znamená, že nás KeyManager čtečka nevuslyšela,
			            // tedy nejspíš není vůbec k dispozici. Něco ale hraje na portu
			            // někomu jinému s jiným protokolem.
			            throw new IOException("Na sériovém portu "
			                                  + this.port.PortName +
			                                  " nebyla detekována KeyManager čtečka. "
			                                  + "Připojte KeyManager čtečku, anebo zkuste jiný model KeyManager čtečky či jiné číslo sériového portu.");
		            }

		            if (!this.supportedFwVersions.ContainsValue(FirmwareVersion))
		            {
			            throw new IOException("Nepodporovaná verze firmware KeyManager čtečky: " +
			                                  FirmwareVersion.ToString(3) + ".");
		            }
	            }
	            else
                {
					throw new IOException("Na sériovém portu "
						                      + this.port.PortName +
						                      " nebyla detekována KeyManager čtečka. "
						                      + "Připojte KeyManager čtečku, anebo zkuste jiný model KeyManager čtečky či jiné číslo sériového portu.");
				}
				this.mode = KeyReaderMode.Reader;
			}
			return IsOpen;
		}

		public void Stop()
		{
			if(this.port.IsOpen) this.port.Close();
		}

		/// <summary>
		/// Naprogramuje mazací klíč pro odstranění klíče s daným Id z bufferu
		/// </summary>
		/// <param name="keyId">Id klíče v bufferu čtečky</param>
		/// <returns></returns>
		public bool ProgrammingErasingKey(int keyId)
		{
			var status = false;

			if (this.programmingEnabled)
			{
				// The command is the opcode, the low three bytes of keyId least significant first,
				// then their 8-bit sum. For example, keyId 0x012345 gives AE 45 23 01 69, and
				// bytes FF 02 00 would sum to 0x101, stored as 0x01.
				var cmd = new byte[]
				{
					COMMAND_WRITE_REMOVE_ID,
					(byte) (keyId & 0x000000FF),
					(byte) ((keyId & 0x0000FF00) >> 8),
					(byte) ((keyId & 0x00FF0000) >> 16),
					0
				};
				cmd[4] = (byte) (cmd[1] + cmd[2] + cmd[3]);
				status = WriteDataInternal(cmd);
			}
			else
			{
				// Raised on the caller's thread, and nothing is sent while no erasing key is
				// present.
				OnKeyProgrammingFailed?.Invoke(this, 
					new ProgrammingErrorArgs{Reason = RemovebleKeyProgrammingError.NotInserted});
			}

			return status;
		}

		internal bool IsOpen => this.port.IsOpen;

		private Version GetFirmwareVersionInternal()
		{
			var packet = WriteCmdAndWaitForPacket(COMMAND_GET_FW_VERSION);
			if (packet != null &&
			    packet.Type == PacketType.System &&
			    packet.PrjNumber == COMMAND_GET_FW_VERSION)
			{
				// Bytes 9, 10 and 11 of the reply become major, minor and build; e.g. 01 00 01
				// gives 1.0.1, which equals the supported version.
				return new Version(packet.KeyId & 0xFF, (packet.KeyId & 0xFF00) >> 8, (packet.KeyId & 0xFF0000) >> 16);
			}
			return null;
		}

		private void ProcessIncomingData(byte[] data)
		{
			switch (this.mode)
			{
				case KeyReaderMode.Reader:
					BufferingAndPublishing(data);
					break;
				case KeyReaderMode.Writer:
					Monitor.Enter(this.sendLock);
					// A reply longer than one byte, or a single byte other than WRITE_SUCCESS,
					// marks the write failed; Pulse wakes WriteDataInternal, which is waiting for
					// this reply.
					if (data.Length != 1 || data[0] != WRITE_SUCCESS)
					{
						this.writeError = true;
					}
					Monitor.Pulse(this.sendLock);
					Monitor.Exit(this.sendLock);
					break;
				case KeyReaderMode.RequestResponse:
					Buffering(data);
					break;
				case KeyReaderMode.Idle:
					break;
			}
		}

		private void ProcessReaderDisconnected()
		{
			OnReaderDisconnected?.Invoke(this, EventArgs.Empty);
		}

		private void BufferingAndPublishing(byte[] data)
		{
			// Example: chunks of 15 and then 10 bytes. The first leaves freeSpace 6; the second
			// fills bytes 15-20, publishes the packet, and recurses with its last 4 bytes, leaving
			// freeSpace 17.
			if (data.Length <= this.freeSpace)
			{
				Array.Copy(data, 0, this.buffer, this.buffer.Length - this.freeSpace, data.Length);
				this.freeSpace -= data.Length;
				if (this.freeSpace == 0)
				{
					// The buffer is free again even when the packet turns out to be bad.
					this.freeSpace = this.buffer.Length;
					PacketPublisher(this.buffer);
				}
			}
			else
			{
				Array.Copy(data, 0, this.buffer, this.buffer.Length - this.freeSpace, this.freeSpace);
				// A packet that fails decoding throws out of this call before freeSpace is reset,
				// and the exception travels back into the port's read callback.
				PacketPublisher(this.buffer);
				var remaining = new byte[data.Length - this.freeSpace];
				Array.Copy(data, this.freeSpace, remaining, 0, data.Length - this.freeSpace);
				this.freeSpace = this.buffer.Length;
				BufferingAndPublishing(remaining);
			}
		}

		private void PacketPublisher(byte[] buffer)
		{
			// Deserialize throws IOException on a wrong length, header, trailer or checksum; an
			// unknown packet type throws here.
			var packet = PacketSerializator.Deserialize(buffer);
			if (packet != null)
			{
				switch (packet.Type)
				{
					case PacketType.System:
						PublishSystemMessage(packet);
						break;
					case PacketType.Data:
						PublishData(packet);
						break;
					default:
						throw new Exception($"Neočekávaný typ paketu: {packet.Type}");
				}
			}
		}

		private void PublishData(Packet packet)
		{
			// An erasing key is held rather than published; it is published only once a key to
			// remove follows it.
			if (packet.KeyType == KeyType.Erasing)
			{
				this.eraseKeyArgs = new KeyInsertedArgs
				{
					Type = packet.KeyType,
					KeyId = packet.KeyId,
					PrjNumber = packet.PrjNumber,
					IsCrypto = packet.IsCrypto
				};
				this.programmingEnabled = true;
			}
			else if (packet.KeyType == KeyType.KeyToRemove && this.eraseKeyArgs != null)
			{
				// Joined to the erasing key read before it; with none read yet, the key to
				// remove is published on its own.
				this.eraseKeyArgs.TypeToErase = packet.KeyType;
				this.eraseKeyArgs.KeyIdToErase = packet.KeyId;
				this.eraseKeyArgs.PrjNumberToErase = packet.PrjNumber;
				this.eraseKeyArgs.IsCryptoToErase = packet.IsCrypto;
				OnKeyInserted?.Invoke(this, this.eraseKeyArgs);
			}
			else
			{
				OnKeyInserted?.Invoke(this, 
					new KeyInsertedArgs
					{
						Type = packet.KeyType,
						KeyId = packet.KeyId,
						PrjNumber = packet.PrjNumber,
						IsCrypto = packet.IsCrypto
					});
			}
		}

		private void PublishSystemMessage(Packet packet)
		{
			switch (packet.SystemMessageId)
			{
				case SystemMessageId.KeyRemoved:
					this.programmingEnabled = false;
					// These events pass null rather than EventArgs.Empty, so handlers must not
					// dereference e.
					OnKeyRemoved?.Invoke(this, null);
					break;
				case SystemMessageId.ProgrammingRemovableKeySucceded:
					OnKeyProgrammingSuccess?.Invoke(this, null);
					break;
				case SystemMessageId.ProgrammingRemovableKeyFailed:
					OnKeyProgrammingFailed?.Invoke(this, 
						new ProgrammingErrorArgs
						{
							Reason = RemovebleKeyProgrammingError.Unspecified
						});
					break;
				case SystemMessageId.CoilShorted:
					OnCoilShorted?.Invoke(this, null);
					break;
				case SystemMessageId.CoilConnected:
					OnCoilConnected?.Invoke(this, null);
					break;
				default:
					break;
			}
		}

		private bool WriteDataInternal(byte[] data)
		{
			bool status = true;
			// The mode is switched before the first byte so that replies take the Writer branch.
			// It returns to Reader afterwards, whether the write succeeded or not.
			this.mode = KeyReaderMode.Writer;
			this.writeError = false;
			// The lock is taken once for the whole command and released once at the end.
			Monitor.Enter(this.sendLock);
			for (var i = 0; i < data.Length; ++i)
			{
				// Bytes go out one at a time. Monitor.Wait releases sendLock so the read callback
				// can enter, record the reply and pulse. If no reply arrives within one second, a
				// Timeout failure is raised.
				this.port.Write(data, i, 1);
				if (!Monitor.Wait(this.sendLock, 1000))
				{
					OnKeyProgrammingFailed?.Invoke(this, 
						new ProgrammingErrorArgs
						{
							Reason = RemovebleKeyProgrammingError.Timeout
						});
					status = false;
					break;
				}

				// A wrong reply returns false without raising OnKeyProgrammingFailed.
				if (this.writeError)
				{
					status = false;
					break;
				}
			}
			Monitor.Exit(this.sendLock);
			this.mode = KeyReaderMode.Reader;
			return status;
		}

		private Packet WriteCmdAndWaitForPacket(byte cmd)
		{
			Packet packet = null;
			var cmdBuffer = new[]{cmd};
			// Spins until no write or other query is in progress.
			while(this.mode != KeyReaderMode.Reader && this.mode != KeyReaderMode.Idle)
			{
			}
			// Resetting freeSpace makes the reply start at buffer offset 0, discarding any partial
			// packet.
			this.freeSpace = this.buffer.Length;
			this.mode = KeyReaderMode.RequestResponse;
			Monitor.Enter(this.sendLock);
			this.port.Write(cmdBuffer, 0, cmdBuffer.Length);
			// Returns null when 21 bytes do not arrive within one second; the buffer is decoded
			// only after Buffering pulses.
			if (Monitor.Wait(this.sendLock, 1000))
			{
				packet = PacketSerializator.Deserialize(this.buffer);
			}
			Monitor.Exit(this.sendLock);
			this.mode = KeyReaderMode.Reader;
			return packet;
		}

		/// <summary>
		/// Fills buffer like BufferingAndPublishing, but once 21 bytes are in, it wakes the waiting
		/// query instead of publishing. In the overflow branch, bytes past the 21st are not kept.
		/// </summary>
		private void Buffering(byte[] data)
		{
			if (data.Length <= this.freeSpace)
			{
				Array.Copy(data, 0, this.buffer, this.buffer.Length - this.freeSpace, data.Length);
				this.freeSpace -= data.Length;
				if (this.freeSpace == 0)
				{
					this.freeSpace = this.buffer.Length;
					Monitor.Enter(this.sendLock);
					Monitor.Pulse(this.sendLock);
					Monitor.Exit(this.sendLock);
				}
			}
			else
			{
				Array.Copy(data, 0, this.buffer, this.buffer.Length - this.freeSpace, this.freeSpace);
				this.freeSpace = this.buffer.Length;
				Monitor.Enter(this.sendLock);
				Monitor.Pulse(this.sendLock);
				Monitor.Exit(this.sendLock);
			}
		}
	}
}
