using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Lua_Remote_Debugger
{
    /// <summary>
    /// The debugger's end of the wire protocol. It listens for one Lua debug client at a time and
    /// drives it with one method a command. Start, RUN, STEP and STEPOVER return once the script
    /// has stopped again. A lost client makes the same call wait for the next one. Events are
    /// raised on the thread that runs the call.
    /// </summary>
    public class DebuggerHost
    {
        public event LogEventHandler Log;
        public event BreakPointEventHandler BreakPoint;
        public event ConditionBreakPointEventHandler ConditionBreakPoint;
        public event EventHandler ClientDisconnect;
        public event StringArrivedEventHandler StackInfoArrival;
        public event StringArrivedEventHandler BreakpointListArrival;
        public event EventHandler LaunchHostFailed;
        public event CommandCompleteEventHandler CommandComplete;

        protected TcpListener listener;
        protected TcpClient client;
        protected Stream stream;
        /// <summary>
        /// Set by Stop from another thread; a call that then loses its socket returns quietly.
        /// </summary>
        protected volatile bool stopped = false;

        /// <summary>
        /// Listens on the port, then waits for a client and returns when it has first stopped.
        /// </summary>
        public void Start(int port)
        {
            try
            {
                listener = new TcpListener(IPAddress.Any, port);
                listener.Start();
            }
            catch (SocketException)
            {
                print(LogType.Default, String.Format(L18nMan.GetString("Message", "PortUsed"), port), Color.Red);
                if (LaunchHostFailed != null)
                {
                    LaunchHostFailed(this, new EventArgs());
                }
                return;
            }
            print(LogType.Default, String.Format(L18nMan.GetString("Message", "DebuggerLaunched"), port), Color.Silver);
            Session(null);
        }

        public void Stop()
        {
            Stop(true);
        }

        /// <summary>
        /// Closes the listener and the connection. True also logs the disconnect and raises
        /// ClientDisconnect.
        /// </summary>
        public void Stop(bool raiseDisconnect)
        {
            stopped = true;
            if (listener != null)
            {
                listener.Stop();
            }
            if (client != null)
            {
                client.Close();
            }
            if (raiseDisconnect)
            {
                Disconnected();
            }
        }

        public void RUN()
        {
            Session(delegate { Resume("RUN"); });
        }

        public void STEP()
        {
            Session(delegate { Resume("STEP"); });
        }

        public void STEPOVER()
        {
            Session(delegate { Resume("OVER"); });
        }

        public bool SETB(string file, int line)
        {
            bool ok = false;
            Session(delegate { ok = Command("SETB " + encode(file) + " " + line)[0] == "200"; });
            return ok;
        }

        public bool DELB(string file, int line)
        {
            bool ok = false;
            Session(delegate { ok = Command("DELB " + encode(file) + " " + line)[0] == "200"; });
            return ok;
        }

        /// <summary>
        /// Returns the new condition's index, or -1 when the client refused it.
        /// </summary>
        public int SETW(string expr)
        {
            int index = -1;
            Session(delegate
            {
                string[] reply = Command("SETW " + encode(expr));
                if (reply[0] == "200")
                {
                    index = Convert.ToInt32(reply[2]);
                }
            });
            return index;
        }

        /// <summary>
        /// Returns the index, or -1 when the client has no such condition.
        /// </summary>
        public int DELW(int index)
        {
            int ret = -1;
            Session(delegate
            {
                if (Command("DELW " + index)[0] == "200")
                {
                    ret = index;
                }
            });
            return ret;
        }

        public KeyValuePair<int, string> EXEC(string chunk)
        {
            KeyValuePair<int, string> ret = new KeyValuePair<int, string>(0, "nil");
            Session(delegate
            {
                ret = Request("EXEC " + encode(chunk));
                if (ret.Key == 401)
                {
                    print(LogType.Default, String.Format(L18nMan.GetString("Message", "RemoteError"), ret.Value), Color.Red);
                }
            });
            return ret;
        }

        public KeyValuePair<int, string> GETT(string expr)
        {
            KeyValuePair<int, string> ret = new KeyValuePair<int, string>(0, "nil");
            Session(delegate { ret = Request("GETT " + encode(expr)); });
            return ret;
        }

        public KeyValuePair<int, string> GETG(bool IgnoreInternal)
        {
            KeyValuePair<int, string> ret = new KeyValuePair<int, string>(0, "nil");
            Session(delegate { ret = Request("GETG " + (IgnoreInternal ? "1" : "0")); });
            return ret;
        }

        public KeyValuePair<int, string> LSTB()
        {
            KeyValuePair<int, string> ret = new KeyValuePair<int, string>(0, "nil");
            Session(delegate { ret = Request("LSTB"); });
            return ret;
        }

        /// <summary>
        /// Runs one exchange with the client, or with none connected waits for one. When the
        /// connection is lost, the same call logs it, raises ClientDisconnect and waits for the
        /// next client; it returns once that client has first stopped, or quietly after Stop.
        /// </summary>
        protected void Session(Action exchange)
        {
            while (!stopped)
            {
                try
                {
                    if (client == null || exchange == null)
                    {
                        Accept();
                    }
                    else
                    {
                        exchange();
                    }
                    return;
                }
                catch (IOException)
                { }
                catch (SocketException)
                { }
                catch (InvalidOperationException)
                { }
                if (stopped || client == null)
                {
                    return;
                }
                client.Close();
                Disconnected();
                exchange = null;
            }
        }

        /// <summary>
        /// Accepts a client, hands on the breakpoints it has, and steps to its first line.
        /// </summary>
        protected void Accept()
        {
            print(LogType.Default, L18nMan.GetString("Message", "WaitingForClient"), Color.Silver);
            client = listener.AcceptTcpClient();
            stream = new BufferedStream(client.GetStream());
            print(LogType.Default, String.Format(L18nMan.GetString("Message", "ClientConnected"), client.Client.RemoteEndPoint), Color.Silver);
            KeyValuePair<int, string> list = Request("LSTB");
            if (BreakpointListArrival != null)
            {
                BreakpointListArrival(this, new StringArrivedEventArgs(list.Value));
            }
            Resume("STEP");
        }

        protected void Disconnected()
        {
            client = null;
            print(LogType.Default, L18nMan.GetString("Message", "ClientDisconnected"), Color.Silver);
            if (ClientDisconnect != null)
            {
                ClientDisconnect(this, new EventArgs());
            }
        }

        /// <summary>
        /// Sends RUN, STEP or OVER, then waits for the stop: "202 Paused file line" or
        /// "203 Paused file line index". Each stop is followed by the stack.
        /// </summary>
        protected void Resume(string command)
        {
            bool ok = Command(command)[0] == "200";
            if (CommandComplete != null)
            {
                CommandComplete(this, new CommandCompleteEventArgs(command, ok));
            }
            if (!ok)
            {
                return;
            }
            string[] stop = ReadLine().Split(' ');
            if (stop[0] == "203")
            {
                if (ConditionBreakPoint != null)
                {
                    ConditionBreakPoint(this, new ConditionBreakPointEventArgs(stop[2], Convert.ToInt32(stop[3]), Convert.ToInt32(stop[4])));
                }
            }
            else if (BreakPoint != null)
            {
                BreakPoint(this, new BreakPointEventArgs(stop[2], Convert.ToInt32(stop[3])));
            }
            KeyValuePair<int, string> stack = Request("STACK");
            if (StackInfoArrival != null)
            {
                StackInfoArrival(this, new StringArrivedEventArgs(stack.Value));
            }
        }

        /// <summary>
        /// Sends a command and returns the words of its reply line.
        /// </summary>
        protected string[] Command(string command)
        {
            byte[] data = Encoding.UTF8.GetBytes(command + "\n");
            stream.Write(data, 0, data.Length);
            stream.Flush();
            print(LogType.Connection, command, Color.Silver);
            return ReadLine().Split(' ');
        }

        /// <summary>
        /// Sends a command whose reply may end in a byte count, and reads that many bytes.
        /// Returns the status and that text, or "nil" when the reply had none.
        /// </summary>
        protected KeyValuePair<int, string> Request(string command)
        {
            string[] reply = Command(command);
            int status = Convert.ToInt32(reply[0]);
            int length;
            string text = "nil";
            if (status != 400 && reply.Length > 2 && Int32.TryParse(reply[reply.Length - 1], out length))
            {
                byte[] data = new byte[length];
                int read = 0;
                while (read < length)
                {
                    int n = stream.Read(data, read, length - read);
                    if (n <= 0)
                    {
                        throw new IOException();
                    }
                    read += n;
                }
                text = Encoding.UTF8.GetString(data);
                print(LogType.Connection, String.Format(L18nMan.GetString("Message", "Received"), text), Color.LightGreen);
            }
            return new KeyValuePair<int, string>(status, text);
        }

        protected string ReadLine()
        {
            MemoryStream line = new MemoryStream();
            int b;
            while ((b = stream.ReadByte()) != '\n')
            {
                if (b < 0)
                {
                    throw new IOException();
                }
                line.WriteByte((byte)b);
            }
            string s = Encoding.UTF8.GetString(line.ToArray());
            print(LogType.Connection, String.Format(L18nMan.GetString("Message", "Received"), s), Color.LightGreen);
            return s;
        }

        protected void print(LogType type, string s, Color color)
        {
            if (Log != null)
            {
                Log(this, new LogEventArgs(type, s, color, false));
            }
        }

        /// <summary>
        /// Escapes free text for the wire: '%', ' ', ';', '=' and control characters become %XX.
        /// </summary>
        public static string encode(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
            {
                if (c == '%' || c == ' ' || c == ';' || c == '=' || c < 32 || c == 127)
                {
                    sb.Append('%').Append(((int)c).ToString("X2"));
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        public static string decode(string s)
        {
            return decode(s, false);
        }

        /// <summary>
        /// Undoes encode. With isName, a name that came as a quoted Lua string loses its quotes.
        /// </summary>
        public static string decode(string s, bool isName)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '%' && i + 2 < s.Length && Uri.IsHexDigit(s[i + 1]) && Uri.IsHexDigit(s[i + 2]))
                {
                    sb.Append((char)Convert.ToInt32(s.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else
                {
                    sb.Append(s[i]);
                }
            }
            string text = sb.ToString();
            if (isName && text.Length >= 2 && text[0] == '"' && text[text.Length - 1] == '"')
            {
                text = text.Substring(1, text.Length - 2);
            }
            return text;
        }
    }
}
