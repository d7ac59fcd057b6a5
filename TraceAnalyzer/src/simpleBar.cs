/*
 * Draws a span as two side-by-side panels inside a fixed 100×15 strip: a blank lead panel for the
 * start offset and a filled panel for the duration. setBar sets both panels' widths and the fill
 * color, using barMaximum as the full scale.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TraceAnalyzer
{
    public partial class simpleBar : UserControl
    {
        private int _barMaximum = 100;
        public int barMaximum
        {
            get { return _barMaximum; }
            set { _barMaximum = value; }
        }
        private Color _barColor = Color.Green;
        public Color barColor
        {
            get { return _barColor; }
            set { _barColor = value; }
        }

        public simpleBar()
        {
            InitializeComponent();
        }

        #region Methods

        public void setBar(int start, int duration)
        {
            // When the span overruns barMaximum, the fill is clipped and grayed. With maximum 100,
            // start 70 and duration 50, the widths are 70 and 30.
            if (_barMaximum < (start + duration))
            {
                if (_barMaximum > start)
                {
                    pnlSection01.Width = start;
                    pnlSection02.Width = (_barMaximum - start);
                    pnlSection02.BackColor = Color.Gainsboro;
                }
                else
                {
                    // A start at or past the maximum leaves no lead and grays the whole bar.
                    pnlSection01.Width = 0;
                    pnlSection02.Width = _barMaximum;
                    pnlSection02.BackColor = Color.Gainsboro;
                }
            }
            else
            {
                pnlSection01.Width = start;
                pnlSection02.Width = duration;
                pnlSection02.BackColor = this.barColor;
            }
        }
        #endregion
    }
}
