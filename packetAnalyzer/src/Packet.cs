/*
 * Turns captured packet payloads into short labelled text and groups packets into per-conversation
 * statistics. decode chooses a label from the port pair: HTTP ports first, then the Oracle port
 * with a byte-level header parse, then an operating-system port name, then configured server
 * ports, else Unknown, and renders payload bytes as printable ASCII. ConversationProcessor's
 * processPacket override folds each packet into two lists, one keyed by IP pair and protocol and
 * one also keyed by ports, adding bytes, packets, timings and TCP handshake latency.
 * ConversationProcessorCache keeps one processor per trace path and forwards its progress events
 * through static events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using PacketDotNet;
using System.Data;
using System.IO;

namespace packetAnalyzer
{
    public static class decode
    {
        /// <summary>
        /// Checks run in a fixed order, so the first match wins. Example: fromPort 1521, toPort 80
        /// gives "HTTP: ...", not Oracle. An empty wkpName is the signal that the operating system
        /// has no name for the port, and only then are serverPorts consulted.
        /// </summary>
        public static string decodeThread(int fromPort, int toPort, byte[] data, string wkpName, int[] serverPorts)
        {
            string output = "";

            //if port is 80 or 8080 then the traffic is HTTP and we'll parse it as such
            if (fromPort == 80 | toPort == 80 | fromPort == 8080 | toPort == 8080)
            {
                output = httpDecode(data);
            }
            else
                // If the port matches a known hard-coded port then use that routine
                if (fromPort == 1521 | toPort == 1521)
            {
                output = oracleDecode(data);
            }
            else if (wkpName != "")  //this is a port number that we know (using the operating systems' mapping)
            {
                output = wkpDecode(data, wkpName);
            }
            else //this is an unknown/random port number check against the list serverPorts variable passed in from configuration
            {
                bool serverDefined = false;
                // A configured port counts when it is either the source or the destination. An
                // empty serverPorts array leaves serverDefined false, so the result is labelled
                // "Unknown".
                foreach (int port in serverPorts)
                {
                    if (fromPort == port | toPort == port)
                    {
                        serverDefined = true;
                        break;
                    }
                }
                if (serverDefined)
                {
                    output = "User Defined: " + simpleClearText(data);
                }
                else
                {
                    output =  "Unknown: " + simpleClearText(data);
                }
            }
            return output;
        }

        /// <summary>
        /// Always decodes with no configured server ports, so unmapped ports are labelled
        /// "Unknown". A maxLength of 0 or less means no limit.
        /// </summary>
        public static string decodeThread(int fromPort, int toPort, byte[] data, string wkpName, int maxLength)
        {
            // Decode with no server ports 
            string output = decodeThread(fromPort, toPort, data, wkpName, new int[] { });
            if (maxLength <= 0)
                return output;
            // Truncation applies to the whole labelled string, label included. Example: maxLength
            // 10 turns "HTTP: GET /index" into "HTTP: GET ".
            if (output.Length > maxLength)
                return output.Substring(0, maxLength);
            return output;
        }

        /// <summary>
        /// Returns the payload as clear text with no label, whatever the ports are.
        /// </summary>
        public static string decodeThread(byte[] data)
        {
            return simpleClearText(data);
        }

        private static string httpDecode(byte[] bytes)
        {
            return "HTTP: " + simpleClearText(bytes);
        }

        private static string wkpDecode(byte[] bytes,string wkpName)
        {
            return wkpName + ": " + simpleClearText(bytes);
        }

        /// <summary>
        /// Produces exactly one character per input byte, so the output length equals the payload
        /// length. Bytes 32 to 126 are kept as ASCII, CR (13) becomes a space, and every other
        /// byte, LF and bytes of 127 or more included, becomes '.'. Example: 'G','E','T',13,10
        /// gives "GET .". A null array gives an empty string.
        /// </summary>
        private static string simpleClearText(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            if (bytes != null)
            {
                foreach (byte b in bytes)
                {
                    if (b >= 32 & b <= 126)
                    {
                        sb.Append((char)b);
                    }
                    else if (b == 13)
                    {
                        sb.Append(" ");
                    }
                    else
                    {
                        sb.Append(".");
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Byte 4 of the payload is read as the Oracle packet type. Payloads of six bytes or fewer
        /// skip the parse and return just "Oracle: ".
        /// </summary>
        private static string oracleDecode(byte[] inBytes)
        {
            string returnString = "Oracle: ";

            string oracleData = "";
            
            //sometimes if the server is really busy we need at least 5 or so bytes to see it called out as an Oracle Packet
            if (inBytes.Length > 5)
            {
                // Type codes not listed here keep the generic "Oracle: " label and add no data
                // text.
                switch (inBytes[4])
                {
                    case 1: returnString = "Oracle Connect: "; break;
                    case 2: returnString = "Oracle Accept: "; break;
                    case 3: returnString = "Oracle Ack: "; break;
                    case 4: returnString = "Oracle Refuse: "; break;
                    case 5: returnString = "Oracle Redirect: "; break;
                    case 6:
                        returnString = "Oracle Data: ";
                        bool isSns = false;

                        // A data packet needs at least 14 bytes before offsets 10 to 13 can be
                        // read. A fixed four-byte marker there labels the packet "SNS". Otherwise
                        // bytes 10 and 11 form a big-endian command number. Example: 0x03, 0x5E
                        // gives 3*256+94 = 862, which is SELECT. Unlisted commands keep "Oracle
                        // Data: ".
                        if (inBytes.Length >= 14)
                        {
                            if (inBytes[10] == 0xDE && inBytes[11] == 0xAD && inBytes[12] == 0xBE && inBytes[13] == 0xEF)
                            {
                                isSns = true;
                                oracleData = "SNS";
                            }
                            else
                            {
                                int oracleCommand = inBytes[10] * 256 + inBytes[11];
                                switch (oracleCommand)
                                {
                                    case 862: returnString = "Oracle SELECT: "; break;
                                    case 4457: returnString = "Oracle PLSQL: "; break;
                                    case 4487: returnString = "Oracle PLSQL: "; break;
                                    case 2054: returnString = "Oracle Response data: "; break;
                                    case 4119: returnString = "Oracle Response data: "; break;
                                }
                            }
                        }

                        if (!isSns)
                        {
                            // If it starts with a byte we don't know, we see four null bytes
                            // followed by 0x0101
                            int fourNullStart = 0;
                            // Searches from offset 10 for five zero bytes followed by 0x01 0x01.
                            // The bound of Length-7 keeps i+6 inside the array. With no match,
                            // fourNullStart stays 0.
                            for (int i = 10; i < inBytes.Length - 7; i++)
                            {
                                if (inBytes[i] == 0x00 & inBytes[i+1] == 0x00 & inBytes[i+2] == 0x00 & inBytes[i+3] == 0x00
                                    & inBytes[i+4] == 0x00 & inBytes[i+5] == 0x01 & inBytes[i+6] == 0x01)
                                {
                                    fourNullStart = i;
                                    break;
                                }
                            }

                            // if we're this far we'll see 0x000100
                            int endValue = 0;
                            // From the pattern start, finds the first 00 01 00 triple, keeping i+2
                            // in range with the Length-3 bound. endValue stays 0 when nothing is
                            // found.
                            for (int i = fourNullStart; i < inBytes.Length - 3; i++)
                            {
                                if (inBytes[i] == 0x00 & inBytes[i + 1] == 0x01 & inBytes[i+2]==0x00)
                                {
                                    endValue = i; break;
                                }
                            }

                            
                            // 4 nulls, 0x0001, at least 1 character in the string
                            if (endValue>fourNullStart+11 & fourNullStart>0)
                            {
                                // Only runs when the pattern was found (fourNullStart is at least
                                // 10, because the scan begins there) and the end marker lies more
                                // than 11 bytes beyond it. That guarantees a copy length of at
                                // least 1. Copying starts 8 bytes past the pattern start and stops
                                // 3 bytes before endValue. Example: fourNullStart 20, endValue 40
                                // copies 9 bytes from offset 28.
                                MemoryStream ms = new MemoryStream();
                                ms.Write(inBytes, fourNullStart + 8, endValue - (fourNullStart + 11));
                                byte[] sqlText = ms.ToArray();
                                oracleData=simpleClearText(sqlText);
                            }
                        }

                        break;
                    case 7: returnString = "Oracle Null: "; break;
                    case 9: returnString = "Oracle Abort: "; break;
                    case 11: returnString = "Oracle Resend: "; break;
                    case 12: returnString = "Oracle Marker: "; break;
                    case 13: returnString = "Oracle Attention: "; break;
                    case 14: returnString = "Oracle Control: "; break;
                    case 19: returnString = "Oracle Highest: "; break;

                }
            }

            // oracleData is empty unless an SNS marker was seen or SQL text was extracted.
            return returnString + oracleData;
        }

        
    }

    // Process a file into lists of conversations, by IP only and by IP and port
    public class ConversationProcessor: PacketProcessor
    {
        // IP traffic only, no ports
        private List<Conversation> _conversationList = new List<Conversation>();

        // TCP and UDP client-server port communication
        private List<Conversation> _conversationListPort = new List<Conversation>();
            
        public List<Conversation> conversationList { get { return _conversationList; } }
        /// <summary>
        /// Calls util.GenericListToDataTable on every read, so the list is converted again on each
        /// access.
        /// </summary>
        public DataTable dtConversationList { get { return util.GenericListToDataTable(_conversationList); } } 
        public List<Conversation> conversationListPort{ get { return _conversationListPort; } }

        public DataTable dtConversationListPort { get { return util.GenericListToDataTable(_conversationListPort); } }


        /// <summary>
        /// Each packet updates both lists. The IP-only list receives ports of 0, so all port pairs
        /// between the same two hosts under one protocol merge into a single conversation.
        /// </summary>
        internal override void processPacket(int ipProtocolNumber, string ip01, string ip02, int port01, int port02, int bytes, byte[] payload, double deltaTime, IpInfo ipInfo,int packetNumber)
        {
            // See if IP only conversations matches up
            updateConversationList(_conversationList, ipProtocolNumber, ip01, 0, ip02, 0, bytes, payload, deltaTime, ipInfo);

            // See if IP + port conversations matches up:
            updateConversationList(_conversationListPort, ipProtocolNumber, ip01, port01, ip02, port02, bytes, payload, deltaTime, ipInfo);
        }

        /// <summary>
        /// Does a linear search that matches a conversation in either orientation, with the
        /// protocol number required to match too. is01 records the direction. Example: with A:1000
        /// to B:80 stored, a packet from B:80 to A:1000 hits the second branch, sets is01 to false,
        /// and is counted in bytes02 and packets02.
        /// </summary>
        private void updateConversationList(List<Conversation> convList, int ipProtocolNumber, string ip01, int port01, string ip02, int port02, int bytes, byte[] payload, double deltaTime, IpInfo ipInfo)
        {
            // find where (if anywhere) in the conversationlist the conversation exists
            int foundList = -1;

            // we need to know if 01>02 or 02>01
            bool is01 = true;

            for (int i = 0; i < convList.Count(); i++)
            {
                if (convList[i].IP01 == ip01 & convList[i].IP02 == ip02 & convList[i].port01 == port01 & convList[i].port02 == port02 & convList[i].ipProtocolNumber == ipProtocolNumber)
                {
                    foundList = i; is01 = true; break;
                }
                else if (convList[i].IP01 == ip02 & convList[i].IP02 == ip01 & convList[i].port01 == port02 & convList[i].port02 == port01 & convList[i].ipProtocolNumber == ipProtocolNumber)
                {
                    foundList = i; is01 = false; break;
                }
            }

            // The sender of the first packet seen becomes side 01. All four timestamps start at
            // this packet's time.
            if (foundList == -1) // this is the first packet in the conversation
            {
                Conversation c = new Conversation();
                c.bytes01 = bytes;
                c.bytes02 = 0;
                c.IP01 = ip01;
                c.IP02 = ip02;
                c.port01 = port01;
                c.port02 = port02;
                c.ipProtocolNumber = ipProtocolNumber;
                c.packets01 = 1;
                c.packets02 = 0;
                c.ipStart = deltaTime;
                c.appStart = deltaTime;
                c.ipEnd = deltaTime;
                c.appEnd = deltaTime;
                c.payloadSeen = payload.Length > 0;
                // The first packet can seed either handshake time. A bare SYN sets tcpSYNTime. A
                // SYN-ACK sets tcpSYNACKTime, which happens when the capture begins mid-handshake.
                if (ipProtocolNumber == (int)ProtocolType.Tcp && c.tcpSYNTime == -1)
                {
                    if (ipInfo.Syn && !ipInfo.Ack)
                    {
                        c.tcpSYNTime = deltaTime;
                    }
                    else if (ipInfo.Syn && ipInfo.Ack)
                    {
                        c.tcpSYNACKTime = deltaTime;
                    }
                }

                convList.Add(c);
            }
            else  // We'll be updating an existing conversation (only End times, packets/bytes, Start/end latency stuff
            {
                Conversation c = convList[foundList];
                if (is01)
                {
                    c.bytes01 = c.bytes01 + bytes;
                    c.packets01++;
                }
                else
                {
                    c.bytes02 = c.bytes02 + bytes;
                    c.packets02++;
                }
                c.ipEnd = deltaTime;
                // Packets with no payload move only ipEnd, so appStart and appEnd track the first
                // and last packets that carried data.
                if (payload.Length > 0)
                {
                    if (!c.payloadSeen)
                        c.appStart = deltaTime;
                    c.payloadSeen = true;
                    c.appEnd = deltaTime;
                }

                // Works as a small state machine that runs until latency is set: record the SYN,
                // then the SYN-ACK, then the next ACK computes latency. Example: SYN at 0.000,
                // SYN-ACK at 0.030, ACK at 0.035 gives m1 0.030 and m2 0.005, so latency is 0.030.
                // After that, latency no longer equals -1 and this block is skipped.
                if (ipProtocolNumber == (int)ProtocolType.Tcp && c.latency == -1)
                {
                    if (c.tcpSYNTime == -1)
                    {
                        if (ipInfo.Syn && !ipInfo.Ack)
                        {
                            c.tcpSYNTime = deltaTime;
                        }
                    }
                    else if (c.tcpSYNACKTime == -1)
                    {
                        if (ipInfo.Syn && ipInfo.Ack)
                        {
                            c.tcpSYNACKTime = deltaTime;
                        }
                    }
                    else if (ipInfo.Ack)
                    {
                        // latency is the larger of the two legs of the 3 way handshake
                        double m1 = (c.tcpSYNACKTime - c.tcpSYNTime);
                        double m2 = (deltaTime - c.tcpSYNACKTime);

                        if (m1 > m2)
                        {
                            c.latency = m1;
                        }
                        else
                        {
                            c.latency = m2;
                        }
                    }
                }

                convList[foundList] = c;
            }
        }
    }

    /// <summary>
    /// Cached processors are matched by exact path string. Two different spellings of the same
    /// file's path therefore get separate entries.
    /// </summary>
    public static class ConversationProcessorCache
    {
        private static List<ConversationProcessorCacheItem> _cache = new List<ConversationProcessorCacheItem>();

        public static void clear()
        {
            _cache.Clear();
        }

        /// <summary>
        /// Holds a processor with its path. fileUpdateTimestamp is the file's last write time when
        /// the file exists, and the construction time otherwise.
        /// </summary>
        private class ConversationProcessorCacheItem
        {
            public ConversationProcessor conversationProcessor;
            public string traceFile = "";
            public DateTime fileUpdateTimestamp = DateTime.Now;
            public DateTime creationTimestamp = DateTime.Now;

            public ConversationProcessorCacheItem(string traceFile, ConversationProcessor conversationProcessor)
            {
                this.traceFile = traceFile;
                this.conversationProcessor = conversationProcessor;
                if (System.IO.File.Exists(traceFile))
                {
                    fileUpdateTimestamp = System.IO.File.GetLastWriteTime(traceFile);
                }
            }

            /// <summary>
            /// Replaces the processor, resets creationTimestamp to now, and refreshes the file time
            /// only when the file exists.
            /// </summary>
            public void update(string traceFile, ConversationProcessor conversationProcessor)
            {
                this.conversationProcessor = conversationProcessor;
                creationTimestamp = DateTime.Now;
                if (System.IO.File.Exists(traceFile))
                {
                    fileUpdateTimestamp = System.IO.File.GetLastWriteTime(traceFile);
                }
            }
        }

        /// <summary>
        /// Holds the most recently created processor, so abortProcessing sets the flag on that one
        /// only.
        /// </summary>
        private static ConversationProcessor _cp = new ConversationProcessor();
        public static void abortProcessing()
        {
            _cp.abortProcessing = true;
        }

        /// <summary>
        /// A trace is reprocessed only when it is absent from the cache or forceUpdate is set. The
        /// stored file timestamps play no part in this choice, so a changed file is reprocessed
        /// only when forced. The handlers are attached before processTrace runs, so events raised
        /// during processing reach the static events.
        /// </summary>
        public static ConversationProcessor processTrace(string traceFile, bool forceUpdate)
        {
            ConversationProcessorCacheItem cachedCp = findInCache(traceFile);
            if (cachedCp == null | forceUpdate)
            {

                _cp = new ConversationProcessor();
                _cp.processingMilestone += new EventHandler(cp_processingMilestone);
                _cp.processingComplete += new EventHandler(_cp_processingComplete);

                _cp.processTrace(traceFile);
                if (cachedCp == null)
                {
                    _cache.Add(new ConversationProcessorCacheItem(traceFile, _cp));
                }
                else
                {
                    cachedCp.update(traceFile, _cp);
                }
                return _cp;
            }
            else
            {
                return cachedCp.conversationProcessor;
            }
        }
        /// <summary>
        /// Forwards the event with the processor's own sender and arguments. It is a no-op when
        /// nobody is subscribed.
        /// </summary>
        static void _cp_processingComplete(object sender, EventArgs e)
        {
            if (processingComplete != null)
            {
                processingComplete.Invoke(sender, e);
            }
        }

        static void cp_processingMilestone(object sender, EventArgs e)
        {
            if (processingMilestone != null)
            {
                processingMilestone.Invoke(sender, e);
            }
        }

        /// <summary>
        /// Returns the first entry whose path string is equal, or null when none matches.
        /// </summary>
        private static ConversationProcessorCacheItem findInCache(string traceFile)
        {
            foreach (ConversationProcessorCacheItem cpci in _cache)
            {
                if (cpci.traceFile == traceFile)
                {
                    return cpci;
                }
            }
            return null;
        }

        public static event EventHandler processingMilestone;
        public static event EventHandler processingComplete;
    }

    /// <summary>
    /// Side 01 is whichever endpoint sent the first packet seen. The 01 and 02 counters split bytes
    /// and packets by direction.
    /// </summary>
    public class Conversation
    {
        public int ipProtocolNumber;
        public int port01;
        public int port02;
        public int bytes01;
        public int bytes02;
        public int packets01;
        public int packets02;
        // First syn or packet when not TCP or UDP
        public double ipStart;
        // Last ACK or packet when not TCP or UDP
        public double ipEnd;
        // First Payload packet (TCP or UDP only without SYN)
        public double appStart;
        // Last Payload Packet (TCP or UDP only)
        public double appEnd;


        /// <summary>
        /// Derived on each read from ipProtocolNumber through util.toIPProtocol.
        /// </summary>
        public string ipProtocol { get { return util.toIPProtocol(ipProtocolNumber); } }
        public string IP01 = "";
        public string IP02 = "";

        // Latency is two way latency across the network
        public double latency = -1;

        // Helper members (not needed for insert into report tables, used to calculate latency from initial packet)
        internal double tcpSYNTime = -1;
        /// <summary>
        /// A value of -1 means the SYN-ACK has not been seen yet. Latency is computed only after
        /// both handshake times hold real values.
        /// </summary>
        internal double tcpSYNACKTime = -1;
        /// <summary>
        /// Stays false until a packet with payload arrives, so the first such packet can move
        /// appStart from the conversation's first packet time to its own time.
        /// </summary>
        internal bool payloadSeen;
    }
}
