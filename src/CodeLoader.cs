/*
 * Shows Lua source in a ListView, one row per line with an empty image column, the line number and
 * the text with tabs widened to four spaces, taken either from a file or from an inline "[SCRIPT]
 * " string. Two static tables are shared by all instances: LoadedFiles records which loader shows
 * which file, and Breakpoints records the lines marked per file. So a breakpoint set through the
 * static methods checks every view of that file, and a file loaded later gets its stored checks
 * back. Locate moves the current-line marker, and GetFullPath resolves a chunk path against
 * another file's folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace Lua_Remote_Debugger
{
    public class CodeLoader
    {
        /// <summary>
        /// Every method writes into this list, and row index i holds source line i + 1.
        /// </summary>
        protected ListView _output;
        protected string _CurrentFile;
        protected bool _IsLoadingFile;
        /// <summary>
        /// Reads true only while this class is filling rows or changing check boxes itself.
        /// </summary>
        public bool InAction
        {
            get
            {
                return _IsLoadingFile;
            }
            protected set
            {
                _IsLoadingFile = value;
            }
        }
        public string CurrentFile
        {
            get
            {
                return _CurrentFile;
            }
            protected set
            {
                _CurrentFile = value;
            }
        }
        /// <summary>
        /// Set to false once an inline script is shown; the instance MarkBreakpoint and
        /// UnmarkBreakpoint ignore every call then, so script rows never get checks.
        /// </summary>
        public bool IsFile = true;

        public CodeLoader(ListView output)
        {
            _output = output;
        }

        public void LoadFile(string filename)
        {
            //动态加载的代码
            if (filename.StartsWith("[SCRIPT] ", StringComparison.Ordinal))
            {
                // Drops the 9-character prefix "[SCRIPT] " so only the code remains.
                string code = filename.Substring(9, filename.Length - 9);
                IsFile = false;
                Clear();
                InAction = true;
                _output.BeginUpdate();
                // One row per script line, numbered from 1 as for files, so the reported line
                // numbers and the rows agree.
                string[] lines = code.Split('\n');
                for (int i = 0; i < lines.Length; i++)
                {
                    _output.Items.Add(new ListViewItem(new string[] { "", (i + 1).ToString(), lines[i].Replace("\t", "    ") }));
                }
                _output.EndUpdate();
                InAction = false;
            }

            // The same normalized form is the key in LoadedFiles and Breakpoints, so the lookups
            // below match entries stored by the static methods.
            filename = NormalizeFilename(filename);

            // A missing file, or one already on screen, leaves the view untouched; because Clear
            // sets CurrentFile to "", a cleared view reads the file again.
            if (File.Exists(filename) && filename != CurrentFile)
            {
                StreamReader sr = null;
                int lineIndex = 0;
                try
                {
                    sr = new StreamReader(filename, Encoding.Default);
                    _output.BeginUpdate();
                    // Clear also removes this loader from LoadedFiles, which is why the Add
                    // further down cannot meet a duplicate key.
                    Clear();
                    InAction = true;
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        lineIndex++;
                        _output.Items.Add(new ListViewItem(new string[] { "", lineIndex.ToString(), line.Replace("\t", "    ") }));
                    }
                    InAction = false;
                    _output.EndUpdate();
                    CurrentFile = filename;
                    // Registers this view so the static MarkBreakpoint and UnmarkBreakpoint reach
                    // it whenever they are called for this file.
                    LoadedFiles.Add(this, NormalizeFilename(filename));
                    // Must come before the restore loop, since the instance MarkBreakpoint ignores
                    // calls while IsFile is false.
                    IsFile = true;
                    if (Breakpoints.ContainsKey(filename))
                    {
                        foreach (KeyValuePair<int, bool> pair in Breakpoints[filename])
                        {
                            // A stored line past the end, such as 120 in a 100-line file, stays in
                            // the table but checks nothing.
                            if (pair.Value == true && pair.Key <= _output.Items.Count)
                            {
                                MarkBreakpoint(pair.Key);
                            }
                        }
                    }
                }
                catch
                {
                    // A read error in the middle of the fill still ends the update.
                    if (InAction)
                    {
                        InAction = false;
                        _output.EndUpdate();
                    }
                    Log.print("Failed to open file " + filename);
                }
                finally
                {
                    if (sr != null)
                    {
                        sr.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Lowercased form with the system's own separator makes "A/b.lua " and "a\\b.lua" the same
        /// key in both static tables on Windows, and keeps the path openable elsewhere.
        /// </summary>
        private static string NormalizeFilename(string filename)
        {
            return filename.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar).Trim().ToLower();
        }

        public void Locate(int line)
        {
            if (line >= 1 && line <= _output.Items.Count)
            {
                _output.BeginUpdate();
                foreach(ListViewItem it in _output.Items)
                {
                    it.ImageKey = "";
                    it.Selected = false;
                }
                _output.Items[line - 1].ImageKey = "CurrentLine";
                _output.Items[line - 1].Selected = true;
                _output.EnsureVisible(line - 1);
                _output.EndUpdate();
            }
        }

        /// <summary>
        /// Checks the box of a 1-based line; out-of-range lines are ignored.
        /// </summary>
        public void MarkBreakpoint(int line)
        {
            if (IsFile && line >= 1 && line <= _output.Items.Count)
            {
                InAction = true;
                _output.Items[line - 1].Checked = true;
                InAction = false;
            }
        }

        public void UnmarkBreakpoint(int line)
        {
            if (IsFile && line >= 1 && line <= _output.Items.Count)
            {
                InAction = true;
                _output.Items[line - 1].Checked = false;
                InAction = false;
            }
        }

        public static bool SetBreakpointAvailable = false;
        /// <summary>
        /// Maps each loader to the normalized name of the file it shows; Unload removes that
        /// loader's entry.
        /// </summary>
        public static Dictionary<CodeLoader, string> LoadedFiles = new Dictionary<CodeLoader, string>();
        /// <summary>
        /// Breakpoint lines per normalized file name; kept across reloads so LoadFile can restore
        /// the checks.
        /// </summary>
        public static Dictionary<string, Dictionary<int, bool>> Breakpoints = new Dictionary<string, Dictionary<int, bool>>();

        /// <summary>
        /// Checks the line in every loader showing the file, then records it; an entry already
        /// there is left unchanged, so repeated calls add nothing.
        /// </summary>
        public static void MarkBreakpoint(string file, int line)
        {
            file = NormalizeFilename(file);
            foreach (KeyValuePair<CodeLoader, string> pair in LoadedFiles)
            {
                if (file == pair.Value)
                {
                    pair.Key.MarkBreakpoint(line);
                }
            }
            if (!Breakpoints.ContainsKey(file))
            {
                Breakpoints.Add(file, new Dictionary<int, bool>());
            }
            if (!Breakpoints[file].ContainsKey(line))
            {
                Breakpoints[file].Add(line, true);
            }
        }

        /// <summary>
        /// Unchecks the line in every view of the file and deletes its entry; with no entry, only
        /// the views are touched.
        /// </summary>
        public static void UnmarkBreakpoint(string file, int line)
        {
            file = NormalizeFilename(file);
            foreach (KeyValuePair<CodeLoader, string> pair in LoadedFiles)
            {
                if (file == pair.Value)
                {
                    pair.Key.UnmarkBreakpoint(line);
                }
            }
            if (Breakpoints.ContainsKey(file) && Breakpoints[file].ContainsKey(line))
            {
                Breakpoints[file].Remove(line);
            }
        }

        /// <summary>
        /// Empties the rows and unregisters this loader, so the next LoadFile of an existing file
        /// reads it again.
        /// </summary>
        public void Clear()
        {
            _output.Items.Clear();
            Unload();
        }

        public void Unload()
        {
            CurrentFile = "";
            LoadedFiles.Remove(this);
        }

        ~CodeLoader()
        {
            Unload();
        }

        public static string GetFullPath(string path, string referencePath)
        {
            path = path.Trim();
            if (path.Substring(0, 1) == "@")
            {
                path = path.Substring(1, path.Length-1);
            }
            if (Path.IsPathRooted(path))
            {
                return path;
            }
            else
            {
                return Path.Combine(Path.GetDirectoryName(referencePath), path);
            }
        }
    }
}
