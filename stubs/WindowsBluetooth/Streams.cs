// Stand-in for the WinRT Windows.Storage.Streams members that 008 and 014 call (IBuffer,
// DataReader, DataWriter, IInputStream, IOutputStream, InputStreamOptions) and for
// Windows.Networking.HostName / Windows.Networking.Sockets.StreamSocket (014's RFCOMM device),
// here over System.IO streams and a TCP socket.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using Windows.Foundation;

namespace Windows.Storage.Streams
{
    public interface IBuffer
    {
        /// <summary>
        /// Length is read-only and the interface has no Capacity in this stub, unlike WinRT, where
        /// IBuffer has a Capacity and a settable Length.
        /// </summary>
        uint Length { get; }
    }

    internal sealed class ByteBuffer : IBuffer
    {
        internal readonly byte[] Bytes;

        internal ByteBuffer(byte[] bytes)
        {
            Bytes = bytes;
        }

        public uint Length
        {
            get { return (uint)Bytes.Length; }
        }
    }

    public interface IInputStream : IDisposable
    {
    }

    public interface IOutputStream : IDisposable
    {
    }

    /// <summary>A System.IO stream seen as a WinRT input and output stream.</summary>
    internal sealed class StreamAdapter : IInputStream, IOutputStream
    {
        internal readonly Stream Stream;

        internal StreamAdapter(Stream stream)
        {
            Stream = stream;
        }

        public void Dispose()
        {
            Stream.Dispose();
        }
    }

    public enum InputStreamOptions
    {
        None = 0,
        Partial = 1,
        ReadAhead = 2
    }

    public sealed class DataReader : IDisposable
    {
        private readonly Queue<byte> unconsumed = new Queue<byte>();
        private readonly StreamAdapter input;

        /// <summary>
        /// Any input stream that is not a StreamAdapter fails here with an InvalidCastException,
        /// unlike WinRT, whose DataReader reads from any IInputStream; the DataWriter constructor
        /// casts its output stream the same way.
        /// </summary>
        public DataReader(IInputStream inputStream)
        {
            input = (StreamAdapter)inputStream;
        }

        private DataReader(byte[] bytes)
        {
            foreach (byte b in bytes) unconsumed.Enqueue(b);
        }

        public static DataReader FromBuffer(IBuffer buffer)
        {
            return new DataReader(((ByteBuffer)buffer).Bytes);
        }

        public InputStreamOptions InputStreamOptions { get; set; }

        public uint UnconsumedBufferLength
        {
            get { lock (unconsumed) { return (uint)unconsumed.Count; } }
        }

        /// <summary>
        /// Reads up to count bytes into the unconsumed buffer; with Partial it completes as soon as
        /// any byte has arrived, otherwise only when count bytes have (or the stream ends).
        /// </summary>
        public IAsyncOperation<uint> LoadAsync(uint count)
        {
            return new AsyncWork<uint>(() =>
            {
                var chunk = new byte[count];
                int total = 0;
                while (total < count)
                {
                    int n = input.Stream.Read(chunk, total, (int)count - total);
                    if (n <= 0) break;
                    total += n;
                    if (InputStreamOptions == InputStreamOptions.Partial) break;
                }
                lock (unconsumed)
                {
                    for (int i = 0; i < total; i++) unconsumed.Enqueue(chunk[i]);
                }
                return (uint)total;
            });
        }

        public void ReadBytes(byte[] value)
        {
            lock (unconsumed)
            {
                if (value.Length > unconsumed.Count)
                {
                    throw new InvalidOperationException("The operation attempted to access data outside the valid range");
                }
                for (int i = 0; i < value.Length; i++) value[i] = unconsumed.Dequeue();
            }
        }

        public void Dispose()
        {
            if (input != null) input.Dispose();
        }
    }

    public sealed class DataWriter : IDisposable
    {
        private readonly List<byte> pending = new List<byte>();
        private readonly StreamAdapter output;

        public DataWriter()
        {
        }

        public DataWriter(IOutputStream outputStream)
        {
            output = (StreamAdapter)outputStream;
        }

        public void WriteBytes(byte[] value)
        {
            pending.AddRange(value);
        }

        /// <summary>Hands the written bytes over as a buffer and leaves the writer empty.</summary>
        public IBuffer DetachBuffer()
        {
            var buffer = new ByteBuffer(pending.ToArray());
            pending.Clear();
            return buffer;
        }

        /// <summary>Writes the pending bytes to the output stream.</summary>
        public IAsyncOperation<uint> StoreAsync()
        {
            byte[] bytes = DetachBuffer() is ByteBuffer b ? b.Bytes : new byte[0];
            return new AsyncWork<uint>(() =>
            {
                output.Stream.Write(bytes, 0, bytes.Length);
                output.Stream.Flush();
                return (uint)bytes.Length;
            });
        }

        public void Dispose()
        {
            if (output != null) output.Dispose();
        }
    }
}

namespace Windows.Networking
{
    public sealed class HostName
    {
        public HostName(string hostName)
        {
            RawName = hostName;
        }

        public string RawName { get; }

        public override string ToString()
        {
            return RawName;
        }
    }
}

namespace Windows.Networking.Sockets
{
    using Windows.Storage.Streams;

    public sealed class StreamSocket : IDisposable
    {
        private readonly TcpClient client = new TcpClient();
        private StreamAdapter stream;

        /// <summary>Connects to host and port (the service name is the port number).</summary>
        public IAsyncAction ConnectAsync(HostName remoteHostName, string remoteServiceName)
        {
            return new AsyncWork<bool>(() =>
            {
                // WinRT also accepts a named service here, but this stub accepts only a port
                // number: int.Parse throws FormatException on the worker thread, and GetResults
                // rethrows it.
                client.Connect(remoteHostName.RawName, int.Parse(remoteServiceName));
                stream = new StreamAdapter(client.GetStream());
                return true;
            });
        }

        public IInputStream InputStream
        {
            get { return stream; }
        }

        public IOutputStream OutputStream
        {
            get { return stream; }
        }

        public void Dispose()
        {
            client.Close();
        }
    }
}
