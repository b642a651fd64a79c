/*
 * A SerialPort whose Open starts a continuous asynchronous read loop. Each completed read is
 * copied into a fresh array, since the 1024-byte buffer is reused, and raised as DataReceived on
 * the completion thread before the next read starts. Any exception, including one thrown by a
 * DataReceived handler, raises Disconnected and ends the loop.
 */
using System;
using System.IO.Ports;
using System.Threading.Tasks;

namespace KeyManager.Serial
{
	public class ReliableSerialPort : SerialPort
	{
		public event EventHandler<DataReceivedArgs> DataReceived;
		public event EventHandler<EventArgs> Disconnected;

		public ReliableSerialPort(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
		{
			PortName = portName;
			BaudRate = baudRate;
			DataBits = dataBits;
			Parity = parity;
			StopBits = stopBits;
			Handshake = Handshake.None;
		}

		/// <summary>
		/// Declared new rather than override, so calling Open through a SerialPort reference skips
		/// the delay, the buffer discard and the read loop.
		/// </summary>
		public new void Open()
		{
			base.Open();
			Task.Delay(500).Wait();
			DiscardInBuffer();
			DiscardOutBuffer();
			ContinuousRead();
		}

		private void ContinuousRead()
		{
			var buffer = new Byte[1024];

			Action kickoffRead = null;
			kickoffRead = () =>
				BaseStream.BeginRead(
					buffer, 
					0, 
					buffer.Length, 
					ar =>
					{
						// After Close, a completing read is neither ended nor restarted, so the
						// loop stops without raising Disconnected.
						if (IsOpen)
						{
							try
							{
								var actualLength = BaseStream.EndRead(ar);
								var received = new byte[actualLength];
								Buffer.BlockCopy(buffer, 0, received, 0, actualLength);
								OnDataReceived(received);
								kickoffRead();
							}
							catch
							{
								OnDisconnected();
							}
						}
					}, 
					null);

			kickoffRead();
		}

		public virtual void OnDataReceived(byte[] data)
		{
			DataReceived?.Invoke(this, new DataReceivedArgs{Data = data});
		}

		public virtual void OnDisconnected()
		{
			Disconnected?.Invoke(this, EventArgs.Empty);
		}
	}
}
