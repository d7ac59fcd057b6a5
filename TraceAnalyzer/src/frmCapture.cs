using System;
using System.IO;
using System.Windows.Forms;
using SharpPcap;

namespace TraceAnalyzer
{
    /// <summary>
    /// Captures a new trace with SharpPcap on a chosen NIC, filtered by an optional host and port,
    /// into currentDirectory\captureName.pcap.
    /// </summary>
    public partial class frmCapture : System.Windows.Forms.Form
    {
        private ILiveDevice _device;
        private SharpPcap.LibPcap.CaptureFileWriterDevice _writer;
        private readonly object _writerLock = new object();

        public frmCapture()
        {
            InitializeComponent();
            this.ip = "";
            this.port = "";
            this.NIC = "";
            this.captureName = "";
        }

        /// <summary>
        /// Host filter; given in and read back after the dialog closes.
        /// </summary>
        internal string ip { get; set; }

        /// <summary>
        /// Port filter; given in and read back after the dialog closes.
        /// </summary>
        internal string port { get; set; }

        /// <summary>
        /// Name of the capture device; given in and read back after the dialog closes.
        /// </summary>
        internal string NIC { get; set; }

        /// <summary>
        /// Folder that receives the new trace.
        /// </summary>
        internal string currentDirectory { get; set; }

        /// <summary>
        /// The name of the trace written, without ".pcap"; empty when nothing was captured.
        /// </summary>
        internal string captureName { get; private set; }

        /// <summary>
        /// The capture filter: "host IP and port PORT", each part only when given.
        /// </summary>
        internal static string buildFilter(string ip, string port)
        {
            string host = ip.Trim();
            string portText = port.Trim();
            string filter = "";

            if (host.Length > 0)
            {
                filter = "host " + host;
            }
            if (portText.Length > 0)
            {
                filter += (filter.Length > 0 ? " and " : "") + "port " + portText;
            }
            return filter;
        }

        private void frmCapture_Load(object sender, EventArgs e)
        {
            this.txtIP.Text = this.ip;
            this.txtPort.Text = this.port;
            this.txtCaptureName.Text = "capture_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");

            this.cbNIC.DisplayMember = "displayItem";
            this.cbNIC.ValueMember = "valueItem";
            this.cbNIC.Items.Clear();
            try
            {
                foreach (ILiveDevice device in CaptureDeviceList.Instance)
                {
                    string description = string.IsNullOrEmpty(device.Description) ? device.Name : device.Description + " (" + device.Name + ")";
                    int index = this.cbNIC.Items.Add(new listItemValuePair(device.Name, description));
                    if (device.Name == this.NIC)
                    {
                        this.cbNIC.SelectedIndex = index;
                    }
                }
            }
            catch (Exception ex)
            {
                // Without libpcap (or its rights) there is nothing to capture on.
                helperUtilities.writeToExceptionLog(ex, "");
                this.tsslCapture.Text = "No capture devices: " + ex.Message;
            }

            if (this.cbNIC.SelectedIndex < 0 && this.cbNIC.Items.Count > 0)
            {
                this.cbNIC.SelectedIndex = 0;
            }
            setCapturing(false);
        }

        private void setCapturing(bool capturing)
        {
            this.btnStart.Enabled = !capturing && this.cbNIC.Items.Count > 0;
            this.btnStop.Enabled = capturing;
            this.cbNIC.Enabled = !capturing;
            this.txtIP.Enabled = !capturing;
            this.txtPort.Enabled = !capturing;
            this.txtCaptureName.Enabled = !capturing;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            string name = this.txtCaptureName.Text.Trim();
            // libpcap is native and does not take the "dir\file" spelling (no change on Windows).
            string traceFile = Path.Combine(this.currentDirectory ?? "", name + ".pcap").Replace('\\', Path.DirectorySeparatorChar);

            this.ip = this.txtIP.Text.Trim();
            this.port = this.txtPort.Text.Trim();
            this.NIC = ((listItemValuePair)this.cbNIC.SelectedItem).valueItem;

            try
            {
                this._device = CaptureDeviceList.Instance[this.NIC];
                this._device.Open(DeviceModes.Promiscuous, 1000);

                string filter = buildFilter(this.ip, this.port);
                if (filter.Length > 0)
                {
                    this._device.Filter = filter;
                }

                this._writer = new SharpPcap.LibPcap.CaptureFileWriterDevice(traceFile);
                this._writer.Open(this._device);

                this._device.OnPacketArrival += device_OnPacketArrival;
                this._device.StartCapture();
            }
            catch (Exception ex)
            {
                helperUtilities.writeToExceptionLog(ex, traceFile);
                closeCapture();
                MessageBox.Show("The capture could not start: " + ex.Message, "Capture Error");
                return;
            }

            this.captureName = name;
            this.tsslCapture.Text = "Capturing to " + traceFile;
            setCapturing(true);
        }

        /// <summary>
        /// Runs on SharpPcap's capture thread.
        /// </summary>
        private void device_OnPacketArrival(object sender, PacketCapture e)
        {
            RawCapture raw = e.GetPacket();
            lock (this._writerLock)
            {
                if (this._writer != null)
                {
                    this._writer.Write(raw);
                }
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            closeCapture();
            this.tsslCapture.Text = "Captured " + this.captureName + ".pcap";
            setCapturing(false);
        }

        /// <summary>
        /// Stops the capture thread, then closes the device and the file; safe to call when idle.
        /// </summary>
        private void closeCapture()
        {
            if (this._device != null)
            {
                try
                {
                    if (this._device.Started)
                    {
                        this._device.StopCapture();
                    }
                    this._device.OnPacketArrival -= device_OnPacketArrival;
                    this._device.Close();
                }
                catch (Exception ex)
                {
                    helperUtilities.writeToExceptionLog(ex, this.NIC);
                }
                this._device = null;
            }

            lock (this._writerLock)
            {
                if (this._writer != null)
                {
                    this._writer.Close();
                    this._writer = null;
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmCapture_FormClosing(object sender, FormClosingEventArgs e)
        {
            closeCapture();
            // The last entries come back to the main window even when nothing was captured.
            this.ip = this.txtIP.Text.Trim();
            this.port = this.txtPort.Text.Trim();
            if (this.cbNIC.SelectedItem != null)
            {
                this.NIC = ((listItemValuePair)this.cbNIC.SelectedItem).valueItem;
            }
        }
    }
}
