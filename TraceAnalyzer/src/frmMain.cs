/*
 * Tracks a trace folder and the .pcap file chosen in it, sends the selected tab to its show
 * method, and writes grids or reports to files that it then opens. The constructor records each
 * grid column's designer width for restoreGridLayout, loads the well-known port table and the
 * folder's options, and hooks processingMilestone to the three processor caches, unhooking on
 * dispose. Trace paths are built from currentDirectory, a backslash and _selectTraceFile, so both
 * must be set before tabRefresh or an export runs. Opening a folder clears the selection, reloads
 * options and refills the list, then calls the selection handler once.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace TraceAnalyzer
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Starts as the process's working directory and changes only when openDirectory accepts a
        /// folder.
        /// </summary>
        private string currentDirectory = Directory.GetCurrentDirectory();
        /// <summary>
        /// A file name relative to currentDirectory; empty means no trace is selected, and
        /// tabRefresh then does nothing.
        /// </summary>
        private string _selectTraceFile = "";
        private string _lastPredictorTraceFile = "";
        private string _lastCaptureIp = "";
        private string _lastCapturePort = "";
        private string _lastCaptureNIC = "";
        private int currentColumn;
        // The report showExpert built: under Mono wbExpert has no engine and reads back empty.
        private string _expertReport = "";
        /// <summary>
        /// Keyed by the column objects themselves, so only the columns present when the constructor
        /// ran have entries.
        /// </summary>
        private Dictionary<DataGridViewColumn, int> _designerWidths = new Dictionary<DataGridViewColumn, int>();

        public frmMain()
        {
            InitializeComponent();
            foreach (DataGridView grid in new DataGridView[] { dgvTurnDetails, dgvConversation })
            {
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    // Taken right after InitializeComponent, before any user resizing, so these
                    // are the designer's widths.
                    _designerWidths[column] = column.Width;
                }
            }
            cbPBandwidth.SelectedItem = "10 Mbps";
            cbPTCPWindow.SelectedItem = "64 KB";

            packetAnalyzer.wellKnownPort.loadData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wellKnownPorts.xml"));
            packetAnalyzer.TurnProcessorCache.processingMilestone += processingMilestone;
            packetAnalyzer.ConversationProcessorCache.processingMilestone += processingMilestone;
            packetAnalyzer.TimeSeriesProcessorCache.processingMilestone += processingMilestone;
            // The cache events are reached through their types, so they are static; without
            // removing the handlers, later processing would still update a disposed form.
            this.Disposed += delegate
            {
                packetAnalyzer.TurnProcessorCache.processingMilestone -= processingMilestone;
                packetAnalyzer.ConversationProcessorCache.processingMilestone -= processingMilestone;
                packetAnalyzer.TimeSeriesProcessorCache.processingMilestone -= processingMilestone;
            };

            // Loaded before the list is filled, so the first selection is shown with this folder's
            // options and server ports already applied.
            helperUtilities.loadOptions(currentDirectory);
            refreshFileList();
        }

        /// <summary>
        /// Shows progress and lets the window handle events, so Stop can act while a trace is
        /// processed.
        /// </summary>
        private void processingMilestone(object sender, EventArgs e)
        {
            packetAnalyzer.PacketProcessor processor = (packetAnalyzer.PacketProcessor)sender;
            tsslMain.Text = "Processing " + processor.shortTraceFileName + ": " + processor.packets.ToString("N0") + " packets";
            // The Stop click is handled inside this call, while the processor is still running
            // further down the stack.
            Application.DoEvents();
        }

        private void setBusy(bool busy)
        {
            this.Cursor = busy ? Cursors.WaitCursor : Cursors.Default;
            // Stop can be pressed only while work is in progress.
            tsbMainStop.Enabled = busy;
        }

        /// <summary>
        /// Shows the selected tab for the selected trace.
        /// </summary>
        internal void tabRefresh(bool forceRefresh)
        {
            // Under Mono the trace list raises SelectionChanged while the window is disposed.
            if (_selectTraceFile.Length == 0 || this.Disposing)
                return;

            // Joined with a backslash, so the path assumes Windows separators.
            string traceFile = currentDirectory + "\\" + _selectTraceFile;
            if (tabcontrolMain.SelectedTab == tabConversations)
                showConversationList(traceFile, forceRefresh);
            else if (tabcontrolMain.SelectedTab == tabTurnDetails)
                showTurnDetails(traceFile, forceRefresh);
            else if (tabcontrolMain.SelectedTab == tabTimeSeries)
                showTimeSeries(traceFile, forceRefresh);
            else if (tabcontrolMain.SelectedTab == tabExpert)
                showExpert(traceFile, forceRefresh);
            else if (tabcontrolMain.SelectedTab == tabPredictor)
                showPredictor(traceFile, forceRefresh);
        }

        private void openDirectory()
        {
            using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
            {
                folderDialog.SelectedPath = currentDirectory;
                if (folderDialog.ShowDialog() == DialogResult.OK)
                {
                    currentDirectory = folderDialog.SelectedPath;
                    // Cleared so that a file name from the old folder is never joined to the new
                    // one.
                    _selectTraceFile = "";
                    helperUtilities.loadOptions(currentDirectory);
                    refreshFileList();
                }
            }
        }

        private void refreshFileList()
        {
            // Under Mono a row raises SelectionChanged before its name is set, so the list is
            // filled first and the selection handled once.
            dgvTraceFiles.SelectionChanged -= dgvTraceFiles_SelectionChanged;
            dgvTraceFiles.Rows.Clear();
            // Only the folder's top level is searched, and the names are sorted so that rows
            // appear in name order.
            string[] traceFiles = Directory.GetFiles(currentDirectory, "*.pcap");
            Array.Sort(traceFiles);
            foreach (string traceFile in traceFiles)
            {
                addTraceFileRow(new FileInfo(traceFile));
            }
            dgvTraceFiles.SelectionChanged += dgvTraceFiles_SelectionChanged;
            // The rows were added with the handler detached, so it is called once here to act on
            // the final selection.
            dgvTraceFiles_SelectionChanged(dgvTraceFiles, EventArgs.Empty);
        }

        private void updateTurnGridLayout(bool useCustomGridLayout)
        {
            restoreGridLayout(dgvTurnDetails, useCustomGridLayout);
        }

        private void updateConversationGridLayout(bool useCustomGridLayout)
        {
            restoreGridLayout(dgvConversation, useCustomGridLayout);
        }

        /// <summary>
        /// Shows every column again and, unless the layout is the user's own, puts the columns
        /// back in the designer's order and widths.
        /// </summary>
        private void restoreGridLayout(DataGridView grid, bool useCustomGridLayout)
        {
            foreach (DataGridViewColumn column in grid.Columns)
            {
                column.Visible = true;
                if (!useCustomGridLayout)
                {
                    // Setting DisplayIndex to Index puts the columns back in the order the
                    // designer declared them.
                    column.DisplayIndex = column.Index;
                    column.Width = _designerWidths[column];
                }
            }
        }

        private void turnDetailShowHTTP()
        {
            // The trace name and the turn's text are HTML-encoded so that markup inside a request
            // or response shows as text.
            string html = "<html><head><title>" + WebUtility.HtmlEncode(_selectTraceFile) + "</title></head><body>"
                + "<h3>Request</h3><pre>" + WebUtility.HtmlEncode(txtThreadDetailRequest.Text) + "</pre>"
                + "<h3>Response</h3><pre>" + WebUtility.HtmlEncode(txtThreadDetailResponse.Text) + "</pre></body></html>";
            writeAndOpen(Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(_selectTraceFile) + ".turn.html"), html);
        }

        private void expertDetailShowHTTP()
        {
            // Uses the stored report rather than the browser control, which can read back empty.
            writeAndOpen(Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(_selectTraceFile) + ".expert.html"), _expertReport);
        }

        private void exportTurnDetails()
        {
            exportGrid(dgvTurnDetails, ".turns.csv");
        }

        private void exportConversationDetails()
        {
            exportGrid(dgvConversation, ".conversations.csv");
        }

        /// <summary>
        /// Writes the visible columns and rows of the grid, in display order, as a CSV file beside
        /// the trace.
        /// </summary>
        private void exportGrid(DataGridView grid, string extension)
        {
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (column.Visible)
                    columns.Add(column);
            }
            // Sorting by DisplayIndex makes the CSV follow the column order the user sees after
            // any reordering.
            columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));

            StringBuilder sb = new StringBuilder();
            List<string> fields = new List<string>();
            foreach (DataGridViewColumn column in columns)
            {
                fields.Add(csvField(column.HeaderText));
            }
            sb.AppendLine(string.Join(",", fields));
            foreach (DataGridViewRow row in grid.Rows)
            {
                fields.Clear();
                foreach (DataGridViewColumn column in columns)
                {
                    // Cells are looked up by the column's grid Index, not its DisplayIndex, so
                    // each value stays under its own header.
                    fields.Add(csvField(row.Cells[column.Index].Value));
                }
                sb.AppendLine(string.Join(",", fields));
            }
            // The CSV goes beside the trace, while the HTML reports go to the temp folder.
            writeAndOpen(currentDirectory + "\\" + Path.GetFileNameWithoutExtension(_selectTraceFile) + extension, sb.ToString());
        }

        private static string csvField(object value)
        {
            // Every field is quoted and inner quotes doubled, so 5" cable becomes "5"" cable"; a
            // null value becomes "", and invariant culture keeps decimals written with a dot.
            return "\"" + Convert.ToString(value, CultureInfo.InvariantCulture).Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Writes the file, says where in the status line and opens it with the program that
        /// takes its type; where none does, that is logged.
        /// </summary>
        private void writeAndOpen(string fileName, string text)
        {
            // If opening fails after the write, the status line already names the file and the
            // failure is only logged.
            try
            {
                File.WriteAllText(fileName, text, Encoding.UTF8);
                tsslMain.Text = "Written to " + fileName;
                Process.Start(fileName);
            }
            catch (Exception ex)
            {
                helperUtilities.writeToExceptionLog(ex, fileName);
            }
        }
    }
}
