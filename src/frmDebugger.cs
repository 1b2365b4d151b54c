/*
 * Main window of a remote Lua debugger. Checking Host creates a HostThread on the entered port and
 * subscribes this form's handlers to its events. Those handlers split the host's reply strings
 * into records on '\r' and fields on ';', '\t' or '=', decode them with DebuggerHost.decode, and
 * fill the code, call stack, locals, globals and conditions views. Toolbar buttons, keys and list
 * clicks send commands back through HostThread. Stepping controls are enabled when a breakpoint
 * arrives and disabled again after a successful RUN, STEP or OVER, or on disconnect. StackLocals
 * carries parsed locals from the stack reply to the stack-row selection handler.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Lua_Remote_Debugger
{
	public class frmDebugger : System.Windows.Forms.Form
	{
		/// <summary>
		/// Null until Host is first checked; each check replaces it with a new instance whose
		/// events are bound to this form.
		/// </summary>
		public HostThread HostThread;
		/// <summary>
		/// Wraps lvwCode and tracks the shown file, its breakpoint marks and whether checkbox edits
		/// may become breakpoints.
		/// </summary>
		protected CodeLoader CodeLoader;

		/// <summary>
		/// The variable-list columns are ColHeader instances built in InitListViews, so the
		/// column-click sorter can cast them back and flip their sort direction.
		/// </summary>
		private ColHeader clhLocalName;
		private ColHeader clhLocalValue;
		private ColHeader clhGlobalName;
		private ColHeader clhGlobalValue;
		/// <summary>
		/// Set while the view buttons and tabBottom are synced, so their change handlers do not
		/// trigger each other in a loop.
		/// </summary>
		protected bool tsbViews_Updating = false;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripContainer tscToolbars;
		private System.Windows.Forms.ToolStrip tsHost;
		private System.Windows.Forms.ToolStripLabel tslPort;
		private System.Windows.Forms.ToolStripTextBox tstPort;
		private System.Windows.Forms.ToolStripButton tsbHost;
		private System.Windows.Forms.SplitContainer spcMain;
		private System.Windows.Forms.ListView lvwCode;
		private System.Windows.Forms.ColumnHeader chdLineNumber;
		private System.Windows.Forms.ColumnHeader chdCode;
		private System.Windows.Forms.ColumnHeader chdImage;
		private System.Windows.Forms.TabControl tabBottom;
		private System.Windows.Forms.TabPage tbpLog;
		private System.Windows.Forms.TabPage tbpConditions;
		private System.Windows.Forms.ImageList imlMain;
		private System.Windows.Forms.RichTextBox rtbLog;
		private System.Windows.Forms.ImageList imlState;
		private System.Windows.Forms.ListView lvwConditions;
		private System.Windows.Forms.ColumnHeader clhConditionImage;
		private System.Windows.Forms.ColumnHeader clhConditionIndex;
		private System.Windows.Forms.ColumnHeader clhCondition;
		private System.Windows.Forms.TabPage tbpImmediate;
		private System.Windows.Forms.RichTextBox rtbConsole;
		private System.Windows.Forms.Panel pnlConsoleInput;
		private System.Windows.Forms.RichTextBox rtbCommand;
		private System.Windows.Forms.TabPage tbpCallStack;
		private System.Windows.Forms.SplitContainer spcCallStack;
		private System.Windows.Forms.ListView lvwStackInfo;
		private System.Windows.Forms.ColumnHeader clhCallStackChunk;
		private System.Windows.Forms.ColumnHeader clhCallStackLine;
		private System.Windows.Forms.ColumnHeader clhCallStackFile;
		private System.Windows.Forms.ColumnHeader clhCallStackIndex;
		private System.Windows.Forms.ListView lvwLocals;
		private System.Windows.Forms.TabPage tbpConnection;
		private System.Windows.Forms.RichTextBox rtbConnection;
		private System.Windows.Forms.TabPage tbpGlobals;
		private System.Windows.Forms.ListView lvwGlobals;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnUpdateGlobals;
		private System.Windows.Forms.CheckBox chkIgnoreInternalGlobals;
		private System.Windows.Forms.ToolTip tttMain;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsbContinue;
		private System.Windows.Forms.ToolStripButton tsbStepOver;
		private System.Windows.Forms.ToolStripButton tsbStep;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripLabel tslConditions;
		private System.Windows.Forms.ToolStripButton tsbNewCondition;
		private System.Windows.Forms.ToolStripButton tsbDeleteCondition;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton tsbAbout;
		private System.Windows.Forms.ImageList imlTabs;
		private System.Windows.Forms.ToolStripButton tsbLog;
		private System.Windows.Forms.ToolStripButton tsbConditions;
		private System.Windows.Forms.ToolStripButton tsbImmediate;
		private System.Windows.Forms.ToolStripButton tsbCallStack;
		private System.Windows.Forms.ToolStripButton tsbGlobals;
		private System.Windows.Forms.ToolStripButton tsbConnectionLog;
		private System.Windows.Forms.ToolStripButton tsbOpenFile;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.OpenFileDialog ofdOpenLua;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ToolStrip tsSearchGlobals;
		private System.Windows.Forms.ToolStripTextBox tstSearchGlobals;
		private System.Windows.Forms.ToolStripButton tsbSearchGlobals;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.ToolStrip tsSearchLocals;
		private System.Windows.Forms.ToolStripTextBox tstSearchLocals;
		private System.Windows.Forms.ToolStripButton tsbSearchLocals;

		/// <summary>
		/// Locals per stack level, keyed by the host's reported level minus one and rebuilt on
		/// every stack reply.
		/// </summary>
		private Dictionary<int, List<KeyValuePair<string, string>>> StackLocals = new Dictionary<int, List<KeyValuePair<string, string>>>();
		/// <summary>
		/// Index of the last matching row; -1 makes the next search start at the top.
		/// </summary>
		private int searchGlobalsLastLine = -1;
		private int searchLocalsLastLine = -1;
								
		public frmDebugger()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			InitListViews();
			// Runs after InitListViews, so the columns added in code are already present when it
			// runs.
			L18nMan.UpdateL18n(this, this, tttMain);
			
			// Log and Console write to these controls from here on, so this wiring must precede
			// any output.
			Log.defaultOutput = rtbLog;
			Log.connectionOutput = rtbConnection;
			Console.output = rtbConsole;
			Console.input = rtbCommand;			

			this.CodeLoader = new CodeLoader(this.lvwCode);
            this.tsSearchGlobals.Visible = true;
            this.tsSearchLocals.Visible = true;
            // Mono sizes an empty tool-strip text box to no width; the minimum keeps them typable.
            this.tstSearchGlobals.Control.MinimumSize = new Size(160, 0);
            this.tstSearchLocals.Control.MinimumSize = new Size(160, 0);
            // The designer fills these boxes with a single space; clearing them starts both logs
            // empty.
            this.rtbConnection.Text = "";
            this.rtbLog.Text = "";
		}

		private void InitListViews() {
			// Widths are in pixels. The Tag strings repeat the field names, the same way the
			// designer tags its own columns.
			clhLocalName = new ColHeader("Name", 130, HorizontalAlignment.Left, true);
			clhLocalValue = new ColHeader("Value", 180, HorizontalAlignment.Left, true);
			clhGlobalName = new ColHeader("Name", 221, HorizontalAlignment.Left, true);
			clhGlobalValue = new ColHeader("Value", 407, HorizontalAlignment.Left, true);

			lvwLocals.Columns.AddRange(new ColHeader[2] {clhLocalName, clhLocalValue});
			lvwGlobals.Columns.AddRange(new ColHeader[2] {clhGlobalName, clhGlobalValue});

			clhGlobalName.Tag = "clhGlobalName";
			clhGlobalValue.Tag = "clhGlobalValue";
			clhLocalName.Tag = "clhLocalName";
			clhLocalValue.Tag = "clhLocalValue";

			lvwLocals.ColumnClick += new ColumnClickEventHandler(SortableVariableList_ColumnClick);
			lvwGlobals.ColumnClick += new ColumnClickEventHandler(SortableVariableList_ColumnClick);
		}

		/// <summary>
		/// Sorts rows by the clicked column, flipping that header's direction on each click. Rows
		/// are wrapped with the column index, sorted by SortWrapper.SortComparer, then re-added in
		/// order. The list must be cleared first because a ListViewItem cannot be added while it
		/// still belongs to a list. BeginUpdate and EndUpdate hold redrawing until the list is
		/// rebuilt.
		/// </summary>
		private void SortableVariableList_ColumnClick(object sender, ColumnClickEventArgs e) {
			ListView list = sender as ListView;
			ColHeader header = (ColHeader)list.Columns[e.Column];

			header.ascending = !header.ascending;
			int n = list.Items.Count;
			list.BeginUpdate();
			//Prepare stuff to sort
			ArrayList sortArray = new ArrayList();
			for (int i = 0; i < n; i++) {
				sortArray.Add(new SortWrapper(list.Items[i], e.Column));
			}
			//Do the sorting
			sortArray.Sort(0, sortArray.Count, new SortWrapper.SortComparer(header.ascending));
			//Recreate the list
			list.Items.Clear();
			for (int i = 0; i < n; i++) {
				list.Items.Add(((SortWrapper)sortArray[i]).sortItem);
			}
			list.EndUpdate();
		}

		/// <summary>
		/// tsbHost toggles its checked state before Click fires, so Checked already holds the new
		/// state. All handlers are subscribed before Start, so no early event is lost.
		/// </summary>
		private void tsbHost_Click(object sender, System.EventArgs e)
		{
			ToolStripButton button = sender as ToolStripButton;
			if (button.Checked) {
				try {
					HostThread = new HostThread();
					HostThread.BreakPoint += new BreakPointEventHandler(host_breakpoint);
					HostThread.ConditionBreakPoint += new ConditionBreakPointEventHandler(host_condition);
					HostThread.ClientDisconnect += new EventHandler(host_clientdisconnect);
					HostThread.SetBreakPointFinished += new BreakPointOperationResultEventHandler(HostThread_SetBreakPointFinished);
					HostThread.DeleteBreakPointFinished += new BreakPointOperationResultEventHandler(HostThread_DeleteBreakPointFinished);
					HostThread.SetConditionOperationFinished += new ConditionOperationResultEventHandler(HostThread_SetConditionOperationFinished);
					HostThread.DeleteConditionOperationFinished += new ConditionOperationResultEventHandler(HostThread_DeleteConditionOperationFinished);
					HostThread.ExecuteOperationFinished += new ExecuteOperationResultEventHandler(HostThread_ExecuteOperationFinished);
					HostThread.StackInfoArrival += new StringArrivedEventHandler(HostThread_StackInfoArrival);
					HostThread.GetTableOperationFinished += new StringArrivedEventHandler(HostThread_GetTableOperationFinished);
					HostThread.GetGlobalOperationFinished += new StringArrivedEventHandler(HostThread_GetGlobalOperationFinished);
					HostThread.ListBreakpointsOperationFinished += new StringArrivedEventHandler(HostThread_ListBreakpointsOperationFinished);
					//LaunchHostFailed
					HostThread.LaunchHostFailed += new EventHandler(HostThread_LaunchHostFailed);
					HostThread.CommandComplete += new CommandCompleteEventHandler(HostThread_CommandComplete);
					// A non-numeric port, including an empty box, makes Convert.ToInt32 throw
					// FormatException before the icon or port box change.
					HostThread.Start(Convert.ToInt32(tstPort.Text));
					button.Image = Properties.Resources.RecordHS;
					tstPort.Enabled = false;
				} catch (System.FormatException) {
					MessageBox.Show(L18nMan.GetString("Message", "BadPortNumber"), L18nMan.GetString("Message", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					button.Checked = false;
					// Re-entering with Checked false runs the stop branch, which restores the grey
					// icon and re-enables the port box.
					tsbHost_Click(sender, e);
				}
			} else {
				button.Image = Properties.Resources.RecordHS_grey;
				CodeLoader.Clear();
				tstPort.Enabled = true;
				HostThread.Stop();
			}
		}

		/// <summary>
		/// Only a successful RUN, STEP or OVER reaches the disabling code, since the target is then
		/// running. host_breakpoint turns these controls back on.
		/// </summary>
		private void HostThread_CommandComplete(object sender, CommandCompleteEventArgs e) {

			switch (e.Command) {
				case "RUN":
				case "STEP":
				case "OVER":
					if (e.Succeed) {
						tsbContinue.Enabled = false;
						tsbStep.Enabled = false;
						tsbStepOver.Enabled = false;
						btnUpdateGlobals.Enabled = false;
						chkIgnoreInternalGlobals.Enabled = false;
						rtbCommand.Enabled = false;
						tsbNewCondition.Enabled = false;
						lvwLocals.Enabled = false;
						CodeLoader.SetBreakpointAvailable = false;
						lvwCode.Select();
					}
					break;
			}
		}

		/// <summary>
		/// Puts the Host toggle back in its off state through the same stop path a user click uses.
		/// </summary>
		private void HostThread_LaunchHostFailed(object sender, System.EventArgs e) {
			tsbHost.Checked = false; 
			this.tsbHost_Click(tsbHost, e);
		}

		private void HostThread_ListBreakpointsOperationFinished(object sender, StringArrivedEventArgs e) {

			if (e.result != null && e.result != "" && e.result != "nil") {
				string[] raws = e.result.Split('\r');
				string[] pair;
				string file;
				int line;

				foreach (string raw in raws) {
					if (raw != "") {
						pair = raw.Split('\t');
						file = DebuggerHost.decode(pair[0],true);
						line = Convert.ToInt32(DebuggerHost.decode(pair[1]));
						//Mark
						CodeLoader.MarkBreakpoint(file, line);
					}
				}
			}
		}

		/// <summary>
		/// Reply is ';'-separated "key=value" entries. The list is cleared first, so a "nil" reply
		/// leaves it empty.
		/// </summary>
		private void HostThread_GetGlobalOperationFinished(object sender, StringArrivedEventArgs e) {
			string[] raws = e.result.Split(';');
			string[] pair;
			string key;
			string val;

			lvwGlobals.BeginUpdate();
			lvwGlobals.Items.Clear();

			if (e.result != "nil") {
				foreach (string raw in raws) {
					if (raw != "") {
						pair = raw.Split('=');
						key = DebuggerHost.decode(pair[0],true);
						val = DebuggerHost.decode(pair[1]);
						//Is Table?
						if (val.Length > 6 && val.Substring(0, 6) == "table:") {
							key += "(->)";
						}
						lvwGlobals.Items.Add(new ListViewItem(new string[2] {key, val}){ToolTipText = L18nMan.GetString(this, "DoubleClickToView")});
					}
				}
			}

			lvwGlobals.EndUpdate();
		}

		/// <summary>
		/// Each table reply opens its own non-modal frmTableView, which gets the HostThread for any
		/// further requests.
		/// </summary>
		private void HostThread_GetTableOperationFinished(object sender, StringArrivedEventArgs e) {
			if (e.result != "nil") {
				new frmTableView(e.result, HostThread).Show();
			}
		}

		/// <summary>
		/// Each '\r' record is "level;type;..." where type "c" adds a row with only the level and
		/// "lua" adds "chunk;file;line" followed by "kind=name=value" fields. Only "l" fields are
		/// kept, as locals under key level minus one. For example, a record starting "3;lua" is
		/// stored under key 2. A record of any other type still gets an empty locals entry but no
		/// row.
		/// </summary>
		private void HostThread_StackInfoArrival(object sender, StringArrivedEventArgs e) {
			StackLocals.Clear();

			lvwStackInfo.BeginUpdate();
			lvwStackInfo.Items.Clear();

			if (e.result != "nil") {

				string[] raws = e.result.Split('\r');
				string[] raw;
				int level;
				string chunk;
				string file;
				int line;
				string[] pair;
				string key;
				string val;

				//Parse every stack entry
				foreach (string r in raws) {
					if (r != "") {
						raw = r.Split(';');
						level = Convert.ToInt32(raw[0]) - 1;
						StackLocals[level] = new List<KeyValuePair<string, string>>();
						//Function type
						switch (raw[1]) {
							case "c":
								lvwStackInfo.Items.Add(new ListViewItem(new string[4] {Convert.ToString(level), L18nMan.GetString("StackInfo", "CFunction"), "", ""}));
								break;
							case "lua":
								chunk = DebuggerHost.decode(raw[2], true);
								file = DebuggerHost.decode(raw[3], true);
								// Compared after decoding, so the host's nil marker is shown as
								// the localized main-chunk label.
								if (file == "nil") {
									file = L18nMan.GetString("StackInfo", "InMainChunk");
								}
								line = Convert.ToInt32(raw[4]);
								//chunk and line info
								lvwStackInfo.Items.Add(new ListViewItem(new string[4] {Convert.ToString(level), file, Convert.ToString(line), chunk}));
								//Other info(Locals)
								for (int i = 5; i < raw.Length; i++) {
									// The split is limited to three parts, so a value containing
									// '=' stays whole.
									pair = raw[i].Split(new char[] {'='}, 3);
									if (pair[0] == "l") {					//local
										key = pair[1];
										val = pair[2];
										StackLocals[level].Add(new KeyValuePair<string, string>(DebuggerHost.decode(key, true), DebuggerHost.decode(val)));
									}
								}
								break;
						}
					}
				}

				if (lvwStackInfo.Items.Count > 0) {
					// Selecting the first row raises ItemSelectionChanged, which fills the locals
					// list.
					lvwStackInfo.Items[0].Selected = true;
				}
			}

			lvwStackInfo.EndUpdate();
		}

		/// <summary>
		/// Shows the Immediate tab even when the result is "nil" and nothing is printed.
		/// </summary>
		private void HostThread_ExecuteOperationFinished(object sender, ExecuteOperationResultEventArgs e) {
			tabBottom.SelectTab("tbpImmediate");
			if (e.result != "nil") {
				Console.print("> " + e.result);
			}
		}

		/// <summary>
		/// Expression carries the 1-based index as text. The slot is set to null instead of being
		/// removed, so later conditions keep their positions. For example, "3" clears Conditions[2]
		/// and removes the row whose index column reads 3.
		/// </summary>
		private void HostThread_DeleteConditionOperationFinished(object sender, ConditionOperationResultEventArgs e) {
			//DELW
			if (e.Succeed) {
				int index = Convert.ToInt32(e.Expression) - 1;
				Watch.Conditions[index] = null;
				foreach (ListViewItem item in lvwConditions.Items) {
					if (Convert.ToInt32(item.SubItems[1].Text) == index + 1) {
						item.Remove();
						break;
					}
				}
			} else {
				Log.print(LogType.Default, String.Format(L18nMan.GetString("Message", "FailedToDeleteCondition"), e.Expression), Color.Red, false);
			}
		}

		private void HostThread_DeleteBreakPointFinished(object sender, BreakPointOperationResultEventArgs e) {
			if (e.Succeed) {
				// The pause flag stops the unchecking below from raising ItemChecked and sending
				// DELB again. Row index is the 1-based line minus one.
				lvwCode_ItemChecked_pause = true;
				if (e.FileName == CodeLoader.CurrentFile) {
					lvwCode.Items[e.LineNumber - 1].Checked = false;
				}
				lvwCode_ItemChecked_pause = false;
			} else {
				if (e.FileName == CodeLoader.CurrentFile) {
					Log.print(LogType.Default, String.Format(L18nMan.GetString("Message", "FailedToDeleteBreakpoint"), e.LineNumber), Color.Red, false);
				}
			}
		}

		/// <summary>
		/// Appends nulls, raising ConditionMaxIdx by one each time, until it reaches Index-1, so
		/// that slot exists before it is set. For example, with ConditionMaxIdx 0 and Index 3, two
		/// nulls are appended. The row is only added here, once the host confirms.
		/// </summary>
		private void HostThread_SetConditionOperationFinished(object sender, ConditionOperationResultEventArgs e) {
			//SETW
			if (e.Succeed) {

				while (Watch.ConditionMaxIdx < e.Index-1) {
					Watch.ConditionMaxIdx++;
					Watch.Conditions.Add(null);
				}
				
				//lua index from 1
				Watch.Conditions[e.Index-1] = new Condition(e.Expression);

				lvwConditions.Items.Add(new ListViewItem(new string[3] {"", Convert.ToString(e.Index), e.Expression}));
			} else {
				Log.print(LogType.Default, String.Format(L18nMan.GetString("Message", "FailedToSetCondition"), e.Expression), Color.Red, false);
			}
		}

		/// <summary>
		/// ItemChecked marks the breakpoint before the host answers, so a failed reply has to
		/// remove that mark here.
		/// </summary>
		private void HostThread_SetBreakPointFinished(object sender, BreakPointOperationResultEventArgs e) {

			if (e.Succeed == false) {
				Log.print(LogType.Default, String.Format(L18nMan.GetString("Message", "FailedToSetBreakpoint"), e.LineNumber), Color.Red, false);
				CodeLoader.UnmarkBreakpoint(e.FileName, e.LineNumber);
			}
		}

        /// <summary>
        /// Shows the stopped file at the reported line, then enables stepping, evaluation, globals,
        /// conditions and breakpoint editing until the next run command succeeds.
        /// </summary>
        private void host_breakpoint(object sender, BreakPointEventArgs e)
        {
            CodeLoader.LoadFile(DebuggerHost.decode(e.FileName, true));
            CodeLoader.Locate(e.LineNumber);

			tsbContinue.Enabled = true;
			tsbStep.Enabled = true;
			tsbStepOver.Enabled = true;
			btnUpdateGlobals.Enabled = true;
			chkIgnoreInternalGlobals.Enabled = true;
			rtbCommand.Enabled = true;
			tsbNewCondition.Enabled = true;
			lvwLocals.Enabled = true;
			lvwStackInfo.Enabled = true;
			CodeLoader.SetBreakpointAvailable = true;

			FlashWindow.Flash(this);
        }

		/// <summary>
		/// Does the same work as a plain breakpoint, then shows the Conditions tab and selects
		/// every row whose index column equals ConditionId.
		/// </summary>
		private void host_condition(object sender, ConditionBreakPointEventArgs e) {
			host_breakpoint(sender, new BreakPointEventArgs(e.FileName, e.LineNumber));

			tabBottom.SelectTab("tbpConditions");
			foreach (ListViewItem item in lvwConditions.Items) {
				if (Convert.ToInt32(item.SubItems[1].Text) == e.ConditionId) {
					item.Selected = true;
					item.EnsureVisible();
				}
			}
		}

        /// <summary>
        /// Undoes the breakpoint-time enabling and empties the globals, stack and conditions lists.
        /// </summary>
        protected void host_clientdisconnect(object sender, System.EventArgs e)
        {
            CodeLoader.Clear();
			tsbContinue.Enabled = false;
			tsbStep.Enabled = false;
			tsbStepOver.Enabled = false;
			lvwGlobals.Items.Clear();
			lvwStackInfo.Items.Clear();
			lvwConditions.Items.Clear();
			btnUpdateGlobals.Enabled = false;
			chkIgnoreInternalGlobals.Enabled = false;
			rtbCommand.Enabled = false;
			tsbNewCondition.Enabled = false;
			lvwLocals.Enabled = false;
		}
                                                           
		private void tsbContinue_Click(object sender, System.EventArgs e)
		{
			HostThread.RUN();
		}

		private void tsbStep_Click(object sender, System.EventArgs e)
		{
			HostThread.STEP();
		}

		private void tsbStepOver_Click(object sender, System.EventArgs e)
		{
			HostThread.STEPOVER();
		}

		/// <summary>
		/// KeyPreview is on, so these keys reach the form even when a child control has focus.
		/// </summary>
		private void frmDebugger_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode) {
				case Keys.F5:
					tsbContinue_Click(sender, new EventArgs());
					break;
				case Keys.F11:
					tsbStep_Click(sender, new EventArgs());
					break;
				case Keys.F10:
					tsbStepOver_Click(sender, new EventArgs());
					break;
			}
		}

		/// <summary>
		/// Gives the code column whatever width the other two leave, minus 5 px. At 754 px with
		/// columns of 52 and 45, it becomes 652.
		/// </summary>
		private void lvwCode_Resize(object sender, EventArgs e) {
			lvwCode.Columns[2].Width = lvwCode.Width - lvwCode.Columns[1].Width - lvwCode.Columns[0].Width - 5;
		}

		/// <summary>
		/// Set while breakpoint checkboxes are changed from code, so ItemChecked does not send a
		/// host command.
		/// </summary>
		private bool lvwCode_ItemChecked_pause = false;
		private void lvwCode_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
		{
			// InAction is checked so that checkbox changes made while CodeLoader fills or updates
			// the list are ignored. Row index plus one gives the 1-based Lua line.
			if (CodeLoader.InAction == false && lvwCode_ItemChecked_pause == false && CodeLoader.SetBreakpointAvailable == true) {
				string file = CodeLoader.CurrentFile;
				if (e.Item.Checked == true) {
					CodeLoader.MarkBreakpoint(file, (e.Item.Index + 1));
					HostThread.SETB(file, (e.Item.Index + 1));
				} else {
					CodeLoader.UnmarkBreakpoint(file, (e.Item.Index + 1));
					HostThread.DELB(file, (e.Item.Index + 1));
				}
			}
		}

		private void lvwConditions_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lvwConditions.SelectedItems.Count > 0) {
				tsbDeleteCondition.Enabled = true;
			} else {
				tsbDeleteCondition.Enabled = false;
			}
		}

		/// <summary>
		/// The modal dialog only supplies the expression. The row appears once the host confirms
		/// SETW.
		/// </summary>
		private void tsbNewCondition_Click(object sender, System.EventArgs e)
		{
			tabBottom.SelectTab("tbpConditions");
			frmNewCondition dialog = new frmNewCondition();
			dialog.ShowDialog(this);
			if (dialog.DialogResult == DialogResult.OK) {
				HostThread.SETW(dialog.Expression);
			}
			dialog.Dispose();
		}

		/// <summary>
		/// Enter sends the current text as EXEC, echoes it to the console and empties the box. The
		/// reply arrives in HostThread_ExecuteOperationFinished.
		/// </summary>
		private void rtbCommand_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode) {
				case Keys.Return:
					HostThread.EXEC(rtbCommand.Text);
					Console.print(rtbCommand.Text);
					rtbCommand.Text = "";
					break;
			}
		}

		private void lvwStackInfo_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
			if (e.IsSelected == true) {
				lvwLocals.BeginUpdate();
				lvwLocals.Items.Clear();
				// Row i reads key i+2, which is the record the host reported as level i+3. For
				// example, the first row shows locals stored from a "3;..." record. A missing key
				// makes the Dictionary indexer throw.
				foreach (KeyValuePair<string, string> local in StackLocals[e.ItemIndex+2]) {
					string key = local.Key;
					string val = local.Value;
					if (val.Length > 6 && val.Substring(0, 6) == "table:") {
						// The locals list adds " (->)" with a leading space, unlike the globals
						// list.
						key += " (->)";
					}
					lvwLocals.Items.Add(new ListViewItem(new string[2] {key, val}){ToolTipText = L18nMan.GetString(this, "DoubleClickToView")});
				}
				lvwLocals.EndUpdate();
			}
		}

		/// <summary>
		/// Serves both variable lists. A value that starts with "table:" is sent as a GETT request,
		/// and the reply opens in frmTableView.
		/// </summary>
		private void VariableList_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ListView list = sender as ListView;
			if (list.SelectedItems.Count > 0) {
				ListViewItem item = list.SelectedItems[0];
				if (item.SubItems[1].Text.Length > 6 && item.SubItems[1].Text.Substring(0, 6) == "table:") {
					HostThread.GETT(item.SubItems[1].Text);
				}
			}
		}

		private void frmDebugger_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Makes any ItemChecked raised during closing send nothing to the host.
			lvwCode_ItemChecked_pause = true;
		}

		private void lvwLocals_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Any key released in the locals list acts like a double-click on the selected row.
			// The synthetic mouse arguments are only there to fit the handler's signature.
			VariableList_MouseDoubleClick(sender, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
		}

		private void btnUpdateGlobals_Click(object sender, System.EventArgs e)
		{
			HostThread.GETG(chkIgnoreInternalGlobals.Checked);
		}

		/// <summary>
		/// Sends one DELW per selected row. Rows are removed only when the host confirms.
		/// </summary>
		private void tsbDeleteCondition_Click(object sender, System.EventArgs e)
		{
			int id;
			foreach (ListViewItem item in lvwConditions.SelectedItems) {
				id = Convert.ToInt32(item.SubItems[1].Text);
				HostThread.DELW(id);
			}
		}

		private void tsbHelp_Click(object sender, System.EventArgs e)
		{
			new frmAbout().ShowDialog(this);
		}

		private void frmDebugger_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// SubItems[1] matches the localized C-function label on C rows, which have nothing to
		/// open. SubItems[2] holds the line and SubItems[3] the chunk. Chunks starting "[SCRIPT] "
		/// open as they are, and others are resolved against the current file. Any exception during
		/// resolving or opening is swallowed.
		/// </summary>
		private void lvwStackInfo_DoubleClick(object sender, System.EventArgs e) {
			ListView list = sender as ListView;
			if (list.SelectedItems.Count > 0) {
				ListViewItem item = list.SelectedItems[0];
				string type     = item.SubItems[1].Text;
				string file     = item.SubItems[2].Text;
				if (type != L18nMan.GetString("StackInfo", "CFunction")) {
					int line        = Convert.ToInt32(file);
					string chunk    = item.SubItems[3].Text;
					if (chunk.Length >= 9 && chunk.Substring(0, 9) == "[SCRIPT] ") {
						new frmCodeView(chunk, line, HostThread).Show(this);
					} else {
						//From standard require
						try {
							if (chunk != "") {
								chunk = CodeLoader.GetFullPath(chunk, CodeLoader.CurrentFile);
								new frmCodeView(chunk, line, HostThread).Show(this);
							}
						} catch {
							//Ignore load error
						}
					}
				}
			}
		}

		/// <summary>
		/// Makes the view buttons act as a radio group and shows the matching tab. The guard stops
		/// the Checked assignments here from running this handler again for each button. Clicking
		/// the already-checked button unchecks it through CheckOnClick, and this handler checks it
		/// again.
		/// </summary>
		private void tsbViews_CheckedChanged(object sender, System.EventArgs e)
		{
			if (tsbViews_Updating == false) {
				tsbViews_Updating = true;

				ToolStripButton button = sender as ToolStripButton;
				if (button != null) {
					tsbLog.Checked = false;
					tsbImmediate.Checked = false;
					tsbCallStack.Checked = false;
					tsbGlobals.Checked = false;
					tsbConnectionLog.Checked = false;
					tsbConditions.Checked = false;
					button.Checked = true;

					if (button == tsbLog) {
						tabBottom.SelectTab("tbpLog");
					} else if (button == tsbImmediate) {
						tabBottom.SelectTab("tbpImmediate");
					} else if (button == tsbCallStack) {
						tabBottom.SelectTab("tbpCallStack");
					} else if (button == tsbGlobals) {
						tabBottom.SelectTab("tbpGlobals");
					} else if (button == tsbConnectionLog) {
						tabBottom.SelectTab("tbpConnection");
					} else if (button == tsbConditions) {
						tabBottom.SelectTab("tbpConditions");
					}
				}

				tsbViews_Updating = false;
			}
		}

		/// <summary>
		/// Mirrors the selected tab into the view buttons. The guard makes their CheckedChanged
		/// handlers skip the tab switch.
		/// </summary>
		private void tabBottom_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ToolStripButton newSelectedButton = null;
			switch (tabBottom.SelectedTab.Name) {
				case "tbpLog":
					newSelectedButton = tsbLog;
					break;
				case "tbpImmediate":
					newSelectedButton = tsbImmediate;
					break;
				case "tbpCallStack":
					newSelectedButton = tsbCallStack;
					break;
				case "tbpGlobals":
					newSelectedButton = tsbGlobals;
					break;
				case "tbpConnection":
					newSelectedButton = tsbConnectionLog;
					break;
				case "tbpConditions":
					newSelectedButton = tsbConditions;
					break;
			}
			if (newSelectedButton != null) {
				tsbViews_Updating = true;
				tsbLog.Checked = false;
				tsbImmediate.Checked = false;
				tsbCallStack.Checked = false;
				tsbGlobals.Checked = false;
				tsbConnectionLog.Checked = false;
				tsbConditions.Checked = false;
				newSelectedButton.Checked = true;
				tsbViews_Updating = false;
			}
		}

		/// <summary>
		/// Runs before the state changes. Resetting NewValue to CurrentValue blocks the toggle
		/// while breakpoints are unavailable or the view does not hold a file.
		/// </summary>
		private void lvwCode_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (CodeLoader.SetBreakpointAvailable == false || CodeLoader.IsFile == false) {
				e.NewValue = e.CurrentValue;
			}
		}

		private void tsbOpenFile_Click(object sender, System.EventArgs e)
		{
			ofdOpenLua.FileName = CodeLoader.CurrentFile;
			ofdOpenLua.Filter	= L18nMan.GetString("ofdOpenLua", "Filter");
			ofdOpenLua.Title	= L18nMan.GetString("ofdOpenLua", "Title");
			if (ofdOpenLua.ShowDialog(this) == DialogResult.OK) {
				// Line -1 is passed when the file is opened by hand instead of at a stop location.
				new frmCodeView(ofdOpenLua.FileName, -1, HostThread).Show(this);
			}
		}

		/// <summary>
		/// Finds the next row after the last match whose name or value contains the text, ignoring
		/// case. After a miss it reports the end and resets, so the next search starts from the
		/// top. For example, with matches at rows 1 and 3, searching three times selects 1, then 3,
		/// then shows the end message.
		/// </summary>
		private void tsbSearchGlobals_Click(object sender, System.EventArgs e) {
			if (tstSearchGlobals.Text == "") {
				MessageBox.Show(L18nMan.GetString("Message", "PleaseInputSomeText"), L18nMan.GetString("Message", "EmptySearch"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			bool finded = false;
			for (int i = searchGlobalsLastLine + 1; i < lvwGlobals.Items.Count; i++) {
				if (lvwGlobals.Items[i].SubItems[0].Text.IndexOf(tstSearchGlobals.Text, StringComparison.CurrentCultureIgnoreCase) != -1 || lvwGlobals.Items[i].SubItems[1].Text.IndexOf(tstSearchGlobals.Text, StringComparison.CurrentCultureIgnoreCase) != -1) {
					lvwGlobals.Items[i].Selected = true;
					lvwGlobals.Items[i].EnsureVisible();
					searchGlobalsLastLine = i;
					finded = true;
					break;
				}
			}
			if (!finded) {
				MessageBox.Show(L18nMan.GetString("Message", "TheCurrentSearchHas"), L18nMan.GetString("Message", "EndingReached"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				//Even found at end, can't found when find next time
				searchGlobalsLastLine = -1;
			}
		}

		/// <summary>
		/// Enter in the search box acts as Find Next.
		/// </summary>
		private void tstSearchGlobals_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				tsbSearchGlobals_Click(sender, new EventArgs());
			}
		}

		/// <summary>
		/// Works the same way as the globals search, with its own position kept in
		/// searchLocalsLastLine.
		/// </summary>
		private void tsbSearchLocals_Click(object sender, System.EventArgs e) {
			if (tstSearchLocals.Text == "") {
				MessageBox.Show(L18nMan.GetString("Message", "PleaseInputSomeText"), L18nMan.GetString("Message", "EmptySearch"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			bool finded = false;
			for (int i = searchLocalsLastLine + 1; i < lvwLocals.Items.Count; i++) {
				if (lvwLocals.Items[i].SubItems[0].Text.IndexOf(tstSearchLocals.Text, StringComparison.CurrentCultureIgnoreCase) != -1 || lvwLocals.Items[i].SubItems[1].Text.IndexOf(tstSearchLocals.Text, StringComparison.CurrentCultureIgnoreCase) != -1) {
					lvwLocals.Items[i].Selected = true;
					lvwLocals.Items[i].EnsureVisible();
					searchLocalsLastLine = i;
					finded = true;
					break;
				}
			}
			if (!finded) {
				MessageBox.Show(L18nMan.GetString("Message", "TheCurrentSearchHas"), L18nMan.GetString("Message", "EndingReached"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				//Even found at end, can't found when find next time
				searchLocalsLastLine = -1;
			}
		}

		private void tstSearchLocals_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				tsbSearchLocals_Click(sender, new EventArgs());
			}
		}		
		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on an explicit Dispose call, when disposing is true.
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDebugger));
			this.tscToolbars = new System.Windows.Forms.ToolStripContainer();
			this.spcMain = new System.Windows.Forms.SplitContainer();
			this.lvwCode = new System.Windows.Forms.ListView();
			this.chdImage = new System.Windows.Forms.ColumnHeader();
			this.chdLineNumber = new System.Windows.Forms.ColumnHeader();
			this.chdCode = new System.Windows.Forms.ColumnHeader();
			this.imlMain = new System.Windows.Forms.ImageList(this.components);
			this.imlState = new System.Windows.Forms.ImageList(this.components);
			this.tabBottom = new System.Windows.Forms.TabControl();
			this.tbpLog = new System.Windows.Forms.TabPage();
			this.rtbLog = new System.Windows.Forms.RichTextBox();
			this.tbpConditions = new System.Windows.Forms.TabPage();
			this.lvwConditions = new System.Windows.Forms.ListView();
			this.clhConditionImage = new System.Windows.Forms.ColumnHeader();
			this.clhConditionIndex = new System.Windows.Forms.ColumnHeader();
			this.clhCondition = new System.Windows.Forms.ColumnHeader();
			this.tbpImmediate = new System.Windows.Forms.TabPage();
			this.rtbConsole = new System.Windows.Forms.RichTextBox();
			this.pnlConsoleInput = new System.Windows.Forms.Panel();
			this.rtbCommand = new System.Windows.Forms.RichTextBox();
			this.tbpCallStack = new System.Windows.Forms.TabPage();
			this.spcCallStack = new System.Windows.Forms.SplitContainer();
			this.lvwStackInfo = new System.Windows.Forms.ListView();
			this.clhCallStackIndex = new System.Windows.Forms.ColumnHeader();
			this.clhCallStackChunk = new System.Windows.Forms.ColumnHeader();
			this.clhCallStackLine = new System.Windows.Forms.ColumnHeader();
			this.clhCallStackFile = new System.Windows.Forms.ColumnHeader();
			this.lvwLocals = new System.Windows.Forms.ListView();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.tsSearchLocals = new System.Windows.Forms.ToolStrip();
			this.tstSearchLocals = new System.Windows.Forms.ToolStripTextBox();
			this.tsbSearchLocals = new System.Windows.Forms.ToolStripButton();
			this.tbpGlobals = new System.Windows.Forms.TabPage();
			this.lvwGlobals = new System.Windows.Forms.ListView();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.tsSearchGlobals = new System.Windows.Forms.ToolStrip();
			this.tstSearchGlobals = new System.Windows.Forms.ToolStripTextBox();
			this.tsbSearchGlobals = new System.Windows.Forms.ToolStripButton();
			this.chkIgnoreInternalGlobals = new System.Windows.Forms.CheckBox();
			this.btnUpdateGlobals = new System.Windows.Forms.Button();
			this.tbpConnection = new System.Windows.Forms.TabPage();
			this.rtbConnection = new System.Windows.Forms.RichTextBox();
			this.imlTabs = new System.Windows.Forms.ImageList(this.components);
			this.tsHost = new System.Windows.Forms.ToolStrip();
			this.tslPort = new System.Windows.Forms.ToolStripLabel();
			this.tstPort = new System.Windows.Forms.ToolStripTextBox();
			this.tsbHost = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbContinue = new System.Windows.Forms.ToolStripButton();
			this.tsbStepOver = new System.Windows.Forms.ToolStripButton();
			this.tsbStep = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tslConditions = new System.Windows.Forms.ToolStripLabel();
			this.tsbNewCondition = new System.Windows.Forms.ToolStripButton();
			this.tsbDeleteCondition = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbAbout = new System.Windows.Forms.ToolStripButton();
			this.tsbOpenFile = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbLog = new System.Windows.Forms.ToolStripButton();
			this.tsbConditions = new System.Windows.Forms.ToolStripButton();
			this.tsbImmediate = new System.Windows.Forms.ToolStripButton();
			this.tsbCallStack = new System.Windows.Forms.ToolStripButton();
			this.tsbGlobals = new System.Windows.Forms.ToolStripButton();
			this.tsbConnectionLog = new System.Windows.Forms.ToolStripButton();
			this.tttMain = new System.Windows.Forms.ToolTip(this.components);
			this.ofdOpenLua = new System.Windows.Forms.OpenFileDialog();
			this.tscToolbars.ContentPanel.SuspendLayout();
			this.tscToolbars.TopToolStripPanel.SuspendLayout();
			this.tscToolbars.SuspendLayout();
			this.spcMain.Panel1.SuspendLayout();
			this.spcMain.Panel2.SuspendLayout();
			this.spcMain.SuspendLayout();
			this.tabBottom.SuspendLayout();
			this.tbpLog.SuspendLayout();
			this.tbpConditions.SuspendLayout();
			this.tbpImmediate.SuspendLayout();
			this.pnlConsoleInput.SuspendLayout();
			this.tbpCallStack.SuspendLayout();
			this.spcCallStack.Panel1.SuspendLayout();
			this.spcCallStack.Panel2.SuspendLayout();
			this.spcCallStack.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.tsSearchLocals.SuspendLayout();
			this.tbpGlobals.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.tsSearchGlobals.SuspendLayout();
			this.tbpConnection.SuspendLayout();
			this.tsHost.SuspendLayout();
			this.SuspendLayout();
			// 
			// tscToolbars.ContentPanel
			// 
			this.tscToolbars.ContentPanel.Controls.Add(this.spcMain);
			this.tscToolbars.ContentPanel.Size = new System.Drawing.Size(754, 526);
			this.tscToolbars.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tscToolbars.Location = new System.Drawing.Point(0, 0);
			this.tscToolbars.Name = "tscToolbars";
			this.tscToolbars.Size = new System.Drawing.Size(754, 553);
			this.tscToolbars.TabIndex = 0;
			this.tscToolbars.TopToolStripPanel.Controls.Add(this.tsHost);
			// 
			// spcMain
			// 
			this.spcMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spcMain.Location = new System.Drawing.Point(0, 0);
			this.spcMain.Name = "spcMain";
			this.spcMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// spcMain.Panel1
			// 
			this.spcMain.Panel1.Controls.Add(this.lvwCode);
			// 
			// spcMain.Panel2
			// 
			this.spcMain.Panel2.Controls.Add(this.tabBottom);
			this.spcMain.Size = new System.Drawing.Size(754, 526);
			this.spcMain.SplitterDistance = 323;
			this.spcMain.TabIndex = 0;
			// 
			// lvwCode
			// 
			this.lvwCode.CheckBoxes = true;
			this.lvwCode.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chdImage,
            this.chdLineNumber,
            this.chdCode});
			this.lvwCode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvwCode.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lvwCode.FullRowSelect = true;
			this.lvwCode.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvwCode.HideSelection = false;
			this.lvwCode.Location = new System.Drawing.Point(0, 0);
			this.lvwCode.Name = "lvwCode";
			this.lvwCode.Size = new System.Drawing.Size(754, 323);
			this.lvwCode.SmallImageList = this.imlMain;
			this.lvwCode.StateImageList = this.imlState;
			this.lvwCode.TabIndex = 0;
			this.lvwCode.UseCompatibleStateImageBehavior = false;
			this.lvwCode.View = System.Windows.Forms.View.Details;
			this.lvwCode.Resize += new System.EventHandler(this.lvwCode_Resize);
			this.lvwCode.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvwCode_ItemChecked);
			this.lvwCode.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvwCode_ItemCheck);
			// 
			// chdImage
			// 
			this.chdImage.Tag = "chdImage";
			this.chdImage.Text = "";
			this.chdImage.Width = 52;
			// 
			// chdLineNumber
			// 
			this.chdLineNumber.Tag = "chdLineNumber";
			this.chdLineNumber.Text = "#";
			this.chdLineNumber.Width = 45;
			// 
			// chdCode
			// 
			this.chdCode.Tag = "chdCode";
			this.chdCode.Text = "Code";
			this.chdCode.Width = 516;
			// 
			// imlMain
			// 
			this.imlMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlMain.ImageStream")));
			this.imlMain.TransparentColor = System.Drawing.Color.Transparent;
			this.imlMain.Images.SetKeyName(0, "CurrentLine");
			this.imlMain.Images.SetKeyName(1, "BreakPoint");
			// 
			// imlState
			// 
			this.imlState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlState.ImageStream")));
			this.imlState.TransparentColor = System.Drawing.Color.White;
			this.imlState.Images.SetKeyName(0, "RecordHS_grey_bg.gif");
			this.imlState.Images.SetKeyName(1, "RecordHS_bg.gif");
			// 
			// tabBottom
			// 
			this.tabBottom.Controls.Add(this.tbpLog);
			this.tabBottom.Controls.Add(this.tbpConditions);
			this.tabBottom.Controls.Add(this.tbpImmediate);
			this.tabBottom.Controls.Add(this.tbpCallStack);
			this.tabBottom.Controls.Add(this.tbpGlobals);
			this.tabBottom.Controls.Add(this.tbpConnection);
			this.tabBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabBottom.ImageList = this.imlTabs;
			this.tabBottom.Location = new System.Drawing.Point(0, 0);
			this.tabBottom.Multiline = true;
			this.tabBottom.Name = "tabBottom";
			this.tabBottom.SelectedIndex = 0;
			this.tabBottom.ShowToolTips = true;
			this.tabBottom.Size = new System.Drawing.Size(754, 199);
			this.tabBottom.TabIndex = 0;
			this.tabBottom.SelectedIndexChanged += new System.EventHandler(this.tabBottom_SelectedIndexChanged);
			// 
			// tbpLog
			// 
			this.tbpLog.Controls.Add(this.rtbLog);
			this.tbpLog.ImageKey = "Log";
			this.tbpLog.Location = new System.Drawing.Point(4, 23);
			this.tbpLog.Name = "tbpLog";
			this.tbpLog.Padding = new System.Windows.Forms.Padding(3);
			this.tbpLog.Size = new System.Drawing.Size(746, 172);
			this.tbpLog.TabIndex = 0;
			this.tbpLog.Text = "Log";
			this.tbpLog.UseVisualStyleBackColor = true;
			// 
			// rtbLog
			// 
			this.rtbLog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
			this.rtbLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbLog.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rtbLog.ForeColor = System.Drawing.Color.LightGray;
			this.rtbLog.Location = new System.Drawing.Point(3, 3);
			this.rtbLog.Name = "rtbLog";
			this.rtbLog.ReadOnly = true;
			this.rtbLog.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
			this.rtbLog.Size = new System.Drawing.Size(740, 166);
			this.rtbLog.TabIndex = 0;
			this.rtbLog.Text = " ";
			// 
			// tbpConditions
			// 
			this.tbpConditions.Controls.Add(this.lvwConditions);
			this.tbpConditions.ImageKey = "Conditions";
			this.tbpConditions.Location = new System.Drawing.Point(4, 23);
			this.tbpConditions.Name = "tbpConditions";
			this.tbpConditions.Padding = new System.Windows.Forms.Padding(3);
			this.tbpConditions.Size = new System.Drawing.Size(746, 172);
			this.tbpConditions.TabIndex = 1;
			this.tbpConditions.Text = "Conditions";
			this.tbpConditions.UseVisualStyleBackColor = true;
			// 
			// lvwConditions
			// 
			this.lvwConditions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clhConditionImage,
            this.clhConditionIndex,
            this.clhCondition});
			this.lvwConditions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvwConditions.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lvwConditions.FullRowSelect = true;
			this.lvwConditions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvwConditions.HideSelection = false;
			this.lvwConditions.Location = new System.Drawing.Point(3, 3);
			this.lvwConditions.Name = "lvwConditions";
			this.lvwConditions.ShowItemToolTips = true;
			this.lvwConditions.Size = new System.Drawing.Size(740, 166);
			this.lvwConditions.SmallImageList = this.imlMain;
			this.lvwConditions.StateImageList = this.imlState;
			this.lvwConditions.TabIndex = 5;
			this.lvwConditions.UseCompatibleStateImageBehavior = false;
			this.lvwConditions.View = System.Windows.Forms.View.Details;
			this.lvwConditions.SelectedIndexChanged += new System.EventHandler(this.lvwConditions_SelectedIndexChanged);
			// 
			// clhConditionImage
			// 
			this.clhConditionImage.Tag = "clhConditionImage";
			this.clhConditionImage.Text = "";
			this.clhConditionImage.Width = 20;
			// 
			// clhConditionIndex
			// 
			this.clhConditionIndex.Tag = "clhConditionIndex";
			this.clhConditionIndex.Text = "#";
			this.clhConditionIndex.Width = 25;
			// 
			// clhCondition
			// 
			this.clhCondition.Tag = "clhCondition";
			this.clhCondition.Text = "Condition";
			this.clhCondition.Width = 516;
			// 
			// tbpImmediate
			// 
			this.tbpImmediate.Controls.Add(this.rtbConsole);
			this.tbpImmediate.Controls.Add(this.pnlConsoleInput);
			this.tbpImmediate.ImageKey = "Immediate";
			this.tbpImmediate.Location = new System.Drawing.Point(4, 23);
			this.tbpImmediate.Name = "tbpImmediate";
			this.tbpImmediate.Padding = new System.Windows.Forms.Padding(3);
			this.tbpImmediate.Size = new System.Drawing.Size(746, 172);
			this.tbpImmediate.TabIndex = 2;
			this.tbpImmediate.Text = "Immediate";
			this.tbpImmediate.UseVisualStyleBackColor = true;
			// 
			// rtbConsole
			// 
			this.rtbConsole.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.rtbConsole.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbConsole.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rtbConsole.ForeColor = System.Drawing.Color.LightGray;
			this.rtbConsole.Location = new System.Drawing.Point(3, 3);
			this.rtbConsole.Name = "rtbConsole";
			this.rtbConsole.ReadOnly = true;
			this.rtbConsole.Size = new System.Drawing.Size(740, 146);
			this.rtbConsole.TabIndex = 3;
			this.rtbConsole.Text = " ";
			// 
			// pnlConsoleInput
			// 
			this.pnlConsoleInput.Controls.Add(this.rtbCommand);
			this.pnlConsoleInput.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlConsoleInput.Location = new System.Drawing.Point(3, 149);
			this.pnlConsoleInput.Name = "pnlConsoleInput";
			this.pnlConsoleInput.Size = new System.Drawing.Size(740, 20);
			this.pnlConsoleInput.TabIndex = 2;
			// 
			// rtbCommand
			// 
			this.rtbCommand.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbCommand.Enabled = false;
			this.rtbCommand.Location = new System.Drawing.Point(0, 0);
			this.rtbCommand.Multiline = false;
			this.rtbCommand.Name = "rtbCommand";
			this.rtbCommand.Size = new System.Drawing.Size(740, 20);
			this.rtbCommand.TabIndex = 1;
			this.rtbCommand.Text = " ";
			this.rtbCommand.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rtbCommand_KeyUp);
			// 
			// tbpCallStack
			// 
			this.tbpCallStack.Controls.Add(this.spcCallStack);
			this.tbpCallStack.ImageKey = "CallStack";
			this.tbpCallStack.Location = new System.Drawing.Point(4, 23);
			this.tbpCallStack.Name = "tbpCallStack";
			this.tbpCallStack.Padding = new System.Windows.Forms.Padding(3);
			this.tbpCallStack.Size = new System.Drawing.Size(746, 172);
			this.tbpCallStack.TabIndex = 3;
			this.tbpCallStack.Text = "Call Stack and Locals";
			this.tbpCallStack.UseVisualStyleBackColor = true;
			// 
			// spcCallStack
			// 
			this.spcCallStack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spcCallStack.Location = new System.Drawing.Point(3, 3);
			this.spcCallStack.Name = "spcCallStack";
			// 
			// spcCallStack.Panel1
			// 
			this.spcCallStack.Panel1.Controls.Add(this.lvwStackInfo);
			// 
			// spcCallStack.Panel2
			// 
			this.spcCallStack.Panel2.Controls.Add(this.lvwLocals);
			this.spcCallStack.Panel2.Controls.Add(this.panel3);
			this.spcCallStack.Size = new System.Drawing.Size(740, 166);
			this.spcCallStack.SplitterDistance = 356;
			this.spcCallStack.TabIndex = 0;
			// 
			// lvwStackInfo
			// 
			this.lvwStackInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clhCallStackIndex,
            this.clhCallStackChunk,
            this.clhCallStackLine,
            this.clhCallStackFile});
			this.lvwStackInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvwStackInfo.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lvwStackInfo.FullRowSelect = true;
			this.lvwStackInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvwStackInfo.Location = new System.Drawing.Point(0, 0);
			this.lvwStackInfo.MultiSelect = false;
			this.lvwStackInfo.Name = "lvwStackInfo";
			this.lvwStackInfo.ShowItemToolTips = true;
			this.lvwStackInfo.Size = new System.Drawing.Size(356, 166);
			this.lvwStackInfo.TabIndex = 6;
			this.lvwStackInfo.UseCompatibleStateImageBehavior = false;
			this.lvwStackInfo.View = System.Windows.Forms.View.Details;
			this.lvwStackInfo.DoubleClick += new System.EventHandler(this.lvwStackInfo_DoubleClick);
			this.lvwStackInfo.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvwStackInfo_ItemSelectionChanged);
			// 
			// clhCallStackIndex
			// 
			this.clhCallStackIndex.Tag = "clhCallStackIndex";
			this.clhCallStackIndex.Text = "#";
			this.clhCallStackIndex.Width = 20;
			// 
			// clhCallStackChunk
			// 
			this.clhCallStackChunk.Tag = "clhCallStackChunk";
			this.clhCallStackChunk.Text = "Chunk / Function";
			this.clhCallStackChunk.Width = 150;
			// 
			// clhCallStackLine
			// 
			this.clhCallStackLine.Tag = "clhCallStackLine";
			this.clhCallStackLine.Text = "Ln";
			this.clhCallStackLine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.clhCallStackLine.Width = 40;
			// 
			// clhCallStackFile
			// 
			this.clhCallStackFile.Tag = "clhCallStackFile";
			this.clhCallStackFile.Text = "File";
			this.clhCallStackFile.Width = 360;
			// 
			// lvwLocals
			// 
			this.lvwLocals.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvwLocals.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lvwLocals.FullRowSelect = true;
			this.lvwLocals.HideSelection = false;
			this.lvwLocals.Location = new System.Drawing.Point(0, 0);
			this.lvwLocals.MultiSelect = false;
			this.lvwLocals.Name = "lvwLocals";
			this.lvwLocals.ShowItemToolTips = true;
			this.lvwLocals.Size = new System.Drawing.Size(380, 141);
			this.lvwLocals.TabIndex = 7;
			this.lvwLocals.UseCompatibleStateImageBehavior = false;
			this.lvwLocals.View = System.Windows.Forms.View.Details;
			this.lvwLocals.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.VariableList_MouseDoubleClick);
			this.lvwLocals.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvwLocals_KeyUp);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 141);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(380, 25);
			this.panel3.TabIndex = 8;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.tsSearchLocals);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel4.Location = new System.Drawing.Point(183, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(197, 25);
			this.panel4.TabIndex = 2;
			// 
			// tsSearchLocals
			// 
			this.tsSearchLocals.CanOverflow = false;
			this.tsSearchLocals.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tsSearchLocals.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstSearchLocals,
            this.tsbSearchLocals});
			this.tsSearchLocals.Location = new System.Drawing.Point(0, 0);
			this.tsSearchLocals.Name = "tsSearchLocals";
			this.tsSearchLocals.Size = new System.Drawing.Size(197, 25);
			this.tsSearchLocals.TabIndex = 1;
			// 
			// tstSearchLocals
			// 
			this.tstSearchLocals.Name = "tstSearchLocals";
			this.tstSearchLocals.Size = new System.Drawing.Size(160, 25);
			this.tstSearchLocals.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tstSearchLocals_KeyUp);
			// 
			// tsbSearchLocals
			// 
			this.tsbSearchLocals.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsbSearchLocals.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbSearchLocals.Image = ((System.Drawing.Image)(resources.GetObject("tsbSearchLocals.Image")));
			this.tsbSearchLocals.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbSearchLocals.Name = "tsbSearchLocals";
			this.tsbSearchLocals.Size = new System.Drawing.Size(23, 22);
			this.tsbSearchLocals.Text = "Find Next";
			this.tsbSearchLocals.Click += new System.EventHandler(this.tsbSearchLocals_Click);
			// 
			// tbpGlobals
			// 
			this.tbpGlobals.Controls.Add(this.lvwGlobals);
			this.tbpGlobals.Controls.Add(this.panel1);
			this.tbpGlobals.ImageKey = "Globals";
			this.tbpGlobals.Location = new System.Drawing.Point(4, 23);
			this.tbpGlobals.Name = "tbpGlobals";
			this.tbpGlobals.Padding = new System.Windows.Forms.Padding(3);
			this.tbpGlobals.Size = new System.Drawing.Size(746, 172);
			this.tbpGlobals.TabIndex = 5;
			this.tbpGlobals.Text = "Globals";
			this.tbpGlobals.UseVisualStyleBackColor = true;
			// 
			// lvwGlobals
			// 
			this.lvwGlobals.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvwGlobals.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lvwGlobals.FullRowSelect = true;
			this.lvwGlobals.HideSelection = false;
			this.lvwGlobals.Location = new System.Drawing.Point(3, 3);
			this.lvwGlobals.MultiSelect = false;
			this.lvwGlobals.Name = "lvwGlobals";
			this.lvwGlobals.ShowItemToolTips = true;
			this.lvwGlobals.Size = new System.Drawing.Size(740, 141);
			this.lvwGlobals.TabIndex = 9;
			this.lvwGlobals.UseCompatibleStateImageBehavior = false;
			this.lvwGlobals.View = System.Windows.Forms.View.Details;
			this.lvwGlobals.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.VariableList_MouseDoubleClick);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.chkIgnoreInternalGlobals);
			this.panel1.Controls.Add(this.btnUpdateGlobals);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(3, 144);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(740, 25);
			this.panel1.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.tsSearchGlobals);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel2.Location = new System.Drawing.Point(543, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(197, 25);
			this.panel2.TabIndex = 2;
			// 
			// tsSearchGlobals
			// 
			this.tsSearchGlobals.CanOverflow = false;
			this.tsSearchGlobals.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tsSearchGlobals.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstSearchGlobals,
            this.tsbSearchGlobals});
			this.tsSearchGlobals.Location = new System.Drawing.Point(0, 0);
			this.tsSearchGlobals.Name = "tsSearchGlobals";
			this.tsSearchGlobals.Size = new System.Drawing.Size(197, 25);
			this.tsSearchGlobals.TabIndex = 1;
			// 
			// tstSearchGlobals
			// 
			this.tstSearchGlobals.Name = "tstSearchGlobals";
			this.tstSearchGlobals.Size = new System.Drawing.Size(160, 25);
			this.tstSearchGlobals.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tstSearchGlobals_KeyUp);
			// 
			// tsbSearchGlobals
			// 
			this.tsbSearchGlobals.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsbSearchGlobals.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbSearchGlobals.Image = ((System.Drawing.Image)(resources.GetObject("tsbSearchGlobals.Image")));
			this.tsbSearchGlobals.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbSearchGlobals.Name = "tsbSearchGlobals";
			this.tsbSearchGlobals.Size = new System.Drawing.Size(23, 22);
			this.tsbSearchGlobals.Text = "Find Next";
			this.tsbSearchGlobals.Click += new System.EventHandler(this.tsbSearchGlobals_Click);
			// 
			// chkIgnoreInternalGlobals
			// 
			this.chkIgnoreInternalGlobals.AutoSize = true;
			this.chkIgnoreInternalGlobals.Checked = true;
			this.chkIgnoreInternalGlobals.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIgnoreInternalGlobals.Enabled = false;
			this.chkIgnoreInternalGlobals.Location = new System.Drawing.Point(84, 3);
			this.chkIgnoreInternalGlobals.Name = "chkIgnoreInternalGlobals";
			this.chkIgnoreInternalGlobals.Size = new System.Drawing.Size(133, 17);
			this.chkIgnoreInternalGlobals.TabIndex = 1;
			this.chkIgnoreInternalGlobals.Text = "Ignore internal globals";
			this.chkIgnoreInternalGlobals.UseVisualStyleBackColor = true;
			// 
			// btnUpdateGlobals
			// 
			this.btnUpdateGlobals.Enabled = false;
			this.btnUpdateGlobals.Location = new System.Drawing.Point(3, 0);
			this.btnUpdateGlobals.Name = "btnUpdateGlobals";
			this.btnUpdateGlobals.Size = new System.Drawing.Size(75, 23);
			this.btnUpdateGlobals.TabIndex = 0;
			this.btnUpdateGlobals.Text = "&Update";
			this.btnUpdateGlobals.UseVisualStyleBackColor = true;
			this.btnUpdateGlobals.Click += new System.EventHandler(this.btnUpdateGlobals_Click);
			// 
			// tbpConnection
			// 
			this.tbpConnection.Controls.Add(this.rtbConnection);
			this.tbpConnection.ImageKey = "ConnectionLog";
			this.tbpConnection.Location = new System.Drawing.Point(4, 23);
			this.tbpConnection.Name = "tbpConnection";
			this.tbpConnection.Padding = new System.Windows.Forms.Padding(3);
			this.tbpConnection.Size = new System.Drawing.Size(746, 172);
			this.tbpConnection.TabIndex = 4;
			this.tbpConnection.Text = "Connection Log";
			this.tbpConnection.UseVisualStyleBackColor = true;
			// 
			// rtbConnection
			// 
			this.rtbConnection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
			this.rtbConnection.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbConnection.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rtbConnection.ForeColor = System.Drawing.Color.LightGray;
			this.rtbConnection.Location = new System.Drawing.Point(3, 3);
			this.rtbConnection.Name = "rtbConnection";
			this.rtbConnection.ReadOnly = true;
			this.rtbConnection.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
			this.rtbConnection.Size = new System.Drawing.Size(740, 166);
			this.rtbConnection.TabIndex = 1;
			this.rtbConnection.Text = " ";
			// 
			// imlTabs
			// 
			this.imlTabs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlTabs.ImageStream")));
			this.imlTabs.TransparentColor = System.Drawing.Color.Transparent;
			this.imlTabs.Images.SetKeyName(0, "Log");
			this.imlTabs.Images.SetKeyName(1, "Conditions");
			this.imlTabs.Images.SetKeyName(2, "Immediate");
			this.imlTabs.Images.SetKeyName(3, "CallStack");
			this.imlTabs.Images.SetKeyName(4, "Globals");
			this.imlTabs.Images.SetKeyName(5, "ConnectionLog");
			// 
			// tsHost
			// 
			this.tsHost.Dock = System.Windows.Forms.DockStyle.None;
			this.tsHost.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslPort,
            this.tstPort,
            this.tsbHost,
            this.toolStripSeparator1,
            this.tsbContinue,
            this.tsbStepOver,
            this.tsbStep,
            this.toolStripSeparator2,
            this.tslConditions,
            this.tsbNewCondition,
            this.tsbDeleteCondition,
            this.toolStripSeparator3,
            this.tsbAbout,
            this.tsbOpenFile,
            this.toolStripSeparator4,
            this.tsbLog,
            this.tsbConditions,
            this.tsbImmediate,
            this.tsbCallStack,
            this.tsbGlobals,
            this.tsbConnectionLog});
			this.tsHost.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.tsHost.Location = new System.Drawing.Point(0, 0);
			this.tsHost.Name = "tsHost";
			this.tsHost.Size = new System.Drawing.Size(754, 27);
			this.tsHost.Stretch = true;
			this.tsHost.TabIndex = 0;
			// 
			// tslPort
			// 
			this.tslPort.Name = "tslPort";
			this.tslPort.Size = new System.Drawing.Size(31, 24);
			this.tslPort.Text = "Port:";
			// 
			// tstPort
			// 
			this.tstPort.Name = "tstPort";
			this.tstPort.Size = new System.Drawing.Size(100, 27);
			this.tstPort.Text = "22587";
			// 
			// tsbHost
			// 
			this.tsbHost.CheckOnClick = true;
			this.tsbHost.Image = ((System.Drawing.Image)(resources.GetObject("tsbHost.Image")));
			this.tsbHost.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbHost.Name = "tsbHost";
			this.tsbHost.Size = new System.Drawing.Size(49, 24);
			this.tsbHost.Text = "Host";
			this.tsbHost.Click += new System.EventHandler(this.tsbHost_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
			// 
			// tsbContinue
			// 
			this.tsbContinue.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbContinue.Enabled = false;
			this.tsbContinue.Image = ((System.Drawing.Image)(resources.GetObject("tsbContinue.Image")));
			this.tsbContinue.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbContinue.Name = "tsbContinue";
			this.tsbContinue.Size = new System.Drawing.Size(23, 24);
			this.tsbContinue.Text = "Continue";
			this.tsbContinue.Click += new System.EventHandler(this.tsbContinue_Click);
			// 
			// tsbStepOver
			// 
			this.tsbStepOver.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbStepOver.Enabled = false;
			this.tsbStepOver.Image = ((System.Drawing.Image)(resources.GetObject("tsbStepOver.Image")));
			this.tsbStepOver.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbStepOver.Name = "tsbStepOver";
			this.tsbStepOver.Size = new System.Drawing.Size(23, 24);
			this.tsbStepOver.Text = "Step Over";
			this.tsbStepOver.Click += new System.EventHandler(this.tsbStepOver_Click);
			// 
			// tsbStep
			// 
			this.tsbStep.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbStep.Enabled = false;
			this.tsbStep.Image = ((System.Drawing.Image)(resources.GetObject("tsbStep.Image")));
			this.tsbStep.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbStep.Name = "tsbStep";
			this.tsbStep.Size = new System.Drawing.Size(23, 24);
			this.tsbStep.Text = "Step";
			this.tsbStep.Click += new System.EventHandler(this.tsbStep_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
			// 
			// tslConditions
			// 
			this.tslConditions.Name = "tslConditions";
			this.tslConditions.Size = new System.Drawing.Size(61, 24);
			this.tslConditions.Text = "Conditions:";
			// 
			// tsbNewCondition
			// 
			this.tsbNewCondition.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbNewCondition.Enabled = false;
			this.tsbNewCondition.Image = ((System.Drawing.Image)(resources.GetObject("tsbNewCondition.Image")));
			this.tsbNewCondition.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbNewCondition.Name = "tsbNewCondition";
			this.tsbNewCondition.Size = new System.Drawing.Size(23, 24);
			this.tsbNewCondition.Text = "New";
			this.tsbNewCondition.Click += new System.EventHandler(this.tsbNewCondition_Click);
			// 
			// tsbDeleteCondition
			// 
			this.tsbDeleteCondition.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbDeleteCondition.Enabled = false;
			this.tsbDeleteCondition.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteCondition.Image")));
			this.tsbDeleteCondition.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbDeleteCondition.Name = "tsbDeleteCondition";
			this.tsbDeleteCondition.Size = new System.Drawing.Size(23, 24);
			this.tsbDeleteCondition.Text = "Delete";
			this.tsbDeleteCondition.Click += new System.EventHandler(this.tsbDeleteCondition_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
			// 
			// tsbAbout
			// 
			this.tsbAbout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsbAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAbout.Image = ((System.Drawing.Image)(resources.GetObject("tsbAbout.Image")));
			this.tsbAbout.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAbout.Name = "tsbAbout";
			this.tsbAbout.Size = new System.Drawing.Size(104, 24);
			this.tsbAbout.Text = "About";
			this.tsbAbout.Click += new System.EventHandler(this.tsbHelp_Click);
			// 
			// tsbOpenFile
			// 
			this.tsbOpenFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbOpenFile.Image = ((System.Drawing.Image)(resources.GetObject("tsbOpenFile.Image")));
			this.tsbOpenFile.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbOpenFile.Name = "tsbOpenFile";
			this.tsbOpenFile.Size = new System.Drawing.Size(23, 24);
			this.tsbOpenFile.Text = "Open File";
			this.tsbOpenFile.Click += new System.EventHandler(this.tsbOpenFile_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 27);
			// 
			// tsbLog
			// 
			this.tsbLog.Checked = true;
			this.tsbLog.CheckOnClick = true;
			this.tsbLog.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tsbLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbLog.Image = ((System.Drawing.Image)(resources.GetObject("tsbLog.Image")));
			this.tsbLog.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbLog.Name = "tsbLog";
			this.tsbLog.Size = new System.Drawing.Size(23, 24);
			this.tsbLog.Text = "toolStripButton1";
			this.tsbLog.CheckedChanged += new System.EventHandler(this.tsbViews_CheckedChanged);
			// 
			// tsbConditions
			// 
			this.tsbConditions.CheckOnClick = true;
			this.tsbConditions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbConditions.Image = ((System.Drawing.Image)(resources.GetObject("tsbConditions.Image")));
			this.tsbConditions.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbConditions.Name = "tsbConditions";
			this.tsbConditions.Size = new System.Drawing.Size(23, 24);
			this.tsbConditions.Text = "toolStripButton2";
			this.tsbConditions.CheckedChanged += new System.EventHandler(this.tsbViews_CheckedChanged);
			// 
			// tsbImmediate
			// 
			this.tsbImmediate.CheckOnClick = true;
			this.tsbImmediate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbImmediate.Image = ((System.Drawing.Image)(resources.GetObject("tsbImmediate.Image")));
			this.tsbImmediate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbImmediate.Name = "tsbImmediate";
			this.tsbImmediate.Size = new System.Drawing.Size(23, 24);
			this.tsbImmediate.Text = "toolStripButton3";
			this.tsbImmediate.CheckedChanged += new System.EventHandler(this.tsbViews_CheckedChanged);
			// 
			// tsbCallStack
			// 
			this.tsbCallStack.CheckOnClick = true;
			this.tsbCallStack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbCallStack.Image = ((System.Drawing.Image)(resources.GetObject("tsbCallStack.Image")));
			this.tsbCallStack.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbCallStack.Name = "tsbCallStack";
			this.tsbCallStack.Size = new System.Drawing.Size(23, 24);
			this.tsbCallStack.Text = "toolStripButton4";
			this.tsbCallStack.CheckedChanged += new System.EventHandler(this.tsbViews_CheckedChanged);
			// 
			// tsbGlobals
			// 
			this.tsbGlobals.CheckOnClick = true;
			this.tsbGlobals.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbGlobals.Image = ((System.Drawing.Image)(resources.GetObject("tsbGlobals.Image")));
			this.tsbGlobals.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbGlobals.Name = "tsbGlobals";
			this.tsbGlobals.Size = new System.Drawing.Size(23, 24);
			this.tsbGlobals.Text = "toolStripButton5";
			this.tsbGlobals.CheckedChanged += new System.EventHandler(this.tsbViews_CheckedChanged);
			// 
			// tsbConnectionLog
			// 
			this.tsbConnectionLog.CheckOnClick = true;
			this.tsbConnectionLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbConnectionLog.Image = ((System.Drawing.Image)(resources.GetObject("tsbConnectionLog.Image")));
			this.tsbConnectionLog.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbConnectionLog.Name = "tsbConnectionLog";
			this.tsbConnectionLog.Size = new System.Drawing.Size(23, 24);
			this.tsbConnectionLog.Text = "toolStripButton6";
			this.tsbConnectionLog.CheckedChanged += new System.EventHandler(this.tsbViews_CheckedChanged);
			// 
			// ofdOpenLua
			// 
			this.ofdOpenLua.DefaultExt = "lua";
			this.ofdOpenLua.FileName = "*.lua";
			this.ofdOpenLua.Filter = "Lua Script(*.lua)|*.lua|All Files(*.*)|*.*";
			this.ofdOpenLua.Title = "Open Lua Script";
			// 
			// frmDebugger
			// 
			this.ClientSize = new System.Drawing.Size(754, 553);
			this.Controls.Add(this.tscToolbars);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.KeyPreview = true;
			this.Name = "frmDebugger";
			this.Text = "Jordan\'s Remote Lua Debugger";
			this.Load += new System.EventHandler(this.frmDebugger_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmDebugger_KeyUp);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDebugger_FormClosing);
			this.tscToolbars.ContentPanel.ResumeLayout(false);
			this.tscToolbars.TopToolStripPanel.ResumeLayout(false);
			this.tscToolbars.TopToolStripPanel.PerformLayout();
			this.tscToolbars.ResumeLayout(false);
			this.tscToolbars.PerformLayout();
			this.spcMain.Panel1.ResumeLayout(false);
			this.spcMain.Panel2.ResumeLayout(false);
			this.spcMain.ResumeLayout(false);
			this.tabBottom.ResumeLayout(false);
			this.tbpLog.ResumeLayout(false);
			this.tbpConditions.ResumeLayout(false);
			this.tbpImmediate.ResumeLayout(false);
			this.pnlConsoleInput.ResumeLayout(false);
			this.tbpCallStack.ResumeLayout(false);
			this.spcCallStack.Panel1.ResumeLayout(false);
			this.spcCallStack.Panel2.ResumeLayout(false);
			this.spcCallStack.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.tsSearchLocals.ResumeLayout(false);
			this.tsSearchLocals.PerformLayout();
			this.tbpGlobals.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.tsSearchGlobals.ResumeLayout(false);
			this.tsSearchGlobals.PerformLayout();
			this.tbpConnection.ResumeLayout(false);
			this.tsHost.ResumeLayout(false);
			this.tsHost.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
