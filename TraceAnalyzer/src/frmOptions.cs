/*
 * Load copies the shared options into check boxes, numeric up-downs and two grids. OK builds a
 * fresh options object from those controls and checks every server port before anything shared is
 * touched. Only then does it swap the object into helperUtilities, save, apply, clear cached turns
 * if the port list changed and refresh the main window.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace TraceAnalyzer
{
    /// <summary>
    /// Edits helperUtilities.options: display switches, turn warnings, decode length, expert
    /// thresholds, friendly names and server ports. OK saves them in the trace folder, applies
    /// them and refreshes the main window; Cancel changes nothing.
    /// </summary>
    public partial class frmOptions : System.Windows.Forms.Form
    {
        public frmOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The main window, refreshed on OK; may be null.
        /// </summary>
        internal frmMain frmMain { get; set; }

        /// <summary>
        /// The trace folder that receives the options file.
        /// </summary>
        internal string currentDirectory { get; set; }

        private void frmOptions_Load(object sender, EventArgs e)
        {
            traceAnalyzerOptions options = helperUtilities.options;

            this.cbUseFriendlyNames.Checked = options.useFriendlyNames;
            this.cbIncludeTrailingAcks.Checked = options.includeTrailingAcks;
            this.cbHTTPStatusCodeOnly.Checked = options.HTTPStatusCodeOnly;
            this.cbSimpleThreadDetailDecode.Checked = options.simpleThreadDetailDecode;
            this.cbUseCustomGridLayout.Checked = options.useCustomGridLayout;

            // A stored value outside a control's Minimum to Maximum range makes the Value setter
            // throw, so the designer ranges must cover every value the options can hold.
            this.nudTurnWarning.Value = (decimal)options.turnWarning;
            this.nudTurnDelayWarning.Value = (decimal)options.turnDelayWarning;
            this.nudMaxDecodeLength.Value = options.maxDecodeLength;

            this.nudMaxClientDelay.Value = (decimal)options.maxClientDelay;
            this.nudMaxTierDelay.Value = (decimal)options.maxTierDelay;
            this.nudMaxConversationDataTransfered.Value = options.maxConversationDataTransfered;
            this.nudMaxConversationTurns.Value = options.maxConversationTurns;
            this.nudMaxHTTPConnections.Value = options.maxHTTPConnections;
            this.nudMaxUncompressedText.Value = options.maxUncompressedText;

            // Grids are cleared first so loading again does not duplicate rows.
            this.dgvFriendlyNames.Rows.Clear();
            foreach (friendlyName fn in options.friendlyNames)
            {
                this.dgvFriendlyNames.Rows.Add(fn.ip, fn.name);
            }

            this.dgvServerPorts.Rows.Clear();
            foreach (int port in options.serverPorts)
            {
                this.dgvServerPorts.Rows.Add(port.ToString());
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits a cell that is still being edited so its text is in Value before the rows
            // are read; without this the last entry typed could be lost.
            this.dgvFriendlyNames.EndEdit();
            this.dgvServerPorts.EndEdit();

            // A new object rather than the shared one, so a bad port that returns early leaves
            // helperUtilities.options unchanged. friendlyNames and serverPorts must already be
            // non-null lists after construction, since items are added to them.
            traceAnalyzerOptions options = new traceAnalyzerOptions();

            options.useFriendlyNames = this.cbUseFriendlyNames.Checked;
            options.includeTrailingAcks = this.cbIncludeTrailingAcks.Checked;
            options.HTTPStatusCodeOnly = this.cbHTTPStatusCodeOnly.Checked;
            options.simpleThreadDetailDecode = this.cbSimpleThreadDetailDecode.Checked;
            options.useCustomGridLayout = this.cbUseCustomGridLayout.Checked;

            options.turnWarning = (double)this.nudTurnWarning.Value;
            options.turnDelayWarning = (double)this.nudTurnDelayWarning.Value;
            // Casting decimal to int truncates toward zero, so any decimal places on these
            // controls are dropped.
            options.maxDecodeLength = (int)this.nudMaxDecodeLength.Value;

            options.maxClientDelay = (double)this.nudMaxClientDelay.Value;
            options.maxTierDelay = (double)this.nudMaxTierDelay.Value;
            options.maxConversationDataTransfered = (int)this.nudMaxConversationDataTransfered.Value;
            options.maxConversationTurns = (int)this.nudMaxConversationTurns.Value;
            options.maxHTTPConnections = (int)this.nudMaxHTTPConnections.Value;
            options.maxUncompressedText = (int)this.nudMaxUncompressedText.Value;

            // IsNewRow skips the blank row the grid shows for adding entries.
            foreach (DataGridViewRow row in this.dgvFriendlyNames.Rows)
            {
                string ip = cellText(row, 0);
                // Rows without an IP are left out; a name may be empty.
                if (!row.IsNewRow && ip.Length > 0)
                {
                    friendlyName fn = new friendlyName();
                    fn.ip = ip;
                    fn.name = cellText(row, 1);
                    options.friendlyNames.Add(fn);
                }
            }

            foreach (DataGridViewRow row in this.dgvServerPorts.Rows)
            {
                string text = cellText(row, 0);
                if (row.IsNewRow || text.Length == 0)
                {
                    continue;
                }

                int port;
                // For example, "443" passes, while "0", "70000" and "8o" fail; the message quotes
                // the trimmed text and the early return keeps the dialog open with nothing saved.
                if (!int.TryParse(text, out port) || port < 1 || port > 65535)
                {
                    MessageBox.Show("Server port \"" + text + "\" is not a number from 1 to 65535.", "Invalid Server Port");
                    return;
                }

                // wellKnownPort ignores a port listed twice, so each is kept once.
                if (!options.serverPorts.Contains(port))
                {
                    options.serverPorts.Add(port);
                }
            }

            // Must run before the shared options are replaced. SequenceEqual is order-sensitive,
            // so changing 80,443 to 443,80 counts as a change. An old list of 80 against a grid
            // holding 80 twice does not, because the duplicate was dropped above.
            bool serverPortsChanged = !options.serverPorts.SequenceEqual(helperUtilities.options.serverPorts);

            // The swap comes before saveOptions and applyOptions, which are given no options
            // object.
            helperUtilities.options = options;
            helperUtilities.saveOptions(this.currentDirectory);
            helperUtilities.applyOptions();

            // Only turns depend on the server ports, so every trace's cached turns are dropped.
            if (serverPortsChanged)
            {
                packetAnalyzer.TurnProcessorCache.clear();
            }

            // With no main window set, only the refresh is skipped; the options are still saved
            // and applied.
            if (this.frmMain != null)
            {
                this.frmMain.tabRefresh(false);
            }

            // Tells the ShowDialog caller that the options were accepted.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// A null cell becomes an empty string and whitespace is trimmed, so " 80 " parses as 80
        /// and a blank cell is treated as empty.
        /// </summary>
        private static string cellText(DataGridViewRow row, int column)
        {
            object value = row.Cells[column].Value;
            return value == null ? "" : value.ToString().Trim();
        }
    }
}
