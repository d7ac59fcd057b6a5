/*
 * Converts every capture file of one chosen type in a directory to libpcap files in
 * currentDirectory by running Wireshark's editcap.exe once per file. Load locates editcap and
 * fills the type list with listItemValuePair entries, Browse fills the directory and preselects
 * the type from the picked file's extension, and Import runs the conversions in sequence.
 * currentDirectory must be set by the caller before Import, since the output paths are built from
 * it.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace TraceAnalyzer
{
    public partial class frmTools : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set in frmTools_Load and reused by btnImport_Click to build the editcap.exe path.
        /// </summary>
        private string _WiresharkDirectory;

        public frmTools()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Output folder for converted files; also the dialog's starting folder in btnSelect_Click.
        /// </summary>
        internal string currentDirectory { get; set; }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(this.txtImportDirectory.Text))
            {
                this.ofdImport.InitialDirectory = this.currentDirectory;
            }

            this.ofdImport.Title = "Select a file in the directory to import";

            // Only the folder of the chosen file is kept; Import later processes every matching
            // file in that folder.
            if (ofdImport.ShowDialog() == DialogResult.OK)
            {
                FileInfo file = new FileInfo(ofdImport.FileName);

                this.txtImportDirectory.Text = file.DirectoryName;

                // Items hold uppercase dotted extensions, so picking "trace.pcap" gives ".PCAP"
                // and selects index 3; with no match the selection is left as it was.
                for (int i = 0; i < this.cbImportType.Items.Count; i++)
                {
                    if (((listItemValuePair)this.cbImportType.Items[i]).valueItem == file.Extension.ToUpper())
                    {
                        this.cbImportType.SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        private void tabConvert_Click(object sender, EventArgs e)
        {

        }

        private void frmTools_Load(object sender, EventArgs e)
        {
            this._WiresharkDirectory = helperUtilities.getWiresharkDirectory();

            // Built by plain concatenation, so _WiresharkDirectory is expected without a trailing
            // backslash.
            string editcapPath = this._WiresharkDirectory + "\\editcap.exe";

            if (!File.Exists(editcapPath))
            {
                MessageBox.Show("Can't find the Wiresharp editcap.exe file. Wiresharp and utilities must be installed to use these tools.\r\n\r\n" + editcapPath, "Missing Wireshark Utility");
                this.Close();
            }

            // These names must match listItemValuePair's property names for the combo box to show
            // displayItem.
            this.cbImportType.DisplayMember = "displayItem";
            this.cbImportType.ValueMember = "valueItem";

            cbImportType.Items.Add(new listItemValuePair(".BFR", "BFR - Network Instruments Observer V9"));
            cbImportType.Items.Add(new listItemValuePair(".CAP", "CAP - Old Wireshark"));
            cbImportType.Items.Add(new listItemValuePair(".ENC", "ENC - Network Sniffer"));
            cbImportType.Items.Add(new listItemValuePair(".PCAP", "PCAP - Wireshark"));
        }

        private void cbImportType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Checked first so Directory.GetFiles is not called on a missing path.
            if (!Directory.Exists(this.txtImportDirectory.Text))
            {
                MessageBox.Show("Invalid directory");
                return;
            }

            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Convert all files using Wireshark's editcap.exe utility
                //
                // -v - make the output verbose
                // -d - remove duplicate packets

                foreach (string fileName in Directory.GetFiles(this.txtImportDirectory.Text))
                {
                    FileInfo sourceFile = new FileInfo(fileName);

                    // If no type is selected, SelectedItem is null and reading valueItem throws,
                    // which the catch below reports.
                    if (sourceFile.Extension.ToUpper() ==
                        ((listItemValuePair)this.cbImportType.SelectedItem).valueItem)
                    {
                        string extraOptions = "";

                        if (cbToolRemoveDups.Checked)
                        {
                            extraOptions = " -d ";
                        }
                        // With duplicates removed, source C:\in\a.enc and currentDirectory C:\out,
                        // this yields: -v  -d   -F libpcap "C:\in\a.enc" "C:\out\a.pcap".
                        string arguments =
                            "-v " + extraOptions + " -F libpcap " + "\"" +
                            sourceFile + "\"" + " " + "\"" +
                            currentDirectory + "\\" +
                            (Path.ChangeExtension(sourceFile.Name, ".pcap") + "\"");

                        Process editcap = new Process();
                        editcap.StartInfo.FileName = _WiresharkDirectory + "\\editcap.exe";
                        editcap.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        editcap.StartInfo.Arguments = arguments;

                        tsslTools.Text = "Processing: " + sourceFile.Name;
                        editcap.Start();

                        TimeSpan elapsedTime;

                        // Polls every 250 ms, with DoEvents keeping the form repainting and the
                        // elapsed-time label updating while editcap runs.
                        while (!editcap.HasExited)
                        {
                            elapsedTime = System.DateTime.Now.Subtract(editcap.StartTime);

                            tsslTools.Text = "Processing " + sourceFile.Name + " Time: " + elapsedTime.TotalSeconds.ToString("0.0");

                            Application.DoEvents();

                            Thread.Sleep(250);

                            // Kill ends the process after 60 seconds; the next HasExited check
                            // then ends the loop.
                            if (elapsedTime.TotalSeconds > 60)
                            {
                                editcap.Kill();

                                MessageBox.Show("Conversion of " + 
                                    sourceFile.Name + 
                                    " ran more than 60 seconds. Process ended. Click to continue", "Processing Time Exceeded");
                            }
                        }

                        this.tsslTools.Text = "";

                        Application.DoEvents();

                        // ExitCode is read only after the process has exited; a nonzero code shows
                        // a message and the loop moves on to the next file.
                        if (editcap.ExitCode != 0)
                        {
                            // editcap failed to run.
                            MessageBox.Show("Conversion of " +
                                sourceFile.Name +
                                " failed. ExitCode: " + editcap.ExitCode +
                                " Click to continue", "Processing Error");
                        }

                        editcap.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the whole batch; files already converted stay in place.
                MessageBox.Show("Error importing files: " + ex.Message, "Import Errors");
            }

            // Runs on both success and failure, restoring the cursor and closing the form.
            this.Cursor = Cursors.Default;
            this.tsslTools.Text = "";
            this.Close();
        }

        private void cbToolRemoveDups_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
