namespace packetAnalyzer
{
    /// <summary>
    /// TCP flags and window of one packet, and the ICMP echo kind; all false and 0 for UDP.
    /// </summary>
    public class IpInfo
    {
        public bool Ack;
        public bool Fin;
        public bool Psh;
        public bool Rst;
        public bool Syn;
        public bool Urg;
        public int WindowSize;
        public bool ICMPEchoRequest;
        public bool ICMPEchoResponse;
    }
}
