/*
 * Defines a read-only grid column that uses DataGridViewGanttCell cells; CalcMaxValue scans its
 * comma-separated cell texts for the largest value and writes it into the header.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
namespace GanttColumn
{
	public class DataGridViewGanttColumn : DataGridViewColumn
	{
		
		/// <summary>
		/// Stays 0 when no cell text parses.
		/// </summary>
		public double MaxValue;
		public DataGridViewGanttColumn()
		{
			this.CellTemplate = new DataGridViewGanttCell();
			this.ReadOnly = true;
		}

		public void CalcMaxValue()
		{
			MaxValue = 0;
			int index = this.Index;
			for (int r = 0; r < this.DataGridView.Rows.Count; r++)
			{
				DataGridViewRow row = this.DataGridView.Rows[r];
				if ((row.Cells[index].Value != null) &&
					!Convert.IsDBNull(row.Cells[index].Value))
				{
					if (row.Cells[index].Value is string)
					{
						string GanttText = (string)row.Cells[index].Value;
						string[] TextParts = GanttText.Split(',');
						double CurrentValue = 0;

						if (TextParts.Length == 5)
						{
							// Only five-part texts count: a REQ text takes part 1, any other takes
							// part 3, and a failed parse yields 0.
							if (TextParts[4] == "REQ") double.TryParse(TextParts[1], out CurrentValue);
							else double.TryParse(TextParts[3], out CurrentValue);
						}
						MaxValue = Math.Max(MaxValue, CurrentValue);
					}
				}
			}
			// For example, 2.5 becomes "2.500 sec.".
			this.HeaderText = MaxValue.ToString("0.000")+" sec.";
		}
	}
}
