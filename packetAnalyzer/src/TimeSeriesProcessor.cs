using System;
using System.Collections.Generic;

namespace packetAnalyzer
{
    /// <summary>
    /// Sorts packets into one time series per protocol and unordered IP pair, in buckets of
    /// binSeconds counted from the start of the trace.
    /// </summary>
    public class TimeSeriesProcessor : PacketProcessor
    {
        private double _binSeconds;
        public double binSeconds { get { return this._binSeconds; } }

        private List<TimeSeries> _timeSeries = new List<TimeSeries>();
        public List<TimeSeries> timeSeries { get { return this._timeSeries; } }

        public TimeSeriesProcessor(double binSeconds)
        {
            this._binSeconds = binSeconds;
        }

        /// <summary>
        /// Buckets between the series' packets are kept as zeros, so a graph drops to 0 where the
        /// pair was silent.
        /// </summary>
        internal override void processPacket(int ipProtocolNumber, string ip01, string ip02, int port01, int port02, int bytes, Byte[] payload, double deltaTime, IpInfo ipInfo, int packetNumber)
        {
            TimeSeries series = null;
            foreach (TimeSeries ts in this._timeSeries)
            {
                if (ts.ipProtocolNumber == ipProtocolNumber && ((ts.IP01 == ip01 && ts.IP02 == ip02) || (ts.IP01 == ip02 && ts.IP02 == ip01)))
                {
                    series = ts;
                    break;
                }
            }
            if (series == null)
            {
                series = new TimeSeries();
                series.ipProtocolNumber = ipProtocolNumber;
                series.IP01 = ip01;
                series.IP02 = ip02;
                this._timeSeries.Add(series);
            }

            // Capture times are whole microseconds: rounding drops the error that subtracting two
            // absolute times leaves, and the small offset keeps a time on a bin edge, such as 0.3 s
            // in 0.1 s bins, in the bin that starts there despite floating point division.
            int index = (int)Math.Floor(Math.Round(deltaTime, 6) / this._binSeconds + 1e-9);
            while (series.timeBucketList.Count <= index)
            {
                TimeBucket tb = new TimeBucket();
                tb.start = series.timeBucketList.Count * this._binSeconds;
                series.timeBucketList.Add(tb);
            }
            TimeBucket bucket = series.timeBucketList[index];
            bucket.bytes += bytes;
            bucket.packets++;
            bucket.SumTCPWindowSize += ipInfo.WindowSize;
        }
    }

    /// <summary>
    /// The buckets of one protocol between two hosts, in either direction.
    /// </summary>
    public class TimeSeries
    {
        public string IP01 = "";
        public string IP02 = "";
        public int ipProtocolNumber;
        public List<TimeBucket> timeBucketList = new List<TimeBucket>();
    }

    /// <summary>
    /// Totals of one bin; start is in seconds from the start of the trace.
    /// </summary>
    public class TimeBucket
    {
        public double start;
        public int bytes;
        public int packets;
        public long SumTCPWindowSize;
    }

    /// <summary>
    /// Cache keyed by the exact trace file path string and the bin width, in the shape of
    /// ConversationProcessorCache.
    /// </summary>
    public static class TimeSeriesProcessorCache
    {
        private static List<TimeSeriesProcessor> _cache = new List<TimeSeriesProcessor>();

        private static TimeSeriesProcessor _tsp = new TimeSeriesProcessor(1);
        /// <summary>
        /// Sets the flag only on the processor most recently started by processTrace.
        /// </summary>
        public static void abortProcessing()
        {
            _tsp.abortProcessing = true;
        }

        public static TimeSeriesProcessor processTrace(string traceFile, double binSeconds, bool forceUpdate)
        {
            TimeSeriesProcessor cached = null;
            foreach (TimeSeriesProcessor tsp in _cache)
            {
                if (tsp.traceFileName == traceFile && tsp.binSeconds == binSeconds)
                {
                    cached = tsp;
                    break;
                }
            }
            if (cached != null && !forceUpdate)
            {
                return cached;
            }

            _tsp = new TimeSeriesProcessor(binSeconds);
            _tsp.processingMilestone += new EventHandler(tsp_processingMilestone);
            _tsp.processTrace(traceFile);
            _cache.Remove(cached);
            _cache.Add(_tsp);
            return _tsp;
        }

        static void tsp_processingMilestone(object sender, EventArgs e)
        {
            if (processingMilestone != null)
            {
                processingMilestone.Invoke(sender, e);
            }
        }

        public static event EventHandler processingMilestone;
    }
}
