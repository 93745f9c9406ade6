/*
 * Implements a Device over a System.IO.Ports serial port whose settings are fixed by the
 * constructor, with two-second read and write timeouts. The setting properties read straight from
 * the port, and the Id is the port name. AsyncRead runs a read loop on the thread pool that
 * reports each read's byte count through OnRead for as long as IsOpenInternal is true. HoldWhile
 * closes the port while a caller's function runs. The shared hold task keeps that loop alive and
 * parked during this time, and it resumes the loop once the port has been reopened.
 */
using System;
using System.IO.Ports;
using System.Threading.Tasks;
using Newtonsoft.Json;


namespace s_center2.u_connectXpress
{
    public class SerialPortDevice : Device
    {
        private readonly SerialPort port;
        /// <summary>
        /// Non-null only while HoldWhile runs. IsOpenInternal then counts the device as open, and
        /// the read loop awaits this task instead of reading.
        /// </summary>
        private Task<int> hold;


        public SerialPortDevice(string name, int baudRate, Handshake handshake, int dataBits, Parity parity, StopBits stopBits)
        {
            port = new SerialPort(name, baudRate, parity, dataBits, stopBits);
            port.Handshake = handshake;
            port.WriteTimeout = 2000;
            port.ReadTimeout = 2000;
        }


        [JsonIgnore]
        public override string Id
        {
            get { return Name; }
        }

        public override string Name
        {
            get { return port.PortName; }
        }

        public int BaudRate
        {
            get { return port.BaudRate; }
        }

        public Handshake Handshake
        {
            get { return port.Handshake; }
        }

        public int DataBits
        {
            get { return port.DataBits; }
        }

        public Parity Parity
        {
            get { return port.Parity; }
        }

        public StopBits StopBits
        {
            get { return port.StopBits; }
        }


        public void ReassignPortName(string newPort)
        {
            // Renaming happens only when the port is neither open nor held; otherwise the call is
            // silently ignored.
            if (!IsOpenInternal())
            {
                port.PortName = newPort;
            }
        }


        protected override bool IsOpenInternal()
        {
            return port.IsOpen || hold != null;
        }

        protected override async Task<bool> OpenInternal()
        {
            try
            {
                // A failed open is swallowed and followed by a one-second pause, so a caller that
                // retries does not spin. The result is then re-read from IsOpenInternal.
                port.Open();
            }
            catch
            {
                await Task.Delay(1000);
            }

            return IsOpenInternal();
        }

        protected override void CloseInternal()
        {
            try
            {
                // Errors from closing, for example on a port that was never opened, are ignored.
                port.Close();
            }
            catch
            { }
        }

        protected override async Task<int> AsyncWrite(byte[] bytes)
        {
            try
            {
                // The whole buffer is written at once; the result is its full length on success,
                // and any exception yields 0.
                await port.BaseStream.WriteAsync(bytes, 0, bytes.Length);

                return bytes.Length;
            }
            catch
            {
                return 0;
            }
        }

        protected override async Task AsyncRead(byte[] bytes)
        {
            await
            Task.Run(async () =>
            {
                // Each pass fills the same buffer from its start and passes only the byte count to
                // OnRead. A failing read reports 0 and the loop continues while the device still
                // counts as open.
                while (IsOpenInternal())
                {
                    try
                    {
                        int read;

                        // While held, the loop waits here instead of touching the closed port; the
                        // started task returns 0, so OnRead(0) follows.
                        if (hold != null)
                        {
                            read = await hold;
                        }
                        else
                        {
                            read = await port.BaseStream.ReadAsync(bytes, 0, bytes.Length);
                        }

                        OnRead(read);
                    }
                    catch
                    {
                        OnRead(0);
                    }
                }
            });
        }


        /// <summary>
        /// Closes the port for the duration of the function, then reopens it if it was open; the
        /// hold task is started only after reopening so the waiting read loop resumes on a live port.
        /// </summary>
        public async Task<T> HoldWhile<T>(Func<Task<T>> function)
        {
            // The open state is recorded before closing, so only a port that was open gets
            // reopened.
            bool wasOpen = port.IsOpen;
            // The task is created unstarted, so the read loop awaiting it blocks until task.Start
            // runs in the finally block.
            Task<int> task = new Task<int>(() => 0);
            // The hold is set before closing so that IsOpenInternal stays true and the read loop
            // does not exit when the port closes.
            hold = task;
            CloseInternal();
            T result;
            try
            {
                result = await function();
            }
            finally
            {
                // Also when the function throws, so the port and the waiting read loop come back.
                if (wasOpen)
                    await OpenInternal();
                hold = null;
                task.Start();
            }

            return result;
        }
    }
}
