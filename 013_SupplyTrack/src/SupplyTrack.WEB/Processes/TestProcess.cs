/*
 * Runs an echo test over the service link. read_request stores every data block the client sends
 * in a temporary file, and write_response streams that file back in blocks of at most 1024 bytes
 * while updating the progress meter. The temp file path, created in the constructor, is the only
 * state the steps share. read_request must therefore run before write_response, and
 * finished_connection deletes the file at the end. A block's Delay pauses the read for that many
 * milliseconds before the block is stored.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using InventoryEngine.Shared.Communication;
using InventoryEngine.Shared.Communication.Test;
using InventoryEngine.Shared.Tools;
using SupplyTrack.Objects;
using SupplyTrack.InventoryEngine.Service;

namespace SupplyTrack.InventoryEngine.Processes
{
    /// <summary>
    /// Executes a server process to test the data link connection and the performance for data transfer
    /// </summary>
    public class TestProcess : ServiceProcess
    {
        #region -- Private Fields --
        private readonly string temp_file;
        #endregion

        #region -- Constructors --
        public TestProcess(ServerSession session, ExternalApplication application)
            : base(ServiceType.Test, session, application)
        {
            // Path.GetTempFileName creates an empty file and returns its path, so the later
            // FileMode.Open calls find the file already present.
            temp_file = Path.GetTempFileName();
        }
        #endregion

        #region -- Public Methods --
        /// <summary>
        /// Read the service request
        /// </summary>
        /// <param name="input">Input stream to read the data from</param>
        /// <param name="progress">Progress handler</param>
        /// <param name="service_objects">Collection of incoming objects to dispatch</param>
        protected override void read_request(ServiceStream input, ProgressMeter progress, Queue<ServiceObject> service_objects)
        {
            progress.Status = "Reading data blocks from client...";

            // FileMode.Open with write access starts writing at offset 0 without truncating, so
            // the file holds exactly the blocks of one read_request only when it is called once
            // per process.
            using (FileStream output_stream = new FileStream(temp_file, FileMode.Open, FileAccess.Write))
            {
                // Reads until ReadObject returns null. Any object that is not a TestDataItem
                // throws and stops the read, and the blocks already written stay in the file.
                for (ServiceObject request = input.ReadObject(); request != null; request = input.ReadObject())
                {
                    if (request is TestDataItem)
                    {
                        TestDataItem data_item = request as TestDataItem;
                        if (data_item.Delay > 0)
                        {
                            Thread.Sleep(data_item.Delay);
                        }

                        byte[] b = data_item.BlockData;
                        output_stream.Write(b, 0, b.Length);

                        progress.Status = string.Format("Reading data blocks from client...");
                    }
                    else throw new Exception("Unexpected block: " + request);
                }
            }
        }

        /// <summary>
        /// Write the service response
        /// </summary>
        /// <param name="output"></param>
        protected override void write_response(ServiceStream output, ProgressMeter progress)
        {
            using (FileStream input_stream = new FileStream(temp_file, FileMode.Open, FileAccess.Read))
            {
                progress.Status = "Sending back data blocks...";
                progress.Total = input_stream.Length;
                progress.Value = 0;

                byte[] chunk = new byte[1024];
                int n;
                while ((n = input_stream.Read(chunk, 0, chunk.Length)) > 0)
                {
                    // The 1024-byte buffer is reused on every pass, so each block is copied into
                    // its own array of exactly n bytes. A 2500-byte file goes out as blocks of
                    // 1024, 1024 and 452 bytes, each carrying TargetLength 2500.
                    byte[] lastChunk = new byte[n];
                    Array.Copy(chunk, lastChunk, n);

                    output.SendObject(new TestDataItem()
                    {
                        BlockData = lastChunk,
                        TargetLength = input_stream.Length
                    });

                    // The status shows the bytes sent before this block, because progress.Value is
                    // increased only after the status text is built.
                    progress.Status = string.Format("Sending back data blocks... ({0})", FormatTool.BinarySize(progress.Value));
                    progress.Value += n;
                }
            }
        }
        /// <summary>
        /// Called when the connection is closed. Delete the temporal file used
        /// </summary>
        protected override void finished_connection()
        {
            File.Delete(temp_file);
        }


        /// <summary>
        /// Not supported by this process.
        /// </summary>
        /// <param name="service_objects"></param>
        public override void read_service_objects(Queue<ServiceObject> service_objects)
        {
            throw new NotSupportedException();
        }


        #endregion
    }
}
