using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.UI.Dispatching;

namespace s_center2.u_connectXpress
{
    /// <summary>
    /// Base of all AT devices. Commands go out one at a time, in order; each answer comes back
    /// through CommandResponse with the command instance that was sent. Inbound bytes are cut into
    /// "\r\n...\r\n" frames: +UU/+UE lines and the greeting go to UnsolicitedResponse, other lines
    /// to the pending command until its OK or ERROR; bytes outside frames go to DataReceived.
    /// Responses are raised on the reading thread, state changes on the thread that caused them, or
    /// for a far-end close on the context the device was opened from.
    /// </summary>
    public abstract class Device : IProduct
    {
        public enum States
        {
            Closed,
            Opening,
            Open
        }

        public delegate void CommandResponseHandler(Device device, AtCommand command, AtResponse response);
        public delegate void UnsolicitedResponseHandler(Device device, UnsolicitedResponse response);
        public delegate void StateChangeHandler(Device device, Device.States state);
        public delegate void DataHandler(Device device, IList<byte> data);

        public event CommandResponseHandler CommandResponse;
        public event UnsolicitedResponseHandler UnsolicitedResponse;
        public event StateChangeHandler StateChange;
        /// <summary>
        /// Only raw traffic: what SendData wrote, and received bytes that are not AT lines.
        /// </summary>
        public event DataHandler DataSent;
        public event DataHandler DataReceived;

        /// <summary>
        /// Long enough for the 2000 ms Bluetooth discovery.
        /// </summary>
        const int CommandTimeout = 5000;

        private readonly object sync = new object();
        private readonly Queue<AtCommand> commands = new Queue<AtCommand>();
        private readonly List<ResponseLine> lines = new List<ResponseLine>();
        private readonly List<byte> inbound = new List<byte>();
        private readonly byte[] buffer = new byte[4096];
        private readonly Dictionary<Type, DeviceManager> managers = new Dictionary<Type, DeviceManager>();
        private AtCommand pending;
        private int sent;
        private Task reading = Task.CompletedTask;
        private Task<bool> opening = Task.FromResult(false);
        private int opens;
        private States state = States.Closed;

        protected Device()
        {
        }

        public abstract string Id { get; }
        public abstract string Name { get; }

        /// <summary>
        /// The model name, set from the module's answer to AT+GMM.
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// The line the module sends when it has started.
        /// </summary>
        public string Greeting { get; set; } = "+STARTUP";
        // The V.250 S2, S3, S4 and S5 characters.
        public byte Escape { get; set; } = (byte)'+';
        public byte CommandTerminator { get; set; } = (byte)'\r';
        public byte ResponseFormatter { get; set; } = (byte)'\n';
        public byte Backspace { get; set; } = (byte)'\b';

        protected abstract bool IsOpenInternal();
        protected abstract Task<bool> OpenInternal();
        protected abstract void CloseInternal();
        /// <summary>
        /// Returns the number of bytes written, 0 on failure.
        /// </summary>
        protected abstract Task<int> AsyncWrite(byte[] bytes);
        /// <summary>
        /// Reads into bytes until the device closes, calling OnRead after each read.
        /// </summary>
        protected abstract Task AsyncRead(byte[] bytes);

        public States State()
        {
            return state;
        }

        protected void OnStateChange() { if (StateChange != null) StateChange(this, State()); }

        /// <summary>
        /// Keeps trying while Opening, so Close cancels an open that has not succeeded yet.
        /// </summary>
        public async Task<bool> Open()
        {
            if (state != States.Closed)
                return state == States.Open;

            state = States.Opening;
            OnStateChange();
            return await (opening = Retry(++opens, opening));
        }

        /// <summary>
        /// Gives up once a later Open has taken over.
        /// </summary>
        private async Task<bool> Retry(int attempt, Task<bool> previous)
        {
            // An open that Close cancelled and the read loop of the last open must end first, or
            // two loops would share the device and the buffer.
            await previous;
            await reading;
            while (state == States.Opening && attempt == opens)
            {
                if (!await OpenInternal())
                    continue;
                if (state != States.Opening || attempt != opens)
                {
                    CloseInternal();
                    break;
                }
                state = States.Open;
                inbound.Clear();
                OnStateChange();
                reading = ReadUntilClosed();
                return true;
            }
            return false;
        }

        public void Close()
        {
            if (state != States.Closed)
                Shut();
        }

        /// <summary>
        /// Runs the read loop; when it ends, Closed runs on the context the device was opened from.
        /// </summary>
        private async Task ReadUntilClosed()
        {
            await AsyncRead(buffer);
            Closed();
        }

        /// <summary>
        /// The read loop ended while open, e.g. because the other end went away.
        /// </summary>
        private void Closed()
        {
            if (state == States.Open && !IsOpenInternal())
                Shut();
        }

        /// <summary>
        /// Queued and pending commands are dropped without an answer.
        /// </summary>
        private void Shut()
        {
            state = States.Closed;
            CloseInternal();
            lock (sync)
            {
                commands.Clear();
                pending = null;
            }
            OnStateChange();
        }

        /// <summary>
        /// Queues the command; it is sent once the ones before it are answered or timed out.
        /// </summary>
        public void Command(AtCommand command)
        {
            lock (sync)
            {
                commands.Enqueue(command);
            }
            SendNext();
        }

        private void SendNext()
        {
            AtCommand command;
            int number;
            lock (sync)
            {
                if (pending != null || commands.Count == 0)
                    return;
                command = pending = commands.Dequeue();
                number = ++sent;
                lines.Clear();
            }

            var bytes = new List<byte>(command.Raw);
            bytes.Add(CommandTerminator);
            _ = AsyncWrite(bytes.ToArray());
            _ = Task.Delay(CommandTimeout).ContinueWith(t => Finish(number, AtStatus.Timeout, "TIMEOUT"));
        }

        /// <summary>
        /// Ends the pending command if it is still the given one, then sends the next.
        /// </summary>
        private void Finish(int number, AtStatus status, string statusString)
        {
            AtCommand command;
            AtResponse response;
            lock (sync)
            {
                if (pending == null || number != sent)
                    return;
                command = pending;
                response = new AtResponse(status, statusString, lines);
                pending = null;
            }

            CommandResponse?.Invoke(this, command, response);
            SendNext();
        }

        /// <summary>
        /// Writes raw data, not as a command.
        /// </summary>
        public void SendData(IList<byte> data)
        {
            var bytes = new List<byte>(data).ToArray();
            _ = AsyncWrite(bytes);
            DataSent?.Invoke(this, bytes);
        }

        /// <summary>
        /// The subclass has placed count bytes at the start of the buffer given to AsyncRead; 0
        /// means a failed or empty read.
        /// </summary>
        protected void OnRead(int count)
        {
            if (count <= 0)
                return;

            inbound.AddRange(new ArraySegment<byte>(buffer, 0, count));
            while (inbound.Count > 0)
            {
                int end = FindFrameMark(IsFrameMark(0) ? 2 : 0);
                if (IsFrameMark(0))
                {
                    // A frame needs its closing mark; an empty frame is the opening of the next.
                    if (end < 0)
                        return;
                    List<byte> text = inbound.GetRange(2, end - 2);
                    List<byte> frame = inbound.GetRange(0, end + 2);
                    inbound.RemoveRange(0, end);
                    if (text.Count > 0)
                    {
                        inbound.RemoveRange(0, 2);
                        OnLine(text, frame);
                    }
                }
                else
                {
                    // A last terminator may be the start of a frame mark.
                    if (end < 0)
                        end = inbound[inbound.Count - 1] == CommandTerminator ? inbound.Count - 1 : inbound.Count;
                    if (end == 0)
                        return;
                    List<byte> data = inbound.GetRange(0, end);
                    inbound.RemoveRange(0, end);
                    DataReceived?.Invoke(this, data);
                }
            }
        }

        private bool IsFrameMark(int i)
        {
            return i + 1 < inbound.Count && inbound[i] == CommandTerminator && inbound[i + 1] == ResponseFormatter;
        }

        private int FindFrameMark(int start)
        {
            for (int i = start; i + 1 < inbound.Count; i++)
                if (IsFrameMark(i))
                    return i;
            return -1;
        }

        private void OnLine(List<byte> text, List<byte> frame)
        {
            string line = Utf8.GetString(text, false);
            if (line == Greeting)
            {
                // The module has restarted, so a pending command will not be answered.
                UnsolicitedResponse?.Invoke(this, new UnsolicitedResponse(new ResponseLine(Greeting)));
                Finish(sent, AtStatus.Timeout, "TIMEOUT");
                return;
            }

            UnsolicitedResponse unsolicited = u_connectXpress.UnsolicitedResponse.From(frame, CommandTerminator, ResponseFormatter);
            if (unsolicited != null)
            {
                UnsolicitedResponse?.Invoke(this, unsolicited);
                return;
            }

            if (line == "OK" || line == "ERROR")
            {
                Finish(sent, line == "OK" ? AtStatus.Ok : AtStatus.Error, line);
                return;
            }

            lock (sync)
            {
                if (pending != null)
                {
                    lines.Add(ResponseLine.From(text));
                    return;
                }
            }
            // A line nobody asked for is shown as received data.
            DataReceived?.Invoke(this, frame);
        }

        /// <summary>
        /// One shared manager per type, created and initialised on first use.
        /// </summary>
        public T GetManager<T>(DispatcherQueue queue) where T : DeviceManager, new()
        {
            lock (managers)
            {
                if (!managers.TryGetValue(typeof(T), out DeviceManager manager))
                {
                    manager = new T();
                    manager.Initialise(this, queue);
                    managers.Add(typeof(T), manager);
                }
                return (T)manager;
            }
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Description) ? Name : $"{Description} ({Name})";
        }
    }
}
