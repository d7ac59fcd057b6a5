/*
 * Holds two nested helper types for the main form: a record of per-thread timing and size values,
 * with an original set and a predicted set, and a value/display pair used as combo-box items.
 */
using System.Windows.Forms;

namespace TraceAnalyzer
{
    public partial class frmMain : Form
    {
        private class TurnThread
        {
            public int port01;
            public int port02;
            public double originalStart;
            public double originalEnd;
            public double originalDuration;
            public double tierDelay;
            public double interTurnDelay;
            public double weightTurns;
            public double bytes;

            public double predictedStart;
            public double predictedEnd;
            public double predictedDuration;

            public string ipType = "";
        }

        /// <summary>
        /// Read-only pair used as a combo-box entry. value carries the key the code later parses
        /// (for example "ip01:ip02"), and display carries the text shown to the user.
        /// </summary>
        public class comboItem
        {
            public string value
            {
                get
                {
                    return _value;
                }
            }
            public string display
            {
                get
                {
                    return _display;
                }
            }

            private string _value = "";
            private string _display = "";

            public comboItem(string value, string display)
            {
                _value = value;
                _display = display;
            }
        }
    }
}
