/*
 * Tests the communication layer used by the synchronization service. ServiceStream writes service
 * objects under a key, so their text is not readable in the bytes and another key cannot read
 * them; a reader returns the objects in order and then null. ThreadTool.ParallelProcessing sends
 * and reads such streams on several threads. BufferStream hands bytes from a writer thread to a
 * reader thread with timeouts and an explicit close. TunnelingMessage frames content, status,
 * progress and queued service objects, checks a message's session and turn, and carries server
 * errors to the reader. ToolTests checks byte-size formatting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using InventoryEngine.Shared.Communication;
using InventoryEngine.Shared.Communication.Actions;
using InventoryEngine.Shared.Communication.Synchronization;
using InventoryEngine.Shared.Tools;
using InventoryEngine.Shared.Tunneling;
using Xunit;

namespace SupplyTrack.Tests.InventoryEngine
{
    public class CommunicationTests
    {
        /// <summary>
        /// Both ends of a stream must be built with this same key; one test uses another key on
        /// purpose so that reading fails.
        /// </summary>
        const string Key = "app-symmetric-key";

        [Fact]
        public void ServiceStream_objects_written_come_back_in_order_then_the_end()
        {
            var company = new SyncCompany { IdCompany = Guid.NewGuid(), DischargeMode = 'R' };
            var buffer = new MemoryStream();
            // The writer's using block ends before the buffer is rewound, so everything it writes,
            // including on close, is in the buffer before reading starts.
            using (var output = new ServiceStream(buffer, Key, FileAccess.Write))
            {
                output.SendObject(new ServiceRequestHeader { UserName = "sync", CompanyGuidRequest = company.IdCompany, ListCompanies = { company } });
                output.SendObject(new ServiceMessage { MessageType = MessageType.Error, MessageText = "falla" });
            }
            buffer.Position = 0;

            using (var input = new ServiceStream(buffer, Key, FileAccess.Read))
            {
                var header = Assert.IsType<ServiceRequestHeader>(input.ReadObject());
                Assert.Equal(company.IdCompany, header.CompanyGuidRequest);
                Assert.Equal('R', header.ListCompanies.Single().DischargeMode);
                Assert.Equal("falla", Assert.IsType<ServiceMessage>(input.ReadObject()).MessageText);
                // Null after the last object marks the end of the stream.
                Assert.Null(input.ReadObject());
            }
        }

        [Fact]
        public void ServiceStream_can_not_be_read_with_another_key()
        {
            var buffer = new MemoryStream();
            using (var output = new ServiceStream(buffer, Key, FileAccess.Write))
                output.SendObject(new ServiceResponseHeader { Message = "secreto" });
            // The plain message text must not appear in the written bytes decoded as UTF-8.
            Assert.DoesNotContain("secreto", System.Text.Encoding.UTF8.GetString(buffer.ToArray()));
            buffer.Position = 0;

            // ThrowsAny is used because the test pins no particular exception type for a wrong
            // key, only that reading fails.
            using (var input = new ServiceStream(buffer, "other-key", FileAccess.Read))
                Assert.ThrowsAny<Exception>(() => input.ReadObject());
        }

        // As the synchronization service does: versions sent from several threads, read back on several threads.
        [Fact]
        public void ParallelProcessing_sends_and_reads_every_object_once()
        {
            // Builds 200 versions numbered 1 to 200, which 8 threads write in no fixed order.
            var versions = Enumerable.Range(1, 200).Select(i => new ProcessVersion { ObjectType = "Material", ObjectVersion = i }).ToList();
            var buffer = new MemoryStream();
            using (var output = new ServiceStream(buffer, Key, FileAccess.Write))
                ThreadTool.ParallelProcessing(8, versions, v => output.SendObject(v));
            buffer.Position = 0;

            var read = new List<long>();
            // The ServiceStream itself is the item source, so 4 threads pull objects from it. The
            // shared list is locked because List<T>.Add is not thread-safe.
            using (var input = new ServiceStream(buffer, Key, FileAccess.Read))
                ThreadTool.ParallelProcessing<ServiceObject>(4, input, o => { lock (read) read.Add(((ProcessVersion)o).ObjectVersion); });

            // The values are sorted first because thread order is not fixed. Each version must
            // appear exactly once: a duplicate or a lost object breaks the equality with 1..200.
            Assert.Equal(Enumerable.Range(1, 200).Select(i => (long)i), read.OrderBy(v => v));
        }

        [Fact]
        public void ParallelProcessing_throws_the_first_error_and_stops_taking_items()
        {
            int taken = 0;
            // With one worker, items run in order. Item 3 throws, so the counter stopping at 3
            // shows that items 4 to 10 were never taken. The caller gets the original exception
            // type and message, not a wrapper.
            var error = Assert.Throws<InvalidOperationException>(() => ThreadTool.ParallelProcessing(1, Enumerable.Range(1, 10),
                i => { taken++; if (i == 3) throw new InvalidOperationException("item 3"); }));
            Assert.Equal("item 3", error.Message);
            Assert.Equal(3, taken);
        }

        // As a tunnel does: the service writes its response on one thread into a small buffer, the HTTP side takes it on another.
        [Fact]
        public void BufferStream_carries_a_service_stream_between_threads_until_closed()
        {
            var pipe = new BufferStream(64, 5000, 5000);
            var writer = new Thread(() =>
            {
                // This writer runs on its own thread while the test thread drains the pipe, so the
                // two ends must work at the same time.
                using (var output = new ServiceStream(pipe, Key, FileAccess.Write))
                    for (int i = 0; i < 20; i++) output.SendObject(new ServiceMessage { MessageText = "m" + i });
                // Closing the pipe after the ServiceStream is disposed lets the reading loop end
                // once the bytes already queued are drained.
                pipe.Close();
            });
            writer.Start();

            var received = new MemoryStream();
            // The loop runs while the writer may still send or bytes remain. Testing IsOpen alone
            // would drop whatever is still queued when Close is called.
            while (pipe.IsOpen || pipe.HasData)
            {
                // Dequeue returns at most the requested 100 bytes and may return fewer.
                byte[] piece = pipe.Dequeue(100);
                Assert.True(piece.Length <= 100);
                received.Write(piece, 0, piece.Length);
            }
            writer.Join();
            // Equal write and read totals show that every byte put in the pipe was taken out.
            Assert.Equal(pipe.WriteLength, pipe.ReadLength);

            received.Position = 0;
            // Cast enumerates the ServiceStream until it ends, and the messages must come back as
            // m0 through m19 in order.
            using (var input = new ServiceStream(received, Key, FileAccess.Read))
                Assert.Equal(Enumerable.Range(0, 20).Select(i => "m" + i), input.Cast<ServiceMessage>().Select(m => m.MessageText));
        }

        [Fact]
        public void BufferStream_read_times_out_when_nothing_comes_and_ends_once_closed()
        {
            var pipe = new BufferStream(1024, 100, 100);
            // Nothing is queued and the pipe is still open, so Read waits for the timeout and
            // throws instead of returning 0.
            Assert.Throws<TimeoutException>(() => pipe.Read(new byte[10], 0, 10));
            pipe.Enqueue(new byte[] { 1, 2, 3 });
            pipe.Close();
            var data = new byte[10];
            // The 3 bytes queued before Close still come out. The next Read returns 0, the
            // end-of-stream signal.
            Assert.Equal(3, pipe.Read(data, 0, 10));
            Assert.Equal(0, pipe.Read(data, 0, 10));
        }

        [Fact]
        public void TunnelingMessage_written_is_read_back_and_checked_for_its_turn()
        {
            var session = Guid.NewGuid();
            // The message is built with a service name, a session id and 4. Validate accepts only
            // that same triple: it passes with 4 and throws for 3 or for another session.
            var sent = new TunnelingMessage("DataSynchronization", session, 4)
            {
                Open = true, Content = new byte[] { 9, 8, 7 }, Status = "Reading versions...", ProcessedRequestFactor = 0.25
            };
            // The queued service objects are written to the wire together with the message and
            // come back in the message that is read.
            sent.service_objects.Enqueue(new SyncErrorMessage());
            var wire = new MemoryStream();
            sent.WriteMessage(wire);
            wire.Position = 0;

            var got = TunnelingMessage.ReadMessage(wire);
            Assert.Equal(new byte[] { 9, 8, 7 }, got.Content);
            Assert.Equal("Reading versions...", got.Status);
            Assert.Equal(0.25, got.ProcessedRequestFactor);
            Assert.True(got.Open);
            Assert.IsType<SyncErrorMessage>(got.service_objects.Single());
            got.Validate("DataSynchronization", session, 4);
            Assert.Throws<TunnelingException>(() => got.Validate("DataSynchronization", session, 3));
            Assert.Throws<TunnelingException>(() => got.Validate("DataSynchronization", Guid.NewGuid(), 4));
        }

        [Fact]
        public void TunnelingMessage_error_written_by_the_server_is_thrown_to_the_reader()
        {
            var wire = new MemoryStream();
            // WriteException puts an error on the wire instead of a message. ReadMessage throws it
            // as a TunnelingException with the server's text.
            TunnelingMessage.WriteException(wire, new ServiceException("access denied, application not found."));
            wire.Position = 0;
            var error = Assert.Throws<TunnelingException>(() => TunnelingMessage.ReadMessage(wire));
            Assert.Equal("access denied, application not found.", error.Message);
        }
    }

    public class ToolTests
    {
        [Fact]
        public void BinarySize_uses_the_largest_binary_unit()
        {
            // BinarySize picks the largest 1024-based unit. 1536 / 1024 = 1.5 gives "1.5 KB",
            // 3·1024² gives "3 MB", and values under 1024 stay in bytes.
            Assert.Equal("512 bytes", FormatTool.BinarySize(512));
            Assert.Equal("1.5 KB", FormatTool.BinarySize(1536));
            Assert.Equal("3 MB", FormatTool.BinarySize(3L * 1024 * 1024));
        }
    }
}
