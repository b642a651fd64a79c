/*
 * Carries one chunk of bytes read from the serial port.
 */
using System;

namespace KeyManager.Serial
{
	public class DataReceivedArgs : EventArgs
	{
		public byte[] Data { get; set; }
	}
}
