/*
 * Drives Form1 end to end. Each test writes report sections to a file and points Program's static
 * path and language at it. It then shows the form and reads back the caption, labels and grids
 * placed in its report viewer. Message boxes raised while loading are closed by a timer, and their
 * text is collected. The expected rows carry worked conversions, so they pin down the scaling,
 * rounding and text trimming applied to raw section values.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;

// Program's fields are static and every form uses the same ProjectReport.rdlc.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ReportForGPSPro.Tests
{
    public class FormTests
    {
        /// <summary>
        /// Two records of eight fields follow the tag and count, and the test expects the second
        /// back unchanged as row 1.
        /// </summary>
        static readonly byte[] Obs = ReportFile.Section("OBS\0", 2u,
            "A001.obs", "2026-12-01", "08:00:00", "10:30:00", "02:30:00", 1.5, 1.6, "ANT-1",
            "B002.obs", "2026-12-01", "09:00:00", "11:00:00", "02:00:00", 1.25, 1.35, "ANT-2");
        /// <summary>
        /// ' A-B\0' is expected as 'A-B', trimmed and cut at the null. In record one, 250 becomes
        /// 2.5, 12345 becomes 1.2345, 20 becomes 0.002, 3.00004 becomes 3.0 and 1u becomes 0.0001.
        /// The last column, 13.0, is the root of 3² + 4² + 12² = 169.
        /// </summary>
        static readonly byte[] LineList = ReportFile.Section("LINELIST\0", 2u,
            " A-B\0", (byte)1, (ushort)250, 12345u, 4294967295u, 20u, 30u, 3.00004, 4.0, 12.0, 1u, 2u, 3u,
            "B-C", (byte)2, (ushort)310, 100u, 200u, 300u, 400u, 1.0, 2.0, 2.0, 10u, 20u, 30u);
        /// <summary>
        /// One repeat group of two baselines, then two loops. Names are expected joined by blank
        /// lines and lengths rounded to four places, so 1.23456 gives 1.2346. The integers 25 to 29
        /// become 0.0025 to 0.0029, 1500 becomes 1.5 and 300 becomes 0.03.
        /// </summary>
        static readonly byte[] LineQuality = ReportFile.Section("LINEQUALITY\0", 1u,
            (byte)2, "A-B(1)", 1.23456, "A-B(2)", 2.5, 0.0012, 25, 26, 27, 28, 29, 1500, 300, "合格\0",
            2u,
            "L1", (byte)3, "A-B", "B-C", "C-A", (byte)1, 10, 20, 30, 40, 1234.5, 2000, 500, 600, "OK\0",
            "L0", (byte)2, "A-D", "D-A", (byte)0, 11, 21, 31, 41, 99.5, 1000, 501, 601, "FAIL\0");
        /// <summary>
        /// 'A-B\0junk' is expected as 'A-B', so text after the null is dropped. Expectations
        /// multiply by 1000: 0.0015 gives RMS3D 1.5, 0.0625 gives 62.5 and 0.0078125 gives 7.8125.
        /// 50000u becomes the text 1/50000.
        /// </summary>
        static readonly byte[] Adjust3D = ReportFile.Section("ADJUST3D\0", 0.0015, 1u,
            "A-B\0junk", 10.0, 20.0, 30.0, 0.0625, -0.125, 0.5, 37.4166, 50000u, 0.05, 0.0078125, "good\0",
            1u, "1", "P1\0", "K", -2000000.5, 5000000.25, 3000000.125, "30:00:00", "117:30:00", "55.5", 0.001, 0.002, 0.003);
        static readonly byte[] AdjustH = ReportFile.Section("ADJUSTH\0", 0.0042, 1u,
            "1", "H1\0", 55.5, 45.25, 45.3, 0.0625);
        static readonly byte[] AdjustR = ReportFile.Section("ADJUSTR\0", 1u,
            "1", "R1\0", 3500000.1, 500000.2, 45.3, "30:00:00", "117:30:00", "XYH");

        /// <summary>
        /// The central meridian is passed in decimal degrees. The coordinate system name is
        /// expected trimmed at its nulls, and RMS 0.00123456 gives 1.2346 after multiplying by 1000
        /// and rounding to four places.
        /// </summary>
        static byte[] Adjust2D(double meridian)
        {
            return ReportFile.Section("ADJUST2D\0", "Beijing54\0\0", meridian, 0.00123456, 1u,
                "A-B\0", 100.0, 200.0, 0.0625, 123456789.0, 2500000.0, 223.6,
                1u, "1", "P2\0", 3500000.1, 500000.2, 0.0625, 123456789.0, 0.5);
        }

        [Fact]
        public void ObservationFiles()
        {
            Shown shown = Show("english", Obs);
            Assert.Equal("Observation Files Information Report", shown.Caption);
            Assert.Equal("obsfileInfor", Assert.Single(shown.Tables).Key);
            DataTable table = shown.Tables["obsfileInfor"];
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal(new object[] { "B002.obs", "2026-12-01", "09:00:00", "11:00:00", "02:00:00", 1.25, 1.35, "ANT-2" }, table.Rows[1].ItemArray);
        }

        [Fact]
        public void BaselineList()
        {
            Shown shown = Show("chinese", LineList);
            Assert.Equal("基线列表报告", shown.Caption);
            DataTable table = Assert.Single(shown.Tables).Value;
            DataRow fixedRow = table.Rows[0];
            Assert.Equal(new object[] { "A-B", "固定解", 2.5, 1.2345, 123456789.0, 0.002, 0.003, 3.0, 4.0, 12.0, 0.0001, 0.0002, 0.0003, 13.0 }, fixedRow.ItemArray);
            Assert.Equal("浮点解", table.Rows[1]["GDQK"]);
            Assert.Equal(3.0, table.Rows[1]["baselineLength"]);
        }

        [Fact]
        public void BaselineQuality()
        {
            Shown shown = Show("chinese", LineQuality);
            Assert.Equal("基线质量报告", shown.Caption);
            Assert.Equal(new[] { "repeatBaseline", "loop" }, shown.Tables.Keys);
            DataRow repeat = Assert.Single(shown.Tables["repeatBaseline"].Rows.Cast<DataRow>());
            Assert.Equal(new object[] { "A-B(1)\n\nA-B(2)", "1.2346\n\n2.5", 0.0012, 0.0025, 0.0026, 0.0027, 0.0028, 0.0029, 1.5, 0.03, "合格" }, repeat.ItemArray);
            DataTable loops = shown.Tables["loop"];
            // L0 comes second in the file but is expected as row 0. Its type byte 0 gives 异步环,
            // while L1's byte 1 gives 同步环, and its names are joined by single newlines.
            Assert.Equal(new object[] { "L0", 2, "A-D\nD-A", "异步环", 0.0011, 0.0021, 0.0031, 0.0041, 99.5, 1.0, 0.0501, 0.0601, "FAIL" }, loops.Rows[0].ItemArray);
            Assert.Equal(new object[] { "L1", 3, "A-B\nB-C\nC-A", "同步环" }, loops.Rows[1].ItemArray.Take(4));
        }

        [Fact]
        public void Adjustment3D()
        {
            Shown shown = Show("english", Adjust3D);
            Assert.Equal("Adjust Report(3D)", shown.Caption);
            Assert.Equal("1.5", shown.Parameter("RMS3D"));
            Assert.Equal(new object[] { "A-B", 10.0, 20.0, 30.0, 62.5, -125.0, 500.0, 37.4166, "1/50000", 0.05, 7.8125, "good" }, shown.Tables["baselineCorrection3D"].Rows[0].ItemArray);
            Assert.Equal(new object[] { "1", "P1", "K", -2000000.5, 5000000.25, 3000000.125, "30:00:00", "117:30:00", "55.5", 1.0, 2.0, 3.0 }, shown.Tables["adjRes3D"].Rows[0].ItemArray);
        }

        [Fact]
        public void Adjustment2D()
        {
            Shown shown = Show("chinese", Adjust2D(117.5));
            Assert.Equal("二维网平差报告", shown.Caption);
            Assert.Equal("Beijing54", shown.Parameter("coordinateSystemName"));
            // 117.5 degrees splits into 117 degrees and 0.5 × 60 = 30 minutes, with no seconds.
            Assert.Equal("117°30′0″", shown.Parameter("centerMeridianLine"));
            Assert.Equal("1.2346", shown.Parameter("RMS2D"));
            Assert.Equal(new object[] { "A-B", 100.0, 200.0, 62.5, 123456789.0, 2.5, 223.6 }, shown.Tables["baselineCorrection2D"].Rows[0].ItemArray);
            Assert.Equal(new object[] { "1", "P2", 3500000.1, 500000.2, 62.5, 123456789.0, 500.0 }, shown.Tables["adjRes2D"].Rows[0].ItemArray);
        }

        [Fact]
        public void HeightFitting()
        {
            Shown shown = Show("chinese", AdjustH);
            Assert.Equal("高程拟合报告", shown.Caption);
            Assert.Equal("4.2", shown.Parameter("fittingRMS"));
            Assert.Equal(new object[] { "1", "H1", 55.5, 45.25, 45.3, 62.5 }, Assert.Single(shown.Tables).Value.Rows[0].ItemArray);
        }

        [Fact]
        public void FinalResults()
        {
            Shown shown = Show("chinese", AdjustR);
            Assert.Equal("网平差报告", shown.Caption);
            Assert.Equal(new object[] { "1", "R1", 3500000.1, 500000.2, 45.3, "30:00:00", "117:30:00", "XYH" }, Assert.Single(shown.Tables).Value.Rows[0].ItemArray);
        }

        [Fact]
        public void SeveralSectionsUseTheCombinedTemplate()
        {
            // More than one section selects the combined template: ten tables in the order passed,
            // none empty, and no copied definition in the startup folder.
            Shown shown = Show("chinese", Obs, LineList, LineQuality, Adjust3D, Adjust2D(117.5), AdjustH, AdjustR);
            Assert.Equal("解算结果报表", shown.Caption);
            Assert.Equal(new[] { "obsfileInfor", "baselineList", "repeatBaseline", "loop", "baselineCorrection3D", "adjRes3D", "baselineCorrection2D", "adjRes2D", "fittingRes", "adjResAll" }, shown.Tables.Keys);
            Assert.All(shown.Tables.Values, table => Assert.NotEmpty(table.Rows));
            Assert.False(shown.CopyWhileOpen);
        }

        [Fact]
        public void LanguageAliases()
        {
            // 'en' counts as English, while an unrecognised code such as 'fr' falls back to
            // Chinese text.
            Shown english = Show("en", LineList);
            Assert.Equal("Baseline List Report", english.Caption);
            Assert.Equal("Report Name: Baseline List Report", english.Lines["reportName"]);
            Assert.Equal("fixed", english.Tables["baselineList"].Rows[0]["GDQK"]);
            Shown other = Show("fr", LineList);
            Assert.Equal("基线列表报告", other.Caption);
            Assert.Equal("报告名称: 基线列表报告", other.Lines["reportName"]);
            Assert.Equal("固定解", other.Tables["baselineList"].Rows[0]["GDQK"]);
        }

        [Theory]
        [InlineData("missing", "未找到基线报告文件")]
        [InlineData("empty", "文件读取失败")]
        [InlineData("cut", "文件读取失败")]
        public void FailuresEndInAMessage(string file, string message)
        {
            // 'cut' drops the last 16 bytes of the OBS section so a read runs short. 'missing'
            // starts from an empty file and then deletes it.
            string path = ReportFile.Save(file == "cut" ? Obs.Take(Obs.Length - 16).ToArray() : new byte[0]);
            if (file == "missing")
            {
                File.Delete(path);
            }
            Shown shown = Show(path, "chinese");
            Assert.Equal(new[] { message }, shown.Messages);
            Assert.Empty(shown.Lines);
            Assert.Empty(shown.Tables);
        }

        [Fact]
        public void PdfExportIsHiddenAndTheCopyRemovedOnClose()
        {
            Shown shown = Show("english", AdjustR);
            // The PDF extension is hidden and the other two keep their order. With one section,
            // the definition is copied beside the executable while the form is open and is removed
            // on close.
            Assert.Equal("Export: Excel, Word", shown.Lines["Export"]);
            Assert.True(shown.CopyWhileOpen);
            Assert.False(shown.CopyAfterClose);
        }

        [Fact]
        public void CentralMeridianCarriesRoundedSeconds()
        {
            // 119.99999999 degrees rounds to 60 seconds, which must carry into minutes and
            // degrees.
            Assert.Equal("120°0′0″", Show("chinese", Adjust2D(119.99999999)).Parameter("centerMeridianLine"));
        }

        [Fact]
        public void RepeatedSections()
        {
            // Two baseline list sections add up to four rows, while a second OBS section replaces
            // the first and leaves only its one row.
            Assert.Equal(4, Show("chinese", LineList, LineList).Tables["baselineList"].Rows.Count);
            byte[] secondObs = ReportFile.Section("OBS\0", 1u, "C003.obs", "2026-12-02", "08:00:00", "09:00:00", "01:00:00", 1.0, 1.1, "ANT-3");
            DataTable files = Show("chinese", Obs, secondObs).Tables["obsfileInfor"];
            Assert.Equal("C003.obs", Assert.Single(files.Rows.Cast<DataRow>())["fileName"]);
        }

        sealed class Shown
        {
            public string Caption;
            public List<string> Messages = new List<string>();
            public Dictionary<string, DataTable> Tables = new Dictionary<string, DataTable>();
            public Dictionary<string, string> Lines = new Dictionary<string, string>();
            public bool CopyWhileOpen;
            public bool CopyAfterClose;

            public string Parameter(string name)
            {
                // Labels read 'prompt: value', so the value starts two characters after the first
                // ': '.
                return Lines[name].Substring(Lines[name].IndexOf(": ") + 2);
            }
        }

        static Shown Show(string language, params byte[][] sections)
        {
            return Show(ReportFile.Save(sections), language);
        }

        // Starts Form1 as Program.Main does, reads what it handed the viewer, then closes it.
        static Shown Show(string path, string language)
        {
            // Form1 reads its input from these statics, as if Program.Main had parsed arguments.
            Program.FilePath = path;
            Program.Language = language;
            Shown shown = new Shown();
            string copy = Path.Combine(Application.StartupPath, "ProjectReport.rdlc");
            Form1 form = null;
            // A message box shown during loading runs its own modal loop, in which this WinForms
            // timer still ticks, so the box closes without user input.
            using (Timer timer = new Timer())
            {
                // Message boxes are modal: close each one and keep its text.
                timer.Interval = 50;
                timer.Tick += (sender, e) =>
                {
                    // Every open form other than the report form is treated as a message box, and
                    // its text comes from a private msgbox_text field read by reflection.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(open => open != form).ToArray())
                    {
                        shown.Messages.Add((string)open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(open));
                        open.Close();
                    }
                };
                timer.Start();
                // form is assigned before Show so the tick handler can exclude it. The timer is
                // disposed once Show returns.
                form = new Form1();
                form.Show();
            }
            shown.Caption = form.Text;
            // The form must hold exactly one control, the viewer. Sorting by Top yields displayed
            // order, which the key-order assertions rely on, and a repeated name would make Add
            // throw.
            foreach (Control control in ((ReportViewer)form.Controls.Cast<Control>().Single()).Controls.Cast<Control>().OrderBy(line => line.Top))
            {
                if (control is DataGridView grid)
                {
                    shown.Tables.Add(grid.Name, (DataTable)grid.DataSource);
                }
                else
                {
                    shown.Lines.Add(control.Name, control.Text);
                }
            }
            shown.CopyWhileOpen = File.Exists(copy);
            form.Close();
            form.Dispose();
            shown.CopyAfterClose = File.Exists(copy);
            // File.Delete ignores a path that no longer exists, so the missing-file case also ends
            // cleanly here.
            File.Delete(path);
            return shown;
        }
    }
}
