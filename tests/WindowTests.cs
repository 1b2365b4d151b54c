/*
 * Drives the debugger's windows through Ui.Run on the shared UI thread: each test builds a form,
 * shows it, acts through its buttons or by calling its handlers with reflection, then checks
 * controls read by field name. Message boxes and dialogs are caught by Ui.Modal, and the caption
 * it returns is compared with the localized text. The start test is the exception: it runs
 * Program.Main itself and ends it from an Idle handler.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Lua_Remote_Debugger.Tests
{
    /// <summary>
    /// The window's own jobs: start and language, views, search and sort, code view, About.
    /// </summary>
    public class WindowTests
    {
        /// <summary>
        /// Starts the program as Program.Main does and returns the Host button's text.
        /// </summary>
        static string HostTextAfterStart(string arg)
        {
            // Main is private and static, so it is reached by reflection; the handler reads the
            // Host text from the first open window and closes it.
            string text = null;
            EventHandler idle = null;
            // The handler detaches itself before anything else so it runs once, not on every later
            // idle pass of the shared thread.
            idle = delegate
            {
                // Index 0 is taken as the main window, which holds because the other tests dispose
                // their forms in using blocks.
                Form main = Application.OpenForms[0];
                Application.Idle -= idle;
                text = Ui.Get<ToolStripButton>(main, "tsbHost").Text;
                main.Close();
            };
            Application.Idle += idle;
            typeof(frmDebugger).Assembly.GetType("Lua_Remote_Debugger.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[] { arg } });
            return text;
        }

        [Fact]
        public void LangArgumentPicksTheTexts()
        {
            // Each start gets its own Run; an unsupported language such as fr-FR falls back to the
            // English text.
            Ui.Run(() => Assert.Equal("监听", HostTextAfterStart("lang=zh-CN")));
            Ui.Run(() => Assert.Equal("Host", HostTextAfterStart("lang=fr-FR")));
        }

        [Fact]
        public void ViewButtonSelectsItsTabAndTabChecksItsButton()
        {
            Ui.Run(() =>
            {
                using (frmDebugger form = new frmDebugger())
                {
                    form.Show();
                    TabControl tabs = Ui.Get<TabControl>(form, "tabBottom");
                    // A view button selects its tab and unchecks the other view buttons.
                    Ui.Get<ToolStripButton>(form, "tsbGlobals").PerformClick();
                    Assert.Equal("tbpGlobals", tabs.SelectedTab.Name);
                    Assert.False(Ui.Get<ToolStripButton>(form, "tsbLog").Checked);

                    // Setting the tab directly must check the matching button, testing the reverse
                    // direction.
                    tabs.SelectedTab = Ui.Get<TabPage>(form, "tbpConnection");
                    Assert.True(Ui.Get<ToolStripButton>(form, "tsbConnectionLog").Checked);
                    Assert.False(Ui.Get<ToolStripButton>(form, "tsbGlobals").Checked);
                }
            });
        }

        /// <summary>
        /// Each item gets a second column "value of &lt;name&gt;", so a search can match a value
        /// and not only a name.
        /// </summary>
        static void Fill(ListView list, params string[] names)
        {
            foreach (string name in names)
            {
                list.Items.Add(new ListViewItem(new string[] { name, "value of " + name }));
            }
        }

        /// <summary>
        /// Index of the first selected item, or -1 when nothing is selected.
        /// </summary>
        static int Selected(ListView list)
        {
            foreach (ListViewItem item in list.Items)
            {
                if (item.Selected)
                {
                    return item.Index;
                }
            }
            return -1;
        }

        [Fact]
        public void FindNextWalksTheMatchesWarnsOnEmptyTextAndReportsTheEnd()
        {
            Ui.Run(() =>
            {
                using (frmDebugger form = new frmDebugger())
                {
                    form.Show();
                    Ui.Get<ToolStripButton>(form, "tsbGlobals").PerformClick();
                    ListView globals = Ui.Get<ListView>(form, "lvwGlobals");
                    ToolStripTextBox text = Ui.Get<ToolStripTextBox>(form, "tstSearchGlobals");
                    ToolStripButton next = Ui.Get<ToolStripButton>(form, "tsbSearchGlobals");
                    Fill(globals, "alpha", "beta", "ALPHABET");

                    // With an empty box, the click shows a message instead of searching.
                    Assert.Equal(L18nMan.GetString("Message", "EmptySearch"), Ui.Modal(() => next.PerformClick()));

                    // "alpha" matches items 0 and 2 ("ALPHABET", so matching ignores case) and
                    // skips "beta"; the third click finds nothing further and reports the end; the
                    // fourth starts again at item 0.
                    text.Text = "alpha";
                    next.PerformClick();
                    Assert.Equal(0, Selected(globals));
                    next.PerformClick();
                    Assert.Equal(2, Selected(globals));
                    Assert.Equal(L18nMan.GetString("Message", "EndingReached"), Ui.Modal(() => next.PerformClick()));
                    next.PerformClick();
                    Assert.Equal(0, Selected(globals));

                    Ui.Get<ToolStripButton>(form, "tsbCallStack").PerformClick();
                    ListView locals = Ui.Get<ListView>(form, "lvwLocals");
                    Fill(locals, "x", "total");
                    // "of total" occurs only in the value column of item 1 ("value of total"), not
                    // in "value of x".
                    Ui.Get<ToolStripTextBox>(form, "tstSearchLocals").Text = "of total";
                    Ui.Get<ToolStripButton>(form, "tsbSearchLocals").PerformClick();
                    Assert.Equal(1, Selected(locals));
                }
            });
        }

        [Fact]
        public void ColumnClickReversesTheOrder()
        {
            Ui.Run(() =>
            {
                using (frmDebugger form = new frmDebugger())
                {
                    form.Show();
                    ListView locals = Ui.Get<ListView>(form, "lvwLocals");
                    Fill(locals, "b", "c", "a");
                    // The handler is called with the list as sender; from b c a, the first click
                    // on column 0 gives descending order, the second ascending.
                    Ui.Call(form, "SortableVariableList_ColumnClick", locals, new ColumnClickEventArgs(0));
                    Assert.Equal("c b a", locals.Items[0].Text + " " + locals.Items[1].Text + " " + locals.Items[2].Text);
                    Ui.Call(form, "SortableVariableList_ColumnClick", locals, new ColumnClickEventArgs(0));
                    Assert.Equal("a b c", locals.Items[0].Text + " " + locals.Items[1].Text + " " + locals.Items[2].Text);
                }
            });
        }

        [Fact]
        public void CodeViewListsTheLinesOfAFileGivenByItsPath()
        {
            string file = Path.Combine(Path.GetTempPath(), "codeview_test.lua");
            // Three lines, the third starting with a tab.
            File.WriteAllText(file, "local a = 1\nprint(a)\n\treturn a\n");
            Ui.Run(() =>
            {
                // The line argument 2 is one-based, so the selected item is index 1.
                using (frmCodeView view = new frmCodeView(file, 2, null))
                {
                    view.Show();
                    ListView code = Ui.Get<ListView>(view, "lvwCode");
                    Assert.Equal(3, code.Items.Count);
                    // Column 2 holds the code text, with the tab shown as four spaces.
                    Assert.Equal("    return a", code.Items[2].SubItems[2].Text);
                    Assert.True(code.Items[1].Selected);
                }
            });
        }

        [Fact]
        public void AboutShowsTheVersionAndEscapeClosesIt()
        {
            Ui.Run(() =>
            {
                using (frmDebugger owner = new frmDebugger())
                using (frmAbout about = new frmAbout())
                {
                    owner.Show();
                    Assert.Equal("Version " + typeof(frmAbout).Assembly.GetName().Version, Ui.Get<Label>(about, "lblVersion").Text);
                    // ShowDialog blocks, so Modal's timer finds the dialog and sends it an Escape
                    // key-up through its handler; afterwards the dialog must be hidden and its
                    // owner enabled again.
                    Ui.Modal(() => about.ShowDialog(owner),
                        form => Ui.Call(form, "frmAbout_KeyUp", form, new KeyEventArgs(Keys.Escape)));
                    Assert.False(about.Visible);
                    Assert.True(owner.Enabled);
                }
            });
        }
    }
}
