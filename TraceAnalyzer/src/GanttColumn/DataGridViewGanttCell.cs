/*
 * Paints a grid cell as a timeline with up to two horizontal bars instead of text. The cell value
 * is a comma-separated string holding two start/end pairs and a render type. The owning
 * DataGridViewGanttColumn supplies a maximum that scales each position to the cell width, and
 * every paint recomputes that maximum before drawing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GanttColumn
{
    public class DataGridViewGanttCell : DataGridViewTextBoxCell
    {
        protected override void Paint(
            Graphics graphics,
            Rectangle clipBounds,
            Rectangle cellBounds,
            int rowIndex,
            DataGridViewElementStates cellState,
            Object value,
            Object formattedValue,
            String errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts
        )
        {
            // Passing an empty formatted value draws the background and borders but no text.
            base.Paint(graphics, clipBounds, cellBounds,
                       rowIndex, cellState, value, "", errorText,
                       cellStyle, advancedBorderStyle, paintParts);

            double g1start = 0; double g1end = 0;
            double g2start = 0; double g2end = 0;
            string renderType = "";
            // A null or DBNull value marks the cell as empty through the -1 sentinel checked
            // below.
            if (Convert.IsDBNull(value) || value == null)
            {
                g1start = -1;
            }
            else
            {

                string[] gtmp = ((string)value).Split(',');
                // Any other field count leaves all values at zero and the render type empty, so no
                // bar is drawn.
                if (gtmp.Length == 5)
                {
                    double.TryParse(gtmp[0], out g1start);
                    double.TryParse(gtmp[1], out g1end);
                    double.TryParse(gtmp[2], out g2start);
                    double.TryParse(gtmp[3], out g2end);
                    renderType = gtmp[4];
                }
            }

            if (g1start != -1)
            {
                DataGridViewGanttColumn theColumn = (DataGridViewGanttColumn)this.OwningColumn;
                theColumn.CalcMaxValue();
                double maxX = theColumn.MaxValue;
                // Two pixels are reserved so that bars start one pixel inside the left edge.
                double scaleX = cellBounds.Width - 2;


                // Example: maxX 100 and width 202 give scaleX 200, so start 25 and end 50 yield a
                // bar at X+51 that is 50 pixels wide. The maxX check avoids dividing by zero.
                if ((renderType == "FULL" || renderType == "REQ") && maxX > 0)
                {
                    double x1 = (g1end - g1start)/maxX * scaleX;
                    double x1start = g1start/maxX * scaleX;
                    // Spans too short to see still get one pixel.
                    if (x1 < 1)
                        x1 = 1;
                    RectangleF rectangle = new System.Drawing.RectangleF(cellBounds.X+1 + Convert.ToSingle(x1start), cellBounds.Y + 4, Convert.ToSingle(x1), cellBounds.Height - 8);
                    graphics.FillRectangle(Brushes.Red, rectangle);
                }

                // The second pair draws in blue for RSP or FULL, so FULL shows both bars.
                if ((renderType == "FULL" || renderType == "RSP") && maxX > 0)
                {
                    double x2 = (g2end - g2start) / maxX * scaleX;
                    double x2start = g2start / maxX * scaleX;
                    if (x2 < 1)
                        x2 = 1;
                    RectangleF rectangle = new System.Drawing.RectangleF(cellBounds.X + 1 + Convert.ToSingle(x2start), cellBounds.Y + 4, Convert.ToSingle(x2), cellBounds.Height - 8);
                    graphics.FillRectangle(Brushes.Blue, rectangle);
                }
            }
        }
    }
}
