using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace Lua_Remote_Debugger.Tests
{
    /// <summary>
    /// The test's own debug client: it connects to the host and answers each command that the
    /// test expects as PROTOCOL.md says.
    /// </summary>
    class FakeClient : IDisposable
    {
        readonly TcpClient tcp;
        readonly NetworkStream stream;

        public FakeClient(int port)
        {
            tcp = new TcpClient("localhost", port);
            tcp.ReceiveTimeout = 10000;
            stream = tcp.GetStream();
        }

        public static string Payload(string text)
        {
            return "200 OK " + Encoding.UTF8.GetByteCount(text) + "\n" + text;
        }

        public void Send(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            stream.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Reads a line; null when the host has closed the connection.
        /// </summary>
        public string ReadLine()
        {
            MemoryStream line = new MemoryStream();
            int b;
            while ((b = stream.ReadByte()) != '\n')
            {
                if (b < 0)
                {
                    return null;
                }
                line.WriteByte((byte)b);
            }
            return Encoding.UTF8.GetString(line.ToArray());
        }

        public void Expect(string command, string reply)
        {
            Assert.Equal(command, ReadLine());
            Send(reply);
        }

        /// <summary>
        /// Reports a stop and answers the STACK that follows it.
        /// </summary>
        public void Stop(string status, string stack)
        {
            Send(status + "\n");
            Expect("STACK", Payload(stack));
        }

        public void Dispose()
        {
            tcp.Close();
        }
    }
}
