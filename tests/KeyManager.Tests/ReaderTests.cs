/*
 * These tests run KeyManagerReader on the port of a ReaderStandIn. Lines typed into the
 * ReaderStandIn should come back as reader events, and what the reader writes should appear in its
 * Output. Events arrive on the reader's own thread, so each handler appends to its list under a
 * lock and the test polls the lists with Wait. One test follows a session from start and firmware
 * check, through key and erasing-key reports, to programming before and after removal. The other
 * expects Start to throw for a model name that isn't recognised.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using KeyManager.Serial;
using Xunit;

namespace KeyManager.Tests
{
	public class ReaderTests
	{
		// The reader raises its events on its own thread.
		static T Wait<T>(List<T> events, int count = 1)
		{
			for (var i = 0; i < 100; i++)
			{
				lock (events) if (events.Count >= count) return events[count - 1];
				Thread.Sleep(30);
			}
			throw new Xunit.Sdk.XunitException("The reader raised no event.");
		}

		static void Add<T>(List<T> events, T e)
		{
			lock (events) events.Add(e);
		}

		[Fact]
		public void FirmwareKeysErasingAndRemoval()
		{
			using (var standIn = new ReaderStandIn())
			{
				var reader = new KeyManagerReader("USB-PIC (červená)", standIn.Port);
				var keys = new List<KeyInsertedArgs>();
				var removed = new List<EventArgs>();
				var programmed = new List<EventArgs>();
				var failed = new List<ProgrammingErrorArgs>();
				reader.OnKeyInserted += (s, e) => Add(keys, e);
				reader.OnKeyRemoved += (s, e) => Add(removed, EventArgs.Empty);
				reader.OnKeyProgrammingSuccess += (s, e) => Add(programmed, EventArgs.Empty);
				reader.OnKeyProgrammingFailed += (s, e) => Add(failed, e);
				try
				{
					Assert.True(reader.Start());
					Assert.Equal(new Version(1, 0, 1), reader.FirmwareVersion);

					standIn.Type("key master 0x123456 5 crypto");
					var key = Wait(keys);
					Assert.Equal(KeyType.Master, key.Type);
					Assert.Equal(0x123456, key.KeyId);
					Assert.Equal(5, key.PrjNumber);
					Assert.True(key.IsCrypto);

					standIn.Type("erasing 0x77 0x42");
					// The erasing report is raised through OnKeyInserted too, so it is the second
					// entry in keys.
					var erasing = Wait(keys, 2);
					Assert.Equal(KeyType.Erasing, erasing.Type);
					Assert.Equal(0x77, erasing.KeyId);
					Assert.Equal(KeyType.KeyToRemove, erasing.TypeToErase);
					Assert.Equal(0x42, erasing.KeyIdToErase);

					Assert.True(reader.ProgrammingErasingKey(0x010203));
					Wait(programmed);
					// 0x010203 is 1×65536 + 2×256 + 3 = 66051, written in decimal.
					Assert.Contains("programmed 66051", string.Join("\n", standIn.Output));

					standIn.Type("remove");
					Wait(removed);
					// Once the key is removed, programming returns false and raises a failure
					// event instead.
					Assert.False(reader.ProgrammingErasingKey(0x010203));
					Assert.Equal(RemovebleKeyProgrammingError.NotInserted, Wait(failed).Reason);
				}
				finally
				{
					// Stop sits in finally so the reader's thread ends even when an assertion
					// fails.
					reader.Stop();
				}
			}
		}

		[Fact]
		public void UnknownModelIsRefused()
		{
			using (var standIn = new ReaderStandIn())
			{
				var reader = new KeyManagerReader("jiný", standIn.Port);
				var error = Assert.Throws<System.IO.IOException>(() => reader.Start());
				Assert.Contains("nebyla detekována KeyManager čtečka", error.Message);
				reader.Stop();
			}
		}
	}
}
