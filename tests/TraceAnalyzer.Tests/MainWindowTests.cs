/*
 * Drives the main window through reflection on a private temp folder holding http.pcap and
 * many.pcap. Each test gets its own window: the constructor builds it and selects http, and
 * Dispose restores the working directory and options and deletes the folder. Private handlers are
 * called directly with built event arguments. Private controls and fields are read by name and
 * checked against the trace timings given in PacketAnalyzerTests. Modal dialogs are answered from
 * Application.Idle handlers, because the invoked handler does not return until they close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GanttColumn;
using Xunit;

namespace TraceAnalyzer.Tests
{
    /// <summary>
    /// Drives the main window, opened on a new folder holding http.pcap and many.pcap.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// A fresh name per test instance, so leftover files from one test never reach another.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "traces-" + Guid.NewGuid().ToString("N"));
        private readonly frmMain _form;

        public MainWindowTests()
        {
            Directory.CreateDirectory(_folder);
            File.Copy(PacketAnalyzerTests.trace("http.pcap"), Path.Combine(_folder, "http.pcap"));
            File.Copy(PacketAnalyzerTests.trace("many.pcap"), Path.Combine(_folder, "many.pcap"));
            // Prepends the stubs/wireshark folder to PATH, so executables the window starts from
            // PATH are looked up there before anywhere else.
            Environment.SetEnvironmentVariable("PATH", stubFolder() + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            // Set before the window is created, so its trace list is read from this folder, as the
            // listing test checks.
            Environment.CurrentDirectory = _folder;
            _form = new frmMain();
            _form.Show();
            // Every test starts with http already selected and processed, so labels and grids hold
            // its results before any assertion.
            invoke("traceFilesSelectItem", "http");
        }

        public void Dispose()
        {
            _form.Dispose();
            // Restores the working directory and reloads options from the output folder, undoing
            // option changes made by tests such as the turn warning and HTTP status settings.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            helperUtilities.loadOptions(AppDomain.CurrentDomain.BaseDirectory);
            // Recursive, because tests add files and subfolders such as bin and import.
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Walks up from the output folder until a parent holds a stubs folder; if none does,
        /// Parent becomes null and the loop throws.
        /// </summary>
        internal static string stubFolder()
        {
            DirectoryInfo folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(folder.FullName, "stubs")))
                folder = folder.Parent;
            return Path.Combine(folder.FullName, "stubs", "wireshark");
        }

        private object invoke(string method, params object[] args)
        {
            // The overload is chosen by the runtime types of the arguments through the default
            // binder, so passing the form as sender still matches an object parameter; a null
            // argument cannot be passed, since GetType is called on each one.
            return typeof(frmMain).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(_form, args);
        }

        private T control<T>(string name)
        {
            // Works for designer controls and for plain private fields such as _selectTraceFile,
            // because both are private instance fields of the form.
            return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_form);
        }

        private void showTab(string tab)
        {
            // Assigns SelectedTab, which is what brings tests to the content of that tab.
            control<TabControl>("tabcontrolMain").SelectedTab = control<TabPage>(tab);
        }

        private object cell(DataGridView grid, int row, string column)
        {
            return grid.Rows[row].Cells[column].Value;
        }

        [Fact]
        public void startListsTheFolderAndDropAddsATrace()
        {
            DataGridView traces = control<DataGridView>("dgvTraceFiles");
            Assert.Equal(new[] { "http", "many" }, traces.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
            // Size column for http.pcap, in whole kilobytes.
            Assert.Equal("2 KB", traces.Rows[0].Cells[1].Value);

            // The dropped file sits outside the trace folder, so the assertions below show that
            // the drop copies it in.
            string dropped = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pcap");
            File.Copy(PacketAnalyzerTests.trace("http.pcap"), dropped);
            DataObject data = new DataObject(DataFormats.FileDrop, new string[] { dropped });
            invoke("dgvTraceFiles_DragDrop", traces, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
            // Deleting the source first proves that the file found in the folder is a copy.
            File.Delete(dropped);

            Assert.True(File.Exists(Path.Combine(_folder, Path.GetFileName(dropped))));
            Assert.Equal(3, traces.Rows.Count);
            // The drop also selects the new trace.
            Assert.Equal(Path.GetFileName(dropped), control<string>("_selectTraceFile"));
        }

        [Fact]
        public void summaryAndConversationsByHostAndByPort()
        {
            // Twelve frames: ten TCP and two UDP.
            Assert.Equal("12", control<Label>("lSPSumPackets").Text);
            // From the first frame at 0 s to the last ACK at 1.3 s.
            Assert.Equal("1.300", control<Label>("lSPSumDuration").Text);
            DataGridView grid = control<DataGridView>("dgvConversation");
            // One row per host pair: the TCP pair and the UDP pair.
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("192.0.2.10", cell(grid, 0, "dgvcConvIp01"));
            // The latency column is hidden at host level and shown once port-level detail is
            // checked.
            Assert.False(grid.Columns["dgvcConvLatency"].Visible);

            control<CheckBox>("cbPortLevelDetail").Checked = true;
            Assert.True(grid.Columns["dgvcConvLatency"].Visible);
            Assert.Equal(80, cell(grid, 0, "dgvcConvPort02"));
            // The same 0.07 s latency that ConversationProcessor reports for the TCP conversation.
            Assert.Equal(0.07, cell(grid, 0, "dgvcConvLatency"));
        }

        [Fact]
        public void turnsWithWarningsDetailsAndSorting()
        {
            // A turn warning of 0.4 s puts the 0.5 s first turn over it. HTTPStatusCodeOnly cuts
            // the decode down to the status line.
            helperUtilities.options.turnWarning = 0.4;
            helperUtilities.options.HTTPStatusCodeOnly = true;
            showTab("tabTurnDetails");
            DataGridView grid = control<DataGridView>("dgvTurnDetails");

            Assert.Equal(3, grid.Rows.Count);
            // The label counts weighted turns, 4, while the grid shows three rows, because the
            // first turn weighs 2.
            Assert.Equal("4 total", control<Label>("lTurnTotalTurns").Text);
            Assert.Equal(0.5, (double)cell(grid, 0, "dgvcTurnTotalDuration"), 6);
            Assert.Equal("HTTP/1.1 200", grid.Rows[0].Cells["dgvcTurnResponseDecode"].Value);
            Assert.Equal(Color.Yellow, grid.Rows[0].Cells["dgvcTurnTotalDuration"].Style.BackColor);
            Assert.NotEqual(Color.Yellow, grid.Rows[1].Cells["dgvcTurnTotalDuration"].Style.BackColor);

            // Moving the current cell fills the request and response detail boxes for that turn.
            grid.CurrentCell = grid.Rows[2].Cells[0];
            Assert.Contains("404 Not Found", control<TextBox>("txtThreadDetailResponse").Text);
            Assert.Contains("GET /b", control<TextBox>("txtThreadDetailRequest").Text);

            // Sorting by duration keeps turn 2 selected.
            int column = grid.Columns["dgvcTurnTotalDuration"].Index;
            // A left click on the duration header, built as the grid would raise it.
            invoke("dgvTurnDetails_ColumnHeaderMouseClick", grid, new DataGridViewCellMouseEventArgs(column, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            // Ascending by total duration: UDP turn 1 (0.05 to 0.06 s), turn 2 (GET /b at 1.0 to
            // 404 at 1.2), turn 0 (0.5 s).
            Assert.Equal(new[] { 1, 2, 0 }, grid.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells[0].Value));
            Assert.Equal(2, (int)grid.SelectedRows[0].Cells[0].Value);

            // "Color by:" jumps to turn 40 only when the grid has that many rows.
            invoke("label18_Click", control<Label>("label18"), EventArgs.Empty);
            // With only three rows, the jump to turn 40 does nothing and turn 2 stays selected.
            Assert.Equal(2, (int)grid.SelectedRows[0].Cells[0].Value);
        }

        [Fact]
        public void turnFiltersAndColouring()
        {
            showTab("tabTurnDetails");
            DataGridView grid = control<DataGridView>("dgvTurnDetails");
            ComboBox port = control<ComboBox>("cbTurnFilterPort");
            port.SelectedItem = "80";
            // Port 80 leaves the two HTTP turns. The label below counts 3 displayed, weighted as
            // in the total.
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("3 displayed", control<Label>("lTurnTotalTurns").Text);

            ComboBox node = control<ComboBox>("cbTurnFilterNode");
            port.SelectedIndex = 0;
            node.SelectedIndex = 2;
            Assert.Equal("192.0.2.10:192.0.2.30", ((frmMain.comboItem)node.SelectedItem).value);
            Assert.Single(grid.Rows.Cast<DataGridViewRow>());
            Assert.Equal("192.0.2.30", cell(grid, 0, "dgvcTurnIp02"));
            port.SelectedItem = "80";
            // Node and port filters apply together: the UDP pair has no port 80 turn.
            Assert.Empty(grid.Rows.Cast<DataGridViewRow>());

            node.SelectedIndex = 0;
            port.SelectedIndex = 0;
            // Colour by type gives the TCP row colour 0 and the UDP row colour 1.
            control<RadioButton>("rbTurnColorType").Checked = true;
            Assert.Equal(helperUtilities.getBackgroundColorByIndex(0), grid.Rows[0].DefaultCellStyle.BackColor);
            Assert.Equal(helperUtilities.getBackgroundColorByIndex(1), grid.Rows[1].DefaultCellStyle.BackColor);
            control<RadioButton>("rbTurnColorNodes").Checked = true;
            // Colour by node pair: row 2 is on the same pair as row 0, so it takes colour 0 again,
            // while the UDP pair keeps colour 1.
            Assert.Equal(helperUtilities.getBackgroundColorByIndex(1), grid.Rows[1].DefaultCellStyle.BackColor);
            Assert.Equal(helperUtilities.getBackgroundColorByIndex(0), grid.Rows[2].DefaultCellStyle.BackColor);
        }

        [Fact]
        public void timeSeriesCurves()
        {
            control<RadioButton>("rbPackets").Checked = true;
            showTab("tabTimeSeries");
            ZedGraph.ZedGraphControl graph = control<ZedGraph.ZedGraphControl>("zgTimeSeries");

            // One curve per conversation, TCP first.
            Assert.Equal(2, graph.GraphPane.CurveList.Count);
            Assert.Equal("tcp:192.0.2.10 to 192.0.2.20", graph.GraphPane.CurveList[0].Label.Text);
            // Packets per 1 s bucket: seven TCP frames before 1 s and three after.
            Assert.Equal(new double[] { 7, 3 }, Enumerable.Range(0, 2).Select(i => graph.GraphPane.CurveList[0].Points[i].Y));

            control<RadioButton>("rbTSRes500").Checked = true;
            control<RadioButton>("rbBPS").Checked = true;
            control<ComboBox>("cbTimeSeriesConversation").SelectedIndex = 2;
            Assert.Single(graph.GraphPane.CurveList);
            // 500 ms buckets in bits per second for the UDP conversation alone: (49 + 50) bytes ×
            // 8 / 0.5 s = 1584.
            Assert.Equal((49 + 50) * 8 / 0.5, graph.GraphPane.CurveList[0].Points[0].Y, 6);

            // pairs.pcap: one UDP packet from 10.0.0.1 to each of 10.0.1.1 to 10.0.1.17. "All"
            // graphs the first 16 and says so; the 17th can then be graphed on its own.
            File.Copy(PacketAnalyzerTests.trace("pairs.pcap"), Path.Combine(_folder, "pairs.pcap"));
            int messages = 0;
            // Runs while a modal box is open, closes every modal form and counts them. The invoked
            // handler would otherwise wait for a user.
            EventHandler ok = (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    messages++;
                    box.Close();
                }
            };
            Application.Idle += ok;
            try
            {
                // Seventeen pairs: All graphs sixteen curves and shows one message saying so.
                invoke("traceFilesSelectItem", "pairs");
                Assert.Equal(16, graph.GraphPane.CurveList.Count);
                // Index 17 picks the seventeenth pair, which All left out, graphed on its own.
                control<ComboBox>("cbTimeSeriesConversation").SelectedIndex = 17;
            }
            finally
            {
                // Removed in finally, so a failing assertion cannot leave the handler closing
                // dialogs in later tests.
                Application.Idle -= ok;
            }
            // Exactly one message, from the capped All graph; graphing one pair raises none.
            Assert.Equal(1, messages);
            Assert.Equal("udp:10.0.0.1 to 10.0.1.17", graph.GraphPane.CurveList.Single().Label.Text);
        }

        [Fact]
        public void predictorForTheWebTier()
        {
            showTab("tabPredictor");
            // One entry per conversation in http.pcap.
            Assert.Equal(2, control<ComboBox>("cbSPNodePair").Items.Count);

            invoke("btnSPCalculate_Click", _form, EventArgs.Empty);

            // One thread of 1931 bytes, 3 weighted turns, 0.5 s between turns and 0.5 s of tier
            // delay: 1931*8/10 Mbps + 0.5 + 0.5 + 3*50 ms.
            Assert.Equal("1.200", control<TextBox>("txtPResultTierO").Text);
            // 1931 × 8 / 10,000,000 = 0.0015 s, plus 0.5 + 0.5 + 0.15 = 1.152.
            Assert.Equal("1.152", control<TextBox>("txtPResultTierP").Text);
            Assert.Equal("1.200", control<TextBox>("txtPResultTraceO").Text);
            Assert.Equal("1.152", control<TextBox>("txtPResultTraceP").Text);
            Assert.True(control<GroupBox>("gbPResults").Visible);
            // The trace has more than one tier pair, so the multi-tier warning is shown.
            Assert.True(control<Label>("lPMultiTierWarning").Visible);

            // With no window chosen, the window does not cap the bandwidth.
            control<ComboBox>("cbPTCPWindow").SelectedIndex = -1;
            invoke("btnSPCalculate_Click", _form, EventArgs.Empty);
            // Same result as with the default window, since that window did not limit 10 Mbps
            // either.
            Assert.Equal("1.152", control<TextBox>("txtPResultTierP").Text);

            // The 200 OK repeated 760 times makes a thread of 1,015,011 bytes, more than a 1 MB
            // window. At 1 ms that window allows 8 Gbit/s, so 10 Mbps stays the limit:
            // 1015011*8/10 Mbps + 0.5 + 0.5 + 3*1 ms.
            byte[] http = File.ReadAllBytes(PacketAnalyzerTests.trace("http.pcap"));
            List<byte[]> records = new List<byte[]>();
            // Splits the pcap into records: a 24-byte file header, then records made of a 16-byte
            // header whose captured length is at offset 8, followed by that many bytes.
            for (int at = 24; at < http.Length; at += 16 + BitConverter.ToInt32(http, at + 8))
                records.Add(http.Skip(at).Take(16 + BitConverter.ToInt32(http, at + 8)).ToArray());
            // Record 7 is the 200 OK, the eighth frame by time. Inserting 760 copies right after
            // it adds 760 × 1333 bytes to the first thread: 1931 + 1,013,080 = 1,015,011.
            records.InsertRange(8, Enumerable.Repeat(records[7], 760));
            // The original file header followed by every record, the copies included.
            File.WriteAllBytes(Path.Combine(_folder, "big.pcap"), http.Take(24).Concat(records.SelectMany(r => r)).ToArray());
            invoke("traceFilesSelectItem", "big");
            control<ComboBox>("cbPTCPWindow").SelectedItem = "1 MB";
            // 1,000,000 bytes per 1 ms is 8 × 10^9 bit/s, far above 10 Mbps, so the link bandwidth
            // remains the limit.
            control<NumericUpDown>("nudPLatency").Value = 1;
            invoke("btnSPCalculate_Click", _form, EventArgs.Empty);
            // 1,015,011 × 8 / 10,000,000 = 0.812 s, plus 0.5 + 0.5 + 0.003 = 1.815.
            Assert.Equal("1.815", control<TextBox>("txtPResultTierP").Text);
        }

        [Fact]
        public void showAsHtmlAndExport()
        {
            showTab("tabTurnDetails");
            DataGridView grid = control<DataGridView>("dgvTurnDetails");
            grid.CurrentCell = grid.Rows[1].Cells[0];
            // Moving to row 1 and back makes row 0 the current turn through a real row change.
            grid.CurrentCell = grid.Rows[0].Cells[0];
            // On the turn tab the HTML button writes the current turn to http.turn.html in the
            // temp folder.
            invoke("tsbHTTP_Click", _form, EventArgs.Empty);
            Assert.Contains("HTTP/1.1 200 OK", File.ReadAllText(Path.Combine(Path.GetTempPath(), "http.turn.html")));

            invoke("tsbExcel_Click", _form, EventArgs.Empty);
            string[] lines = File.ReadAllLines(Path.Combine(_folder, "http.turns.csv"));
            // A header line plus one line per turn.
            Assert.Equal(4, lines.Length);
            // Values are quoted; the first data line is turn 0, which is TCP.
            Assert.StartsWith("\"0\",\"tcp\"", lines[1]);

            showTab("tabExpert");
            // On the expert tab the same button writes the expert report. Conversation #2 shows
            // that both conversations are in it.
            invoke("tsbHTTP_Click", _form, EventArgs.Empty);
            Assert.Contains("Conversation #2", File.ReadAllText(Path.Combine(Path.GetTempPath(), "http.expert.html")));
        }

        [Fact]
        public void stopAbortsTheTraceBeingProcessed()
        {
            string progress = "";
            // Raised from inside processing, so the status text is read at that moment and stop is
            // clicked while the trace is being processed.
            EventHandler stop = delegate
            {
                progress = control<ToolStripStatusLabel>("tsslMain").Text;
                invoke("tsbMainStop_Click", _form, EventArgs.Empty);
            };
            // A static event: it is removed in finally so later tests are not stopped.
            packetAnalyzer.TurnProcessorCache.processingMilestone += stop;
            try
            {
                showTab("tabTurnDetails");
                invoke("traceFilesSelectItem", "many");
            }
            finally
            {
                packetAnalyzer.TurnProcessorCache.processingMilestone -= stop;
            }
            Assert.True(control<Label>("lTurnProcessingAborted").Visible);
            // The milestone comes at packet 500 of many.pcap's 600.
            Assert.Equal("Processing many.pcap: 500 packets", progress);
        }

        [Fact]
        public void wiresharkOpensTheSelectedTrace()
        {
            string bin = Path.Combine(_folder, "bin");
            string args = Path.Combine(_folder, "args.txt");
            Directory.CreateDirectory(bin);
            // A shell script under the Windows name that writes its arguments to args.txt.
            File.WriteAllText(Path.Combine(bin, "wireshark.exe"), "#!/bin/sh\necho \"$@\" > \"" + args + "\"\n");
            // Needs the executable bit to run on Unix.
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "wireshark.exe")).WaitForExit();
            // Prepended after the constructor's entry, so this bin folder is searched first.
            Environment.SetEnvironmentVariable("PATH", bin + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));

            invoke("tsbWireShark_Click", _form, EventArgs.Empty);
            // The script runs as a separate process, so the test polls up to 100 × 100 ms for a
            // non-empty args file.
            for (int i = 0; i < 100 && !(File.Exists(args) && new FileInfo(args).Length > 0); i++)
                System.Threading.Thread.Sleep(100);

            // Folder and file name are joined with a backslash, whatever the platform.
            Assert.Equal("-r " + _folder + "\\http.pcap", File.ReadAllText(args).Trim());
        }

        [Fact]
        public void captureClosedWithoutCapturingKeepsTheSelectedTrace()
        {
            // The value the capture dialog is expected to show in its IP box.
            typeof(frmMain).GetField("_lastCaptureIp", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(_form, "10.1.1.1");
            string shownIp = null;
            // Idle runs while the capture dialog's modal loop is open. Returning early until it is
            // visible makes the handler act once the dialog is on screen.
            EventHandler close = (sender, e) =>
            {
                frmCapture capture = Application.OpenForms.OfType<frmCapture>().FirstOrDefault();
                if (capture == null || !capture.Visible)
                    return;
                FieldInfo[] fields = typeof(frmCapture).GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
                shownIp = ((TextBox)fields.Single(f => f.Name == "txtIP").GetValue(capture)).Text;
                ((TextBox)fields.Single(f => f.Name == "txtPort").GetValue(capture)).Text = "443";
                capture.Close();
            };
            Application.Idle += close;
            try
            {
                // Returns only after the Idle handler closes the dialog without starting a
                // capture.
                invoke("tsbCapture_Click", _form, EventArgs.Empty);
            }
            finally
            {
                Application.Idle -= close;
            }

            Assert.Equal("10.1.1.1", shownIp);
            Assert.Equal("10.1.1.1", control<string>("_lastCaptureIp"));
            // The port typed into the dialog is remembered even though no capture ran.
            Assert.Equal("443", control<string>("_lastCapturePort"));
            // No trace was added: the list still holds http and many, and http stays selected with
            // its summary.
            Assert.Equal(2, control<DataGridView>("dgvTraceFiles").Rows.Count);
            Assert.Equal("http.pcap", control<string>("_selectTraceFile"));
            Assert.Equal("12", control<Label>("lSPSumPackets").Text);
        }

        [Fact]
        public void toolsConvertAnotherFormatWithEditcap()
        {
            string source = Path.Combine(_folder, "import");
            Directory.CreateDirectory(source);
            File.Copy(PacketAnalyzerTests.trace("http.pcap"), Path.Combine(source, "old.cap"));
            using (frmTools tools = new frmTools())
            {
                // A private property: the folder the converted trace is written to.
                typeof(frmTools).GetProperty("currentDirectory", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(tools, _folder);
                tools.Show();
                FieldInfo[] fields = typeof(frmTools).GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
                ((TextBox)fields.Single(f => f.Name == "txtImportDirectory").GetValue(tools)).Text = source;
                ((ComboBox)fields.Single(f => f.Name == "cbImportType").GetValue(tools)).SelectedIndex = 1;
                typeof(frmTools).GetMethod("btnImport_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tools, new object[] { tools, EventArgs.Empty });
            }
            // The result lands in the folder as old.pcap and still holds twelve packets.
            Assert.Equal(12, packetAnalyzer.ConversationProcessorCache.processTrace(Path.Combine(_folder, "old.pcap"), true).packets);
        }

        [Theory]
        [InlineData("1.5 Mbps", 1500000L, "64 KB", 64000)]
        [InlineData("56 kbps", 56000L, "1 MB", 1000000)]
        [InlineData("1 Gbps", 1000000000L, "1.5 MB", -1)]
        [InlineData("10Mbps", -1L, "64KB", -1)]
        [InlineData("10 bps", -1L, "64 GB", -1)]
        public void predictorParsesBandwidthAndWindow(string bandwidth, long bps, string window, int bytes)
        {
            // Units are decimal (1.5 Mbps is 1,500,000; 56 kbps is 56,000). A missing space or an
            // unknown unit such as bps gives -1.
            Assert.Equal(bps, invoke("parseBandwidth", bandwidth));
            // KB and MB count 1000 and 1,000,000 bytes. A fractional window such as 1.5 MB, a
            // missing space or GB gives -1.
            Assert.Equal(bytes, invoke("parseTCPWindow", window));
        }

        [Fact]
        public void predictorOverlapAndPrecedingThreads()
        {
            // A private nested type, built here with only originalStart and originalEnd set.
            Type threadType = typeof(frmMain).GetNestedType("TurnThread", BindingFlags.NonPublic);
            Type listType = typeof(List<>).MakeGenericType(threadType);
            System.Collections.IList threads = (System.Collections.IList)Activator.CreateInstance(listType);
            foreach (double[] span in new[] { new[] { 0.0, 2.0 }, new[] { 3.0, 4.0 }, new[] { 1.0, 2.5 } })
            {
                object thread = Activator.CreateInstance(threadType);
                threadType.GetField("originalStart").SetValue(thread, span[0]);
                threadType.GetField("originalEnd").SetValue(thread, span[1]);
                threads.Add(thread);
            }
            // Each call passes the list, the index of the thread being placed and its start time.
            Func<string, int, double, object> find = (method, index, start) => typeof(frmMain).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_form, new object[] { threads, index, start });

            // Only earlier threads count, with both ends inclusive.
            Assert.Same(threads[0], find("getOverLapTurnThread", 2, 2.0));
            // Index 3 at 4.0 s: thread 1 (3 to 4 s) contains it at its end. Thread 2 (1 to 2.5 s)
            // does not.
            Assert.Same(threads[1], find("getOverLapTurnThread", 3, 4.0));
            // Index 1 looks only at thread 0 (0 to 2 s), which ends before 2.5 s.
            Assert.Null(find("getOverLapTurnThread", 1, 2.5));
            Assert.Null(find("getOverLapTurnThread", 0, 1.0));

            // The preceding thread is the earlier one that ended last.
            Assert.Same(threads[1], find("getPrecedingTurnThread", 3, 5.0));
            // Index 3 at 5.0 s: the earlier threads end at 2, 4 and 2.5 s, so thread 1 ends last.
            Assert.Same(threads[0], find("getPrecedingTurnThread", 1, 5.0));
            Assert.Null(find("getPrecedingTurnThread", 0, 5.0));
        }

        [Theory]
        [InlineData(10, 20, 10, 20, true)]
        [InlineData(70, 50, 70, 30, false)]
        [InlineData(120, 10, 0, 100, false)]
        public void simpleBarClipsAtItsMaximum(int start, int duration, int leadIn, int bar, bool inRange)
        {
            using (simpleBar sb = new simpleBar())
            {
                sb.setBar(start, duration);
                FieldInfo[] panels = typeof(simpleBar).GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
                Panel first = (Panel)panels.Single(f => f.Name == "pnlSection01").GetValue(sb);
                Panel second = (Panel)panels.Single(f => f.Name == "pnlSection02").GetValue(sb);
                // Lead-in and bar widths with a maximum of 100: 70 + 50 clips the bar to 30; a
                // start of 120 gives no lead-in and a full grey bar.
                Assert.Equal(leadIn, first.Width);
                Assert.Equal(bar, second.Width);
                // A bar clipped at the maximum is painted Gainsboro instead of barColor.
                Assert.Equal(inRange ? sb.barColor : Color.Gainsboro, second.BackColor);
            }
        }

        [Fact]
        public void ganttColumnMaximumReadsTheEndOfEachRow()
        {
            using (DataGridView grid = new DataGridView())
            {
                DataGridViewGanttColumn gantt = new DataGridViewGanttColumn();
                grid.Columns.Add(gantt);
                grid.AllowUserToAddRows = false;
                // A REQ row ends at its second field (5), other rows at their fourth (3, 4.5). A
                // row with three fields and a null row do not count.
                foreach (string value in new[] { "0,1,2,3,FULL", "0,5,0,0,REQ", "1,2,3,4.5,RSP", "9,9,9", null })
                    grid.Rows.Add(value);

                gantt.CalcMaxValue();

                Assert.Equal(5, gantt.MaxValue);
                // The header shows the maximum in seconds with three decimals.
                Assert.Equal("5.000 sec.", gantt.HeaderText);
            }
        }
    }
}
