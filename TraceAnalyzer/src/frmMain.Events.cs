/*
 * Handles the main form's events for a packet-trace analyzer. These cover the toolbar, the
 * trace-file list with drag-and-drop, the turn and conversation grids with their context menus and
 * filters, and a predictor that estimates how long one node pair's traffic would take under a
 * chosen bandwidth, latency and TCP window. The handlers share form state: currentDirectory and
 * _selectTraceFile are joined into the trace path, currentColumn is recorded on mouse-enter for
 * the column-hide menus, and the _lastCapture fields carry capture settings between dialogs. The
 * predictor click merges turns into TurnThread records through updateTurnThread and then predicts
 * each thread's timing in list order from the threads before it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TraceAnalyzer
{
	public partial class frmMain : System.Windows.Forms.Form
	{

   //   ---    conversation list ---

		private void cbPortLevelDetail_CheckedChanged(object sender, System.EventArgs e)
		{
         // The trace path is the current directory and the selected file name joined with a
         // backslash; the same pattern is used by every handler that reopens the trace.
         string traceFilePath = currentDirectory + "\\" + _selectTraceFile;
         showConversationList(traceFilePath, false);
		}

		
//    ---   toolbar methods   ---

		private void tsbOpen_Click(System.Object sender, System.EventArgs e)
		{
         openDirectory();
		}
		private void tsbRefresh_Click(object sender, System.EventArgs e)
		{
         // The list is refreshed only while the current directory still exists; otherwise the
         // click does nothing.
         if (System.IO.Directory.Exists(currentDirectory)) {
            refreshFileList();
         }
		}
		private void tsbWireShark_Click(object sender, System.EventArgs e)
		{
         openTraceInWireshark(_selectTraceFile);
		}

		private void tsbHTTP_Click(object sender, System.EventArgs e)
      {
			// The turn details, conversations and time series tabs all use turnDetailShowHTTP,
			// only the expert tab uses expertDetailShowHTTP, and any other tab ignores the click.
			if (tabcontrolMain.SelectedIndex == tabcontrolMain.TabPages.IndexOf( tabTurnDetails)) {
				turnDetailShowHTTP();
			}
         else if (tabcontrolMain.SelectedIndex == tabcontrolMain.TabPages.IndexOf(tabConversations))
         {
            turnDetailShowHTTP();
         }
         else if (tabcontrolMain.SelectedIndex == tabcontrolMain.TabPages.IndexOf(tabTimeSeries))
         {
            turnDetailShowHTTP();
         }
         else if (tabcontrolMain.SelectedIndex == tabcontrolMain.TabPages.IndexOf(tabExpert))
         {
            expertDetailShowHTTP();
         }
      }

		private void tsbOptions_Click(object sender, System.EventArgs e)
      {
         // The options dialog gets a reference back to this form and the current directory before
         // it is shown; ShowDialog blocks until it closes, and only then is it disposed.
         frmOptions frmOptionsInstance = new frmOptions();
         frmOptionsInstance.frmMain = this;
         frmOptionsInstance.currentDirectory = currentDirectory;
         frmOptionsInstance.ShowDialog();
         frmOptionsInstance.Dispose();
		}

		private void tsbAbout_Click(object sender, System.EventArgs e)
		{
         frmAboutBox f = new frmAboutBox();
         f.ShowDialog();
         f.Dispose();
		}

//---   time series events   --

      private void rbTimeSeries_Click(object sender, System.EventArgs e)
      {
          drawTimeSeriesGraph();
      }

      private void cbTimeSeriesConversation_SelectedIndexChanged(object sender, System.EventArgs e)
      {
          drawTimeSeriesGraph();
      }

      private void rbTSRes_Click(object sender, System.EventArgs e)
      {
          drawTimeSeriesGraph();
      }


      private void tsbSummary_Click(object sender, EventArgs e)
      {
         frmSummary f = new frmSummary(currentDirectory);
         f.ShowDialog();
         f.Dispose();
      }




      private void dgvTurnDetails_SelectionChanged(object sender, EventArgs e)
      {
         // Details are shown only when exactly one row is selected; the turn id is read from the
         // dgvcTurnTurnId cell and must hold an int for the cast to succeed.
         if (((DataGridView)sender).SelectedRows.Count == 1) {
            DataGridViewRow row = ((DataGridView)sender).SelectedRows[0];
            if (dgvTurnDetails.SelectedCells.Count > 0) {
               showTurnRowDetails((int)row.Cells["dgvcTurnTurnId"].Value);
            }
         }
      }

      private void cmsiTurnRestoreAllColumns_Click(object sender, EventArgs e)
      {
         updateTurnGridLayout(helperUtilities.options.useCustomGridLayout);
      }

      private void cmsiTurnDeleteColumn_Click(object sender, System.EventArgs e)
      {
         // currentColumn is the last column the mouse entered, so the column under the pointer
         // when the menu opened is hidden, not removed, and "restore all columns" can bring it
         // back.
         dgvTurnDetails.Columns[currentColumn].Visible=false;
      }

      private void dgvTurnDetails_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
      {
         // Both grids write the same currentColumn field, so each delete-column menu relies on the
         // mouse having last entered its own grid.
         currentColumn = e.ColumnIndex;
      }
      private void dgvConversation_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
      {
         currentColumn = e.ColumnIndex;
      }

      private void tsmiConversationColumnDelete_Click(object sender, EventArgs e)
      {
         dgvConversation.Columns[currentColumn].Visible = false;
      }

      private void tsmiConversationResetGrid_Click(object sender, EventArgs e)
      {
         updateConversationGridLayout(helperUtilities.options.useCustomGridLayout);

      }

      private void tsbExcel_Click(object sender, EventArgs e)
      {
         // Export is supported only on the turn details and conversations tabs; the click is
         // ignored on every other tab.
         if (tabcontrolMain.SelectedIndex == tabcontrolMain.TabPages.IndexOf(tabTurnDetails)) {
            exportTurnDetails();
         }else   if (tabcontrolMain.SelectedIndex == tabcontrolMain.TabPages.IndexOf(tabConversations)) {
            exportConversationDetails();
         }
      }

      private void tsbCapture_Click(object sender, EventArgs e)
      {
         // The capture dialog is prefilled with the last IP, port and NIC, and those values are
         // read back after it closes so the next capture starts from them.
         frmCapture frmCaptureDialog = new frmCapture();
         frmCaptureDialog.ip = _lastCaptureIp; 
         frmCaptureDialog.port = _lastCapturePort;
         frmCaptureDialog.NIC = _lastCaptureNIC;
         frmCaptureDialog.currentDirectory = currentDirectory;
         frmCaptureDialog.ShowDialog();
         string name = frmCaptureDialog.captureName;
         _lastCaptureIp = frmCaptureDialog.ip;
         _lastCapturePort = frmCaptureDialog.port;
         _lastCaptureNIC = frmCaptureDialog.NIC;
         frmCaptureDialog.Dispose();
         // The list is rebuilt before selecting, so that a newly captured file has a row to
         // select; an empty capture name means there is nothing to select.
         refreshFileList();
         if (name.Length > 0)
            traceFilesSelectItem(name);
      }

      private void tsbTools_Click(object sender, EventArgs e)
      {
         frmTools frmToolsDialog = new frmTools();
         frmToolsDialog.currentDirectory = currentDirectory;
         frmToolsDialog.ShowDialog();
         frmToolsDialog.Dispose();
         // Tools may add or change files in the directory, so the list is rebuilt after the dialog
         // closes.
         refreshFileList();
      }

      private void frmMain_Load(object sender, EventArgs e)
      {

      }

      private void tsmiConversationWireshark_Click(object sender, EventArgs e)
      {
            
         if (dgvConversation.SelectedCells.Count > 0) {
            int rowIndex = dgvConversation.SelectedCells[0].RowIndex;
            string ipType = ((string)dgvConversation.Rows[rowIndex].Cells["dgvcConvIpType"].Value).ToLower();
            string ip01 = (string)dgvConversation.Rows[rowIndex].Cells["dgvcConvIp01"].Value;
            string ip02 = (string)dgvConversation.Rows[rowIndex].Cells["dgvcConvIp02"].Value;
            int port01 = (int)dgvConversation.Rows[rowIndex].Cells["dgvcConvPort01"].Value;
            int port02 = (int)dgvConversation.Rows[rowIndex].Cells["dgvcConvPort02"].Value;
            string filter = ipType;
            if (ipType != "arp") {
               if (port01 == 0) {
                  filter += " and ip.addr == " + ip01;
               }else {
                  filter += " and ip.addr == " + ip01 + " and " + ipType + ".port == " + Convert.ToString(port01);
               }

               if (port02 == 0) {
                  filter += " and ip.addr == " + ip02;
               }else {
                  filter += " and ip.addr == " + ip02 + " and " + ipType + ".port == " + Convert.ToString(port02);
               }
            }
            Clipboard.SetData(DataFormats.Text, filter);
         }
      }


      private void cmsTurnGrid_Opening(object sender, CancelEventArgs e)
      {

      }

      private void lbTraceFiles_DragEnter(object sender, DragEventArgs e)
      {
         try {
            // The drop is offered only for exactly one file whose extension is exactly ".pcap",
            // compared case-sensitively; otherwise Effect is left unchanged and any exception is
            // logged.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))            {
               if (((string[])e.Data.GetData(DataFormats.FileDrop)).Length == 1) {
                  string fileName = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
                  System.IO.FileInfo fi = new System.IO.FileInfo(fileName);
                  if (fi.Extension == ".pcap")  {
                     e.Effect = DragDropEffects.All;
                  }
               }      
            }
         }catch (Exception ex) {
            helperUtilities.writeToExceptionLog(ex, _selectTraceFile);
         }
      }


      private void tsmiTurnWiresharkFilter_Click(object sender, EventArgs e)
      {
         if (dgvTurnDetails.SelectedCells.Count > 0) {
            int rowIndex = dgvTurnDetails.SelectedCells[0].RowIndex;
            string ipType=((string)dgvTurnDetails.Rows[rowIndex].Cells["dgvcTurnProtocol"].Value).ToLower();
            string ip01 = (string)dgvTurnDetails.Rows[rowIndex].Cells["dgvcTurnIp01"].Value;
            string ip02 = (string)dgvTurnDetails.Rows[rowIndex].Cells["dgvcTurnIp02"].Value;
            int port01 = (int)dgvTurnDetails.Rows[rowIndex].Cells["dgvcTurnPort01"].Value;
            int port02 = (int)dgvTurnDetails.Rows[rowIndex].Cells["dgvcTurnPort02"].Value;
            // The turn's first and last packet numbers bound the filter, so Wireshark shows only
            // the frames of this turn.
            int startPacket = (int)dgvTurnDetails.Rows[rowIndex].Cells["dgvcTurnFirstPacketNumber"].Value;
            int endPacket = (int)dgvTurnDetails.Rows[rowIndex].Cells["dgvcTurnLastPacketNumber"].Value;

            string filter = ipType;
             if (ipType!="arp") {

                if (port01 == 0) {
                   filter += " and ip.addr == " + ip01;
                }else {
                   filter += " and ip.addr == " + ip01 +" and " + ipType + ".port == " + Convert.ToString(port01);
                }
                if (port02 == 0) {
                   filter += " and ip.addr == " + ip02;
                }else {
                   filter += " and ip.addr == " + ip02 + " and " + ipType + ".port == " + Convert.ToString(port02);
                }
             }
            // The frame range is inclusive on both ends and is added even for arp, after the
            // protocol and address clauses.
            filter += " and frame.number >= " + startPacket.ToString();
            filter += " and frame.number <= " + endPacket.ToString();
            Clipboard.SetData(DataFormats.Text, filter);
         }
      }

	private void tsmiTraceListWireshark_Click(object sender, EventArgs e)
	{
		// Without a selected row there is no trace to open, so the user is told and nothing else
		// happens.
		if (dgvTraceFiles.SelectedRows.Count == 0) {
			MessageBox.Show("No trace file selected. Can not open in wireshark");
			return;
		}
		openTraceInWireshark(_selectTraceFile);
	}


	private void openTraceInWireshark(string traceFileName)
	{
			// A blank name or a file that is not on disk is ignored silently. Wireshark is started
			// by its bare executable name with -r and the quoted path, so a failed start is logged
			// and reported to the user.
			if (traceFileName.Trim().Length > 0) {
				string traceFilePath = currentDirectory + "\\" + traceFileName;
			if (System.IO.File.Exists(traceFilePath)) {
				try {
					 System.Diagnostics.Process.Start("wireshark.exe", "-r \"" + traceFilePath + "\"");
				}catch (Exception ex) {
					helperUtilities.writeToExceptionLog(ex, _selectTraceFile);
					MessageBox.Show("Could not find or open Wireshark", "Wireshark");
				}
			}
		}
	}



		private void tsbMainStop_Click(object sender, EventArgs e)
      {
            // All three processor caches are told to abort, so any of turn, conversation or
            // time-series processing in progress can be stopped.
            packetAnalyzer.TurnProcessorCache.abortProcessing();
            packetAnalyzer.ConversationProcessorCache.abortProcessing();
            packetAnalyzer.TimeSeriesProcessorCache.abortProcessing();
      }


       private void btnSPCalculate_Click(object sender, EventArgs e)
      {
          //---   predicts the duration of the tier

          string traceFilePath = currentDirectory + "\\" + _selectTraceFile;
          // The turn processor comes from the cache for the selected trace; the packet error count
          // at the end is reported even when no node pair is selected.
          packetAnalyzer.TurnProcessor turnProcessor = packetAnalyzer.TurnProcessorCache.processTrace(traceFilePath, false);
          if (cbSPNodePair.SelectedIndex != -1) {
             // The combo box index is used directly as an index into NodePairs, so the combo items
             // must be listed in the same order as the node pairs.
             packetAnalyzer.NodePair nodePair = turnProcessor.NodePairs[cbSPNodePair.SelectedIndex];
             // The tier is the selected pair's span, end minus start, while the trace duration
             // below is the latest end of any pair counted from zero.
             double originalTierDuration = nodePair.end - nodePair.start;
             double originalTraceDuration = 0;
             foreach (packetAnalyzer.NodePair np in turnProcessor.NodePairs) {
                if (originalTraceDuration < np.end) {
                   originalTraceDuration = np.end;
                }
             }
             List<TurnThread> turnThreads = new List<TurnThread>();
             foreach (packetAnalyzer.Turn t in turnProcessor.Turns) {
                // A turn belongs to the tier when its request and response IPs match the pair in
                // either direction.
                if ((t.requestIP == nodePair.ip01 & t.responseIP == nodePair.ip02) ||
                    (t.requestIP == nodePair.ip02 & t.responseIP == nodePair.ip01)) {
                   // The request and response bytes are summed, so a thread's byte count covers
                   // both directions.
                   updateTurnThread(turnThreads, t.ipProtocol, t.requestPort, t.responsePort, t.requestBytes + t.responseBytes, t.appTurnWeight, t.turnState, t.requestAppStart, t.requestAppEnd, t.responseAppStart, t.responseAppEnd);
                }
             }

             double predictedTierDuration = 0;
             int k = 0;
             // Threads are processed in the order they were first created, and each one takes its
             // predicted start from threads earlier in the list, so those must be predicted first.
             foreach (TurnThread tt in turnThreads) {

                //---  set the predicted start time to the start of the corresponding turnThread

                tt.predictedStart = tt.originalStart;

                //---   line up with the predicted end of any overlapping turn thread
                TurnThread overlapTurnThread = getOverLapTurnThread(turnThreads, k, tt.originalStart);
                // The thread keeps its relative position inside the overlapping thread. For
                // example, an overlapping thread starting at 1.0 with duration 2.0, predicted
                // start 1.0 and predicted duration 4.0, gives a thread starting at 2.0 a
                // proportion of 0.5 and a predicted start of 1.0 + 0.5*4 = 3.0.
                if (overlapTurnThread != null) {
                    double intraTurnProportion = 0;
                    if (overlapTurnThread.originalDuration>0) {
                        intraTurnProportion=(tt.originalStart-overlapTurnThread.originalStart)/overlapTurnThread.originalDuration;
                    }
                   tt.predictedStart = overlapTurnThread.predictedStart + (intraTurnProportion * overlapTurnThread.predictedDuration);
                }else{
                   //---   predict the inter-turn delay based on the last original end time
                   TurnThread precedingTurnThread = getPrecedingTurnThread(turnThreads, k, tt.originalStart);
                   // The original gap after the closest earlier thread is kept. For example, a
                   // preceding thread with original end 5.0 and predicted end 7.0 gives a thread
                   // starting at 6.0 a predicted start of 7.0 + 1.0 = 8.0; with no preceding
                   // thread the original start stands.
                   if (precedingTurnThread != null) {
                      double timeToNextTurn = tt.originalStart - precedingTurnThread.originalEnd;
                      tt.predictedStart = precedingTurnThread.predictedEnd+ timeToNextTurn;
                   }
                }

                //---  Bandwidth limit calculation
                //---   since the tcp window is limited based on the latency (i.e., rate =  window/latency), the cwnd represents the
                //---   equivalent bandwidth.
                double bandwidthLimit = parseBandwidth(cbPBandwidth.Text);

                // The window cap is only considered when latency is above zero, which avoids
                // dividing by zero, when a window was parsed (a parse failure returns -1), and
                // when the thread moves more bytes than one window holds.
                if (nudPLatency.Value>0 && parseTCPWindow(cbPTCPWindow.Text) > 0 && parseTCPWindow(cbPTCPWindow.Text) < tt.bytes) {
                   // The window-limited rate is window bits divided by latency in seconds.
                   // Example: a 64 KB window (64,000 bytes) at 100 ms gives 64000*8/0.1 =
                   // 5,120,000 bit/s.
                   double windowBandWidthLimit = parseTCPWindow(cbPTCPWindow.Text)*8/((double)nudPLatency.Value/1000);
                   // The window rate replaces the chosen bandwidth only for tcp threads, and only
                   // when it is lower.
                   if (bandwidthLimit > windowBandWidthLimit & tt.ipType =="tcp") {
                      bandwidthLimit = windowBandWidthLimit;
                   }

                }
                // Duration is the transfer time plus accumulated gaps plus one latency per
                // weighted turn, with latency taken as milliseconds. For example, 1,000,000 bytes
                // at 10 Mbps is 0.8 s, and 10 turns at 50 ms add 0.5 s, before interTurnDelay and
                // tierDelay are added.
                tt.predictedDuration = (tt.bytes*8d/bandwidthLimit )  + tt.interTurnDelay + tt.tierDelay + (tt.weightTurns * (double)nudPLatency.Value / 1000);
                tt.predictedEnd = tt.predictedStart + tt.predictedDuration;
                // The predicted tier value is the latest predicted end time of any thread.
                if (predictedTierDuration < tt.predictedEnd) {
                   predictedTierDuration = tt.predictedEnd;
                }
                k++;
             }

             txtPResultTierO.Text = originalTierDuration.ToString("0.000");
             txtPResultTierP.Text = predictedTierDuration.ToString("0.000");
             txtPResultTraceO.Text = originalTraceDuration.ToString("0.000");
             // The predicted trace length is the original length shifted by the tier's change. For
             // example, trace 10.0, tier 3.0 and predicted tier 5.0 give 12.0.
             txtPResultTraceP.Text = (originalTraceDuration + (predictedTierDuration - originalTierDuration)).ToString("0.000");

             // All four bars are scaled as percentages of the larger of the original and predicted
             // trace lengths. In the example above the maximum is 12, so a tier starting at 2.0 is
             // drawn at an offset of 16.
             double maxBarDurations = Math.Max(originalTraceDuration, originalTraceDuration + (predictedTierDuration - originalTierDuration));
             sbOTier.setBar((int)((nodePair.start *100) / maxBarDurations), (int)((originalTierDuration *100) / maxBarDurations));
             sbPTier.setBar((int)(((nodePair.start) *100) / maxBarDurations), (int)((predictedTierDuration *100 )/ maxBarDurations));
             sbOTrace.setBar(0, (int)((originalTraceDuration*100) / maxBarDurations));
             sbPTrace.setBar(0, (int)(((originalTraceDuration + (predictedTierDuration - originalTierDuration))*100) / maxBarDurations));

             gbPResults.Visible = true;
          }
          if (turnProcessor.packetProcessingErrors > 0) {
                    tsslMain.Text = "Turn packet processing errors: " + turnProcessor.packetProcessingErrors.ToString();
          }
       }

      /// <summary>
      /// Expects "&lt;number&gt; &lt;unit&gt;" separated by one space, with the unit Kbps, Mbps or
      /// Gbps in any letter case, and returns bits per second with decimal multipliers; "1.5 Mbps"
      /// gives 1,500,000. The number is parsed with double.TryParse under the current culture. Any
      /// other shape or unit returns -1.
      /// </summary>
      private long parseBandwidth(string bandwidth)
      {
         string[] items = bandwidth.Split(' ');
         if (items.Length == 2) {
            double value = 0;
            if (double.TryParse(items[0], out value)) {
               switch (items[1].ToUpper()) {
                  case "KBPS":
                     return (long)(value * 1000);
                  case "MBPS":
                     return (long)(value * 1000 * 1000);
                  case "GBPS":
                     return (long)(value * 1000 * 1000 * 1000);
               }
            }
         }
         return -1;
      }

       /// <summary>
       /// Accepts only a whole number followed by KB or MB in any letter case, using decimal
       /// multipliers, so "64 KB" gives 64,000 bytes; any other input returns -1.
       /// </summary>
       private int parseTCPWindow(string TCPWindow)
      {
         string[] items = TCPWindow.Split(' ');
         if (items.Length == 2) {
            int value = 0;
            if (int.TryParse(items[0], out value)) {
               switch (items[1].ToUpper()) {
                  case "KB":
                     return value * 1000;
                  case "MB":
                     return value * 1000 * 1000;
               }
            }
         }
         return -1;
      }
       /// <summary>
       /// Scans only the threads before the given index and returns the first one whose original
       /// interval contains start, with both ends inclusive; it returns null when none does.
       /// </summary>
       private TurnThread getOverLapTurnThread(List<TurnThread> turnThreads, int turnThreadIndex, double start)
      {
         int i = 0;
         //---   we are only interested in turn threads to the left
         while (i < turnThreadIndex) {
            if (turnThreads[i].originalStart <= start & turnThreads[i].originalEnd >= start) {
               return turnThreads[i];
            }
            i++;
         }
         return null;
      }
       /// <summary>
       /// Among the threads before the given index, returns the one with the latest original end,
       /// since that gives the smallest start-minus-end gap. Ties keep the earlier thread because
       /// the comparison is strict, and index 0 or an empty list returns null.
       /// </summary>
       private TurnThread getPrecedingTurnThread(List<TurnThread> turnThreads, int turnThreadIndex, double start)
      {
         if (turnThreads.Count > 0 & turnThreadIndex > 0) {
            TurnThread closestTurnThread = turnThreads[0];
            int i = 0;
            //---   we are only interested in turn threads to the left
            while (i < turnThreadIndex ) {
               if (start - turnThreads[i].originalEnd < start - closestTurnThread.originalEnd) {
                  closestTurnThread = turnThreads[i];
               }
               i++;
            }
            return closestTurnThread;
         }
         return null;
      }
      /// <summary>
      /// Threads are keyed by protocol and port pair, with the ports matched in either order. A
      /// request-state turn spans its request's application time only. Any other turn spans from
      /// the request start to the response end and adds a tier delay equal to the response start
      /// minus the request end; for example, a request at 1.0 to 1.2 and a response at 1.5 to 1.7
      /// give a span from 1.0 to 1.7 and a tier delay of 0.3.
      /// </summary>
      private void updateTurnThread(List<TurnThread> turnThreads, string ipType, int port01, int port02, int bytes, int appTurnWeight, packetAnalyzer.TurnState turnState, double appStart01, double appEnd01, double appStart02, double appEnd02)
      {
         //---   adds a turn to the list of turnThreads
         bool foundTurnThread = false;
         double start = 0;
         double end = 0;
         double tierDelay = 0;
         if (turnState == packetAnalyzer.TurnState.Request) {
            start = appStart01;
            end = appEnd01;
         } else {
            start = appStart01;
            end = appEnd02;
            tierDelay = appStart02 - appEnd01;
         }

         foreach (TurnThread ct in turnThreads) {
            if ((ct.port01 == port01 & ct.port02 == port02 & ct.ipType == ipType) | (ct.port01 == port02 & ct.port02 == port01 & ct.ipType == ipType)) {
               foundTurnThread = true;
               // A turn starting at or after the thread's current end adds the gap as inter-turn
               // delay; for example, a thread ending at 2.0 and a turn starting at 2.5 add 0.5.
               // Overlapping turns add no delay.
               if (ct.originalEnd <= start) {
                  ct.interTurnDelay += start - ct.originalEnd;
               }
               if (ct.originalStart > start) {
                  ct.originalStart = start;
               }
               if (ct.originalEnd < end) {
                 ct.originalEnd=end;
               }
               // The span only widens, and the duration is recomputed from the widened bounds
               // after every merge.
               ct.originalDuration = ct.originalEnd - ct.originalStart;

               //---   update weights
               ct.weightTurns += appTurnWeight;

               //---   update tierDelay
               ct.tierDelay += (tierDelay);

               ct.bytes += bytes;
            }
         }
         // An unmatched turn starts a new thread whose totals are just this turn's values.
         if (!foundTurnThread) {
            TurnThread ct = new TurnThread();
            ct.ipType = ipType;
            ct.port01 = port01;
            ct.port02 = port02;
            ct.interTurnDelay = 0;
            ct.originalStart = start;
            ct.originalEnd = end;
            ct.weightTurns = appTurnWeight;
            ct.tierDelay = tierDelay;
            ct.bytes = bytes;
            ct.originalDuration = end - start;
            turnThreads.Add(ct);
         }
      }
      private void label17_Click(object sender, System.EventArgs e)
      {

      }

      private void dgvTraceFiles_SelectionChanged(object sender, System.EventArgs e)
      {
         // Only a single selected row triggers a load; its first cell holds the file name without
         // the .pcap extension.
         if (dgvTraceFiles.SelectedRows.Count == 1) {
            traceFilesSelectItem((string)dgvTraceFiles.SelectedRows[0].Cells[0].Value);
         }
      }

      private void traceFilesSelectItem(string itemName)
      {
         // The extension is added back here, and tabRefresh(false) reloads the tabs for the newly
         // selected file before the matching rows are marked selected.
         _selectTraceFile = itemName + ".pcap";
         tabRefresh(false);
         foreach (DataGridViewRow dvr in dgvTraceFiles.Rows) {
            // Every row whose first cell equals the name is marked selected, which is also how a
            // file added by capture or drop gets highlighted.
            if (((string)dvr.Cells[0].Value) == itemName) {
               dvr.Selected = true;
            }
         }
         tsbWireShark.Enabled = true;
      }




      private void dgvTraceFiles_DragEnter(object sender, DragEventArgs e)
      {
         try {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false)) {
               if (((string[])e.Data.GetData(DataFormats.FileDrop)).Length == 1) {
                  string fileName = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
                  System.IO.FileInfo fi = new System.IO.FileInfo(fileName);
                  if (fi.Extension == ".pcap")  {
                     e.Effect = DragDropEffects.All;
                  }
               }            
            }
         }catch (Exception ex) {
            helperUtilities.writeToExceptionLog(ex, _selectTraceFile);
         }
      }


      private void dgvTraceFiles_DragDrop(object sender, DragEventArgs e)
      {
         // The dropped file is copied into the current directory under the same name.
         // FileInfo.CopyTo without an overwrite flag throws when that name already exists, and the
         // exception is only logged, so no row is added in that case.
         if (((string[])e.Data.GetData(DataFormats.FileDrop)).Length == 1) {
            try {
               string fileName = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
               System.IO.FileInfo fi = new System.IO.FileInfo(fileName);
               if (fi.Extension == ".pcap")  {
                  fi.CopyTo(currentDirectory + "/" + fi.Name);
                  System.IO.FileInfo newFI = new System.IO.FileInfo(currentDirectory + "/" + fi.Name);
                  string traceFileName = addTraceFileRow(newFI);

                  traceFilesSelectItem(traceFileName);
               }            
            }
            catch(Exception ex) {
               helperUtilities.writeToExceptionLog(ex, _selectTraceFile);
            }
         }
      }

      /// <summary>
      /// Adds the trace list row of a .pcap file, name without the extension and size, and
      /// returns the name.
      /// </summary>
      private string addTraceFileRow(System.IO.FileInfo newFI)
      {
         // Sizes use decimal units and integer division. For example, 2,500,000 bytes shows as "2
         // MB", while exactly 1,000,000 bytes is not over the limit and shows as "1,000 KB".
         string fileSize = "";
         if (newFI.Length > 1000000) {
            fileSize = (newFI.Length / 1000000).ToString("N0") + " MB";
         }else{
            fileSize = (newFI.Length / 1000).ToString("N0") + " KB";
         }
         // Only the case-insensitive ".pcap" at the end of the name is removed.
         string traceFileName = System.Text.RegularExpressions.Regex.Replace(newFI.Name, "\\.pcap$", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
         string[] row = new string[] {traceFileName,fileSize};
         dgvTraceFiles.Rows.Add(row);
         return traceFileName;
      }


      private void label14_Click(object sender, System.EventArgs e)
      {

      }

      private void gpSummaryPredictor_Enter(object sender, System.EventArgs e)
      {

      }

      /// <summary>
      /// Any change to a predictor input hides the results group, so figures from earlier settings
      /// are not left on screen.
      /// </summary>
      private void cbSPNodePair_SelectedIndexChanged(object sender, EventArgs e)
      {
         gbPResults.Visible = false;
      }

      private void cbPBandwidth_SelectedIndexChanged(object sender, EventArgs e)
      {
         gbPResults.Visible = false;
      }

      private void nudPLatency_ValueChanged(object sender, EventArgs e)
      {
         gbPResults.Visible = false;
      }

      private void cbPTCPWindow_SelectedIndexChanged(object sender, EventArgs e)
      {
         gbPResults.Visible = false;
      }

      private void tsmiTraceListDelete_Click(object sender, EventArgs e)
      {
         try{
            // The delete happens only after OK is confirmed and only if the file exists; the list
            // is refreshed only after a successful delete, and any failure is shown to the user.
            DialogResult dr= MessageBox.Show("Delete " + _selectTraceFile,"Confirm", MessageBoxButtons.OKCancel);
            if (dr == DialogResult.OK) {
               if (System.IO.File.Exists(currentDirectory + "\\" + _selectTraceFile)) {
                  System.IO.File.Delete(currentDirectory + "\\" + _selectTraceFile);
                  refreshFileList();
               }
            }
         }catch(Exception ex) {
            MessageBox.Show("Could not delete the trace file: " + ex.Message,"Delete Failed");
         }

      }

      private void tsmiTraceListReanalyze_Click(object sender, EventArgs e)
      {
         // tabRefresh(true), unlike the false passed on plain selection, is used when the user
         // asks to reanalyze.
         tabRefresh(true );
      }

      private void rbTurnColorNone_CheckedChanged(object sender, EventArgs e)
      {
         colorizeTurnChart();
      }

      private void rbTurnColorNodes_CheckedChanged(object sender, EventArgs e)
      {
         colorizeTurnChart();
      }

      private void rbTurnColorType_CheckedChanged(object sender, EventArgs e)
      {
         colorizeTurnChart();
      }

      private void colorizeTurnChart()
      {
         // Maps the radio buttons to 0 (clear), 1 (node pair) and 2 (server port); if none is
         // checked, the grid is left as it is.
         if (rbTurnColorNone.Checked) {
            colorizeTurnChart(0);
         }else if (rbTurnColorNodes.Checked) {
            colorizeTurnChart(1);
         }else if (rbTurnColorType.Checked) {
            colorizeTurnChart(2);
         }
      }
      private void colorizeTurnChart(int option)
      {
         try {
            // Option 1 gives a row the color at the index of the first node pair that matches its
            // two IPs in either direction, and option 2 uses the index of its dgvcTurnPort02 value
            // in ServerPorts. A row with no match keeps its previous color. The processor is
            // requested from the cache once per row, and any exception stops coloring and is
            // logged and shown in the status bar.
            foreach (DataGridViewRow dvr in dgvTurnDetails.Rows) {
               switch (option) {
                  //---   clear
                  case 0:
                     dvr.DefaultCellStyle.BackColor = Color.White;
                     break;
                  //---   color by node pair
                  case 1:
                     //---   attempt to get the node pair
                     string traceFilePath = currentDirectory + "\\" + _selectTraceFile;
                     packetAnalyzer.TurnProcessor turnProcessor = packetAnalyzer.TurnProcessorCache.processTrace(traceFilePath,false) ;
                     string ip_01 = (string)dvr.Cells[dgvTurnDetails.Columns["dgvcTurnIp01"].Index].Value;
                     string ip_02 = (string)dvr.Cells[dgvTurnDetails.Columns["dgvcTurnIp02"].Index].Value;
                     int nodePairIndex = 0;
                     foreach (packetAnalyzer.NodePair np in turnProcessor.NodePairs) {
                        if ((ip_01 == np.ip01 & ip_02 == np.ip02) | (ip_01 == np.ip02 & ip_02 == np.ip01)) {
                           dvr.DefaultCellStyle.BackColor = helperUtilities.getBackgroundColorByIndex(nodePairIndex);
                           break;
                        }
                        nodePairIndex++;
                     }
                     break;
                  //---   color by port
                  case 2:
                     //---   attempt to get the server port
                     string traceFile = currentDirectory + "\\" + _selectTraceFile;
                     packetAnalyzer.TurnProcessor tp = packetAnalyzer.TurnProcessorCache.processTrace(traceFile,false);
                     int port = (int)dvr.Cells[dgvTurnDetails.Columns["dgvcTurnPort02"].Index].Value;
                     int index = 0;
                     foreach (int i in tp.ServerPorts) {
                        if (port == i) {
                           dvr.DefaultCellStyle.BackColor = helperUtilities.getBackgroundColorByIndex(index);
                           break;
                        }
                        index++;
                     }
                     break;
               }
            }
         }catch (Exception ex) {
            helperUtilities.writeToExceptionLog(ex, _selectTraceFile);
            tsslMain.Text = "Error while coloring grid: " + ex.Message;
         }
      }

      private void cbTurnFilterNode_SelectedIndexChanged(object sender, EventArgs e)
      {
         System.Data.DataView dv;
         // The filter is applied only when the grid is bound to a DataView, and only when the new
         // expression differs from the current one.
         if (dgvTurnDetails.DataSource != null) {
            dv = (System.Data.DataView)(dgvTurnDetails.DataSource);
            string filter = getTurnFilter();
            if (filter != dv.RowFilter) {
               // The first cell of the single selected row holds the turn id that is remembered;
               // with no selection the id stays 0.
               int previousTurnId=0;
               if (dgvTurnDetails.SelectedRows.Count==1) {
                  DataGridViewRow dvr = dgvTurnDetails.SelectedRows[0];
                  if (dgvTurnDetails.SelectedCells.Count > 0) {
                     previousTurnId = (int)dvr.Cells[0].Value;
                  }
               }

               dv.RowFilter = filter;
               dgvTurnDetails.DataSource = dv;
               int total = 0;
               // The displayed total sums appTurnWeight over the rows left visible by the filter,
               // not the number of rows.
               foreach (System.Data.DataRow dr in dv.ToTable().Rows) {
                  if (dr["appTurnWeight"] != null) {
                     total += (int)dr["appTurnWeight"];
                  }
               }
               lTurnTotalTurns.Text=total.ToString("N0") + " displayed";
               setTurnWarnings();
               colorizeTurnChart();
               bool rowsSelected = false;
               // The remembered turn is selected again if it is still visible. Otherwise the first
               // row whose id is greater than or equal to it is selected; for example, if turn 57
               // is filtered out and 40 and 61 remain, 61 is selected and scrolled into view.
               foreach (System.Windows.Forms.DataGridViewRow dvr in dgvTurnDetails.Rows) {
                  if ((int)dvr.Cells[0].Value == previousTurnId) {
                     dvr.Selected = true;
                     dgvTurnDetails.FirstDisplayedScrollingRowIndex = dvr.Index;
                     rowsSelected = true;
                     break;
                  }
               }
               //---   this makes the matches item sticky with the new sticky...
               if (!rowsSelected) {
                  foreach (System.Windows.Forms.DataGridViewRow dvr in dgvTurnDetails.Rows) {
                     if ((int)dvr.Cells[0].Value >= previousTurnId) {
                        dvr.Selected = true;
                        dgvTurnDetails.FirstDisplayedScrollingRowIndex = dvr.Index;
                        break;
                     }
                  }
               }


            }
         }
      }

      

      private void cbTurnFilterPort_SelectedIndexChanged(object sender, EventArgs e)
      {
         System.Data.DataView dv;
         // These are the same steps as the node filter handler, since both combos feed
         // getTurnFilter; a change to one handler needs the same change in the other.
         if (dgvTurnDetails.DataSource != null) {
            dv = (System.Data.DataView)(dgvTurnDetails.DataSource);
            string filter = getTurnFilter();
            if (filter != dv.RowFilter) {
               int previousTurnId=0;
               if (dgvTurnDetails.SelectedRows.Count==1) {
                  DataGridViewRow dvr = dgvTurnDetails.SelectedRows[0];
                  if (dgvTurnDetails.SelectedCells.Count > 0) {
                     previousTurnId = (int)dvr.Cells[0].Value;
                  }
               }

               dv.RowFilter = filter;
               dgvTurnDetails.DataSource = dv;
               int total = 0;
               foreach (System.Data.DataRow dr in dv.ToTable().Rows) {
                  if (dr["appTurnWeight"] != null) {
                     total += (int)dr["appTurnWeight"];
                  }
               }
               lTurnTotalTurns.Text=total.ToString("N0") + " displayed";
               setTurnWarnings();
               colorizeTurnChart();
               bool rowsSelected = false;
               foreach (System.Windows.Forms.DataGridViewRow dvr in dgvTurnDetails.Rows) {
                  if ((int)dvr.Cells[0].Value == previousTurnId) {
                     dvr.Selected = true;
                     dgvTurnDetails.FirstDisplayedScrollingRowIndex = dvr.Index;
                     rowsSelected = true;
                     break;
                  }
               }
               //---   this makes the matches item sticky with the new sticky...
               if (!rowsSelected) {
                  foreach (System.Windows.Forms.DataGridViewRow dvr in dgvTurnDetails.Rows) {
                     if ((int)dvr.Cells[0].Value >= previousTurnId) {
                        dvr.Selected = true;
                        dgvTurnDetails.FirstDisplayedScrollingRowIndex = dvr.Index;
                        break;
                     }
                  }
               }


            }
         }
      }
      /// <summary>
      /// Builds a DataView RowFilter expression. Index 0 in either combo means no constraint, and
      /// an empty result shows all rows.
      /// </summary>
      private string getTurnFilter() {
         string filter = "";

         try {
            //---    extract IP from combo
            if (cbTurnFilterNode.SelectedIndex > 0) {
               // The node value must split on ':' into exactly two parts; any other count adds no
               // node clause.
               string[] ips = ((comboItem)cbTurnFilterNode.SelectedItem).value.Split(':');
               string ip01 = "";
               string ip02 = "";
               if (ips.Length == 2) {
                  ip01 = ips[0].Trim().Replace("'", "''");
                  ip02 = ips[1].Trim().Replace("'", "''");
                  filter = "((requestIP = '" + ip01 + "' and responseIP = '" + ip02 + "')  or " + "(requestIP = '" + ip02 + "' and responseIP = '" + ip01 + "') )";
               }
            }

            //---   extract port from combo
            if (cbTurnFilterPort.SelectedIndex > 0) {
               int port = 0;
               // Port text that is not a whole number adds no clause; when both clauses are
               // present they are joined with "and".
               if (int.TryParse(cbTurnFilterPort.Text, out port)) {
                  if (filter.Length > 0) {
                     filter += " and ";
                  }
                  filter += "(responsePort = " + port + ") ";
               }
            }
         }catch (Exception ex) {
            helperUtilities.writeToExceptionLog(ex, _selectTraceFile);
            tsslMain.Text = "Error while coloring grid: " + ex.Message;
         }
         return filter;
      }

      private void tsslMain_TextChanged(object sender, EventArgs e)
      {
         // The process working set is refreshed each time the status text changes, shown in
         // decimal megabytes rounded down by integer division.
         long bytes = System.Diagnostics.Process.GetCurrentProcess().WorkingSet64;
         tsslMainMB.Text = (bytes / 1000000).ToString("N0") + " MB";
      }


      private void label18_Click(object sender, EventArgs e)
      {
         // Jumps to row index 40, selecting it and scrolling it to the top, but only when the grid
         // has more than 40 rows.
         if (dgvTurnDetails.Rows.Count > 40) {
            dgvTurnDetails.Rows[40].Selected = true;
            dgvTurnDetails.FirstDisplayedScrollingRowIndex = 40;
         }
      }

	}
}
