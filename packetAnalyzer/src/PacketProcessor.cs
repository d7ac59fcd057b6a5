/*
 * Reads a capture file record by record through SharpPcap, decodes each record with PacketDotNet
 * and hands TCP, UDP and ICMPv4 packets to a subclass through the abstract processPacket.
 * processTrace drives the loop and keeps the per-trace totals and durations. Before each
 * processPacket call, preprocessPacket updates the shared NodePairs and Ports lists and the time
 * of the last packet with payload. A subclass may override preprocessTrace, which runs before the
 * file is opened. Progress goes out through processingMilestone every 500 records and a finished
 * run through processingComplete, and setting abortProcessing during a run stops the loop at the
 * next record.
 */
using System;
using System.Collections.Generic;
using SharpPcap;

namespace packetAnalyzer
{
    public abstract class PacketProcessor
    {
        // processTrace information 
        private int _packetNumber;
        private int _totalBytes;
        private DateTime _startTime;
        /// <summary>
        /// Difference between the current parsed packet's timestamp and the first parsed packet's,
        /// both as util.PosixTimevalToDouble values; duration returns it, so it follows the last
        /// packet parsed.
        /// </summary>
        private double _deltaTime;
        private double _deltaTimeNoTrailingAck;
        /// <summary>
        /// Counts raw-link-layer records, per-packet exceptions and read errors; unlike the totals
        /// above, processTrace never resets it, so it grows across traces on one instance.
        /// </summary>
        private int _packetProcessingErrors;
        /// <summary>
        /// Subset of _packetProcessingErrors: records whose link layer is Raw, which are counted
        /// but never parsed.
        /// </summary>
        private int _packetLinkLayerErrors;
        private int _totalNonIPPackets;
        /// <summary>
        /// Called once per TCP, UDP or ICMPv4 packet, only from preprocessPacket, after the node
        /// pair, ports and trailing-ACK time are already updated for that packet.
        /// </summary>
        internal abstract void processPacket(int ipProtocolNumber, string ip01, string ip02, int port01, int port02, int bytes, Byte[] payload, double deltaTime, IpInfo ipInfo, int packetNumber);

        /// <summary>
        /// One entry per unordered pair of dotted IPv4 addresses; the live list is returned, so a
        /// reader sees entries added while a trace runs.
        /// </summary>
        private List<NodePair> _NodePairs = new List<NodePair>();
        public List<NodePair> NodePairs { get { return this._NodePairs; } }

        /// <summary>
        /// Each source and destination port seen, once each, in first-seen order; ICMP packets add
        /// 0 or -1 here too.
        /// </summary>
        private List<int> _Ports = new List<int>();
        public List<int> Ports { get { return this._Ports; } }

        public int packets
        {
            get { return this._packetNumber; }
        }
        public int bytes
        {
            get { return this._totalBytes; }
        }
        public DateTime startTime
        {
            get { return this._startTime; }
        }

        public double duration
        {
            get { return this._deltaTime; }
        }

        public double durationNoTrailingAck
        {
            get { return this._deltaTimeNoTrailingAck; }
        }

        public int packetProcessingErrors { get { return this._packetProcessingErrors; } }
        public int packetLinkLayerErrors { get { return this._packetLinkLayerErrors; } }
        public int totalNonIPPacket { get { return this._totalNonIPPackets; } }

        // processTrace supporting stuff
        private string _currentTraceFileName = "";
        public string traceFileName { get { return this._currentTraceFileName; } }
        /// <summary>
        /// Last path segment of the trace name, split on either '/' or '\'.
        /// </summary>
        public string shortTraceFileName { get { return this.getShortTraceFileName(this._currentTraceFileName); } }

        private bool _abortProcessing;
        /// <summary>
        /// processTrace sets this to false at its start, so only a value set while the loop runs
        /// (for example from a processingMilestone handler) stops it.
        /// </summary>
        public bool abortProcessing { get { return this._abortProcessing; } set { this._abortProcessing = value; } }
        
        // licensing stuff
        string _licenseStatus = "";
        public string licenseStatus { get { return this._licenseStatus; } }

        private bool _isLicensed = false;
        public bool islicensed { get { return this._isLicensed; } }

        /// <summary>
        /// Sets the status text and marks the instance licensed, so the guard at the start of
        /// processTrace lets each call through.
        /// </summary>
        private bool checkIsLicenced()
        {
            _licenseStatus = "Freeware Version";
            _isLicensed = true;
            return true;
        }

        public PacketProcessor()
        {
            this.checkIsLicenced();
        }

        /// <summary>
        /// Returns at once without any events when the instance is not licensed or the device
        /// cannot be opened. Packet and byte totals, start time and durations are reset per call,
        /// but the error counters, node pairs and ports keep accumulating across calls on the
        /// same instance.
        /// </summary>
        public void processTrace(string traceFileName)
        {
            if (!this._isLicensed) return;

            this.preprocessTrace(traceFileName);

            // Backslashes become the platform separator, so a path written as traces\a.pcap also
            // opens where the separator is '/'.
            SharpPcap.LibPcap.CaptureFileReaderDevice device = new SharpPcap.LibPcap.CaptureFileReaderDevice(traceFileName.Replace('\\', System.IO.Path.DirectorySeparatorChar));

            // Stored before the open attempt, so traceFileName names the requested file even when
            // opening fails.
            this._currentTraceFileName = traceFileName;

            _packetNumber = 0;
            _totalBytes = 0;
            this._totalNonIPPackets = 0;
            this._startTime = new DateTime();
            this._deltaTime = 0;
            this._deltaTimeNoTrailingAck = 0;

            RawCapture rawPacket;
            PacketCapture capture;
            GetPacketStatus status;
            // -1 marks that no packet has been parsed yet; the first parsed packet replaces it
            // with its own timestamp.
            double t0 = -1;

            this.abortProcessing = false;
            try
            {
                device.Open();
            }
            catch (Exception)
            {
                // Returning here skips processingComplete and leaves the totals at the zeros set
                // above.
                return;
            }
            
            try
            {
                // The loop ends on any status other than PacketRead, which covers both the end of
                // the file and a read error.
                while ((status = device.GetNextPacket(out capture)) == GetPacketStatus.PacketRead)
                {
                    rawPacket = capture.GetPacket();
                    _packetNumber++;
                    // Counts every record read, including raw-link-layer ones, ones that later
                    // fail to parse and the one on which an abort is noticed.
                    _totalBytes += rawPacket.Data.Length;

                    // Fires on records 500, 1000, 1500 and so on, synchronously and before the
                    // abort check, so a handler can set abortProcessing and stop this same record
                    // from being parsed.
                    if (_packetNumber % 500 == 0)
                        if (processingMilestone != null)
                            processingMilestone(this, new EventArgs());

                    // The record is already counted in packets and bytes, but no node pair, port
                    // or processPacket call is made for it.
                    if (this._abortProcessing)
                        break;
                    
                    #region minimize_code
                    try
                    {
                        if (rawPacket.LinkLayerType == PacketDotNet.LinkLayers.Raw)
                        {
                            this._packetProcessingErrors++;
                            this._packetLinkLayerErrors++;
                        }
                        else
                        {
                            PacketDotNet.Packet p = PacketDotNet.Packet.ParsePacket(rawPacket.LinkLayerType, rawPacket.Data);

                            // Start time and t0 come from the first record that parses, not the
                            // first one read; records that threw or had a Raw link layer before it
                            // do not move them.
                            if (t0 == -1)
                            {
                                this._startTime = rawPacket.Timeval.Date.ToLocalTime();
                                t0 = util.PosixTimevalToDouble(rawPacket.Timeval);
                            }
                            // For example, with t0 = 100.25 and this packet at 103.75, the delta
                            // is 3.5; a timestamp earlier than the first gives a negative delta.
                            this._deltaTime = util.PosixTimevalToDouble(rawPacket.Timeval) - t0;

                            if (p.PayloadPacket is PacketDotNet.IPPacket)
                            {
                                PacketDotNet.IPPacket ipPacket = p.Extract<PacketDotNet.IPPacket>();

                                if (ipPacket.PayloadPacket is PacketDotNet.TcpPacket)
                                {
                                    PacketDotNet.TcpPacket tcp = p.Extract<PacketDotNet.TcpPacket>();
                                    byte[] payload = new Byte[0];
                                    // PayloadData is read on both paths; when the checksum fails
                                    // and reading it throws, the payload is cut from the raw TCP
                                    // bytes after the TCP header (DataOffset 32-bit words) instead.
                                    if (tcp.ValidTcpChecksum)
                                    {
                                        payload = tcp.PayloadData;
                                    }
                                    else
                                    {
                                        try
                                        {
                                            payload = tcp.PayloadData;
                                        }
                                        catch
                                        {
                                            payload = util.byteSlicer(tcp.Bytes, tcp.DataOffset * 4, tcp.Bytes.Length - tcp.DataOffset * 4);
                                        }
                                    }

                                    IpInfo ipInfo = new IpInfo();
                                    ipInfo.Ack = tcp.Acknowledgment;
                                    ipInfo.Fin = tcp.Finished;
                                    ipInfo.Psh = tcp.Push;
                                    ipInfo.Rst = tcp.Reset;
                                    ipInfo.Syn = tcp.Synchronize;
                                    ipInfo.Urg = tcp.Urgent;
                                    int windowSize = 0;
                                    // Maps a negative value back into the unsigned 16-bit range,
                                    // for example -1 becomes 65535; non-negative values pass
                                    // through unchanged.
                                    if (tcp.WindowSize < 0)
                                    {
                                        windowSize = 65536 + tcp.WindowSize;
                                    }
                                    else
                                    {
                                        windowSize = tcp.WindowSize;
                                    }
                                    ipInfo.WindowSize = windowSize;

                                    // The byte count passed on is the whole captured frame length,
                                    // link-layer header included, not the IP or TCP length.
                                    this.preprocessPacket((int)PacketDotNet.ProtocolType.Tcp, ipPacket.SourceAddress.ToString(), ipPacket.DestinationAddress.ToString(), tcp.SourcePort, tcp.DestinationPort, rawPacket.Data.Length, payload, this._deltaTime, ipInfo, _packetNumber);
                                }
                                else if (ipPacket.PayloadPacket is PacketDotNet.UdpPacket)
                                {
                                    PacketDotNet.UdpPacket udp = p.Extract<PacketDotNet.UdpPacket>();
                                    // UDP carries no flags, so a fresh IpInfo with default values
                                    // goes along.
                                    this.preprocessPacket((int)PacketDotNet.ProtocolType.Udp, ipPacket.SourceAddress.ToString(), ipPacket.DestinationAddress.ToString(), udp.SourcePort, udp.DestinationPort, rawPacket.Data.Length, udp.PayloadData, this._deltaTime, new IpInfo(), _packetNumber);
                                }
                                else if (ipPacket.PayloadPacket is PacketDotNet.IcmpV4Packet)
                                {
                                    PacketDotNet.IcmpV4Packet ICMPv4 = p.Extract<PacketDotNet.IcmpV4Packet>();
                                    int port = 0;
                                    IpInfo ipInfo = new IpInfo();
                                    // Echo request and reply use port 0 and set the matching flag;
                                    // every other ICMP type uses port -1 as both ports, so it
                                    // still reaches processPacket and adds -1 to Ports.
                                    switch (ICMPv4.TypeCode)
                                    {
                                        case PacketDotNet.IcmpV4TypeCode.EchoReply:
                                            port = 0;
                                            ipInfo.ICMPEchoResponse = true;
                                            break;
                                        case PacketDotNet.IcmpV4TypeCode.EchoRequest:
                                            port = 0;
                                            ipInfo.ICMPEchoRequest = true;
                                            break;
                                        default:
                                            port = -1;
                                            break;
                                    }
                                    this.preprocessPacket((int)PacketDotNet.ProtocolType.Icmp, ipPacket.SourceAddress.ToString(), ipPacket.DestinationAddress.ToString(), port, port, rawPacket.Data.Length, ICMPv4.PayloadData, this._deltaTime, ipInfo, _packetNumber);
                                }
                            }
                            else
                            {
                                // Parsed records whose payload is not IP are counted here and go
                                // no further.
                                this._totalNonIPPackets++;
                            }

                        }

                    }
                    catch (Exception)
                    {
                        // Any exception while parsing or in the subclass's processPacket costs one
                        // error and the loop moves on to the next record.
                        this._packetProcessingErrors++;
                    }
                    #endregion
                }
                // A read error, such as a last record cut short, counts as a processing error.
                if (status == GetPacketStatus.Error)
                    this._packetProcessingErrors++;
            }
            catch (Exception)
            {
                // Reached when reading a record throws, which ends the loop for the rest of the
                // file.
                this._packetProcessingErrors++;
            }
            finally
            {
                // Runs on normal end, abort and read exception alike, so the device is closed
                // before processingComplete is raised.
                device.Close();
            }

            // Raised for completed and aborted runs alike, on the thread that called processTrace.
            if (processingComplete != null)
                processingComplete(this, new EventArgs());

        } // processTrace

        /// <summary>
        /// do some basic processing before passing packet to PacketProcessor
        /// mostly this is dealing with nodePair and Ports setups
        /// </summary>
        /// <param name="ip01"></param>
        /// <param name="ip02"></param>
        /// <param name="port01"></param>
        /// <param name="port02"></param>
        private void preprocessPacket(int ipProtocolNumber, string ip01, string ip02, int port01, int port02, int bytes, Byte[] payload, double deltaTime, IpInfo ipInfo, int packetNumber)
        {
            bool nodePairFound = false;
            // An address that splits into four dotted parts counts as IPv4; IPv6 text, which uses
            // colons, normally fails this and then skips only the node-pair step.
            bool isIp01 = ip01.Split('.').Length == 4;
            bool isIp02 = ip02.Split('.').Length == 4;

            if (isIp01 && isIp02)
            {
                foreach (NodePair np in _NodePairs)
                {
                    if ((np.ip01 == ip01 && np.ip02 == ip02) || (np.ip01 == ip02 && np.ip02 == ip01))
                    {
                        nodePairFound = true;
                        // Start only moves earlier, while end only moves later and only for
                        // packets carrying payload, so pure ACKs never stretch a pair's end.
                        if (np.start > deltaTime) np.start = deltaTime;
                        if (np.end < deltaTime && payload.Length > 0) np.end = deltaTime;
                        break;
                    }
                }

                if (!nodePairFound)
                {
                    // A new pair starts and ends at this packet's time whether or not it has
                    // payload.
                    NodePair np = new NodePair();
                    np.ip01 = ip01;
                    np.ip02 = ip02;
                    np.start = deltaTime;
                    np.end = deltaTime;
                    _NodePairs.Add(np);
                }
            }

            // Linear scan over Ports, repeated for each packet, keeps the list free of duplicates.
            bool isNewPort = true;
            foreach (int port in _Ports)
            {
                if (port01 == port)
                {
                    isNewPort = false;
                    break;
                }
            }
            if (isNewPort)
            {
                _Ports.Add(port01);
            }

            // The flag is reused for the second port; when port02 equals port01 it is found and
            // nothing more is added.
            isNewPort = true;
            foreach (int port in _Ports)
            {
                if (port02 == port)
                {
                    isNewPort = false;
                    break;
                }
            }
            if (isNewPort)
            {
                _Ports.Add(port02);
            }

            if (payload.Length > 0)
            {
                // Keeps the time of the last packet with payload, so durationNoTrailingAck leaves
                // out trailing empty ACKs; it stays 0 when no packet has payload.
                this._deltaTimeNoTrailingAck = deltaTime;
            }

            this.processPacket(ipProtocolNumber, ip01, ip02, port01, port02, bytes, payload, deltaTime, ipInfo, packetNumber);

        }

        /// <summary>
        /// Hook for subclasses, called before the capture device is created and before any totals
        /// are reset.
        /// </summary>
        internal virtual void preprocessTrace(string traceFileName)
        {
        }

        /// <summary>
        /// Both events are raised synchronously from inside processTrace, with this instance as
        /// sender.
        /// </summary>
        public event EventHandler processingMilestone;
        public event EventHandler processingComplete;

        /// <summary>
        /// For example "C:\traces\a.pcap" gives "a.pcap"; a name ending in a separator gives an
        /// empty string.
        /// </summary>
        private string getShortTraceFileName(string traceFileName)
        {

            string[] segments = traceFileName.Split('/', '\\');
            if (segments.Length > 0)
                return segments[segments.Length - 1];
            else
                return traceFileName;

        }
    }
}
