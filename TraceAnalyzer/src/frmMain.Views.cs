/*
 * Fills the main form's analysis views from a trace file: the turn grid, the request/response text
 * for one turn, the expert HTML report, the predictor panel, the conversation grid and the
 * time-series graph. Each view gets its data from the TurnProcessorCache,
 * ConversationProcessorCache or TimeSeriesProcessorCache processTrace call, passing forceRefresh
 * through, and then fills the form's controls. Every method brackets its work with
 * setBusy(true)/setBusy(false). Any exception is written to the exception log against
 * _selectTraceFile and reported in tsslMain. showTimeSeries fills the conversation combo that
 * drawTimeSeriesGraph later reads. That method, like showTurnRowDetails, rebuilds the path from
 * currentDirectory and _selectTraceFile and passes false for forceRefresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using System.IO;

using lupinCommon;
using ZedGraph;

namespace TraceAnalyzer
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Binds a display copy of the processor's turn table to dgvTurnDetails. It adds computed
        /// columns, fills them from t.Turns, rebuilds both filter combos and then applies the
        /// duration warnings. Row i of the table is filled from t.Turns[i], so the cached table and
        /// the Turns list must have the same order and count.
        /// </summary>
        private void showTurnDetails( string traceFile, bool forceRefresh )
        {
            // Created before the try so that the packetProcessingErrors check after the catch has
            // an object to read even when processTrace throws.
            packetAnalyzer.TurnProcessor t = new packetAnalyzer.TurnProcessor();
            setBusy(true);
            try
            {
                txtThreadDetailRequest.Text = "";
                txtThreadDetailResponse.Text = "";
                t = packetAnalyzer.TurnProcessorCache.processTrace(traceFile, forceRefresh);

                // Index 0 is the plain "No Filter" string. Every later item is a comboItem whose
                // value is "ip01:ip02" and whose display is the two friendly names joined by " <->
                // ".
                cbTurnFilterNode.Items.Clear();
                cbTurnFilterNode.Items.Add("No Filter");
                foreach(packetAnalyzer.NodePair  np in t.NodePairs )
                {
                    string s = np.ip01 + ":" + np.ip02;
                    string d = helperUtilities.resolveToFriendlyName(np.ip01) + " <-> " + helperUtilities.resolveToFriendlyName(np.ip02);
                    cbTurnFilterNode.Items.Add(new comboItem(s,d));
                }
                cbTurnFilterNode.SelectedIndex = 0;

                // Server ports are added as plain strings after the "No Filter" entry, so the
                // filter combo holds strings rather than comboItems.
                cbTurnFilterPort.Items.Clear();
                cbTurnFilterPort.Items.Add("No Filter");
                foreach (int port in t.ServerPorts)
                {
                    cbTurnFilterPort.Items.Add(port.ToString());
                }
                cbTurnFilterPort.SelectedIndex = 0;

                rbTurnColorNone.Checked = true;
                dgvTurnDetails.AutoGenerateColumns = false;
                // The columns are added to a copy, so the cached dtTurns keeps its own schema.
                // Otherwise a second call for the same trace would try to add the same columns
                // again. AcceptChanges marks the copied rows as unchanged before they are edited.
                DataTable dt = t.dtTurns.Copy();
                dt.AcceptChanges();
                lTurnTotalTurns.Text = t.appTurns.ToString("N0") + " total";
                // These names must match the DataPropertyName of the grid's predefined columns,
                // because AutoGenerateColumns is off and the columns are bound by name.
                dt.Columns.Add("turnIndex", typeof(int));
                dt.Columns.Add("requestStart", typeof(double));
                dt.Columns.Add("requestEnd", typeof(double));
                dt.Columns.Add("responseStart", typeof(double));
                dt.Columns.Add("responseEnd", typeof(double));
                dt.Columns.Add("turnTotalTime", typeof(double));
                dt.Columns.Add("turnBackendTime", typeof(double));
                dt.Columns.Add("Gantt", typeof(string));
                dt.Columns.Add("bytes", typeof(int));
                dt.Columns.Add("packets", typeof(int));
                dt.Columns.Add("from", typeof(string));
                dt.Columns.Add("to", typeof(string));

                {
                    int counter = 0; // we could use a direct index to dt.rows, but this is much faster
                    foreach (DataRow dr in dt.Rows)
                    {
                        dr["turnIndex"] = counter;
                        // If t.Turns holds fewer entries than the table has rows, this index
                        // throws and the outer catch reports the failure with the grid left
                        // unbound.
                        packetAnalyzer.Turn trn = t.Turns[counter];
                        counter++;
                        dr["bytes"] = trn.requestBytes + trn.responseBytes;
                        dr["packets"] = trn.requestPackets + trn.responsePackets;

                        if (helperUtilities.options.useFriendlyNames)
                        {
                            dr["from"] = helperUtilities.resolveToFriendlyName(trn.requestIP);
                            dr["to"] = helperUtilities.resolveToFriendlyName(trn.responseIP);
                        }
                        else
                        {
                            dr["from"] = trn.requestIP;
                            dr["to"] = trn.responseIP;
                        }
                        if (trn.requestPort > 0)
                        {
                            dr["from"] = (string)dr["from"] + ":" + trn.requestPort.ToString();
                        }
                        if (trn.responsePort > 0)
                        {
                            dr["to"] = (string)dr["to"] + ":" + trn.responsePort.ToString();
                        }

                        // includeTrailingAcks selects the Ip set of timestamps, durations and
                        // Gantt string; otherwise the App set is used. The same option makes the
                        // same choice in showConversationList, so both grids use one timing basis.
                        if (helperUtilities.options.includeTrailingAcks)
                        {
                            dr["requestStart"] = trn.requestIpStart;
                            dr["requestEnd"] = trn.requestIpEnd;
                            dr["responseStart"] = trn.responseIpStart;
                            dr["responseEnd"] = trn.responseIpEnd;
                            dr["turnTotalTime"] = trn.getTotalIpDuration();
                            dr["turnBackendTime"] = trn.getBackendIpDuration();
                            dr["Gantt"] = trn.getIpGantt();
                        }
                        else
                        {
                            dr["requestStart"] = trn.requestAppStart;
                            dr["requestEnd"] = trn.requestAppEnd;
                            dr["responseStart"] = trn.responseAppStart;
                            dr["responseEnd"] = trn.responseAppEnd;
                            dr["turnTotalTime"] = trn.getTotalAppDuration();
                            dr["turnBackendTime"] = trn.getBackendAppDuration();
                            dr["Gantt"] = trn.getAppGantt();
                        }
                    }

                    // Shortens each decoded response to its HTTP version and status code. A value
                    // such as "Response: HTTP/1.1 200 OK" splits on ':' into "Response" and "
                    // HTTP/1.1 200 OK". The second part is trimmed and split on spaces into
                    // "HTTP/1.1", "200" and "OK". That is three parts starting with "HTTP/", so
                    // the cell becomes "HTTP/1.1 200". Any value that does not fit this shape is
                    // left as it is.
                    if (helperUtilities.options.HTTPStatusCodeOnly)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            if (dr["responseDecode"] != DBNull.Value)
                            {
                                string httpHeader = (string)dr["responseDecode"];
                                // Split breaks on every colon, so only the text between the first
                                // and second colon is examined.
                                string[] httpLines = httpHeader.Split(':');
                                if (httpLines.Length > 1)
                                {
                                    string[] httpFirstLine = httpLines[1].Trim().Split(' ');
                                    // Three or more space-separated parts are required, so a
                                    // status line with no reason phrase is not shortened.
                                    if (httpFirstLine.Length > 2 & httpFirstLine[0].IndexOf("HTTP/") == 0)
                                    {
                                        string httpVersion = httpFirstLine[0];
                                        string httpStatus = httpFirstLine[1];
                                        dr["responseDecode"] = httpVersion + ' ' + httpStatus;
                                    }
                                }
                            }
                        }
                    }
                    // The grid must be bound before setTurnWarnings runs, because the warnings are
                    // set on the grid's row cells rather than on the table.
                    dgvTurnDetails.DataSource = dt.DefaultView;
                    setTurnWarnings();

                    // This label shows whether the processor stopped early. It is reset on every
                    // call, so a stale warning from a previous trace does not stay visible.
                    if (t.abortProcessing)
                    {
                        lTurnProcessingAborted.Visible = true;
                    }
                    else
                    {
                        lTurnProcessingAborted.Visible = false;
                    }

                    tsbHTTP.Enabled = true;
                    tsbExcel.Enabled = true;
                    dt.Dispose();
                }
            }
            catch (Exception ex)
            {
                helperUtilities.writeToExceptionLog(ex, _selectTraceFile);
                tsslMain.Text = "Failed to show turn details, see exception log";
            }
            // Runs after both the success path and the catch, so the busy state is always cleared.
            // A nonzero error count then replaces any status text set above.
            setBusy(false);
            dgvTurnDetails.Focus();
            if (t.packetProcessingErrors > 0)
            {
                tsslMain.Text = "Turn packet processing errors: " + t.packetProcessingErrors.ToString();
            }
        }
        /// <summary>
        /// Colours the total-duration cell yellow when it exceeds options.turnWarning, and the
        /// cycle-time cell yellow when it exceeds options.turnDelayWarning. Each test is strict, so
        /// a value equal to the threshold is not highlighted. Both BackColor and SelectionForeColor
        /// are set, so the cell stays yellow while its row is selected.
        /// </summary>
        private void setTurnWarnings()
        {
            try
            {
                foreach (DataGridViewRow dr in dgvTurnDetails.Rows)
                {
                    // The cell value is cast straight to double. A value of another type, such as
                    // DBNull, throws, and the catch ends the loop at that row and leaves the rows
                    // after it uncoloured.
                    if ((double)dr.Cells[dgvTurnDetails.Columns["dgvcTurnTotalDuration"].Index].Value > helperUtilities.options.turnWarning)
                    {
                        dr.Cells[dgvTurnDetails.Columns["dgvcTurnTotalDuration"].Index].Style.SelectionForeColor = Color.Yellow;
                        dr.Cells[dgvTurnDetails.Columns["dgvcTurnTotalDuration"].Index].Style.BackColor = Color.Yellow;
                    }
                    if ((double)dr.Cells[dgvTurnDetails.Columns["dgvcTurnCycleTime"].Index].Value > helperUtilities.options.turnDelayWarning)
                    {
                        dr.Cells[dgvTurnDetails.Columns["dgvcTurnCycleTime"].Index].Style.SelectionForeColor = Color.Yellow;
                        dr.Cells[dgvTurnDetails.Columns["dgvcTurnCycleTime"].Index].Style.BackColor = Color.Yellow;
                    }
                }
            }
            catch (Exception ex)
            {
                helperUtilities.writeToExceptionLog(ex, _selectTraceFile);
                tsslMain.Text = "Failed to set turn warning indicators, see exception log";
            }
        }
        /// <summary>
        /// Shows the request and response payloads of turn turnId in the two detail text boxes. It
        /// does so only when exactly one grid row is selected. turnId indexes t.Turns directly, so
        /// the caller must pass the turnIndex stored in the row rather than the row's current grid
        /// position, which can differ when the view is sorted or filtered.
        /// </summary>
        private void showTurnRowDetails(int turnId)
        {
            setBusy(true);
            try
            {
                ASCIIEncoding aEncoding = new ASCIIEncoding();
                // Both boxes are cleared first, so a failure or a selection other than a single
                // row leaves them empty rather than showing the previous turn.
                txtThreadDetailResponse.Text = "";
                txtThreadDetailRequest.Text = "";

                if (dgvTurnDetails.SelectedRows.Count == 1)
                {
                    tsslMain.Text = "Getting request/response details...";
                    // DoEvents lets the status text paint before processTrace runs, which may take
                    // a while.
                    Application.DoEvents();
                    string traceFile = currentDirectory + "\\" + _selectTraceFile;
                    packetAnalyzer.TurnProcessor t = packetAnalyzer.TurnProcessorCache.processTrace(traceFile, false);
                    packetAnalyzer.Turn trn = t.Turns[turnId];

                    setBusy(true);
                    byte[] b = trn.getRequestPayload();
                    // A positive maxDecodeLength passes the payload through getBytesLeft before
                    // decoding. A value of 0 or less skips this, so the whole payload is decoded.
                    if (helperUtilities.options.maxDecodeLength > 0)
                    {
                        b = helperUtilities.getBytesLeft(b, helperUtilities.options.maxDecodeLength);
                    }

                    byte[] r = trn.getResponsePayload();
                    if (helperUtilities.options.maxDecodeLength > 0)
                    {
                        r = helperUtilities.getBytesLeft(r, helperUtilities.options.maxDecodeLength);
                    }

                    // In simple mode the bytes are read as ASCII, where every byte above 0x7F
                    // becomes '?'. Otherwise the bytes go to decode.decodeThread.
                    if (helperUtilities.options.simpleThreadDetailDecode)
                    {
                        txtThreadDetailRequest.Text = aEncoding.GetString(b);
                    }
                    else
                    {
                        txtThreadDetailRequest.Text = packetAnalyzer.decode.decodeThread(b);
                    }

                    if (helperUtilities.options.simpleThreadDetailDecode)
                    { 
                        txtThreadDetailResponse.Text = aEncoding.GetString(r);
                    }
                    else
                    { 
                        txtThreadDetailResponse.Text = packetAnalyzer.decode.decodeThread(r);
                    }

                    tsslMain.Text = "";
                    setBusy(false);
                    dgvTurnDetails.Focus();
                }
            }
            catch (Exception ex)
            {
                helperUtilities.writeToExceptionLog(ex, _selectTraceFile);
                tsslMain.Text = "Failed to show turn row details, see exception log";
            }
            setBusy(false);
        }
        /// <summary>
        /// Builds the expert HTML report for the trace. It loads both the turn and the conversation
        /// processors, copies six threshold options into a new Expert, and runs analyze on both
        /// results. It then renders one section per returned conversation into wbExpert and keeps
        /// the same HTML text in _expertReport.
        /// </summary>
        private void showExpert( string traceFile, bool forceRefresh )
        {
            setBusy(true);
            try
            {
                packetAnalyzer.TurnProcessor t = packetAnalyzer.TurnProcessorCache.processTrace(traceFile, forceRefresh);
                packetAnalyzer.ConversationProcessor cp = packetAnalyzer.ConversationProcessorCache.processTrace(traceFile, forceRefresh);
                Expert e= new Expert();
                e.maxClientDelay = helperUtilities.options.maxClientDelay;
                e.maxConversationDataTransfered = helperUtilities.options.maxConversationDataTransfered;
                e.maxConversationTurns = helperUtilities.options.maxConversationTurns;
                e.maxHTTPConnections = helperUtilities.options.maxHTTPConnections;
                e.maxTierDelay = helperUtilities.options.maxTierDelay;
                e.maxUncompressedText = helperUtilities.options.maxUncompressedText;
                
                List<conversationExpert> cList = e.analyze(t, cp);
                
                StringBuilder sb = new StringBuilder();
                sb.Append("<html xmlns=\"http://www.w3.org/1999/xhtml\"  >");
                sb.Append("<head runat=\"server\">");
                sb.Append("<title>" + t.shortTraceFileName + "</title>");
                sb.Append("<STYLE TYPE=\"text/css\">\r\n");
                sb.Append("<!--\r\n");
                sb.Append("BODY\r\n");
                sb.Append("    {\r\n");
                sb.Append("     font-family: Arial, Helvetica, sans-serif;\r\n");
                sb.Append("     font-size: 12px;\r\n");
                sb.Append("    }\r\n");
                sb.Append("TABLE\r\n");
                sb.Append("    {\r\n");
                sb.Append("     font-family: Arial, Helvetica, sans-serif;\r\n");
                sb.Append("     font-size: 11px;\r\n");
                sb.Append("    }\r\n");
                sb.Append("</style>\r\n");
                sb.Append("</head>");
                sb.Append("<body>");
                // From here AppendLine is mixed with Append. The line breaks only affect the HTML
                // source; the layout in the browser comes from the tags.
                sb.AppendLine("<table border=0 cellpadding=2 bgcolor=darkgreen width=100%><tr><td ><font color='White'><h1>Northwind Expert Report</h1></font></td></tr></table>");
                sb.AppendLine("Trace File: " + traceFile + "<br>");
                sb.AppendLine("Number of Conversations: " + cList.Count.ToString());
                // The counter is advanced before each section is written, so conversations are
                // numbered from 1 in the order analyze returned them.
                int cCounter = 0;
                foreach (conversationExpert ce in cList)
                {
                    cCounter++;
                    sb.AppendLine("<hr />");
                    sb.AppendLine("<h3>Conversation #" + cCounter.ToString() + " From: " + ce.IP01 + " To: " + ce.IP02 + "</h3>");
                    sb.Append("<table width=100%><tr valign=top><td width=50%>");
                    sb.Append("<b>Application Turns (Weighted)</b> " + ce.appTurnsWeighted.ToString("N0"));
                    sb.Append("</td><td  width=50%>");
                    sb.Append("<b>Backend Port(s)</b> ");
                    foreach (int port in ce.backendPorts)
                    { 
                        sb.Append(port.ToString()  + " ");
                    }
                        
                    sb.AppendLine("</td></tr>");
                    sb.Append("<tr  valign=top><td>");
                    sb.Append("<b>Bytes</b> " + ce.bytes.ToString("N0"));
                    sb.Append("</td><td>");
                    sb.Append("<b>Well known Port Name(s)</b> ");
    
                    foreach (string wkp in ce.wkpName)
                    {
                        sb.Append(wkp + " ");
                    }
                    sb.AppendLine("</td></tr>");
                    sb.Append("<tr  valign=top><td>");
                    // The connection count is the number of entries in slRequestPort.
                    sb.Append("<b>Connections</b> " + ce.slRequestPort.Count.ToString("N0"));
                    sb.Append("</td><td>");
                    // The factor is the summed turn time divided by the conversation's duration.
                    // For example, 6.0 s of turns in a 3.0 s conversation prints 2.00. Double
                    // division by a zero duration prints Infinity or NaN text rather than
                    // throwing.
                    sb.Append("<b>Turn Parallelism Factor</b> " + (ce.totalTurnDuration / ce.duration).ToString("F2"));

                    sb.Append("</td></tr></table>");

                    // The table is written only when at least one status code was counted. Its
                    // rows follow the collection's index order, pairing GetKey(i) with
                    // GetByIndex(i).
                    if (ce.slResponseStatusCode.Count > 0)
                    {
                        sb.AppendLine("<table border=0 cellpadding=2 bgcolor=darkblue><tr><td ><font color='White'><b>HTTP Status</b></font></td><td ><font color='White'><b>Count</b></font></td></tr>");
                        for (int i = 0; i < ce.slResponseStatusCode.Count; i++)
                        {
                            sb.AppendLine("<tr><td align=\"Right\" bgcolor=white>" + ce.slResponseStatusCode.GetKey(i).ToString() + "</td><td align=\"Right\" bgcolor=white>" + ce.slResponseStatusCode.GetByIndex(i).ToString() + "</td></tr>");
                        }
                        sb.AppendLine("</table>");
                    }

                    if (ce.expertHints.Count > 0)
                    {
                        sb.AppendLine("<b>Expert Advisor:</b><br>");
                        foreach (expertHint eh in ce.expertHints)
                        {
                            // The hint ID is zero-padded to five digits, so ID 42 is shown as
                            // [E00042].
                            sb.AppendLine("<b>[E" + eh.ID.ToString("00000") + "]</b> " + eh.description + "<br>");
                        }
                    }
                
                } 
                sb.AppendLine("<br><font color='Darkred'>To view network layer experts, click on the &quot;Open Trace in Wireshark&quot; button and then select the Wireshark &quot;Analyze&quot;->&quot;Expert Info Composite&quot; menu. </font>");
                sb.AppendLine("</body></html>");
                wbExpert.DocumentText = sb.ToString();
                _expertReport = sb.ToString();
                tsbHTTP.Enabled = true;
            }
            catch (Exception ex)
            {
                helperUtilities.writeToExceptionLog(ex, _selectTraceFile);
                tsslMain.Text = "Failed to perform expert analsys, see exception log";
            }
            setBusy(false);
        }
        /// <summary>
        /// Prepares the predictor tab for a trace. Its controls are reset only when traceFile
        /// differs from _lastPredictorTraceFile. A repeat call for the same file, even with
        /// forceRefresh set, still runs processTrace but leaves the current inputs, bars and
        /// results as they are.
        /// </summary>
        private void showPredictor(string traceFile, bool forceRefresh)
        {
            setBusy(true);
            try
            {
                packetAnalyzer.TurnProcessor t = packetAnalyzer.TurnProcessorCache.processTrace(traceFile, forceRefresh);
                if (_lastPredictorTraceFile != traceFile)
                {
                    // The file is recorded before the controls are reset, so an exception further
                    // down still counts this trace as shown, and the next call for the same file
                    // skips the reset.
                    _lastPredictorTraceFile = traceFile;
                    gbPResults.Visible = false;
                    // Each setBar call sets one bar to fixed starting values. These values are
                    // only placeholders until a prediction is made.
                    sbOTier.setBar(10, 90);
                    sbPTier.setBar(20, 90);
                    sbOTrace.setBar(30, 50);
                    sbPTrace.setBar(0, 0);

                    cbSPNodePair.Items.Clear();
                    foreach (packetAnalyzer.NodePair np in t.NodePairs)
                    {
                        cbSPNodePair.Items.Add(helperUtilities.resolveToFriendlyName(np.ip01) + " <-> " + helperUtilities.resolveToFriendlyName(np.ip02));
                    }

                    if (cbSPNodePair.Items.Count > 0)
                    {
                        cbSPNodePair.SelectedIndex = 0;
                    }

                    // All tier controls are hidden first and then shown together only when the
                    // trace has more than one node pair. A single-pair trace therefore shows only
                    // the trace-level results.
                    lPMultiTierWarning.Visible = false;
                    lPTier1.Visible = false;
                    txtPResultTierO.Visible = false;
                    sbOTier.Visible = false;
                    lPTier2.Visible = false;
                    txtPResultTierP.Visible = false;
                    sbPTier.Visible = false;
                    if (cbSPNodePair.Items.Count > 1)
                    {
                        lPMultiTierWarning.Visible = true;
                        lPTier1.Visible = true;
                        txtPResultTierO.Visible = true;
                        sbOTier.Visible = true;
                        lPTier2.Visible = true;
                        txtPResultTierP.Visible = true;
                        sbPTier.Visible = true;
                    }
                    tsbExcel.Enabled = true;
                    if (t.packetProcessingErrors > 0)
                    {
                        tsslMain.Text = "Turn packet processing errors: " + t.packetProcessingErrors.ToString();
                    }
                    else 
                    {
                        tsslMain.Text = "";
                    }
                    txtPResultTierO.Text = "0";
                    txtPResultTierP.Text = "0";
                    txtPResultTraceO.Text = "0";
                    txtPResultTraceP.Text = "0";
                }
            }
            catch (Exception ex)
            {
                helperUtilities.writeToExceptionLog(ex, _selectTraceFile);
                tsslMain.Text = "Failed to show predictor, see exception log";
            }
            setBusy(false);
        }
        /// <summary>
        /// Fills the summary labels from the file's FileInfo and the conversation processor. It
        /// then binds a newly built conversation table to dgvConversation. cbPortLevelDetail
        /// chooses between the processor's port-level list (with the latency column shown) and its
        /// address-level list.
        /// </summary>
        private void showConversationList( string traceFile, bool forceRefresh )
        {
            setBusy(true);
            try
            {
                packetAnalyzer.ConversationProcessor cp = packetAnalyzer.ConversationProcessorCache.processTrace(traceFile, forceRefresh);
                FileInfo fi = new FileInfo(traceFile);

                lSPSumFullName.Text = traceFile;
                lSPSumName.Text = fi.Name;
                lSPSumFileSize.Text = fi.Length.ToString("N0");
                lSPSumDuration.Text = cp.duration.ToString("0.000");
                lSPSumBytes.Text = cp.bytes.ToString("N0");
                lSPSumPackets.Text = cp.packets.ToString("N0");
                lSPSumCaptureTimestamp.Text = cp.startTime.ToString();

                DataTable dt = new DataTable();
                dt.Columns.Add("ipProtocol", typeof(String));
                dt.Columns.Add("ip01", typeof(String));
                dt.Columns.Add("ip02", typeof(String));
                dt.Columns.Add("port01",typeof(int));
                dt.Columns.Add("port02",typeof(int));
                dt.Columns.Add("endPoint01",typeof(String));
                dt.Columns.Add("endPoint02",typeof(String));
                dt.Columns.Add("Bytes01", typeof(int));
                dt.Columns.Add("Packets01", typeof(int));
                dt.Columns.Add("Bytes02", typeof(int));
                dt.Columns.Add("Packets02", typeof(int));
                dt.Columns.Add("start", typeof(double));
                dt.Columns.Add("end", typeof(double));
                dt.Columns.Add("Gantt", typeof(String));
                dt.Columns.Add("Latency", typeof(double));
                dt.Columns.Add("totalZeroWindows", typeof(int));

                List<packetAnalyzer.Conversation> cl;

                // The latency column is shown only in port-level mode. In the other mode the rows
                // still carry a latency value whenever the conversation's latency is not -1.
                if (cbPortLevelDetail.Checked)
                {
                    dgvConversation.Columns["dgvcConvLatency"].Visible = true;
                    cl = cp.conversationListPort;
                }
                else
                {
                    dgvConversation.Columns["dgvcConvLatency"].Visible = false;
                    cl = cp.conversationList;
                }
                foreach( packetAnalyzer.Conversation c in cl)
                {
                    DataRow dr = dt.NewRow();
                    string endPoint01 = helperUtilities.resolveToFriendlyName( c.IP01);
                    // Ports are appended only in port-level mode and only when they are nonzero,
                    // so "host:0" never appears.
                    if (cbPortLevelDetail.Checked & c.port01 != 0)
                    {
                        endPoint01 = endPoint01 + ":" + c.port01.ToString();
                    }
                    dr["endPoint01"] = endPoint01;
                    string endPoint02 = helperUtilities.resolveToFriendlyName(c.IP02);
                    if (cbPortLevelDetail.Checked & c.port02 != 0)
                    {
                        endPoint02 = endPoint02 + ":" + c.port02.ToString();
                    }
                    dr["endPoint02"] = endPoint02;
                    dr["ip01"] = c.IP01;
                    dr["ip02"] = c.IP02;
                    dr["port01"] = c.port01;
                    dr["port02"] = c.port02;
                    // DataTable column lookup by name is case-insensitive here, so "bytes01",
                    // "gantt" and "latency" resolve to the columns declared as "Bytes01", "Gantt"
                    // and "Latency".
                    dr["bytes01"] = c.bytes01;
                    dr["packets01"] = c.packets01;
                    dr["bytes02"] = c.bytes02;
                    dr["packets02"] = c.packets02;
                    dr["ipProtocol"] = c.ipProtocol;
                    if (helperUtilities.options.includeTrailingAcks)
                    {
                        dr["start"] = Math.Round(c.ipStart, 3);
                        dr["end"] = Math.Round(c.ipEnd, 3);
                        // The Gantt string has empty first two fields, then the start and end
                        // times to three decimals, then "RSP". For example, start 1.23456 and end
                        // 2.5 give ",,1.235,2.500,RSP".
                        dr["gantt"] = ",," + c.ipStart.ToString("0.000") + "," + c.ipEnd.ToString("0.000") + ",RSP";
                    }
                    else
                    {
                        dr["start"] = Math.Round(c.appStart, 3);
                        dr["end"] = Math.Round(c.appEnd, 3);
                        dr["gantt"] = ",," + c.appStart.ToString("0.000") + "," + c.appEnd.ToString("0.000") + ",RSP";
                    }

                    // -1 marks a conversation with no latency value, and its cell is left as
                    // DBNull so it shows blank.
                    if (c.latency != -1)
                    {
                        dr["latency"] = Math.Round(c.latency, 3);
                    }
                    dt.Rows.Add(dr);
                }

                dgvConversation.AutoGenerateColumns = false;    
                dgvConversation.DataSource = dt;
                tsbExcel.Enabled = true;

                if (cp.packetProcessingErrors > 0)
                {
                    tsslMain.Text = "Conversation packet processing errors: " + cp.packetProcessingErrors.ToString();
                }
            }
            catch (Exception ex)
            {
                helperUtilities.writeToExceptionLog(ex, _selectTraceFile);
                tsslMain.Text = "Failed to show conversations, see exception log";
            }
            setBusy(false);
        }
        /// <summary>
        /// Loads the time-series processor at the selected bin width and refills
        /// cbTimeSeriesConversation. It does not draw the graph; that is left to
        /// drawTimeSeriesGraph, which reads this combo.
        /// </summary>
        private void showTimeSeries( string traceFile, bool forceRefresh)
        {
            setBusy(true);
            try
            {
                // The bin width starts at 1 second, which is also the result when none of the four
                // resolution buttons is checked. The same choice is repeated in
                // drawTimeSeriesGraph, so both pass the same width to processTrace.
                double binSeconds = 1;
                if (rbTSRes100.Checked)
                {
                    binSeconds = .1;
                }
                else if (rbTSRes500.Checked)
                {
                    binSeconds = .5;
                }
                else if (rbTSRes1000.Checked)
                {
                    binSeconds = 1;
                }
                else if (rbTSRes5000.Checked)
                {
                    binSeconds = 5;
                }

                packetAnalyzer.TimeSeriesProcessor ts = packetAnalyzer.TimeSeriesProcessorCache.processTrace(traceFile, binSeconds, forceRefresh);
                cbTimeSeriesConversation.Items.Clear();
                // "All" carries the value "0:0". drawTimeSeriesGraph treats host values "0" and
                // "0" as matching every series.
                cbTimeSeriesConversation.Items.Add(new comboItem("0:0", "All"));
                foreach (packetAnalyzer.NodePair np in ts.NodePairs)
                {
                    string s = np.ip01 + ":" + np.ip02;
                    string d = helperUtilities.resolveToFriendlyName(np.ip01) + " <-> " + helperUtilities.resolveToFriendlyName(np.ip02);
                    cbTimeSeriesConversation.Items.Add(new comboItem(s, d));
                }
                if (cbTimeSeriesConversation.Items.Count > 0)
                {
                    cbTimeSeriesConversation.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                helperUtilities.writeToExceptionLog(ex, _selectTraceFile);
                tsslMain.Text = "Failed to show timeline, see exception log";
            }
            setBusy(false);
        }
        /// <summary>
        /// Plots one curve per time series that matches the selected conversation, up to 16 curves.
        /// The y value is the bytes, packets, bits per second, packets per second or average window
        /// size of each bucket, chosen by the radio buttons. The processor is looked up at the
        /// current bin width with forceRefresh false.
        /// </summary>
        private void drawTimeSeriesGraph()
        {
            try
            {
                setBusy(true);
                // The graph stays hidden unless at least one curve is added, in which case it is
                // made visible again below.
                zgTimeSeries.Visible = false;

                bool maxCurvesExceeded = false;
                int curveCounter = 0;

                double binSeconds = 1;
                if (rbTSRes100.Checked)
                {
                    binSeconds = .1;
                }
                else if (rbTSRes500.Checked)
                {
                    binSeconds = .5;
                }
                else if (rbTSRes1000.Checked)
                {
                    binSeconds = 1;
                }
                else if (rbTSRes5000.Checked)
                {
                    binSeconds = 5;
                }

                if (cbTimeSeriesConversation.SelectedIndex != -1)
                {
                    // The value is expected to be "ip01:ip02". Only a value that splits into
                    // exactly two parts sets the hosts; any other split leaves both empty.
                    string ipPair = ((comboItem)cbTimeSeriesConversation.SelectedItem).value;
                    string[] ipSplit = ipPair.Split(':');

                    string host01IP = "";
                    string host02IP = "";
                    if (ipSplit.Length == 2)
                    {
                        host01IP = ipSplit[0].Trim();
                        host02IP = ipSplit[1].Trim();
                    }
                    string traceFile = currentDirectory + "\\" + _selectTraceFile;
                    packetAnalyzer.TimeSeriesProcessor t = packetAnalyzer.TimeSeriesProcessorCache.processTrace(traceFile, binSeconds, false);
                    if (t != null)
                    {
                        if (zgTimeSeries.GraphPane != null)
                        {
                            // Curves from the previous draw are removed so they do not pile up
                            // across redraws.
                            zgTimeSeries.GraphPane.CurveList.Clear();
                        }

                        // get a reference to the GraphPane
                        GraphPane myPane = zgTimeSeries.GraphPane;
                        myPane.Title.Text = _selectTraceFile;
                        myPane.XAxis.Title.Text = "Time (Sec)";
                        myPane.Legend.Border.IsVisible = false;
                        myPane.Legend.Position = LegendPos.BottomCenter;
                        myPane.Legend.FontSpec.Size = 10f;
                        myPane.Fill = new Fill(Color.White, Color.Gainsboro, 45F);

                        List<PointPairList> tsList = new List<PointPairList>();

                        foreach (packetAnalyzer.TimeSeries ts in t.timeSeries)
                        {
                            // & binds tighter than |, so this reads as: both hosts are "0" (the
                            // "All" entry), or the pair matches the series in either direction.
                            if (host01IP == "0" & host02IP == "0" | host01IP == ts.IP01 & host02IP == ts.IP02 | host01IP == ts.IP02 & host02IP == ts.IP01)
                            {
                                // curveCounter counts the matched series only, so the cap of 16
                                // applies to the series being graphed.
                                if (curveCounter >= 16)
                                {
                                    maxCurvesExceeded = true;
                                }
                                else
                                {
                                    PointPairList list = new PointPairList();
                                    tsList.Add(list);
                                    // The y-axis title is set inside the bucket loop, so a series
                                    // with no buckets adds an empty curve and leaves the title
                                    // unchanged.
                                    foreach (packetAnalyzer.TimeBucket tb in ts.timeBucketList)
                                    {
                                        if (this.rbBytes.Checked)
                                        {
                                            list.Add(tb.start, tb.bytes);
                                            myPane.YAxis.Title.Text = "Bytes";
                                        }
                                        else if (this.rbPackets.Checked)
                                        {
                                            list.Add(tb.start, tb.packets);
                                            myPane.YAxis.Title.Text = "Packets";
                                        }
                                        else if (this.rbBPS.Checked)
                                        {
                                            // Bucket bytes are turned into bits per second. For
                                            // example, 1,250 bytes in a 0.1 s bin plot as 1250 × 8
                                            // / 0.1 = 100,000.
                                            list.Add(tb.start, (tb.bytes * 8) / binSeconds);
                                            myPane.YAxis.Title.Text = "bps - bits per sec";
                                        }
                                        else if (this.rbPPS.Checked)
                                        {
                                            list.Add(tb.start, tb.packets / binSeconds);
                                            myPane.YAxis.Title.Text = "pps - packets per sec.";
                                        }
                                        else if (this.rbAWS.Checked)
                                        {
                                            // The window sizes in a bucket are averaged over its
                                            // packets. An empty bucket is plotted as 0 rather than
                                            // divided by zero.
                                            if (tb.packets > 0)
                                            {
                                                list.Add(tb.start, tb.SumTCPWindowSize / tb.packets);
                                            }
                                            else
                                            {
                                                list.Add(tb.start, 0);
                                            }
                                            myPane.YAxis.Title.Text = "Avg. TCP Windows Size";
                                        }
                                    }

                                    // The legend label is the protocol name followed by the two
                                    // friendly endpoint names.
                                    string cName = packetAnalyzer.util.toIPProtocol(ts.ipProtocolNumber) + ":" + helperUtilities.resolveToFriendlyName(ts.IP01) + " to " + helperUtilities.resolveToFriendlyName(ts.IP02);
                                    LineItem myCurve;
                                    if (this.cbTSShowSymbols.Checked)
                                    {
                                        // Colour and symbol come from the curve's position among
                                        // matched series (0 to 15), so the same conversation can
                                        // get a different colour when the selection changes.
                                        myCurve = myPane.AddCurve(cName, list, helperUtilities.getCurveColorByIndex(curveCounter), helperUtilities.getCurveShape(curveCounter));
                                    }
                                    else
                                    {
                                        myCurve = myPane.AddCurve(cName, list, helperUtilities.getCurveColorByIndex(curveCounter), SymbolType.None);
                                    }

                                    myCurve.Line.Width = 2.0F;
                                    myCurve.Line.IsAntiAlias = true;
                                    zgTimeSeries.Visible = true;
                                }
                                // Advanced for every matched series; with "All" every series
                                // matches, so the count in the message is the total for the trace.
                                curveCounter++;
                            }
                        }
                    }
                    // Force an axis range recalculation
                    zgTimeSeries.AxisChange();
                    zgTimeSeries.Refresh();
                    setBusy(false);
                    // The message is shown after the busy state is cleared, so the cursor is back
                    // to normal while the modal box is open.
                    if (maxCurvesExceeded)
                    {
                        MessageBox.Show("Maximum number of time series were exceeded. A maximum of 16 series can be graphed. This trace has " + curveCounter.ToString() + " series. Select an individual conversation to graph any missing conversations", "Maximum Number of Series Exceeded", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    if (t.packetProcessingErrors > 0)
                    {
                        tsslMain.Text = "Time Series packet processing errors: " + t.packetProcessingErrors.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                helperUtilities.writeToExceptionLog(ex, _selectTraceFile);
                tsslMain.Text = "Failed to draw timeline, see exception log";
            }
            setBusy(false);
        }

        private void tabcontrolMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each tab change refreshes the newly selected view with forceRefresh false.
            tabRefresh(false);
        }

        private void pbRefresh_Click(object sender, EventArgs e)
        {
            // Rebuilds the trace file list on demand.
            refreshFileList();
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            // The program exits when getWiresharkDirectory returns null, which it treats as
            // Wireshark not being installed.
            if (helperUtilities.getWiresharkDirectory() == null)
            {
                MessageBox.Show("Wireshark not found in installed programs list. You must install wireshark before you can use this program", "Wireshark Missing", MessageBoxButtons.OK);
                Application.Exit();
            }

            // The license check is read from a new ConversationProcessor. When islicensed is
            // false, licenseStatus is added to the message before the application exits.
            packetAnalyzer.ConversationProcessor cp = new packetAnalyzer.ConversationProcessor();

            if (!cp.islicensed)
            {
                MessageBox.Show("License for this application was not found or invalid. Check the license match's the machine's Network NIC card MAC address, and the licence is not expired. Contact licensing@vendor.example for help.\r\n\r\nLicense Error Details:\r\n" + cp.licenseStatus, "Licence Error", MessageBoxButtons.OK);
                Application.Exit();
            }
        }
    }
}
