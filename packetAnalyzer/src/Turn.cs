/*
 * Holds one request and response exchange between two endpoints. Packet counts decide whether the
 * turn is a request only, a response only or a full exchange. The duration and Gantt helpers take
 * four edge times, so each public getter runs the same logic over either the IP edges or the
 * application edges. The response payload is decoded to text through decode.decodeThread.
 */
namespace packetAnalyzer
{
	/// <summary>
	/// Classifies a turn as a request, a response, a full exchange or invalid.
	/// </summary>
	public enum TurnDisposition {REQUEST, RESPONSE, FULL, INVALID};
	
	public enum TurnState {Request, Response, Complete};

    /// <summary>
    /// One request and its response between a requester and a responder, with the IP-level edges
    /// (every packet) and the application-level edges (packets with payload) of both halves.
    /// </summary>
    public class Turn
    {
        // Decoded response text shown in the turn grid is cut to this length.
        private const int _maxDecodeLength = 256;

        public int ipProtocolNumber;
        public string ipProtocol { get { return util.toIPProtocol(ipProtocolNumber); } }
        public string requestIP = "";
        public string responseIP = "";
        public int requestPort;
        public int responsePort;
        public int requestBytes;
        public int responseBytes;
        public int requestPackets;
        public int responsePackets;
        public int requestPayloadBytes;
        public int responsePayloadBytes;
        public double requestIpStart;
        public double requestIpEnd;
        public double responseIpStart;
        public double responseIpEnd;
        public double requestAppStart;
        public double requestAppEnd;
        public double responseAppStart;
        public double responseAppEnd;
        public int appTurnWeight;
        public TurnState turnState;
        public int firstPacketNumber;
        public int lastPacketNumber;
        public string wkpName = "";
        public string wkpDescription = "";

        /// <summary>
        /// Both payloads start empty, so the length properties return 0 before any setter runs; the
        /// setters keep the caller's array itself rather than a copy.
        /// </summary>
        private byte[] _requestPayload = new byte[0];
        private byte[] _responsePayload = new byte[0];

        public byte[] getRequestPayload() { return _requestPayload; }
        public void setRequestPayload(byte[] payload) { _requestPayload = payload; }
        public byte[] getResponsePayload() { return _responsePayload; }
        public void setResponsePayload(byte[] payload) { _responsePayload = payload; }
        public int requestPayloadLength { get { return _requestPayload.Length; } }
        public int responsePayloadLength { get { return _responsePayload.Length; } }

        public string responseDecode
        {
            // requestPort is passed as the from port. The overload with a length limit uses no
            // server ports, so a port that is not HTTP, 1521 or a named well-known port is
            // labelled "Unknown". The text is then cut to 256 characters.
            get { return decode.decodeThread(requestPort, responsePort, _responsePayload, wkpName, _maxDecodeLength); }
        }

        /// <summary>
        /// TurnDisposition in the Gantt string's form: REQ while no response came, RSP for a
        /// response without a request, else FULL.
        /// </summary>
        private string ganttType
        {
            get
            {
                // Because this is checked first, a turn with no packets on either side also counts
                // as REQ.
                if (responsePackets == 0)
                    return "REQ";
                return requestPackets == 0 ? "RSP" : "FULL";
            }
        }

        private double totalDuration(double requestStart, double requestEnd, double responseStart, double responseEnd)
        {
            // For example, a FULL turn with a request from 1.000 to 1.200 and a response from
            // 1.500 to 1.900 has a total of 0.900 and a backend time of 0.300.
            switch (ganttType)
            {
                case "REQ": return requestEnd - requestStart;
                case "RSP": return responseEnd - responseStart;
                default: return responseEnd - requestStart;
            }
        }

        private double backendDuration(double requestEnd, double responseStart)
        {
            // The backend time is the gap between the end of the request and the start of the
            // response. It is 0 for a one-sided turn, and negative if the two halves overlap.
            return ganttType == "FULL" ? responseStart - requestEnd : 0;
        }

        private string gantt(double requestStart, double requestEnd, double responseStart, double responseEnd)
        {
            // Produces a string such as "1.000,1.200,1.500,1.900,FULL", with three decimals for
            // each time and the turn type last.
            return requestStart.ToString("0.000") + "," + requestEnd.ToString("0.000") + "," + responseStart.ToString("0.000") + "," + responseEnd.ToString("0.000") + "," + ganttType;
        }

        /// <summary>
        /// The Ip getters use edges from every packet, while the App getters use only the edges of
        /// packets that carried payload.
        /// </summary>
        public double getTotalIpDuration() { return totalDuration(requestIpStart, requestIpEnd, responseIpStart, responseIpEnd); }
        public double getBackendIpDuration() { return backendDuration(requestIpEnd, responseIpStart); }
        public double getTotalAppDuration() { return totalDuration(requestAppStart, requestAppEnd, responseAppStart, responseAppEnd); }
        public double getBackendAppDuration() { return backendDuration(requestAppEnd, responseAppStart); }
        public string getIpGantt() { return gantt(requestIpStart, requestIpEnd, responseIpStart, responseIpEnd); }
        public string getAppGantt() { return gantt(requestAppStart, requestAppEnd, responseAppStart, responseAppEnd); }
    }
}
