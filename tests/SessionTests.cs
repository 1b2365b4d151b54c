/*
 * Drives the debugger window end to end against a scripted client. Each test shows a frmDebugger,
 * hosts it on a free port and lets a FakeClient answer, line by line, the exact commands that
 * DebuggerHost sends. Session owns the window, the port, a temporary five-line Lua file and the
 * client. Answer hands off between the two sides: the client's replies run on a task, and the
 * checks that follow come after that task and the window's worker have finished.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Lua_Remote_Debugger.Tests
{
    /// <summary>
    /// A debugger window hosting on a free port, as the user starts it with the Host button, and
    /// a Lua file for its code view.
    /// </summary>
    class Session : IDisposable
    {
        static int count = 0;
        public readonly frmDebugger Form = new frmDebugger();
        public readonly int Port;
        public readonly string File;
        public FakeClient Client;
        /// <summary>
        /// Holds '%', spaces and '=', so the chunk frame from Stack reads back as this exact text
        /// only if the window undoes what encode escaped.
        /// </summary>
        public const string Chunk = "[SCRIPT] s = string.format('%02d', 5)";

        public Session()
        {
            // Binding port 0 lets the system pick an unused port; the probe is stopped at once so
            // the window's host can listen on that number.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            File = Path.Combine(Path.GetTempPath(), "session_test_" + (++count) + ".lua");
            // Five lines give five code rows, row i showing line i + 1.
            System.IO.File.WriteAllText(File, "local x = 1\nx = x + 1\nlocal t = { a = 1 }\nprint(x)\nprint(t.a)\n");
            Form.Show();
            // The port goes in through the toolbar box and Host is clicked, the same path a user
            // takes.
            Ui.Get<ToolStripTextBox>(Form, "tstPort").Text = Port.ToString();
            Button("tsbHost").PerformClick();
            // DebuggerHost logs WaitingForClient only after its listener has started, just before
            // AcceptTcpClient, so a FakeClient created after this can connect.
            Ui.Until(() => Log.Contains(L18nMan.GetString("Message", "WaitingForClient")), "the host to wait");
        }

        public T Get<T>(string field)
        {
            return Ui.Get<T>(Form, field);
        }

        public ToolStripButton Button(string field)
        {
            return Get<ToolStripButton>(field);
        }

        public string Log
        {
            get { return Get<RichTextBox>("rtbLog").Text; }
        }

        public ListView Code
        {
            get { return Get<ListView>("lvwCode"); }
        }

        public string Stack(int line)
        {
            // Three frames joined by \r, with fields split by ';': the temp file with locals x and
            // t, a C frame, then the encoded Chunk with local s. Each local is l=name=value; %20
            // is an encoded space and %22 a quote, so t shows table: 0x1 and s shows "05".
            return "3;lua;@" + File + ";nil;" + line + ";l=x=2;l=t=table:%200x1\r4;c\r5;lua;"
                + DebuggerHost.encode(Chunk) + ";nil;1;l=s=%2205%22";
        }

        /// <summary>
        /// Runs the client's side on another thread while the window handles what it gets, until
        /// both are done.
        /// </summary>
        public void Answer(Action client)
        {
            Task task = Task.Run(client);
            // Requires both the client's task to be complete and HostThread's bgw worker to be
            // idle before the test goes on.
            Ui.Until(() => task.IsCompleted && !Ui.Get<BackgroundWorker>(Form.HostThread, "bgw").IsBusy, "the client's answers");
            // Wait rethrows, wrapped in an AggregateException, any assertion that failed on the
            // client's side.
            task.Wait();
        }

        /// <summary>
        /// A client connects with the given breakpoint list and stops before line 1.
        /// </summary>
        public void Connect(string breakpoints)
        {
            // DebuggerHost.Accept answers a new client by asking LSTB, sending STEP and reading
            // the first stop, in that order; the three answers below mirror it.
            Client = new FakeClient(Port);
            Answer(() =>
            {
                Client.Expect("LSTB", FakeClient.Payload(breakpoints));
                Client.Expect("STEP", "200 OK\n");
                // Resume requests STACK after every stop, so the stop line must be followed by the
                // stack answer.
                Client.Stop("202 Paused " + File + " 1", Stack(1));
            });
        }

        public void Dispose()
        {
            // Counts down because each Dispose takes the form out of Application.OpenForms and
            // would shift later indexes under a forward loop.
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                if (Application.OpenForms[i] != Form)
                {
                    Application.OpenForms[i].Dispose();
                }
            }
            // Hosting is turned off only while Host is still checked, so a test that already
            // stopped it does not start it again.
            if (Button("tsbHost").Checked)
            {
                Button("tsbHost").PerformClick();
            }
            if (Client != null)
            {
                Client.Dispose();
            }
            Form.Dispose();
        }
    }

    /// <summary>
    /// Debugging a client through the window, HostThread and DebuggerHost as the program joins
    /// them.
    /// </summary>
    public class SessionTests
    {
        [Fact]
        public void PortThatIsNotANumberShowsTheMessageAndTheButtonStaysOff()
        {
            Ui.Run(() =>
            {
                using (frmDebugger form = new frmDebugger())
                {
                    form.Show();
                    Ui.Get<ToolStripTextBox>(form, "tstPort").Text = "abc";
                    ToolStripButton host = Ui.Get<ToolStripButton>(form, "tsbHost");
                    Assert.Equal(L18nMan.GetString("Message", "Error"), Ui.Modal(() => host.PerformClick()));
                    Assert.False(host.Checked);
                    Assert.True(Ui.Get<ToolStripTextBox>(form, "tstPort").Enabled);
                }
            });
        }

        [Fact]
        public void PortInUseIsLoggedAndTurnsTheButtonOff()
        {
            Ui.Run(() =>
            {
                // A second listener holding the port makes DebuggerHost.Start hit a
                // SocketException, log PortUsed with that port and raise LaunchHostFailed.
                TcpListener other = new TcpListener(IPAddress.Any, 0);
                other.Start();
                using (frmDebugger form = new frmDebugger())
                {
                    form.Show();
                    int port = ((IPEndPoint)other.LocalEndpoint).Port;
                    Ui.Get<ToolStripTextBox>(form, "tstPort").Text = port.ToString();
                    ToolStripButton host = Ui.Get<ToolStripButton>(form, "tsbHost");
                    host.PerformClick();
                    Ui.Until(() => Ui.Get<ToolStripTextBox>(form, "tstPort").Enabled, "the button to turn off");
                    Assert.False(host.Checked);
                    Assert.Contains(String.Format(L18nMan.GetString("Message", "PortUsed"), port), Ui.Get<RichTextBox>(form, "rtbLog").Text);
                }
                other.Stop();
            });
        }

        [Fact]
        public void ClientStopsBeforeItsFirstLineWithItsBreakpointsMarked()
        {
            Ui.Run(() =>
            {
                using (Session s = new Session())
                {
                    s.Connect(DebuggerHost.encode(s.File) + "\t3");
                    Assert.Equal(5, s.Code.Items.Count);
                    Assert.True(s.Code.Items[0].Selected);
                    Assert.True(s.Code.Items[2].Checked);
                    Assert.Contains(String.Format(L18nMan.GetString("Message", "BreakedAt"), s.File, 1), s.Log);
                    // Only the first word is compared, since Accept formats the full message with
                    // the client's remote endpoint.
                    Assert.Contains(L18nMan.GetString("Message", "ClientConnected").Split(' ')[0], s.Log);

                    s.Button("tsbCallStack").PerformClick();
                    ListView stack = s.Get<ListView>("lvwStackInfo");
                    Assert.Equal(3, stack.Items.Count);
                    Assert.Equal(L18nMan.GetString("StackInfo", "InMainChunk"), stack.Items[0].SubItems[1].Text);
                    Assert.Equal(L18nMan.GetString("StackInfo", "CFunction"), stack.Items[1].SubItems[1].Text);
                    ListView locals = s.Get<ListView>("lvwLocals");
                    Assert.Equal("t (->)", locals.Items[1].Text);
                    Assert.Equal("table: 0x1", locals.Items[1].SubItems[1].Text);

                    string connection = s.Get<RichTextBox>("rtbConnection").Text;
                    // Commands and raw received lines reach the connection log because
                    // DebuggerHost logs them as LogType.Connection.
                    Assert.Contains("LSTB", connection);
                    Assert.Contains("202 Paused " + s.File + " 1", connection);

                    Ui.Call(s.Form, "lvwStackInfo_DoubleClick", stack, EventArgs.Empty);
                    frmCodeView view = Ui.Open<frmCodeView>();
                    Assert.EndsWith(s.File, view.Text);

                    // Selecting the third frame switches the views to it: its source is the
                    // decoded Chunk and its only local is s, with the string's quotes kept.
                    stack.Items[2].Selected = true;
                    Assert.Equal(Session.Chunk, stack.Items[2].SubItems[3].Text);
                    Assert.Equal("\"05\"", ((ListViewItem)Assert.Single(locals.Items)).SubItems[1].Text);
                }
            });
        }

        [Fact]
        public void StepStepOverAndContinueRunOnWithTheControlsDisabledMeanwhile()
        {
            Ui.Run(() =>
            {
                using (Session s = new Session())
                {
                    s.Connect("nil");
                    s.Button("tsbStep").PerformClick();
                    s.Answer(() =>
                    {
                        s.Client.Expect("STEP", "200 OK\n");
                        s.Client.Stop("202 Paused " + s.File + " 2", s.Stack(2));
                    });
                    Assert.True(s.Code.Items[1].Selected);

                    s.Button("tsbStepOver").PerformClick();
                    s.Answer(() =>
                    {
                        // STEPOVER goes on the wire as OVER.
                        s.Client.Expect("OVER", "200 OK\n");
                        s.Client.Stop("202 Paused " + s.File + " 3", s.Stack(3));
                    });
                    Assert.True(s.Code.Items[2].Selected);

                    s.Button("tsbContinue").PerformClick();
                    // Only the RUN reply is sent, with no stop after it, so Resume stays blocked
                    // in ReadLine while the disabled controls are checked.
                    Task.Run(() => s.Client.Expect("RUN", "200 OK\n"));
                    Ui.Until(() => !s.Button("tsbContinue").Enabled && !s.Button("tsbStep").Enabled
                        && !s.Get<Button>("btnUpdateGlobals").Enabled, "the controls to be disabled");
                    // This stop ends the wait: row 4 is selected and Continue works again.
                    s.Answer(() => s.Client.Stop("202 Paused " + s.File + " 5", s.Stack(5)));
                    Assert.True(s.Code.Items[4].Selected);
                    Assert.True(s.Button("tsbContinue").Enabled);
                }
            });
        }

        [Fact]
        public void TickingALineSetsABreakpointAndARefusedOneIsUntickedAndLogged()
        {
            Ui.Run(() =>
            {
                using (Session s = new Session())
                {
                    s.Connect("nil");
                    s.Code.Items[3].Checked = true;
                    s.Answer(() => s.Client.Expect("SETB " + s.File + " 4", "200 OK\n"));
                    Assert.True(s.Code.Items[3].Checked);

                    s.Code.Items[3].Checked = false;
                    s.Answer(() => s.Client.Expect("DELB " + s.File + " 4", "200 OK\n"));

                    s.Code.Items[4].Checked = true;
                    s.Answer(() => s.Client.Expect("SETB " + s.File + " 5", "400 Bad Request\n"));
                    Assert.False(s.Code.Items[4].Checked);
                    Assert.Contains(String.Format(L18nMan.GetString("Message", "FailedToSetBreakpoint"), 5), s.Log);
                }
            });
        }

        static void NewCondition(Session s, string expression)
        {
            Ui.Modal(() => s.Button("tsbNewCondition").PerformClick(), dialog =>
            {
                Ui.Get<TextBox>(dialog, "txtExpression").Text = expression;
                Ui.Get<Button>(dialog, "btnOK").PerformClick();
            });
        }

        [Fact]
        public void ConditionIsListedStopsTheScriptAndIsDeleted()
        {
            Ui.Run(() =>
            {
                using (Session s = new Session())
                {
                    s.Connect("nil");
                    ListView conditions = s.Get<ListView>("lvwConditions");
                    NewCondition(s, "x == 2");
                    // encode turns spaces into %20 and '=' into %3D; the 1 after OK is the index
                    // that SETW reads from the reply's third word.
                    s.Answer(() => s.Client.Expect("SETW x%20%3D%3D%202", "200 OK 1\n"));
                    Assert.Equal("x == 2", conditions.Items[0].SubItems[2].Text);
                    NewCondition(s, "x == 3");
                    s.Answer(() => s.Client.Expect("SETW x%20%3D%3D%203", "200 OK 2\n"));

                    NewCondition(s, "x ==");
                    s.Answer(() => s.Client.Expect("SETW x%20%3D%3D", "400 Bad Request\n"));
                    Assert.Equal(2, conditions.Items.Count);
                    Assert.Contains(String.Format(L18nMan.GetString("Message", "FailedToSetCondition"), "x =="), s.Log);

                    s.Button("tsbContinue").PerformClick();
                    s.Answer(() =>
                    {
                        s.Client.Expect("RUN", "200 OK\n");
                        s.Client.Stop("203 Paused " + s.File + " 4 1", s.Stack(4));
                    });
                    Assert.True(s.Code.Items[3].Selected);
                    Assert.True(conditions.Items[0].Selected);
                    Assert.Contains(String.Format(L18nMan.GetString("Message", "BreakedAtCondition"), s.File, 4, 1, "x == 2"), s.Log);

                    // Both selected rows are deleted, the second while the first is still on its way.
                    conditions.Items[1].Selected = true;
                    s.Button("tsbDeleteCondition").PerformClick();
                    s.Answer(() =>
                    {
                        // The DELW commands must arrive in row order, index 1 then 2.
                        s.Client.Expect("DELW 1", "200 OK\n");
                        s.Client.Expect("DELW 2", "200 OK\n");
                    });
                    Assert.Empty(conditions.Items);
                }
            });
        }

        static void Immediate(Session s, string statement)
        {
            RichTextBox command = s.Get<RichTextBox>("rtbCommand");
            command.Text = statement;
            // The key-up handler is called with Return, as pressing Enter in the command box
            // would.
            Ui.Call(s.Form, "rtbCommand_KeyUp", command, new KeyEventArgs(Keys.Return));
        }

        [Fact]
        public void ImmediateRunsAStatementAndPrintsItsResultOrItsError()
        {
            Ui.Run(() =>
            {
                using (Session s = new Session())
                {
                    s.Connect("nil");
                    RichTextBox console = s.Get<RichTextBox>("rtbConsole");
                    Immediate(s, "return x, 3");
                    // Only spaces are escaped; the comma passes through, and the tab-joined
                    // results are printed after "> ".
                    s.Answer(() => s.Client.Expect("EXEC return%20x,%203", FakeClient.Payload("2\t3")));
                    Assert.Contains("> 2\t3", console.Text);

                    Immediate(s, "x(");
                    // A 401 reply still ends in a byte count; the 17 covers "unexpected symbol",
                    // which Request reads and EXEC logs as RemoteError.
                    s.Answer(() => s.Client.Expect("EXEC x(", "401 Error in Execution 17\nunexpected symbol"));
                    Assert.Contains("> unexpected symbol", console.Text);
                    Assert.Contains(String.Format(L18nMan.GetString("Message", "RemoteError"), "unexpected symbol"), s.Log);
                }
            });
        }

        [Fact]
        public void GlobalsListAndTableViewsShowTheFields()
        {
            Ui.Run(() =>
            {
                using (Session s = new Session())
                {
                    s.Connect("nil");
                    s.Button("tsbGlobals").PerformClick();
                    // The request carries 1, so the window calls GETG with IgnoreInternal set.
                    s.Get<Button>("btnUpdateGlobals").PerformClick();
                    s.Answer(() => s.Client.Expect("GETG 1", FakeClient.Payload("%22t%22=table:%200x1;%22n%22=5")));
                    ListView globals = s.Get<ListView>("lvwGlobals");
                    Assert.Equal("t(->)", globals.Items[0].Text);
                    Assert.Equal("5", globals.Items[1].SubItems[1].Text);

                    globals.Items[0].Selected = true;
                    Ui.Call(s.Form, "VariableList_MouseDoubleClick", globals, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                    // GETT sends the selected value table: 0x1 encoded; the reply is a header
                    // ending in \r, then fields such as a, whose value holds an escaped '='.
                    s.Answer(() => s.Client.Expect("GETT table:%200x1", FakeClient.Payload("table: 0x1\r%22a%22=%22one%20%3D%201%22")));
                    frmTableView view = Ui.Open<frmTableView>();
                    ListViewItem field = Ui.Get<ListView>(view, "lvwLocals").Items[0];
                    Assert.Equal("a", field.Text);
                    Assert.Equal("\"one = 1\"", field.SubItems[1].Text);

                    globals.Items[1].Selected = true;
                    globals.Items[0].Selected = true;
                    Ui.Call(s.Form, "VariableList_MouseDoubleClick", globals, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                    // A reply with only the header means an empty table, and the expected result
                    // is the EmptyTableTitle message.
                    string caption = Ui.Modal(() => s.Answer(() => s.Client.Expect("GETT table:%200x1", FakeClient.Payload("table: 0x1\r"))));
                    Assert.Equal(L18nMan.GetString("frmTableView", "EmptyTableTitle"), caption);
                    Ui.Until(() => Ui.Open<frmTableView>() == view, "the empty view to close");
                }
            });
        }

        [Fact]
        public void StopHostingClosesTheConnectionAndClearsTheViews()
        {
            Ui.Run(() =>
            {
                using (Session s = new Session())
                {
                    s.Connect("nil");
                    // A second click on Host stops hosting and closes the connection, so the
                    // client's next read finds the end of the stream and returns null.
                    s.Button("tsbHost").PerformClick();
                    Assert.Null(s.Client.ReadLine());
                    Assert.Empty(s.Code.Items);
                    Assert.Empty(s.Get<ListView>("lvwStackInfo").Items);
                    Assert.Contains(L18nMan.GetString("Message", "HostTerminated"), s.Log);
                    Assert.True(s.Get<ToolStripTextBox>("tstPort").Enabled);
                }
            });
        }

        [Fact]
        public void ScriptEndClearsTheViewsAndTheNextClientIsDebugged()
        {
            Ui.Run(() =>
            {
                using (Session s = new Session())
                {
                    s.Connect("nil");
                    s.Button("tsbContinue").PerformClick();
                    Task.Run(() =>
                    {
                        s.Client.Expect("RUN", "200 OK\n");
                        // Closing right after RUN makes ReadLine in DebuggerHost.Resume hit the
                        // end of the stream and throw IOException.
                        s.Client.Dispose();
                    });
                    // Session catches that, closes the client, logs ClientDisconnected, raises
                    // ClientDisconnect and loops into Accept, so the same RUN call now waits for
                    // the next client.
                    Ui.Until(() => s.Log.Contains(L18nMan.GetString("Message", "ClientDisconnected")), "the disconnect");
                    Assert.Empty(s.Code.Items);
                    Assert.False(s.Button("tsbContinue").Enabled);

                    // That pending Accept takes the new client through LSTB, STEP and its first
                    // stop, which Connect answers again.
                    s.Connect("nil");
                    Assert.True(s.Code.Items[0].Selected);
                    Assert.True(s.Button("tsbContinue").Enabled);
                }
            });
        }
    }
}
