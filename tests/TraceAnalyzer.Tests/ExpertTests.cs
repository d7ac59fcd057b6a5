using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using lupinCommon;
using packetAnalyzer;
using Xunit;

namespace TraceAnalyzer.Tests
{
    public class ExpertTests
    {
        // http.pcap: 192.0.2.10:50000 -> 192.0.2.20:80 (handshake, "GET /" at 0.2, "200 OK" with a
        // 1213-byte text/html body at 0.5, "GET /b" at 1.0, "404" at 1.2, last ACK at 1.3) and one
        // UDP exchange with 192.0.2.30:53.
        private static conversationExpert analyzeHttpConversation(Expert e)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "http.pcap");
            TurnProcessor tp = new TurnProcessor();
            tp.processTrace(path);
            ConversationProcessor cp = new ConversationProcessor();
            cp.processTrace(path);

            List<conversationExpert> cList = e.analyze(tp, cp);

            Assert.Equal(2, cList.Count);
            return cList.Single(ce => ce.IP01 == "192.0.2.10" && ce.IP02 == "192.0.2.20");
        }

        [Fact]
        public void analyze_httpTrace_reportsTurnsBytesConnectionsAndStatusCodes()
        {
            conversationExpert ce = analyzeHttpConversation(new Expert());

            // The SYN and the two responses.
            Assert.Equal(3, ce.appTurnsWeighted);
            // Ten frames: six of 54 bytes, the GETs (87, 88) and the responses (1333, 99).
            Assert.Equal(1931, ce.bytes);
            Assert.Equal(new List<int> { 80 }, ce.backendPorts);
            Assert.Equal(50000, (int)Assert.Single(ce.slRequestPort.Keys));
            Assert.Equal(2, ce.slResponseStatusCode.Count);
            Assert.Equal(200, (int)ce.slResponseStatusCode.GetKey(0));
            Assert.Equal(1, (int)ce.slResponseStatusCode.GetByIndex(0));
            Assert.Equal(404, (int)ce.slResponseStatusCode.GetKey(1));
            Assert.Equal(1, (int)ce.slResponseStatusCode.GetByIndex(1));
            // Turns of 0.6 s (SYN to ACK of the 200) and 0.3 s (GET /b to the last ACK) in 1.3 s.
            Assert.Equal(0.9, ce.totalTurnDuration, 3);
            Assert.Equal(1.3, ce.duration, 3);
            // The defaults: the 0.5 s client delay sits at its threshold, the rest under theirs.
            Assert.Empty(ce.expertHints);
        }

        // Each rule with its threshold just under the trace's value (hint) and at it (no hint):
        // 1 client delay 0.5 s (200 ends at 0.5, GET /b at 1.0), 2 data 1931 bytes, 3 weighted
        // turns 3, 4 HTTP connections 1, 5 tier delay 0.3 s (GET at 0.2, 200 at 0.5), 6 uncompressed
        // text/html body of 1213 bytes.
        [Theory]
        [InlineData(1, 0.499, true)]
        [InlineData(1, 0.5, false)]
        [InlineData(2, 1930.0, true)]
        [InlineData(2, 1931.0, false)]
        [InlineData(3, 2.0, true)]
        [InlineData(3, 3.0, false)]
        [InlineData(4, 0.0, true)]
        [InlineData(4, 1.0, false)]
        [InlineData(5, 0.299, true)]
        [InlineData(5, 0.3, false)]
        [InlineData(6, 1212.0, true)]
        [InlineData(6, 1213.0, false)]
        public void analyze_threshold_raisesHintOnlyOverIt(int hintId, double threshold, bool raised)
        {
            Expert e = new Expert();
            e.maxClientDelay = hintId == 1 ? threshold : 1000;
            e.maxConversationDataTransfered = hintId == 2 ? (int)threshold : int.MaxValue;
            e.maxConversationTurns = hintId == 3 ? (int)threshold : int.MaxValue;
            e.maxHTTPConnections = hintId == 4 ? (int)threshold : int.MaxValue;
            e.maxTierDelay = hintId == 5 ? threshold : 1000;
            e.maxUncompressedText = hintId == 6 ? (int)threshold : int.MaxValue;

            conversationExpert ce = analyzeHttpConversation(e);

            Assert.Equal(raised ? new[] { hintId } : new int[0], ce.expertHints.Select(h => h.ID).ToArray());

            // midconn.pcap: a UDP packet at 0 s, then a turn opened by a bare ACK at 10 s with its
            // response at 10.2 s; without request data it has no tier delay.
            if (hintId == 5)
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "midconn.pcap");
                TurnProcessor tp = new TurnProcessor();
                tp.processTrace(path);
                ConversationProcessor cp = new ConversationProcessor();
                cp.processTrace(path);
                Assert.All(e.analyze(tp, cp), c => Assert.Empty(c.expertHints));
            }
        }
    }
}
