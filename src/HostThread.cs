/*
 * Runs a remote Lua debugger session on a BackgroundWorker and turns the host's replies and
 * notices into events. Start stores the port and launches a first job with no argument, which
 * builds a DebuggerHost, subscribes to its events and starts it. Later commands become
 * ThreadAction jobs on the same worker: step, run and step-over are dropped while the worker is
 * busy, and the others wait in a queue that the completion handler drains one job at a time. Job
 * results come back through RunWorkerCompleted, and host events come back through ReportProgress.
 * Both are raised on the synchronization context that called RunWorkerAsync, so listeners do not
 * run on the worker thread.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Drawing;

namespace Lua_Remote_Debugger
{
    //work on another new thread
    public delegate void BreakPointEventHandler(object sender, BreakPointEventArgs arg);
    /// <summary>
    /// Raised when the script stops on a watch condition; ConditionId is the 1-based number that
    /// thread_progressChanged uses to look up Watch.Conditions.
    /// </summary>
    public delegate void ConditionBreakPointEventHandler(object sender, ConditionBreakPointEventArgs arg);
    /// <summary>
    /// Shared by the set and delete breakpoint results, which carry the file, the line and whether
    /// the host accepted the change.
    /// </summary>
    public delegate void BreakPointOperationResultEventHandler(object sender, BreakPointOperationResultEventArgs arg);
    /// <summary>
    /// Shared by the set and delete condition results, although Index and Expression mean different
    /// things for each; see thread_end.
    /// </summary>
    public delegate void ConditionOperationResultEventHandler(object sender, ConditionOperationResultEventArgs arg);
    public delegate void ExecuteOperationResultEventHandler(object sender, ExecuteOperationResultEventArgs arg);
    /// <summary>
    /// Used for every reply that arrives as one text: stack info, table and global dumps, and the
    /// breakpoint list.
    /// </summary>
    public delegate void StringArrivedEventHandler(object sender, StringArrivedEventArgs arg);
    public delegate void CommandCompleteEventHandler(object sender, CommandCompleteEventArgs arg);

    /// <summary>
    /// Owns one BackgroundWorker and one DebuggerHost at a time. Every host call runs inside a
    /// worker job, and every public event is raised from the worker's completion or progress
    /// handler.
    /// </summary>
    public class HostThread
    {
        /// <summary>
        /// Created inside the first worker job, so it is null until that job has begun. Start must
        /// have run that job before any command job or Stop reaches the host.
        /// </summary>
        protected DebuggerHost _debugger;
        public DebuggerHost Debugger
        {
            get { return _debugger; }
            protected set { _debugger = value; }
        }

        /// <summary>
        /// Written by Start before the worker runs, then read on the worker thread when the first
        /// job starts the host.
        /// </summary>
        protected int _port;
        public int Port
        {
            get { return _port; }
            protected set { _port = value; }
        }
        
        /// <summary>
        /// A new instance is made on each Start. Only one job can run on it at a time, which is why
        /// commands are either dropped or queued.
        /// </summary>
        protected BackgroundWorker bgw;

        public event BreakPointEventHandler BreakPoint;
        /// <summary>
        /// Each On method raises its event only when it has subscribers. Those below are called
        /// from thread_end or thread_progressChanged, so their handlers run on the worker's
        /// completion context.
        /// </summary>
        protected virtual void OnBreakPoint(BreakPointEventArgs arg)
        {
            if (BreakPoint != null)
            {
                BreakPoint(this, arg);
            }
        }

        public event ConditionBreakPointEventHandler ConditionBreakPoint;
        protected virtual void OnConditionBreakPoint(ConditionBreakPointEventArgs arg)
        {
            if (ConditionBreakPoint != null)
            {
                ConditionBreakPoint(this, arg);
            }
        }

        public event EventHandler ClientDisconnect;
        protected virtual void OnClientDisconnect(EventArgs arg)
        {
            if (ClientDisconnect != null)
            {
                ClientDisconnect(this, arg);
            }
        }

        public event BreakPointOperationResultEventHandler SetBreakPointFinished;
        protected virtual void OnSetBreakPointFinished(BreakPointOperationResultEventArgs arg)
        {
            if (SetBreakPointFinished != null)
            {
                SetBreakPointFinished(this, arg);
            }
        }

        public event BreakPointOperationResultEventHandler DeleteBreakPointFinished;
        protected virtual void OnDeleteBreakPointFinished(BreakPointOperationResultEventArgs arg)
        {
            if (DeleteBreakPointFinished != null)
            {
                DeleteBreakPointFinished(this, arg);
            }
        }

        public event ConditionOperationResultEventHandler SetConditionOperationFinished;
        protected virtual void OnSetConditionOperationFinished(ConditionOperationResultEventArgs arg)
        {
            if (SetConditionOperationFinished != null)
            {
                SetConditionOperationFinished(this, arg);
            }
        }

        public event ConditionOperationResultEventHandler DeleteConditionOperationFinished;
        protected virtual void OnDeleteConditionOperationFinished(ConditionOperationResultEventArgs arg)
        {
            if (DeleteConditionOperationFinished != null)
            {
                DeleteConditionOperationFinished(this, arg);
            }
        }

        public event ExecuteOperationResultEventHandler ExecuteOperationFinished;
        protected virtual void OnExecuteOperationFinished(ExecuteOperationResultEventArgs arg)
        {
            if (ExecuteOperationFinished != null)
            {
                ExecuteOperationFinished(this, arg);
            }
        }

        public event StringArrivedEventHandler StackInfoArrival;
        protected virtual void OnStackInfoArrival(StringArrivedEventArgs arg)
        {
            if (StackInfoArrival != null)
            {
                StackInfoArrival(this, arg);
            }
        }

        public event StringArrivedEventHandler GetTableOperationFinished;
        protected virtual void OnGetTableOperationFinished(StringArrivedEventArgs arg)
        {
            if (GetTableOperationFinished != null)
            {
                GetTableOperationFinished(this, arg);
            }
        }

        public event StringArrivedEventHandler GetGlobalOperationFinished;
        protected virtual void OnGetGlobalOperationFinished(StringArrivedEventArgs arg)
        {
            if (GetGlobalOperationFinished != null)
            {
                GetGlobalOperationFinished(this, arg);
            }
        }

        public event StringArrivedEventHandler ListBreakpointsOperationFinished;
        protected virtual void OnListBreakpointsOperationFinished(StringArrivedEventArgs arg)
        {
            if (ListBreakpointsOperationFinished != null)
            {
                ListBreakpointsOperationFinished(this, arg);
            }
        }

        public event EventHandler LaunchHostFailed;
        protected virtual void OnLaunchHostFailed(EventArgs e)
        {
            if (LaunchHostFailed != null)
            {
                LaunchHostFailed(this, e);
            }
        }

        public event CommandCompleteEventHandler CommandComplete;
        protected virtual void OnCommandComplete(CommandCompleteEventArgs e)
        {
            if (CommandComplete != null)
            {
                CommandComplete(this, e);
            }
        }

        /// <summary>
        /// top host breakpoint event, need to bypass protected
        /// </summary>
        /// <param name="file"></param>
        /// <param name="line"></param>
        public void breakpoint(string file, int line)
        {
            // Called from thread_progressChanged after the stop has been logged, with the raw
            // FileName rather than the decoded display name.
            OnBreakPoint(new BreakPointEventArgs(file, line));
        }

        protected void condition(string file, int line, int conditiionId)
        {
            // Called after the log line; the id is passed on as received, with no range check
            // here.
            OnConditionBreakPoint(new ConditionBreakPointEventArgs(file, line, conditiionId));
        }

        /// <summary>
        /// Start Host
        /// </summary>
        /// <param name="port"></param>
        public void Start(int port)
        {
            // Port must be set before RunWorkerAsync, because the start job reads it on the worker
            // thread.
            Port = port;
            // The new worker has its handlers wired. Running it with no argument is what tells
            // thread_dowork to create and start the host.
            InitBackgroundWorker();
            bgw.RunWorkerAsync();
        }

        /// <summary>
        /// Stop Host
        /// </summary>
        public void Stop()
        {
            // A host that was never started (the port was not a number) has nothing to stop.
            if (bgw == null)
            {
                return;
            }
            try
            {
                // Stopping the host sits in a try so that the cleanup in finally runs even if the
                // host throws.
                Debugger.Stop(false);
            }
            finally
            {
                // Queued commands belong to the session being ended. If they were left in the
                // queue, the next completion would start them.
                pending.Clear();
                OnClientDisconnect(new EventArgs());
                Log.print(LogType.Default, L18nMan.GetString("Message", "HostTerminated"), Color.Silver, false);

                // CancelAsync needs WorkerSupportsCancellation, which InitBackgroundWorker sets.
                // It only sets CancellationPending, which thread_dowork does not read, so it does
                // not interrupt a running job.
                bgw.CancelAsync();
                bgw.Dispose();
            }
        }

        /// <summary>
        /// Step
        /// </summary>
        public void STEP()
        {
            // RunWorkerAsync throws InvalidOperationException while the worker is busy, and the
            // empty catch drops the step, as it does for RUN and STEPOVER: a second F5 while the
            // script runs must not run it on again after its next stop. The commands from SETB on
            // go through RunOrQueue, which keeps them until the worker is free.
            try
            {
                bgw.RunWorkerAsync(new ThreadAction(ThreadActionType.Step, null));
            }
            catch
            { }
        }

        /// <summary>
        /// Run
        /// </summary>
        public void RUN()
        {
            try
            {
                // Like STEP, a run request is lost while the worker is busy. Its result stays
                // null, so thread_end raises no result event for it and only starts a queued
                // command.
                bgw.RunWorkerAsync(new ThreadAction(ThreadActionType.Run, null));
            }
            catch
            { }
        }

        /// <summary>
        /// StepOver
        /// </summary>
        public void STEPOVER()
        {
            try
            {
                // Step-over follows the same drop-while-busy rule as STEP and RUN.
                bgw.RunWorkerAsync(new ThreadAction(ThreadActionType.StepOver, null));
            }
            catch
            { };
        }

        /// <summary>
        /// SetBreakPoint
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="line"></param>
        public void SETB(string filename, int line)
        {
            try
            {
                // RunOrQueue either starts the job now or queues it. The catch also swallows the
                // exception thrown when Start has not yet created the worker and bgw is still
                // null.
                RunOrQueue(new ThreadAction(ThreadActionType.SetBreakpoint, new LinePosition(filename, line)));
            }
            catch
            { }
        }

        /// <summary>
        /// DeleteBreakPoint
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="line"></param>
        public void DELB(string filename, int line)
        {
            try
            {
                // The position travels with the job and comes back unchanged in the result, so the
                // finished event names the same file and line that were requested.
                RunOrQueue(new ThreadAction(ThreadActionType.DeleteBreakpoint, new LinePosition(filename, line)));
            }
            catch
            { }
        }

        /// <summary>
        /// AddCondition
        /// </summary>
        /// <param name="expr"></param>
        public void SETW(string expr)
        {
            try
            {
                // The host's SETW returns the new condition's index, or -1 on failure, and
                // thread_dowork turns that into the success flag.
                RunOrQueue(new ThreadAction(ThreadActionType.SetCondition, expr));
            }
            catch
            { }

        }

        /// <summary>
        /// DeleteCondition
        /// </summary>
        /// <param name="idx"></param>
        public void DELW(int idx)
        {
            try
            {
                // The index is boxed here and unboxed with an int cast in thread_dowork, so both
                // sides must keep the same type.
                RunOrQueue(new ThreadAction(ThreadActionType.DeleteCondition, idx));
            }
            catch
            { }

        }

        /// <summary>
        /// Execute a statement
        /// </summary>
        /// <param name="expr"></param>
        public void EXEC(string expr)
        {
            try
            {
                // The statement text is kept in the result, so ExecuteOperationFinished can report
                // it together with the reply.
                RunOrQueue(new ThreadAction(ThreadActionType.Execute, expr));
            }
            catch
            { }
        }

        /// <summary>
        /// Get Table
        /// </summary>
        /// <param name="expr"></param>
        public void GETT(string expr)
        {
            try
            {
                // Only the reply text reaches GetTableOperationFinished; the status code is used
                // only to set the success flag.
                RunOrQueue(new ThreadAction(ThreadActionType.GetTable, expr));
            }
            catch
            { }
        }

        /// <summary>
        /// Get Globals
        /// </summary>
        public void GETG(bool IgnoreInternal)
        {
            try
            {
                // The flag is boxed here and cast back to bool in thread_dowork.
                RunOrQueue(new ThreadAction(ThreadActionType.GetGlobals, IgnoreInternal));
            }
            catch
            { }
        }

        /// <summary>
        /// List BreakPoints
        /// </summary>
        public void LSTB()
        {
            try
            {
                // The list also arrives unasked through BreakpointListArrival, and both paths
                // raise the same event.
                RunOrQueue(new ThreadAction(ThreadActionType.ListBreakpoints, null));
            }
            catch
            { }
        }

        /// <summary>
        /// Commands given while the worker runs another job wait here, and thread_end starts them
        /// in turn. Stop and a lost client drop them.
        /// </summary>
        protected Queue<ThreadAction> pending = new Queue<ThreadAction>();

        /// <summary>
        /// IsBusy is read on the calling thread. A queued action waits until thread_end dequeues
        /// it, so queued commands run in the order they were given, after the job that was running.
        /// </summary>
        protected void RunOrQueue(ThreadAction action)
        {
            if (bgw.IsBusy)
            {
                pending.Enqueue(action);
            }
            else
            {
                bgw.RunWorkerAsync(action);
            }
        }

        protected void InitBackgroundWorker()
        {
            bgw = new BackgroundWorker();
            // ReportProgress throws unless WorkerReportsProgress is true, and CancelAsync throws
            // unless WorkerSupportsCancellation is true. This class calls both.
            bgw.WorkerReportsProgress = true;
            bgw.WorkerSupportsCancellation = true;
            // Handlers are attached once per new worker, so each Start gets exactly one set of
            // them.
            bgw.DoWork += new DoWorkEventHandler(thread_dowork);
            bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(thread_end);
            bgw.ProgressChanged += new ProgressChangedEventHandler(thread_progressChanged);
        }

        /// <summary>
        /// Runs on a thread-pool thread. A null argument marks the start job; any other argument
        /// must be a ThreadAction. Each command's reply is wrapped in a ThreadActionResult, and
        /// thread_end unpacks it with casts that must match the ones here.
        /// </summary>
        private void thread_dowork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument == null)
            {
                // A new host for each start job. Its events are forwarded through ReportProgress,
                // so listeners never run on this worker thread.
                Debugger = new DebuggerHost();
                Debugger.Log += new LogEventHandler(debugger_log);
                Debugger.BreakPoint += new BreakPointEventHandler(debugger_breakpoint);
                Debugger.ConditionBreakPoint += new ConditionBreakPointEventHandler(debugger_condition);
                Debugger.ClientDisconnect += new EventHandler(debugger_clientdisconnect);
                Debugger.StackInfoArrival += new StringArrivedEventHandler(debugger_stackinfoarrival);
                Debugger.BreakpointListArrival += new StringArrivedEventHandler(debugger_breakpointlistarrival);
                Debugger.LaunchHostFailed += new EventHandler(debugger_launchhostfailed);
                Debugger.CommandComplete += new CommandCompleteEventHandler(debugger_commandcomplete);
                // The host is started on the worker thread. This start job lasts until Start
                // returns, and the worker counts as busy until then.
                Debugger.Start(Port);
            }
            else
            {
                ThreadAction a = (ThreadAction)e.Argument;
                // Run, Step, StepOver and Terminate leave e.Result null, so thread_end raises no
                // result event for them.
                switch (a.type)
                {
                    case ThreadActionType.Run:
                        Debugger.RUN();
                        break;
                    case ThreadActionType.Step:
                        Debugger.STEP();
                        break;
                    case ThreadActionType.StepOver:
                        Debugger.STEPOVER();
                        break;
                    case ThreadActionType.SetBreakpoint:
                        {
                            LinePosition pos = (LinePosition)a.value;
                            // The host's boolean reply becomes the success flag directly, and the
                            // position is returned as the value.
                            e.Result = new ThreadActionResult(ThreadActionType.SetBreakpoint, pos, Debugger.SETB(pos.file, pos.line));
                            break;
                        }
                    case ThreadActionType.DeleteBreakpoint:
                        {
                            LinePosition pos = (LinePosition)a.value;
                            e.Result = new ThreadActionResult(ThreadActionType.DeleteBreakpoint, pos, Debugger.DELB(pos.file, pos.line));
                            break;
                        }
                    case ThreadActionType.SetCondition:
                        {
                            string expr = (string)a.value;
                            int idx = Debugger.SETW(expr);
                            // For example, SETW returning 2 gives the pair (2, expr) with success
                            // true, and -1 gives (-1, expr) with success false.
                            e.Result = new ThreadActionResult(ThreadActionType.SetCondition, new KeyValuePair<int, string>(idx, expr), idx != -1);
                            break;
                        }
                    case ThreadActionType.DeleteCondition:
                        {
                            int idx = (int)a.value;
                            int ret = Debugger.DELW(idx);
                            // The pair is (host reply, requested index). For example, DELW(3)
                            // answered with 3 gives (3, 3) with success true, which thread_end
                            // reports as Index 3 and Expression "3".
                            e.Result = new ThreadActionResult(ThreadActionType.DeleteCondition, new KeyValuePair<int, int>(ret, idx), ret != -1);
                            break;
                        }
                    case ThreadActionType.Execute:
                        {
                            string expr = (string)a.value;
                            KeyValuePair<int, string> ret = Debugger.EXEC(expr);
                            // Only a status key of 200 counts as success. The status itself is
                            // then dropped, and the pair kept is (statement, reply text).
                            e.Result = new ThreadActionResult(ThreadActionType.Execute, new KeyValuePair<string, string>(expr, ret.Value), ret.Key == 200);
                            break;
                        }
                    case ThreadActionType.GetTable:
                        {
                            string expr = (string)a.value;
                            KeyValuePair<int, string> ret = Debugger.GETT(expr);
                            // The whole (status, text) pair is stored, but thread_end passes on
                            // only the text.
                            e.Result = new ThreadActionResult(ThreadActionType.GetTable, ret, ret.Key == 200);
                            break;
                        }
                    case ThreadActionType.GetGlobals:
                        {
                            bool IgnoreInternal = (bool)a.value;
                            // The same rule applies: status 200 means success, and only the text
                            // is passed on later.
                            KeyValuePair<int, string> ret = Debugger.GETG(IgnoreInternal);
                            e.Result = new ThreadActionResult(ThreadActionType.GetGlobals, ret, ret.Key == 200);
                            break;
                        }
                    case ThreadActionType.ListBreakpoints:
                        {
                            KeyValuePair<int, string> ret = Debugger.LSTB();
                            // An answered list command raises the same event as a list the host
                            // pushes by itself.
                            e.Result = new ThreadActionResult(ThreadActionType.ListBreakpoints, ret, ret.Key == 200);
                            break;
                        }
                    case ThreadActionType.Terminate:
                        Debugger.Stop();
                        break;
                }
            }
        }

        /// <summary>
        /// Runs on the context that started the job. The checks come in this order because reading
        /// Result after DoWork has thrown raises the stored exception.
        /// </summary>
        private void thread_end(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // An exception from a job, such as a failed cast or a host error, is only shown in
                // a message box. No result event follows, but the queue still moves on below.
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled)
            {
                Debugger.Stop();
            }
            else if (e.Result != null)
            {
                // Only the command jobs set a result, so the value types cast here match the ones
                // built in thread_dowork case by case.
                ThreadActionResult r = (ThreadActionResult)e.Result;

                switch (r.type)
                {
                    case ThreadActionType.SetBreakpoint:
                        {
                            LinePosition pos = (LinePosition)r.value;
                            // The success flag is the host's boolean reply to SETB.
                            OnSetBreakPointFinished(new BreakPointOperationResultEventArgs(pos.file, pos.line, r.Succeed));
                            break;
                        }
                    case ThreadActionType.DeleteBreakpoint:
                        {
                            LinePosition pos = (LinePosition)r.value;
                            OnDeleteBreakPointFinished(new BreakPointOperationResultEventArgs(pos.file, pos.line, r.Succeed));
                            break;
                        }
                    case ThreadActionType.SetCondition:
                        {
                            KeyValuePair<int, string> kvp = (KeyValuePair<int, string>)r.value;
                            // Key is the index from SETW (-1 on failure) and Value is the
                            // expression that was submitted.
                            OnSetConditionOperationFinished(new ConditionOperationResultEventArgs(kvp.Key, kvp.Value, r.Succeed));
                            break;
                        }
                    case ThreadActionType.DeleteCondition:
                        {
                            KeyValuePair<int, int> kvp = (KeyValuePair<int, int>)r.value;
                            // The reply goes into Index, and the requested index becomes decimal
                            // text in Expression.
                            OnDeleteConditionOperationFinished(new ConditionOperationResultEventArgs(kvp.Key, Convert.ToString(kvp.Value), r.Succeed));
                            break;
                        }
                    case ThreadActionType.Execute:
                        {
                            KeyValuePair<string, string> kvp = (KeyValuePair<string, string>)r.value;
                            // The pair was built as (statement, reply), so the reply goes into
                            // result and the statement into Expression.
                            OnExecuteOperationFinished(new ExecuteOperationResultEventArgs(kvp.Value, kvp.Key, r.Succeed));
                            break;
                        }
                    case ThreadActionType.GetTable:
                        {
                            KeyValuePair<int, string> kvp = (KeyValuePair<int, string>)r.value;
                            // The text is raised whether or not the status was 200, because
                            // r.Succeed is not passed on here.
                            OnGetTableOperationFinished(new StringArrivedEventArgs(kvp.Value));
                            break;
                        }
                    case ThreadActionType.GetGlobals:
                        {
                            KeyValuePair<int, string> kvp = (KeyValuePair<int, string>)r.value;
                            // As with tables, only the text is raised, whatever the status was.
                            OnGetGlobalOperationFinished(new StringArrivedEventArgs(kvp.Value));
                            break;
                        }
                    case ThreadActionType.ListBreakpoints:
                        {
                            KeyValuePair<int, string> kvp = (KeyValuePair<int, string>)r.value;
                            OnListBreakpointsOperationFinished(new StringArrivedEventArgs(kvp.Value));
                            break;
                        }
                }
            }
            // The next queued command starts once this job is done.
            if (pending.Count > 0 && !bgw.IsBusy)
            {
                // IsBusy is already false when this handler runs, so the check only prevents a
                // second start when an event handler above has already started a job; that job's
                // own completion dequeues next. One command is taken per completion, which chains
                // the queue.
                bgw.RunWorkerAsync(pending.Dequeue());
            }
        }

        /// <summary>
        /// Runs on the job's starting context for each report made by the debugger_ handlers below.
        /// Every such report passes a ThreadAction whose value holds the host's original event
        /// arguments.
        /// </summary>
        private void thread_progressChanged(object sender, ProgressChangedEventArgs e)
        {
            ThreadAction a = (ThreadAction)e.UserState;
            switch (a.type)
            {
                case ThreadActionType.Log:
                    {
                        LogEventArgs arg = (LogEventArgs)a.value;
                        // Log lines from the host are printed with the type, colour and weight it
                        // chose.
                        Log.print(arg.Type, arg.LogString, arg.ForeColor, arg.Bold);
                        break;
                    }
                case ThreadActionType.Breakpoint:
                    {
                        BreakPointEventArgs arg = (BreakPointEventArgs)a.value;
                        // The decoding and the script-name swap are only for the log line; the
                        // BreakPoint event still gets the raw FileName. A decoded name that starts
                        // with "[SCRIPT] " is shown as the localized script label instead.
                        string fn = DebuggerHost.decode(arg.FileName);
                        if (fn.StartsWith("[SCRIPT] ", StringComparison.Ordinal))
                        {
                            fn = L18nMan.GetString("Breakpoint", "ScriptString");
                        }
                        Log.print(LogType.Default,
                        String.Format(L18nMan.GetString("Message", "BreakedAt"), fn, arg.LineNumber),
                        Color.White, true);
                        breakpoint(arg.FileName, arg.LineNumber);
                        break;
                    }
                case ThreadActionType.ConditionBreakpoint:
                    {
                        ConditionBreakPointEventArgs arg = (ConditionBreakPointEventArgs)a.value;
                        string fn = DebuggerHost.decode(arg.FileName);
                        if (fn.StartsWith("[SCRIPT] ", StringComparison.Ordinal))
                        {
                            fn = L18nMan.GetString("Breakpoint", "ScriptString");
                        }
                        // Condition ids are 1-based here: id 1 reads Watch.Conditions[0], and an
                        // id of 0 or one above the list's count throws from the indexer.
                        Log.print(LogType.Info,
                        String.Format(L18nMan.GetString("Message", "BreakedAtCondition"), fn, arg.LineNumber, arg.ConditionId,
                        Watch.Conditions[arg.ConditionId - 1].Expression),
                        Color.White, true);
                        condition(arg.FileName, arg.LineNumber, arg.ConditionId);
                        break;
                    }
                case ThreadActionType.StackInfoArrival:
                    {
                        // Stack info is forwarded as received, with no decoding or logging.
                        OnStackInfoArrival((StringArrivedEventArgs)a.value);
                        break;
                    }
                case ThreadActionType.BreakpointListArrival:
                    {
                        // A breakpoint list the host pushes during a job raises the same event as
                        // a finished list command.
                        OnListBreakpointsOperationFinished((StringArrivedEventArgs)a.value);
                        break;
                    }
                case ThreadActionType.Terminate:
                    {
                        // Stops the host with the same false argument that Stop uses.
                        Debugger.Stop(false);
                        break;
                    }
                case ThreadActionType.ReportLaunchHostFailed:
                    {
                        // A failed launch only raises the event; the worker and any queued
                        // commands are left as they are.
                        OnLaunchHostFailed(new EventArgs());
                        break;
                    }
                case ThreadActionType.CommandComplete:
                    {
                        CommandCompleteEventArgs arg = (CommandCompleteEventArgs)a.value;
                        OnCommandComplete(arg);
                        break;
                    }
                case ThreadActionType.ClientDisconnect:
                    {
                        // A lost client empties the queue before listeners hear of it, so commands
                        // queued for the old session do not run.
                        pending.Clear();
                        OnClientDisconnect((EventArgs)a.value);
                        break;
                    }
            }

        }

        /// <summary>
        /// Each debugger_ handler runs on whatever thread the host raises its event on, and only
        /// forwards the arguments through ReportProgress. The progress value is 0 because
        /// thread_progressChanged reads only UserState.
        /// </summary>
        private void debugger_log(object sender, LogEventArgs e)
        {
            bgw.ReportProgress(0, new ThreadAction(ThreadActionType.Log, e));
        }

        private void debugger_breakpoint(object sender, BreakPointEventArgs e)
        {
            // The stop is forwarded rather than raised here, so the log line and the BreakPoint
            // event happen on the job's starting context.
            bgw.ReportProgress(0, new ThreadAction(ThreadActionType.Breakpoint, e));
        }

        private void debugger_condition(object sender, ConditionBreakPointEventArgs e)
        {
            bgw.ReportProgress(0, new ThreadAction(ThreadActionType.ConditionBreakpoint, e));
        }

        private void debugger_clientdisconnect(object sender, EventArgs e)
        {
            // Forwarded so that clearing the queue and raising ClientDisconnect happen on the same
            // context as the queue's other users.
            bgw.ReportProgress(0, new ThreadAction(ThreadActionType.ClientDisconnect, e));
        }

        private void debugger_stackinfoarrival(object sender, StringArrivedEventArgs e)
        {
            bgw.ReportProgress(0, new ThreadAction(ThreadActionType.StackInfoArrival, e));
        }

        private void debugger_breakpointlistarrival(object sender, StringArrivedEventArgs e)
        {
            bgw.ReportProgress(0, new ThreadAction(ThreadActionType.BreakpointListArrival, e));
        }

        private void debugger_launchhostfailed(object sender, EventArgs e)
        {
            bgw.ReportProgress(0, new ThreadAction(ThreadActionType.ReportLaunchHostFailed, e));
        }

        private void debugger_commandcomplete(object sender, CommandCompleteEventArgs e)
        {
            bgw.ReportProgress(0, new ThreadAction(ThreadActionType.CommandComplete, e));
        }
    }

    /// <summary>
    /// Data Packets
    /// </summary>
    public class BreakPointEventArgs : EventArgs
    {
        public int LineNumber;
        public string FileName;

        /// <summary>
        /// Lets derived classes fill the fields themselves: their constructors call this one
        /// implicitly and then assign the fields.
        /// </summary>
        protected BreakPointEventArgs()
        {
        }

        public BreakPointEventArgs(string file, int line)
        {
            LineNumber = line;
            FileName = file;
        }
    }

    public class ConditionBreakPointEventArgs : BreakPointEventArgs
    {
        /// <summary>
        /// Read as 1-based when logged, so 1 refers to the first entry of Watch.Conditions.
        /// </summary>
        public int ConditionId;

        public ConditionBreakPointEventArgs(string file, int line, int conditionId)
        {
            LineNumber = line;
            FileName = file;
            ConditionId = conditionId;
        }

    }

    public class BreakPointOperationResultEventArgs : BreakPointEventArgs
    {
        /// <summary>
        /// For a set or delete breakpoint result, this holds the host's boolean reply.
        /// </summary>
        public bool Succeed;

        public BreakPointOperationResultEventArgs(string file, int line, bool succeed)
        {
            LineNumber = line;
            FileName = file;
            Succeed = succeed;
        }
    }

    public class ConditionOperationResultEventArgs : EventArgs
    {
        /// <summary>
        /// For a set result, this is the index SETW returned (-1 on failure); for a delete result,
        /// it is DELW's reply.
        /// </summary>
        public int Index;
        /// <summary>
        /// For a set result, this is the condition text; for a delete result, it is the requested
        /// index written as decimal text.
        /// </summary>
        public string Expression;
        public bool Succeed;

        protected ConditionOperationResultEventArgs()
        {
        }

        public ConditionOperationResultEventArgs(int index, string expression, bool succeed)
        {
            Index = index;
            Expression = expression;
            Succeed = succeed;
        }
    }

    public class ExecuteOperationResultEventArgs : EventArgs
    {
        /// <summary>
        /// The reply text from the host; Expression holds the statement that was run.
        /// </summary>
        public string result;
        public string Expression;
        public bool Succeed;

        protected ExecuteOperationResultEventArgs()
        {
        }

        public ExecuteOperationResultEventArgs(string result, string expression, bool succeed)
        {
            this.result = result;
            Expression = expression;
            Succeed = succeed;
        }
    }

    public class StringArrivedEventArgs : EventArgs
    {
        /// <summary>
        /// Holds only the text; for table, global and list replies, the status code is not carried
        /// here.
        /// </summary>
        public string result;

        protected StringArrivedEventArgs()
        {
        }

        public StringArrivedEventArgs(string r)
        {
            result = r;
        }
    }

    public class CommandCompleteEventArgs : EventArgs
    {
        /// <summary>
        /// Taken as given from the host's CommandComplete event and passed on unchanged.
        /// </summary>
        public string Command;
        public bool Succeed;

        protected CommandCompleteEventArgs()
        {
        }

        public CommandCompleteEventArgs(string command, bool succeed)
        {
            Command = command;
            Succeed = succeed;
        }
    }
}
