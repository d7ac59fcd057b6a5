/*
 * Fills a grid with one row per .pcap file in the folder when the form loads, in file name order.
 * For each file it takes the conversation and turn results from the processor caches, passing
 * false so a trace already processed is reused rather than read again. It then copies their totals
 * into the row's cells. The wait cursor stays up for the whole fill and is put back even if
 * processing throws.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TraceAnalyzer
{
    /// <summary>
    /// One grid row per .pcap trace of a folder: size, capture start, duration, packets, bytes,
    /// conversations, weighted turns and packet processing errors.
    /// </summary>
    public partial class frmSummary : System.Windows.Forms.Form
    {
        private string _directory;

        /// <summary>
        /// Only stores the folder; no trace is read until the Load handler runs.
        /// </summary>
        public frmSummary(string directory)
        {
            InitializeComponent();
            this._directory = directory;
        }

        private void frmSummary_Load(object sender, EventArgs e)
        {
            this.Text = "Summary of " + this._directory;
            this.Cursor = Cursors.WaitCursor;
            // The finally restores the cursor even when fillSummary throws, for example on a
            // folder that can't be listed.
            try
            {
                fillSummary();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void fillSummary()
        {
            // Each fill starts from an empty grid, so filling again does not duplicate rows.
            this.dgvSummary.Rows.Clear();

            // Only the folder itself is searched, not subfolders; other files such as notes.txt
            // get no row.
            string[] files = Directory.GetFiles(this._directory, "*.pcap");
            // The listing order is not relied on: ordinal ignore-case sorting puts "a.pcap" before
            // "B.pcap".
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);

            foreach (string file in files)
            {
                FileInfo fileInfo = new FileInfo(file);
                // The path is spelled as the main window spells it, so both share the cache entries.
                string traceFile = this._directory + "\\" + fileInfo.Name;

                int row = this.dgvSummary.Rows.Add();
                DataGridViewCellCollection cells = this.dgvSummary.Rows[row].Cells;
                // The row shows the name without its extension, so "first.pcap" becomes "first".
                cells[this.dgvcSummaryTrace.Index].Value = Path.GetFileNameWithoutExtension(fileInfo.Name);
                cells[this.dgvcSummaryFileSize.Index].Value = fileInfo.Length;

                // These calls run on the UI thread, so the form stays busy until every uncached
                // trace has been processed.
                packetAnalyzer.ConversationProcessor cp = packetAnalyzer.ConversationProcessorCache.processTrace(traceFile, false);
                packetAnalyzer.TurnProcessor tp = packetAnalyzer.TurnProcessorCache.processTrace(traceFile, false);

                cells[this.dgvcSummaryStart.Index].Value = cp.startTime;
                cells[this.dgvcSummaryDuration.Index].Value = cp.duration;
                cells[this.dgvcSummaryPackets.Index].Value = cp.packets;
                cells[this.dgvcSummaryBytes.Index].Value = cp.bytes;
                cells[this.dgvcSummaryConversations.Index].Value = cp.conversationList.Count;
                cells[this.dgvcSummaryTurns.Index].Value = tp.appTurns;
                cells[this.dgvcSummaryErrors.Index].Value = cp.packetProcessingErrors;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
