/*
 * xUnit tests that open the options, summary, capture and about dialogs and call their private
 * handlers by reflection, as a user's clicks would. Each test instance creates its own temporary
 * folder, and Dispose deletes it. Dispose also puts back the global options the test replaced and
 * reapplies them, so the server port table matches what other tests expect. The options test
 * checks the full cycle: the dialog's defaults, saving on OK, the effect on the turn cache and
 * port directions, loading back from the file, and that closing without OK changes nothing.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TraceAnalyzer.Tests
{
    /// <summary>
    /// Drives the options, summary, capture and about dialogs through their own handlers.
    /// </summary>
    public class DialogTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps the files of different tests apart.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "dialogs-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Read when the instance is created, before any test replaces the static options.
        /// </summary>
        private readonly traceAnalyzerOptions _savedOptions = helperUtilities.options;

        public DialogTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            helperUtilities.options = _savedOptions;
            helperUtilities.applyOptions();
            Directory.Delete(_folder, true);
        }

        private static T field<T>(Form form, string name)
        {
            // A wrong name makes GetField return null, so the test fails with a
            // NullReferenceException rather than an assertion.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void invoke(Form form, string handler)
        {
            // The form itself is passed as sender, with empty event arguments, matching the
            // handlers' signatures.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        // The dialogs' members for frmMain are internal, so the tests reach them by reflection.
        private static void property(Form form, string name, string value)
        {
            form.GetType().GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
        }

        private static string buildFilter(string ip, string port)
        {
            // buildFilter is private and static, so it is invoked with no target object.
            return (string)typeof(frmCapture).GetMethod("buildFilter", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { ip, port });
        }

        [Fact]
        public void Dialog_OptionsSavedLoadedBackAndApplied()
        {
            helperUtilities.options = new traceAnalyzerOptions();
            string optionsFile = Path.Combine(_folder, helperUtilities.optionsFileName);
            string trace = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "http.pcap");
            // Processing the trace first creates a cache entry, which the test later expects OK to
            // have discarded.
            packetAnalyzer.TurnProcessor cached = packetAnalyzer.TurnProcessorCache.processTrace(trace, false);

            using (frmOptions f = new frmOptions())
            {
                property(f, "currentDirectory", _folder);
                invoke(f, "frmOptions_Load");
                // These match the defaults of a new traceAnalyzerOptions, 1.0 and 1000000, shown
                // as decimals by NumericUpDown.
                Assert.Equal(1.0m, field<NumericUpDown>(f, "nudTurnWarning").Value);
                Assert.Equal(1000000m, field<NumericUpDown>(f, "nudMaxConversationDataTransfered").Value);

                field<CheckBox>(f, "cbIncludeTrailingAcks").Checked = true;
                field<CheckBox>(f, "cbUseCustomGridLayout").Checked = true;
                field<NumericUpDown>(f, "nudTurnWarning").Value = 2.25m;
                field<NumericUpDown>(f, "nudTurnDelayWarning").Value = 0.125m;
                field<NumericUpDown>(f, "nudMaxDecodeLength").Value = 1234;
                field<NumericUpDown>(f, "nudMaxHTTPConnections").Value = 9;
                field<DataGridView>(f, "dgvFriendlyNames").Rows.Add("10.0.0.1", "web server");
                field<DataGridView>(f, "dgvServerPorts").Rows.Add("50000");
                invoke(f, "btnOK_Click");
            }

            // Applied: the options the turn grid reads, and the server port that decides direction,
            // which drops every cached trace's turns.
            Assert.True(File.Exists(optionsFile));
            Assert.NotSame(cached, packetAnalyzer.TurnProcessorCache.processTrace(trace, false));
            Assert.Equal(2.25, helperUtilities.options.turnWarning);
            // With 50000 now a server port, the lookup for ports 50000 and 1234 with protocol
            // number 6 (TCP) reports a response.
            Assert.Equal(packetAnalyzer.wellKnownPort.packetDirection.response, packetAnalyzer.wellKnownPort.getWkpDetail(50000, 1234, 6).packetDirection);

            // Loaded back from the folder's file.
            helperUtilities.options = new traceAnalyzerOptions();
            // The defaults are applied before loading, so the assertions below can only pass
            // through what loadOptions reads from the file.
            helperUtilities.applyOptions();
            helperUtilities.loadOptions(_folder);
            traceAnalyzerOptions loaded = helperUtilities.options;
            Assert.True(loaded.includeTrailingAcks);
            Assert.True(loaded.useCustomGridLayout);
            // useFriendlyNames was never touched, so its default of true must survive the round
            // trip.
            Assert.True(loaded.useFriendlyNames);
            Assert.Equal(2.25, loaded.turnWarning);
            Assert.Equal(0.125, loaded.turnDelayWarning);
            Assert.Equal(1234, loaded.maxDecodeLength);
            Assert.Equal(9, loaded.maxHTTPConnections);
            Assert.Equal(new[] { 50000 }, loaded.serverPorts.ToArray());
            Assert.Equal("web server", helperUtilities.resolveToFriendlyName("10.0.0.1"));
            Assert.Equal(packetAnalyzer.wellKnownPort.packetDirection.response, packetAnalyzer.wellKnownPort.getWkpDetail(50000, 1234, 6).packetDirection);

            // Closing without OK changes nothing.
            string saved = File.ReadAllText(optionsFile);
            using (frmOptions f = new frmOptions())
            {
                property(f, "currentDirectory", _folder);
                invoke(f, "frmOptions_Load");
                Assert.Equal("web server", field<DataGridView>(f, "dgvFriendlyNames").Rows[0].Cells[1].Value);
                field<NumericUpDown>(f, "nudTurnWarning").Value = 7;
            }
            // The options object itself is unchanged, which shows the dialog did not replace it
            // without OK.
            Assert.Same(loaded, helperUtilities.options);
            Assert.Equal(2.25, helperUtilities.options.turnWarning);
            Assert.Equal(saved, File.ReadAllText(optionsFile));
        }

        [Fact]
        public void Dialog_SummaryHasARowPerTrace()
        {
            string trace = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "http.pcap");
            // Two identical copies, so every cell of both rows should match one set of processor
            // results.
            File.Copy(trace, Path.Combine(_folder, "first.pcap"));
            File.Copy(trace, Path.Combine(_folder, "second.pcap"));
            File.WriteAllText(Path.Combine(_folder, "notes.txt"), "not a trace");

            using (frmSummary f = new frmSummary(_folder))
            {
                invoke(f, "frmSummary_Load");
                DataGridView grid = field<DataGridView>(f, "dgvSummary");
                Assert.Equal(2, grid.Rows.Count);

                // The path is spelled with the same backslash join as the form uses, so these
                // calls should get the form's cached results.
                packetAnalyzer.ConversationProcessor cp = packetAnalyzer.ConversationProcessorCache.processTrace(_folder + "\\first.pcap", false);
                packetAnalyzer.TurnProcessor tp = packetAnalyzer.TurnProcessorCache.processTrace(_folder + "\\first.pcap", false);
                // The sample trace holds 12 packets.
                Assert.Equal(12, cp.packets);

                string[] names = { "first", "second" };
                for (int i = 0; i < 2; i++)
                {
                    DataGridViewCellCollection cells = grid.Rows[i].Cells;
                    Assert.Equal(names[i], cells["dgvcSummaryTrace"].Value);
                    Assert.Equal(new FileInfo(trace).Length, cells["dgvcSummaryFileSize"].Value);
                    Assert.Equal(cp.startTime, cells["dgvcSummaryStart"].Value);
                    Assert.Equal(cp.duration, cells["dgvcSummaryDuration"].Value);
                    Assert.Equal(12, cells["dgvcSummaryPackets"].Value);
                    Assert.Equal(cp.bytes, cells["dgvcSummaryBytes"].Value);
                    Assert.Equal(cp.conversationList.Count, cells["dgvcSummaryConversations"].Value);
                    Assert.Equal(tp.appTurns, cells["dgvcSummaryTurns"].Value);
                    Assert.Equal(0, cells["dgvcSummaryErrors"].Value);
                }
                // This guards against the per-row checks passing only because every value is zero.
                Assert.True((int)grid.Rows[0].Cells["dgvcSummaryConversations"].Value > 0);
                Assert.True((int)grid.Rows[0].Cells["dgvcSummaryTurns"].Value > 0);
            }
        }

        [Fact]
        public void Dialog_CaptureFilterString()
        {
            // Both parts are joined with "and". Spaces are trimmed, and a part that is empty or
            // blank is left out, so two blank parts give an empty filter.
            Assert.Equal("host 1.2.3.4 and port 80", buildFilter("1.2.3.4", "80"));
            Assert.Equal("host 1.2.3.4", buildFilter(" 1.2.3.4 ", ""));
            Assert.Equal("port 80", buildFilter("", "80"));
            Assert.Equal("", buildFilter("", " "));
        }

        [Fact]
        public void Dialog_AboutShowsTheAssemblyAttributes()
        {
            using (frmAboutBox f = new frmAboutBox())
            {
                // No handler is invoked, so these labels must be filled when the form is
                // constructed.
                Assert.Equal("TraceAnalyzer", field<Label>(f, "lblProductName").Text);
                // The version text is built from the assembly's own version, so it stays correct
                // when the version changes.
                Assert.Equal("Version " + typeof(frmAboutBox).Assembly.GetName().Version, field<Label>(f, "lblVersion").Text);
                Assert.StartsWith("Copyright", field<Label>(f, "lblCopyright").Text);
                Assert.StartsWith("Network trace analyzer", field<TextBox>(f, "txtDescription").Text);
                Assert.NotNull(field<PictureBox>(f, "pbAbout").Image);
            }
        }
    }
}
