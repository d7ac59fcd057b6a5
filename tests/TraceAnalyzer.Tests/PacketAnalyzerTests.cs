/*
 * Tests the packet library directly on small pcap files in the output folder, checking turns,
 * conversations, time-series buckets, port direction rules, payload decoding, the three processor
 * caches, aborting, and unreadable or truncated files. The caches, the port table and options are
 * static, so the assembly attribute makes all tests run one at a time, and tests that change
 * static state undo it in finally blocks. Passing true to processTrace builds a fresh processor
 * instead of returning the cached one.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using packetAnalyzer;
using Xunit;

// The library and the window keep static state (caches, port table, options).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TraceAnalyzer.Tests
{
    public class PacketAnalyzerTests
    {
        /// <summary>
        /// Resolves a trace or data file in the test output folder. MainWindowTests also copies
        /// from these paths.
        /// </summary>
        internal static string trace(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
        }

        // http.pcap: 192.0.2.10:50000 -> 192.0.2.20:80 handshake at 0/0.03/0.1, GET at 0.2, ACK 0.3,
        // 200 OK at 0.5, ACK 0.6, GET /b at 1.0, 404 at 1.2, ACK 1.3; UDP 192.0.2.10:53000 <->
        // 192.0.2.30:53 at 0.05/0.06.
        [Fact]
        public void turnsOfAnHttpExchange()
        {
            // True forces a fresh processing instead of a cached result.
            TurnProcessor t = TurnProcessorCache.processTrace(trace("http.pcap"), true);

            // Every frame counts, the two UDP frames included.
            Assert.Equal(12, t.packets);
            Assert.Equal(3, t.Turns.Count);
            Turn first = t.Turns[0];
            Assert.Equal("192.0.2.10", first.requestIP);
            Assert.Equal("192.0.2.20", first.responseIP);
            Assert.Equal(50000, first.requestPort);
            Assert.Equal(80, first.responsePort);
            Assert.Equal("tcp", first.ipProtocol);
            // 54 × 4 + 87 = 303 bytes on the request side of the first turn.
            Assert.Equal(54 * 4 + 87, first.requestBytes);
            Assert.Equal(1333 + 54, first.responseBytes);
            Assert.Equal(2, first.appTurnWeight);
            Assert.Equal(TurnState.Complete, first.turnState);
            // The first turn runs from the SYN at 0 s to the 200 OK at 0.5 s, and its backend part
            // from the GET at 0.2 s to 0.5 s.
            Assert.Equal(0.5, first.getTotalAppDuration(), 6);
            Assert.Equal(0.3, first.getBackendAppDuration(), 6);
            Assert.Equal(0.6, first.getTotalIpDuration(), 6);
            Assert.Equal(0.2, first.getBackendIpDuration(), 6);
            // Gantt text: start, request end, response start, response end, then the kind.
            Assert.Equal("0.000,0.200,0.500,0.500,FULL", first.getAppGantt());
            Assert.StartsWith("HTTP: HTTP/1.1 200 OK", first.responseDecode);
            Assert.Equal("udp", t.Turns[1].ipProtocol);
            Assert.Equal(53, t.Turns[1].responsePort);
            Assert.StartsWith("HTTP: HTTP/1.1 404", t.Turns[2].responseDecode);
            // Weighted turns: the first turn weighs 2, so three turns count 4.
            Assert.Equal(4, t.appTurns);

            // The same turns as a DataTable, with the state as its name.
            System.Data.DataTable dt = t.dtTurns;
            Assert.Equal(3, dt.Rows.Count);
            Assert.Equal("192.0.2.10", dt.Rows[0]["requestIP"]);
            Assert.Equal(80, dt.Rows[0]["responsePort"]);
            Assert.Equal("Complete", dt.Rows[0]["turnState"]);
        }

        [Fact]
        public void turnStillWaitingForItsResponseIsARequestGantt()
        {
            Turn turn = new Turn();
            turn.requestIpStart = 1;
            turn.requestIpEnd = 1.5;
            turn.turnState = TurnState.Request;

            // A turn still waiting for a response has zero response fields and is marked REQ.
            Assert.Equal("1.000,1.500,0.000,0.000,REQ", turn.getIpGantt());
            Assert.Equal(0.5, turn.getTotalIpDuration(), 6);
            // With no response, it has no backend time.
            Assert.Equal(0, turn.getBackendIpDuration());

            // synretx.pcap: the SYN at 0 s is sent again at 1 s and 3 s; each new SYN completes
            // the turn before it, which got no response.
            TurnProcessor t = TurnProcessorCache.processTrace(trace("synretx.pcap"), true);
            for (int i = 0; i < 2; i++)
            {
                Assert.EndsWith(",REQ", t.Turns[i].getAppGantt());
                Assert.Equal(0, t.Turns[i].getTotalAppDuration(), 6);
                Assert.Equal(0, t.Turns[i].getBackendAppDuration());
            }
        }

        [Fact]
        public void conversationsByHostAndByPort()
        {
            // The host-level list leaves ports at 0, and the port-level list keeps them.
            ConversationProcessor cp = ConversationProcessorCache.processTrace(trace("http.pcap"), true);

            Assert.Equal(2, cp.conversationList.Count);
            Conversation tcp = cp.conversationList[0];
            Assert.Equal(0, tcp.port01);
            Assert.Equal(6, tcp.packets01);
            Assert.Equal(4, tcp.packets02);
            Assert.Equal(0.07, tcp.latency, 6);
            Assert.Equal(0.2, tcp.appStart, 6);
            Assert.Equal("udp", cp.conversationList[1].ipProtocol);
            // UDP gets -1 for latency.
            Assert.Equal(-1, cp.conversationList[1].latency);

            Conversation byPort = cp.conversationListPort[0];
            Assert.Equal(50000, byPort.port01);
            Assert.Equal(80, byPort.port02);
            Assert.Equal(0.07, byPort.latency, 6);
            Assert.Equal(1.3, cp.duration, 6);
            // 1.2 s ends at the 404, without the trailing ACK at 1.3 s.
            Assert.Equal(1.2, cp.durationNoTrailingAck, 6);
        }

        [Fact]
        public void timeSeriesBucketsForTwoBinWidths()
        {
            TimeSeriesProcessor seconds = TimeSeriesProcessorCache.processTrace(trace("http.pcap"), 1, true);
            TimeSeries tcp = seconds.timeSeries.Single(ts => ts.ipProtocolNumber == 6);
            Assert.Equal(new[] { 7, 3 }, tcp.timeBucketList.Select(tb => tb.packets));
            // 54 × 5 + 87 + 1333 = 1690 bytes in the first second.
            Assert.Equal(54 * 5 + 87 + 1333, tcp.timeBucketList[0].bytes);
            Assert.Equal(1, tcp.timeBucketList[1].start);
            Assert.Equal(2, seconds.timeSeries.Single(ts => ts.ipProtocolNumber == 17).timeBucketList[0].packets);

            TimeSeriesProcessor tenths = TimeSeriesProcessorCache.processTrace(trace("http.pcap"), 0.1, true);
            tcp = tenths.timeSeries.Single(ts => ts.ipProtocolNumber == 6);
            // 0.3 s lies on a bin edge and 0.4 s is empty but kept.
            Assert.Equal(new[] { 2, 1, 1, 1, 0, 1, 1, 0, 0, 0, 1, 0, 1, 1 }, tcp.timeBucketList.Select(tb => tb.packets));
            Assert.Equal(30000, tcp.timeBucketList[5].SumTCPWindowSize);
        }

        [Fact]
        public void directionRulesComeInOrder()
        {
            // Loads the known-port table; finally empties ServicePort again, since it is static.
            wellKnownPort.loadData(trace("wellKnownPorts.xml"));
            try
            {
                // A service port wins over a known port.
                wellKnownPort.ServicePort = new int[] { 5000 };
                // A service port decides the direction and leaves no known-port entry.
                Assert.Equal(wellKnownPort.packetDirection.response, wellKnownPort.getWkpDetail(5000, 80, 6).packetDirection);
                Assert.Null(wellKnownPort.getWkpDetail(5000, 80, 6).wkpi);
                wellKnownPort.ServicePort = new int[] { };

                // The same known port on both ends is a request.
                Assert.Equal(wellKnownPort.packetDirection.request, wellKnownPort.getWkpDetail(53, 53, 17).packetDirection);

                // A known port on one end is the server.
                wkpDetail known = wellKnownPort.getWkpDetail(80, 50000, 6);
                Assert.Equal(wellKnownPort.packetDirection.response, known.packetDirection);
                Assert.Equal("HTTP", known.wkpi.Name);
                // The entry for 80 exists only for TCP.
                Assert.Null(wellKnownPort.findPort(80, 17));

                // Else the lower port is the server.
                Assert.Equal(wellKnownPort.packetDirection.response, wellKnownPort.getWkpDetail(40000, 50000, 6).packetDirection);
                // Neither port is known, so the lower port, 40000, is the server whichever end it
                // is on.
                Assert.Equal(wellKnownPort.packetDirection.request, wellKnownPort.getWkpDetail(50000, 40000, 6).packetDirection);
            }
            finally
            {
                wellKnownPort.ServicePort = new int[] { };
            }
        }

        [Theory]
        [InlineData(50000, 80, "", "HTTP: GET\u0001 x")]
        [InlineData(8080, 50000, "", "HTTP: GET\u0001 x")]
        [InlineData(80, 1521, "", "HTTP: GET\u0001 x")]
        [InlineData(50000, 53, "DNS", "DNS: GET\u0001 x")]
        [InlineData(50000, 9000, "", "Unknown: GET\u0001 x")]
        public void decodeLabelsByPort(int fromPort, int toPort, string wkpName, string expected)
        {
            // The 0x01 byte is shown as '.' and the carriage return as a space, giving "GET. x".
            byte[] data = Encoding.ASCII.GetBytes("GET\u0001\rx");
            // 8080 and 80 label as HTTP, even when the other end is 1521. A known-port name such
            // as DNS becomes the label. Anything else is Unknown.
            Assert.Equal(expected.Replace('\u0001', '.'), decode.decodeThread(fromPort, toPort, data, wkpName, 0));
        }

        [Fact]
        public void decodeOracleUserDefinedAndMaxLength()
        {
            byte[] connect = new byte[] { 0, 0, 0, 0, 1, 0 };
            // A 6-byte packet with 1 at offset 4 is a Connect; the same packet one byte shorter
            // has no subtype.
            Assert.Equal("Oracle Connect: ", decode.decodeThread(50000, 1521, connect, "", 0));
            Assert.Equal("Oracle: ", decode.decodeThread(50000, 1521, new byte[] { 0, 0, 0, 0, 1 }, "", 0));
            byte[] select = new byte[14];
            select[4] = 6;
            select[10] = 0x03;
            select[11] = 0x5E;
            Assert.Equal("Oracle SELECT: ", decode.decodeThread(1521, 50000, select, "", 0));

            byte[] text = Encoding.ASCII.GetBytes("hello");
            // An int array lists user-defined ports; the port must match to get that label.
            Assert.Equal("User Defined: hello", decode.decodeThread(50000, 9000, text, "", new int[] { 9000 }));
            Assert.Equal("Unknown: hello", decode.decodeThread(50000, 9000, text, "", new int[] { 9001 }));
            // A positive limit cuts the whole text, label included. A limit of 0, -1 or one longer
            // than the text leaves it whole.
            Assert.Equal("Unkn", decode.decodeThread(50000, 9000, text, "", 4));
            Assert.Equal("Unknown: hello", decode.decodeThread(50000, 9000, text, "", 100));
            Assert.Equal("Unknown: hello", decode.decodeThread(50000, 9000, text, "", -1));
        }

        [Fact]
        public void cachesHitAndForceUpdate()
        {
            string file = trace("http.pcap");
            TurnProcessor t = TurnProcessorCache.processTrace(file, true);
            // False returns the cached instance and true replaces it.
            Assert.Same(t, TurnProcessorCache.processTrace(file, false));
            Assert.NotSame(t, TurnProcessorCache.processTrace(file, true));

            ConversationProcessor cp = ConversationProcessorCache.processTrace(file, true);
            Assert.Same(cp, ConversationProcessorCache.processTrace(file, false));
            Assert.NotSame(cp, ConversationProcessorCache.processTrace(file, true));

            TimeSeriesProcessor ts = TimeSeriesProcessorCache.processTrace(file, 1, true);
            Assert.Same(ts, TimeSeriesProcessorCache.processTrace(file, 1, false));
            // The bin width is part of the cache key, so 0.5 s gets its own processor.
            Assert.NotSame(ts, TimeSeriesProcessorCache.processTrace(file, 0.5, false));
            Assert.NotSame(ts, TimeSeriesProcessorCache.processTrace(file, 1, true));
        }

        [Fact]
        public void abortStopsAtTheMilestone()
        {
            // Aborts all three caches, so each processor stops at its own milestone.
            EventHandler abort = delegate
            {
                TurnProcessorCache.abortProcessing();
                ConversationProcessorCache.abortProcessing();
                TimeSeriesProcessorCache.abortProcessing();
            };
            TurnProcessorCache.processingMilestone += abort;
            ConversationProcessorCache.processingMilestone += abort;
            TimeSeriesProcessorCache.processingMilestone += abort;
            try
            {
                // many.pcap holds 600 UDP packets; the milestone comes at packet 500.
                PacketProcessor[] processors = new PacketProcessor[]
                {
                    TurnProcessorCache.processTrace(trace("many.pcap"), true),
                    ConversationProcessorCache.processTrace(trace("many.pcap"), true),
                    TimeSeriesProcessorCache.processTrace(trace("many.pcap"), 1, true)
                };
                foreach (PacketProcessor p in processors)
                {
                    Assert.True(p.abortProcessing);
                    // Stops at packet 500 with the abort flag set.
                    Assert.Equal(500, p.packets);
                }
                // The conversation records 499 packets while the processor counts 500.
                Assert.Equal(499, ((ConversationProcessor)processors[1]).conversationList[0].packets01);
            }
            finally
            {
                TurnProcessorCache.processingMilestone -= abort;
                ConversationProcessorCache.processingMilestone -= abort;
                TimeSeriesProcessorCache.processingMilestone -= abort;
            }
        }

        [Fact]
        public void fileThatCannotBeOpenedGivesAnEmptyResult()
        {
            bool completed = false;
            TurnProcessor t = new TurnProcessor();
            t.processingComplete += delegate { completed = true; };
            // A file that cannot be opened yields no packets, no turns and no processingComplete
            // event.
            t.processTrace(Path.Combine(Path.GetTempPath(), "no-such-trace.pcap"));

            Assert.Equal(0, t.packets);
            Assert.Empty(t.Turns);
            Assert.False(completed);

            // trunc.pcap: seven records, the last cut short; the read error is counted.
            t.processTrace(trace("trunc.pcap"));
            // The same processor is reused: six full records are counted, the cut record counts as
            // one error, and completion is raised.
            Assert.Equal(6, t.packets);
            Assert.Equal(1, t.packetProcessingErrors);
            Assert.True(completed);
        }
    }
}
