/*
 * Carries a request/response service process over a sequence of tunneling messages. The bytes of
 * each incoming message are queued into readerStream, and a background reader thread feeds them to
 * the process. While reading lasts, replies are empty and marked open. Once the reader has
 * finished and its stream is drained, a writer thread runs the process's response into
 * writerStream, and each later message takes up to the server's byte limit from it. Exceptions
 * from either thread are queued and rethrown as a TunnelingException on the next ProcessRequest
 * call, and lastActivation is refreshed throughout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using T = System.Threading;
using InventoryEngine.Shared.Communication;
using InventoryEngine.Shared.Tunneling;
using Tool = InventoryEngine.Shared.Tools;
using SupplyTrack.Objects;

namespace SupplyTrack.InventoryEngine.Service
{
	public class Tunnel : IDisposable
	{
		public Tunnel(TunnelingServer server, string service_name, Guid session_guid, ServiceProcess process)
		{
			this.server = server;
			this.serviceName = service_name;
			this.sessionGuid = session_guid;
			this.process = process;

			this.readerStream = new BufferStream(MAX_BUFFER_LENGTH, WRITE_TIMEOUT, READ_TIMEOUT);
			this.writerStream = new BufferStream(MAX_BUFFER_LENGTH, WRITE_TIMEOUT, READ_TIMEOUT);
			this.fatalErrors = new Queue<Exception>();
			this.progressRequest = new Tool.ProgressMeter();
			this.progressResponse = new Tool.ProgressMeter();
			this.lastActivation = DateTime.UtcNow;
			this.outputIndex = 0;
			this.inputIndex = 0;
			this.readingMode = true;
			this.serviceObjectsRequest = new Queue<ServiceObject>();

		}
		
		public TunnelingMessage ProcessRequest(TunnelingMessage request)
		{
			this.lastActivation = DateTime.UtcNow;

			if (request.service_objects.Count > 0)
			{
				process.read_service_objects(request.service_objects);
			}

			// inputIndex is post-incremented, so the first message is validated with 0, the second
			// with 1, and so on.
			request.Validate(serviceName, sessionGuid, this.inputIndex++);
			
			// An open message, or one that carries bytes, keeps the input going. A closed, empty
			// message closes readerStream to mark the end of the request.
			if (request.Open || request.Content.Length > 0)
			{
				this.check_fatal_errors();
				this.readerStream.Enqueue(request.Content);
			
				// The reader thread is started by the first message that carries input and is
				// never restarted.
				if (reader_thread == null)
				{
					this.reader_thread = new T.Thread(process_reading);
					this.reader_thread.Name = "Reader/" + serviceName + "/" + sessionGuid;
					this.reader_thread.Start();
				}
			}
			else
				this.readerStream.Close();

			var response = new TunnelingMessage(serviceName, sessionGuid, this.outputIndex++);

			// The reply stays an empty, open placeholder until the input is closed, fully
			// consumed, and the reader thread has cleared readingMode.
			if (readerStream.IsOpen || readerStream.HasData || readingMode)
			{
				response.Open = true;
				response.Content = new byte[0];
			}
			else
			{
				//start the response

				if (this.writer_thread == null)
				{
					this.writer_thread = new T.Thread(process_writing);
					this.writer_thread.Name = "Writer/" + serviceName + "/" + sessionGuid;
					this.writer_thread.Start();
				}

				this.check_fatal_errors();
				response.Content =  this.writerStream.Dequeue(this.server.MaximumResponseBytes);
				// Stays open while the writer has not closed its stream or bytes remain, so the
				// client keeps polling until the whole response is drained.
				response.Open = writerStream.IsOpen || writerStream.HasData;
			}

			this.check_fatal_errors();
			this.lastActivation = DateTime.UtcNow;

			// Progress is scaled by each stream's ReadLength / WriteLength. For example, a
			// writerStream WriteLength of 200 with a ReadLength of 50 gives 0.25, and a
			// WriteLength of zero gives 0 instead of dividing by zero.
			double readerLengthVsWriterLength = writerStream.WriteLength > 0 ? (double)writerStream.ReadLength / writerStream.WriteLength : 0;
			double writerLengthVsReaderLength = readerStream.WriteLength > 0 ? (double)readerStream.ReadLength / readerStream.WriteLength : 0;

			response.Status = Tool.ProgressMeter.JoinStatuses(this.progressRequest.Status, " / ", this.progressResponse.Status);
			response.ProcessedRequestFactor = Tool.ProgressMeter.JoinFactors(this.progressRequest.Factor, request.ProcessedRequestFactor * writerLengthVsReaderLength);
			response.ProcessedResponseFactor = this.progressResponse.Factor * readerLengthVsWriterLength;

			// Takes a lock because the same queue is also handed to the process on the reader
			// thread.
			lock (this.serviceObjectsRequest)
			{
				while (this.serviceObjectsRequest.Count > 0)
					response.service_objects.Enqueue(this.serviceObjectsRequest.Dequeue());
			}
			
			return response;
		}

		/// <summary>
		/// Drains every queued error into one message, with the message and stack trace of each, so
		/// several failures surface together.
		/// </summary>
		private void check_fatal_errors()
		{
			if (this.fatalErrors.Count > 0)
			{
				var build = new StringBuilder();
				while (this.fatalErrors.Count > 0)
				{
					var ex = this.fatalErrors.Dequeue();
					build.AppendLine(ex.Message ?? ex.ToString());
					build.AppendLine(ex.StackTrace);
				}

				throw new TunnelingException(build.ToString());
			}
		}

		public DateTime LastActivation
		{
			get { return this.lastActivation; }
		}

		#region Reading
		private void process_reading()
		{
			try
			{
				this.lastActivation = DateTime.UtcNow;

				this.progressRequest.Total = 0;
				this.progressRequest.Value = 0;

				process.ReadRequest(this.readerStream, this.progressRequest, this.serviceObjectsRequest); 

				this.progressRequest.Total = 100;
				this.progressRequest.Value = 100;
			}
			catch (Exception ex)
			{
				this.fatalErrors.Enqueue(ex);
                ErrorLog.Insert(ex);
			}
			finally
			{
				this.readerStream.Close();
				this.lastActivation = DateTime.UtcNow;
				// Cleared only here, after the stream is closed; this is what lets ProcessRequest
				// switch to the response phase.
				this.readingMode = false;
			}
		}
		#endregion

		#region Writing
		private void process_writing()
		{
			try
			{
				this.lastActivation = DateTime.UtcNow;

				this.progressRequest.Status = null;
				this.progressResponse.Total = 0;
				this.progressResponse.Value = 0;

				process.WriteResponse(this.writerStream, this.progressResponse);

				this.progressResponse.Total = 100;
				this.progressResponse.Value = 100;
			}
			catch (Exception ex)
			{
				this.fatalErrors.Enqueue(ex);
                ErrorLog.Insert(ex);
			}
			finally
			{
				this.writerStream.Close();
				this.lastActivation = DateTime.UtcNow;
			}
		}
		#endregion

		/// <summary>
		/// Closes both streams first, gives the threads one second to finish, then aborts any that
		/// are still Running. The process is disposed in finally even if those steps fail.
		/// </summary>
		public void Dispose()
		{
			try
			{
				this.readerStream.Close();
				this.writerStream.Close();

				T.Thread.Sleep(1000);

				if (this.reader_thread != null && this.reader_thread.ThreadState == T.ThreadState.Running)
					this.reader_thread.Abort();

				if (this.writer_thread != null && this.writer_thread.ThreadState == T.ThreadState.Running)
					this.writer_thread.Abort();
			}
			finally
			{
				this.process.Dispose();
			}
		}

		public override string ToString()
		{
			return "{ServiceName:'" + this.serviceName + 
				"',SessionGuid:'" + sessionGuid +
				"',InputActive:'" + this.readerStream.IsOpen +
				"',OutputActive:'" + this.writerStream.IsOpen +
				"',InputIndex:'" + this.inputIndex +
				"',OutputIndex:'" + this.outputIndex +
				"',LastActivation:'" + this.lastActivation.ToString("yyyy-MM-dd HH:mm:ss") +
				"'}";
		}

		private const int MAX_BUFFER_LENGTH = 10 * 1024 * 1024;
		private const int WRITE_TIMEOUT = 10000;
		private const int READ_TIMEOUT = 10000;
		private TunnelingServer server;
		private string serviceName;
		private Guid sessionGuid;
		private ServiceProcess process;
		private T.Thread reader_thread;
		private BufferStream readerStream;
		private T.Thread writer_thread;
		private BufferStream writerStream;
		private Queue<Exception> fatalErrors;
		private DateTime lastActivation;
		private Tool.ProgressMeter progressRequest;
		private Tool.ProgressMeter progressResponse;
		private int outputIndex;
		private int inputIndex;
		private bool readingMode;
		private Queue<ServiceObject> serviceObjectsRequest;
	}		
}
