/*
 * Opens a named pipe to the VCA when the client is constructed, waiting at most one second to
 * connect, and starts a background thread that reads from that pipe until it fails or closes. If
 * the connection fails, the client stays offline and every later send is dropped. Commands are
 * VcaMessages with revision "1", written as UTF-8 and flushed at once. Incoming text is collected
 * until a complete "</Msg>" is seen. The pipe field is the state both threads share: ClearPipe
 * nulls it first, so Lost reports a link error only for the pipe that is still current, never
 * after a deliberate close.
 */
using System;
using System.IO.Pipes;
using System.Text;
using System.Threading;
using ElteNoPublic.Tools;

namespace InstructorApplication
{
    /// <summary>
    /// Client of the voice conference application (VCA) over its control pipe, the FilePipe its start arguments
    /// name. Both directions carry VcaMessages: commands to the VCA, and its reports of the microphone state.
    /// </summary>
    class VcaClient
    {
        public const string ControlPipeName = "vcaControlPipe";
        const string Revision = "1";
        const int ConnectTimeoutMs = 1000;
        const string MessageEnd = "</Msg>";

        NamedPipeClientStream pipe;
        bool online;

        public event Action<string> LinkError;
        public event Action<bool> MicOpenStatusCallback;

        public VcaClient()
        {
            try
            {
                pipe = new NamedPipeClientStream(".", ControlPipeName, PipeDirection.InOut, PipeOptions.Asynchronous);
                // Connect blocks the constructing thread for up to ConnectTimeoutMs and throws
                // when no server answers; the catch below turns that into an offline client.
                pipe.Connect(ConnectTimeoutMs);
                online = true;
                // The reader gets the pipe as its state rather than reading the field, so it keeps
                // the exact instance that Lost compares with pipe. IsBackground stops this thread
                // from keeping the process alive.
                new Thread(Receive) { IsBackground = true, Name = "VCA pipe" }.Start(pipe);
            }
            catch (Exception e)
            {
                Log.Info("VcaClient: no VCA pipe: " + e.Message);
                ClearPipe();
            }
        }

        public bool IsOnline => online;

        public void SetupAsIA(string ipAddress, string hostAddress)
        {
            Send("SetupAsIA", ("IpAddress", ipAddress), ("HostAddress", hostAddress));
        }

        public void SetManikinMuted(bool muted)
        {
            Send("SetManikinMuted", ("Muted", muted.ToString()));
        }

        public void OpenMicToSpeaker(bool open)
        {
            Send("OpenMicToSpeaker", ("Open", open.ToString()));
        }

        /// <summary>Leaves the VCA running (it belongs to the simulation engine) and closes the pipe.</summary>
        public void Disconnect()
        {
            Send("Disconnect");
            ClearPipe();
        }

        /// <summary>Asks the VCA this application started to quit, and closes the pipe.</summary>
        public void Shutdown()
        {
            Send("Shutdown");
            ClearPipe();
        }

        /// <summary>Closes the pipe without a word to the VCA; no link error follows.</summary>
        public void ClearPipe()
        {
            // The field is nulled before Dispose, so when the reader's Read fails because of this
            // dispose, Lost finds current != pipe and stays silent.
            var closing = pipe;
            pipe = null;
            online = false;
            closing?.Dispose();
        }

        void Send(string id, params (string name, string value)[] parameters)
        {
            // A local copy keeps a concurrent ClearPipe from nulling the field between the null
            // check and the write.
            var current = pipe;
            if (current == null)
            {
                return;
            }

            var message = new VcaMessage(id, Revision);
            foreach (var (name, value) in parameters)
            {
                message.Parameters[name] = value;
            }

            try
            {
                var bytes = Encoding.UTF8.GetBytes(message.Serialize());
                current.Write(bytes, 0, bytes.Length);
                current.Flush();
            }
            catch (Exception e)
            {
                Lost(current, e.Message);
            }
        }

        void Receive(object state)
        {
            var current = (NamedPipeClientStream)state;
            var buffer = new byte[4096];
            var decoder = Encoding.UTF8.GetDecoder();
            // The char buffer is sized so one full read always decodes. The Decoder keeps a
            // multi-byte character split across two reads until its remaining bytes arrive.
            var chars = new char[Encoding.UTF8.GetMaxCharCount(buffer.Length)];
            var pending = new StringBuilder();
            try
            {
                int read;
                while ((read = current.Read(buffer, 0, buffer.Length)) > 0)
                {
                    pending.Append(chars, 0, decoder.GetChars(buffer, 0, read, chars, 0));
                    var text = pending.ToString();
                    // Everything up to the last complete end marker goes to Parse at once, and the
                    // tail stays pending. Example: with pending "<Msg>a</Msg><Msg>b", end is 6, so
                    // 12 chars are parsed and removed and "<Msg>b" waits for more data.
                    var end = text.LastIndexOf(MessageEnd, StringComparison.Ordinal);
                    if (end < 0)
                    {
                        continue;
                    }

                    pending.Remove(0, end + MessageEnd.Length);
                    foreach (var message in VcaMessage.Parse(text.Substring(0, end + MessageEnd.Length)))
                    {
                        Handle(message);
                    }
                }
                // Read returned 0, meaning the VCA closed its end.
                Lost(current, "VCA closed the pipe");
            }
            catch (Exception e)
            {
                Lost(current, e.Message);
            }
        }

        void Handle(VcaMessage message)
        {
            if (message.Id == "MicOpenStatus" && message.Parameters.TryGetValue("Open", out var open))
            {
                // A message without "Open" raises nothing, while a value that does not parse as a
                // bool is reported as closed. The callback runs on the pipe thread.
                MicOpenStatusCallback?.Invoke(bool.TryParse(open, out var isOpen) && isOpen);
            }
        }

        void Lost(NamedPipeClientStream current, string reason)
        {
            if (current != pipe)
            {
                return; // closed on purpose
            }

            ClearPipe();
            Log.Info("VcaClient: link lost: " + reason);
            LinkError?.Invoke(reason);
        }
    }
}
