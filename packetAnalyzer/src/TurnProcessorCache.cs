/*
 * Keeps one TurnProcessor per trace path, so asking again for an already processed trace reuses
 * the result instead of reading the file again. processTrace looks the path up by exact string
 * match, runs a fresh processor when the path is new or forceUpdate is set, and stores or replaces
 * the entry. The processor being run is also held in a static field so abortProcessing can reach
 * it, and its progress and completion events are relayed through the class's own static events.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace packetAnalyzer
{
    public static class TurnProcessorCache 
    {
        /// <summary>
        /// Pairs a trace path with the processor run on it and the file's last write time, taken
        /// when that run was cached.
        /// </summary>
        class TurnProcessorCacheItem
        {
            public TurnProcessor turnProcessor;
            public string traceFile = "";
            public DateTime fileUpdateTimestamp = DateTime.Now;
            public DateTime creationTimestamp = DateTime.Now;

            public TurnProcessorCacheItem(string traceFile, TurnProcessor turnProcessor)
            {
                this.traceFile = traceFile;
                this.turnProcessor = turnProcessor;

                if (File.Exists(traceFile))
                    fileUpdateTimestamp = File.GetLastWriteTime(traceFile);
            }

            /// <summary>
            /// Only the processor and timestamps change; the stored traceFile stays as first
            /// cached.
            /// </summary>
            public void update(string traceFile, TurnProcessor turnProcessor)
            {
                this.turnProcessor = turnProcessor;
                creationTimestamp = DateTime.Now;
                if (File.Exists(traceFile))
                    fileUpdateTimestamp = File.GetLastWriteTime(traceFile);
            }
        }

        private static List<TurnProcessorCacheItem> _cache = new List<TurnProcessorCacheItem>();

        public static void clear()
        {
            _cache.Clear();
        }


        /// <summary>
        /// Always the most recently created processor, so abortProcessing affects only that run,
        /// and only while it is running.
        /// </summary>
        static TurnProcessor _tp = new TurnProcessor();
        public static void abortProcessing()
        {
            _tp.abortProcessing = true;
        }

        /// <summary>
        /// Process the trace file, or return the cached result for it
        /// </summary>
        /// <param name="traceFile"></param>
        /// <returns></returns>
        public static TurnProcessor processTrace(string traceFile, bool forceUpdate)
        {
            TurnProcessorCacheItem cacheItem = findInCache(traceFile);
            // Traces that failed to open are cached too, and a changed file is reprocessed only
            // when forceUpdate is true.
            if (cacheItem == null || forceUpdate)
            {
                _tp = new TurnProcessor();
                // Handlers are attached before processTrace because that call raises its events
                // synchronously.
                _tp.processingMilestone += new EventHandler(tp_processingMilestone);
                _tp.processingComplete += new EventHandler(_tp_processingComplete);
                _tp.processTrace(traceFile);
                if (cacheItem == null)
                    _cache.Add(new TurnProcessorCacheItem(traceFile, _tp));
                else
                    cacheItem.update(traceFile, _tp);

                return _tp;
            }
            else
            {
                return cacheItem.turnProcessor;
            }

        }

        /// <summary>
        /// Relays with the processor as sender, so listeners can tell which run completed.
        /// </summary>
        static void _tp_processingComplete(object sender, EventArgs e)
        {
            if (processingComplete != null)
                processingComplete(sender, e);
        }

        static void tp_processingMilestone(object sender, EventArgs e)
        {
            if (processingMilestone != null)
                processingMilestone(sender, e);
        }

        private static TurnProcessorCacheItem findInCache(string traceFile)
        {
            foreach (TurnProcessorCacheItem cacheItem in _cache)
            {
                if (cacheItem.traceFile == traceFile)
                    return cacheItem;
            }

            return null;
        } 
        
        public static event EventHandler processingMilestone;
        public static event EventHandler processingComplete;



    } // class TurnProcessorCache



} // namespace packetAnalyzer
