using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using ZedGraph;

namespace TraceAnalyzer
{
    /// <summary>
    /// The settings of one trace folder: display switches, turn warnings, decode length, expert
    /// thresholds (seconds and bytes), friendly names and server ports.
    /// </summary>
    public class traceAnalyzerOptions
    {
        public bool useFriendlyNames = true;
        public bool includeTrailingAcks = false;
        public bool HTTPStatusCodeOnly = false;
        public bool simpleThreadDetailDecode = false;
        public bool useCustomGridLayout = false;
        public double turnWarning = 1.0;
        public double turnDelayWarning = 0.5;
        public int maxDecodeLength = 5000;
        public double maxClientDelay = 0.5;
        public int maxConversationDataTransfered = 1000000;
        public int maxConversationTurns = 100;
        public int maxHTTPConnections = 6;
        public double maxTierDelay = 1.0;
        public int maxUncompressedText = 10000;
        public List<friendlyName> friendlyNames = new List<friendlyName>();
        public List<int> serverPorts = new List<int>();
    }

    /// <summary>
    /// A name shown in place of an IP address.
    /// </summary>
    public class friendlyName
    {
        public string ip = "";
        public string name = "";
    }

    /// <summary>
    /// Options, logging, Wireshark lookup and the colours and symbols of the grids and graphs.
    /// </summary>
    public static class helperUtilities
    {
        public const string optionsFileName = "TraceAnalyzer.options.xml";
        public static readonly string exceptionLogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TraceAnalyzer.exceptions.log");

        public static traceAnalyzerOptions options = new traceAnalyzerOptions();

        private static readonly Color[] _curveColors = new Color[] { Color.Blue, Color.Red, Color.Green, Color.Orange, Color.Purple, Color.Brown, Color.Teal, Color.Magenta, Color.Olive, Color.Navy, Color.Maroon, Color.DarkCyan, Color.Gold, Color.Gray, Color.LimeGreen, Color.Black };
        private static readonly SymbolType[] _curveShapes = new SymbolType[] { SymbolType.Circle, SymbolType.Square, SymbolType.Triangle, SymbolType.Diamond, SymbolType.TriangleDown, SymbolType.Star, SymbolType.XCross, SymbolType.Plus };
        private static readonly Color[] _backgroundColors = new Color[] { Color.LightBlue, Color.LightGreen, Color.LightPink, Color.LightYellow, Color.Lavender, Color.PeachPuff, Color.LightCyan, Color.MistyRose, Color.Honeydew, Color.Wheat };

        /// <summary>
        /// Loads the options file of the folder, or the defaults when it has none, and applies them.
        /// </summary>
        public static void loadOptions(string directory)
        {
            options = new traceAnalyzerOptions();
            string optionsFile = Path.Combine(directory, optionsFileName);
            try
            {
                if (File.Exists(optionsFile))
                {
                    using (StreamReader reader = new StreamReader(optionsFile))
                    {
                        options = (traceAnalyzerOptions)new XmlSerializer(typeof(traceAnalyzerOptions)).Deserialize(reader);
                    }
                }
            }
            catch (Exception ex)
            {
                writeToExceptionLog(ex, optionsFile);
            }
            applyOptions();
        }

        public static void saveOptions(string directory)
        {
            using (StreamWriter writer = new StreamWriter(Path.Combine(directory, optionsFileName)))
            {
                new XmlSerializer(typeof(traceAnalyzerOptions)).Serialize(writer, options);
            }
        }

        /// <summary>
        /// Hands the server ports to the well-known port table, which decides turn directions.
        /// </summary>
        public static void applyOptions()
        {
            packetAnalyzer.wellKnownPort.ServicePort = options.serverPorts.ToArray();
        }

        public static string resolveToFriendlyName(string ip)
        {
            foreach (friendlyName fn in options.friendlyNames)
            {
                if (fn.ip == ip)
                    return fn.name;
            }
            return ip;
        }

        public static void writeToExceptionLog(Exception ex, string traceFile)
        {
            try
            {
                File.AppendAllText(exceptionLogFile, DateTime.Now.ToString("s") + " " + traceFile + "\r\n" + ex.ToString() + "\r\n\r\n");
            }
            catch (Exception)
            {
                // A log that can't be written must not stop the program.
            }
        }

        /// <summary>
        /// The first n bytes, or all of them when there are fewer.
        /// </summary>
        public static byte[] getBytesLeft(byte[] bytes, int n)
        {
            if (bytes.Length <= n)
                return bytes;
            byte[] left = new byte[n];
            Array.Copy(bytes, left, n);
            return left;
        }

        /// <summary>
        /// The folder that holds wireshark.exe: the first on PATH, else the usual install folder;
        /// null when Wireshark is not installed.
        /// </summary>
        public static string getWiresharkDirectory()
        {
            List<string> folders = new List<string>((Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator));
            folders.Add(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Wireshark"));
            foreach (string folder in folders)
            {
                if (folder.Length > 0 && File.Exists(Path.Combine(folder, "wireshark.exe")))
                    return folder;
            }
            return null;
        }

        public static Color getCurveColorByIndex(int index)
        {
            return _curveColors[index % _curveColors.Length];
        }

        public static SymbolType getCurveShape(int index)
        {
            return _curveShapes[index % _curveShapes.Length];
        }

        public static Color getBackgroundColorByIndex(int index)
        {
            return _backgroundColors[index % _backgroundColors.Length];
        }
    }
}
