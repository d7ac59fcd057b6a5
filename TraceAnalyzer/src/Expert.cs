using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Text;
using packetAnalyzer;

namespace lupinCommon
{
    /// <summary>
    /// Builds the expert report: one conversationExpert per host-pair conversation, filled from the
    /// turns between the two hosts, with a hint for every threshold that the conversation passes.
    /// A value equal to its threshold raises no hint.
    /// </summary>
    public class Expert
    {
        private const int _hintClientDelay = 1;
        private const int _hintDataTransfered = 2;
        private const int _hintTurns = 3;
        private const int _hintHTTPConnections = 4;
        private const int _hintTierDelay = 5;
        private const int _hintUncompressedText = 6;

        // Trace times have microsecond resolution, but a delta taken from epoch seconds carries
        // noise: 0.2 s after second 1700000000 comes back as 0.20000005. Delays are rounded to the
        // microsecond before they are compared, so a delay equal to its threshold raises no hint.
        private const int _timeDecimals = 6;

        // Seconds from a response's last data to the next request's first data on one connection.
        public double maxClientDelay = 0.5;
        // Bytes of both directions.
        public int maxConversationDataTransfered = 1000000;
        // Sum of the turns' appTurnWeight.
        public int maxConversationTurns = 100;
        public int maxHTTPConnections = 6;
        // Seconds from a request's last data to its response's first data.
        public double maxTierDelay = 1.0;
        // Bytes of one text response body sent without Content-Encoding.
        public int maxUncompressedText = 10000;

        public List<conversationExpert> analyze(TurnProcessor t, ConversationProcessor cp)
        {
            List<conversationExpert> cList = new List<conversationExpert>();
            foreach (Conversation c in cp.conversationList)
            {
                cList.Add(this.analyzeConversation(t.Turns, c));
            }
            return cList;
        }

        /// <summary>
        /// A turn belongs to the conversation when its hosts are the conversation's hosts, in
        /// either direction, over the same IP protocol. HTTP connections are the distinct request
        /// ports of turns whose response starts with "HTTP/", whatever the server port.
        /// </summary>
        private conversationExpert analyzeConversation(List<Turn> turns, Conversation c)
        {
            conversationExpert ce = new conversationExpert();
            ce.IP01 = c.IP01;
            ce.IP02 = c.IP02;
            ce.bytes = (long)c.bytes01 + c.bytes02;
            ce.duration = c.ipEnd - c.ipStart;

            List<int> httpRequestPorts = new List<int>();
            // The previous turn of each connection, keyed by "request port:response port".
            Dictionary<string, Turn> lastTurnOfConnection = new Dictionary<string, Turn>();
            double largestClientDelay = 0;
            int clientDelayPort = 0;
            double largestTierDelay = 0;
            int tierDelayPort = 0;
            int largestText = 0;
            string largestTextType = "";
            int textResponsesOver = 0;

            foreach (Turn turn in turns)
            {
                if (turn.ipProtocolNumber != c.ipProtocolNumber)
                    continue;
                if (!(turn.requestIP == c.IP01 && turn.responseIP == c.IP02) && !(turn.requestIP == c.IP02 && turn.responseIP == c.IP01))
                    continue;

                ce.appTurnsWeighted += turn.appTurnWeight;
                ce.totalTurnDuration += turn.getTotalIpDuration();

                if (!ce.backendPorts.Contains(turn.responsePort))
                {
                    ce.backendPorts.Add(turn.responsePort);
                }
                if (!string.IsNullOrEmpty(turn.wkpName) && !ce.wkpName.Contains(turn.wkpName))
                {
                    ce.wkpName.Add(turn.wkpName);
                }
                if (ce.slRequestPort.ContainsKey(turn.requestPort))
                {
                    ce.slRequestPort[turn.requestPort] = (int)ce.slRequestPort[turn.requestPort] + 1;
                }
                else
                {
                    ce.slRequestPort.Add(turn.requestPort, 1);
                }

                // Client delay needs data on both sides: the previous turn's response and this
                // turn's request. ICMP turns (ports 0 and -1) are skipped, since the gap between
                // pings is not a client delay.
                string connection = turn.requestPort.ToString() + ":" + turn.responsePort.ToString();
                Turn previous;
                if (turn.requestPort > 0 && lastTurnOfConnection.TryGetValue(connection, out previous)
                    && previous.responsePayloadBytes > 0 && turn.requestPayloadBytes > 0)
                {
                    double clientDelay = Math.Round(turn.requestAppStart - previous.responseAppEnd, _timeDecimals);
                    if (clientDelay > largestClientDelay)
                    {
                        largestClientDelay = clientDelay;
                        clientDelayPort = turn.requestPort;
                    }
                }
                lastTurnOfConnection[connection] = turn;

                // Tier delay needs data on both sides too: a turn opened by a bare ACK has no
                // request, so its response would be measured from time 0.
                double tierDelay = Math.Round(turn.getBackendAppDuration(), _timeDecimals);
                if (turn.requestPayloadBytes > 0 && turn.responsePayloadBytes > 0 && tierDelay > largestTierDelay)
                {
                    largestTierDelay = tierDelay;
                    tierDelayPort = turn.responsePort;
                }

                byte[] payload = turn.getResponsePayload();
                if (!isHTTPResponse(payload))
                    continue;

                if (!httpRequestPorts.Contains(turn.requestPort))
                {
                    httpRequestPorts.Add(turn.requestPort);
                }

                int headerLength = httpHeaderLength(payload);
                // Without the blank line the status line is read from the first 1000 bytes.
                string header = Encoding.ASCII.GetString(payload, 0, headerLength > 0 ? headerLength : Math.Min(payload.Length, 1000));
                string[] lines = header.Split('\n');
                string[] statusLine = lines[0].Trim().Split(' ');
                int statusCode;
                if (statusLine.Length > 1 && int.TryParse(statusLine[1], out statusCode))
                {
                    if (ce.slResponseStatusCode.ContainsKey(statusCode))
                    {
                        ce.slResponseStatusCode[statusCode] = (int)ce.slResponseStatusCode[statusCode] + 1;
                    }
                    else
                    {
                        ce.slResponseStatusCode.Add(statusCode, 1);
                    }
                }

                if (headerLength <= 0)
                    continue;

                string contentType = "";
                bool isEncoded = false;
                for (int i = 1; i < lines.Length; i++)
                {
                    int colon = lines[i].IndexOf(':');
                    if (colon < 0)
                        continue;
                    string name = lines[i].Substring(0, colon).Trim();
                    if (string.Equals(name, "Content-Type", StringComparison.OrdinalIgnoreCase))
                    {
                        contentType = lines[i].Substring(colon + 1).Trim().ToLowerInvariant();
                    }
                    else if (string.Equals(name, "Content-Encoding", StringComparison.OrdinalIgnoreCase))
                    {
                        isEncoded = true;
                    }
                }

                // responsePayloadBytes counts on past the stored payload's 50000-byte cap, so a
                // large body is measured in full.
                int bodyLength = turn.responsePayloadBytes - headerLength;
                if (!isEncoded && isTextContentType(contentType) && bodyLength > this.maxUncompressedText)
                {
                    textResponsesOver++;
                    if (bodyLength > largestText)
                    {
                        largestText = bodyLength;
                        largestTextType = contentType;
                    }
                }
            }

            if (largestClientDelay > this.maxClientDelay)
            {
                addHint(ce, _hintClientDelay, "Client delay of " + seconds(largestClientDelay) + " s between a response and the next request on port " + clientDelayPort.ToString()
                    + " is over the threshold of " + seconds(this.maxClientDelay) + " s.");
            }
            if (ce.bytes > this.maxConversationDataTransfered)
            {
                addHint(ce, _hintDataTransfered, "Data transferred of " + ce.bytes.ToString("N0") + " bytes is over the threshold of " + this.maxConversationDataTransfered.ToString("N0") + " bytes.");
            }
            if (ce.appTurnsWeighted > this.maxConversationTurns)
            {
                addHint(ce, _hintTurns, "Application turns (weighted) of " + ce.appTurnsWeighted.ToString("N0") + " are over the threshold of " + this.maxConversationTurns.ToString("N0") + " turns.");
            }
            if (httpRequestPorts.Count > this.maxHTTPConnections)
            {
                addHint(ce, _hintHTTPConnections, "HTTP connections of " + httpRequestPorts.Count.ToString("N0") + " are over the threshold of " + this.maxHTTPConnections.ToString("N0") + " connections.");
            }
            if (largestTierDelay > this.maxTierDelay)
            {
                addHint(ce, _hintTierDelay, "Tier delay of " + seconds(largestTierDelay) + " s between a request and its response on server port " + tierDelayPort.ToString()
                    + " is over the threshold of " + seconds(this.maxTierDelay) + " s.");
            }
            if (textResponsesOver > 0)
            {
                addHint(ce, _hintUncompressedText, "Uncompressed text response of " + largestText.ToString("N0") + " bytes (" + WebUtility.HtmlEncode(largestTextType) + ") is over the threshold of "
                    + this.maxUncompressedText.ToString("N0") + " bytes; " + textResponsesOver.ToString("N0") + " response(s) over it have no Content-Encoding.");
            }

            return ce;
        }

        private static void addHint(conversationExpert ce, int id, string description)
        {
            expertHint eh = new expertHint();
            eh.ID = id;
            eh.description = description;
            ce.expertHints.Add(eh);
        }

        private static string seconds(double value)
        {
            return value.ToString("0.000###");
        }

        private static bool isHTTPResponse(byte[] payload)
        {
            return payload.Length >= 5 && payload[0] == 'H' && payload[1] == 'T' && payload[2] == 'T' && payload[3] == 'P' && payload[4] == '/';
        }

        /// <summary>
        /// Length of the headers including the blank line that ends them ("\r\n\r\n" or "\n\n"),
        /// or -1 when the payload holds no blank line.
        /// </summary>
        private static int httpHeaderLength(byte[] payload)
        {
            for (int i = 0; i < payload.Length - 1; i++)
            {
                if (payload[i] == '\n' && payload[i + 1] == '\n')
                    return i + 2;
                if (payload[i] == '\n' && payload[i + 1] == '\r' && i + 2 < payload.Length && payload[i + 2] == '\n')
                    return i + 3;
            }
            return -1;
        }

        private static bool isTextContentType(string contentType)
        {
            return contentType.Contains("text") || contentType.Contains("json") || contentType.Contains("xml") || contentType.Contains("javascript");
        }
    }

    /// <summary>
    /// The expert report of one host-pair conversation. The two SortedLists map int keys to int
    /// counts: request port to turns, and HTTP status code to responses.
    /// </summary>
    public class conversationExpert
    {
        public string IP01 = "";
        public string IP02 = "";
        public int appTurnsWeighted;
        // Server ports of the turns, in the order first seen.
        public List<int> backendPorts = new List<int>();
        public long bytes;
        public List<string> wkpName = new List<string>();
        // Each distinct request port counts as one connection.
        public SortedList slRequestPort = new SortedList();
        // Seconds, summed over the turns from first to last packet.
        public double totalTurnDuration;
        // Seconds from the conversation's first packet to its last.
        public double duration;
        public SortedList slResponseStatusCode = new SortedList();
        public List<expertHint> expertHints = new List<expertHint>();
    }

    /// <summary>
    /// One finding of the expert report; the report prints the ID as E00001.
    /// </summary>
    public class expertHint
    {
        public int ID;
        public string description = "";
    }
}
