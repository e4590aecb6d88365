/*
 * xUnit tests that drive the main window: each test gets a fresh, shown frmMain and its own random
 * temporary folder, both removed in Dispose. Private fields and handlers are reached by
 * reflection, events are fired through Control's protected On methods, and results are read from
 * the chart's header and its first series' labels. Programs the form starts are replaced by shell
 * scripts that append a line to a record file, which the tests poll. Parallel runs are off, so the
 * PATH and XDG_DATA_HOME changes some tests make cannot reach other tests.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Steema.TeeChart;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PCSpaceCheck.Tests
{
    /// <summary>
    /// One test a job of the main window, each on a shown frmMain, through the handlers its designer code wires.
    /// </summary>
    public class FrmMainTests : IDisposable
    {
        private static readonly string separator = Path.DirectorySeparatorChar.ToString();
        private readonly frmMain form = new frmMain();
        /// <summary>
        /// xUnit builds a new instance for every test, so each test has its own form and folder.
        /// </summary>
        private readonly string temp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public FrmMainTests()
        {
            Directory.CreateDirectory(temp);
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(temp, true);
        }

        private FieldInfo field(string name)
        {
            // Looks up private instance fields of frmMain. An unknown name gives null, and
            // control<T> then throws NullReferenceException.
            return typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        }

        private T control<T>(string name)
        {
            return (T)field(name).GetValue(form);
        }

        private TChart chart
        {
            get { return control<TChart>("chMainChart"); }
        }

        private string[] labels()
        {
            // Gives the labels of the first series' points in order. Count is internal and is
            // visible here through the stub's InternalsVisibleTo.
            return Enumerable.Range(0, chart.Series[0].Count).Select(i => chart.Series[0][i].Label).ToArray();
        }

        private static void raise(Control control, string method, EventArgs e)
        {
            // The overload is matched on e's runtime type, so a MouseEventArgs reaches
            // OnMouseClick or OnMouseMove and an EventArgs reaches OnClick or OnMouseEnter. Each
            // call raises the event as the framework would and runs the form's handlers.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        //What driveSelected runs once it has set up, with the test's folder as the drive: a (150 KB, and b with 50 KB) and c (10 bytes)

        private void scan()
        {
            Directory.CreateDirectory(Path.Combine(temp, "a", "b"));
            Directory.CreateDirectory(Path.Combine(temp, "c"));
            File.WriteAllBytes(Path.Combine(temp, "a", "f1"), new byte[150 * 1024]);
            File.WriteAllBytes(Path.Combine(temp, "a", "b", "f2"), new byte[50 * 1024]);
            File.WriteAllBytes(Path.Combine(temp, "c", "f3"), new byte[10]);

            field("dirMapping").SetValue(form, new driveMap[0]);
            form.mapDrive(temp);
            // addChartInfo charts the folder held in currentPath, so afterwards the header reads
            // temp.
            field("currentPath").SetValue(form, temp);
            form.addChartInfo();
        }

        //A shell script standing for a program that the form starts; each run adds a line to the file record

        private string record(string program, string line)
        {
            string record = Path.Combine(temp, "record");
            // The script appends its line to record. The explorer test passes "[$@]", so each run
            // writes its arguments in brackets, or [] when there are none.
            File.WriteAllText(program, "#!/bin/sh\necho " + line + " >> '" + record + "'\n");
            // Waiting for chmod makes sure the script is executable before the form can start it.
            Process.Start(new ProcessStartInfo("chmod", "+x '" + program + "'") { UseShellExecute = false }).WaitForExit();
            return record;
        }

        private static string[] waitLines(string record, int count)
        {
            // Polls at most 100 times at 100 ms, about 10 seconds, then returns what is there, so
            // a missing line fails the assertion instead of hanging. If record is still absent,
            // ReadAllLines throws FileNotFoundException.
            for (int i = 0; i < 100 && (!File.Exists(record) || File.ReadAllLines(record).Length < count); i++) Thread.Sleep(100);
            return File.ReadAllLines(record);
        }

        [Fact]
        public void startListsEachDriveAndShowsAllDrivesPie()
        {
            // There is one DriveShow per logical drive, and the start-up pie has two slices, used
            // and available.
            Assert.Equal(Environment.GetLogicalDrives().Length, control<System.Windows.Forms.Panel>("panDrives").Controls.OfType<DriveShow>().Count());
            Assert.Equal("All drives detected", chart.Header.Text);
            Assert.Equal(2, labels().Length);
            Assert.EndsWith(" Used", labels()[0]);
            Assert.EndsWith(" Available", labels()[1]);
        }

        [Theory]
        [InlineData("LightBlue", "All used")]
        [InlineData("PaleGreen", "All free")]
        public void clickOnUsedOrAvailableSliceShowsEachDrive(string colour, string title)
        {
            //The place of the slice: the first point from the left with its colour all around it
            Point place = Point.Empty;
            using (Bitmap shot = new Bitmap(chart.Width, chart.Height))
            {
                chart.DrawToBitmap(shot, new Rectangle(0, 0, shot.Width, shot.Height));
                int argb = Color.FromName(colour).ToArgb();
                // x is the outer loop, so the first match is the leftmost. The 3-pixel margin
                // keeps the 7×7 window inside the bitmap, since i % 7 - 3 and i / 7 - 3 run from
                // -3 to 3 (i = 0 gives (-3, -3) and i = 48 gives (3, 3)).
                for (int x = 3; x < shot.Width - 3 && place.IsEmpty; x++)
                    for (int y = 3; y < shot.Height - 3 && place.IsEmpty; y++)
                        if (Enumerable.Range(0, 49).All(i => shot.GetPixel(x + i % 7 - 3, y + i / 7 - 3).ToArgb() == argb)) place = new Point(x, y);
            }
            Assert.False(place.IsEmpty, colour + " is not on the chart");

            // A click at that point goes through the pie's hit test and ClickSeries. After that
            // the header names the slice's title and the chart has one point per ready drive.
            raise(chart, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, place.X, place.Y, 0));

            Assert.Equal(title, chart.Header.Text);
            Assert.Equal(Environment.GetLogicalDrives().Count(d => new DriveInfo(d).IsReady), labels().Length);
        }

        [Fact]
        public void scanShowsTopFoldersBySizeAndUnreadableFolderFallsBack()
        {
            scan();

            // The labels are compared after sorting as text. c holds 10 bytes but shows as 100 KB
            // with value 102400 = 100 × 1024, and a holds 150 KB + 50 KB = 204800 bytes.
            Assert.Equal(temp, chart.Header.Text);
            //c, under 100 KB, is drawn as 100 KB
            Assert.Equal(new[] { "100 KB c 102400", "200 KB a 204800" },
                Enumerable.Range(0, 2).Select(i => chart.Series[0][i].Label + " " + chart.Series[0][i].Value).OrderBy(s => s));

            //Lengths summed beyond the used space that sized the progress bar (a sparse file here) still count
            using (FileStream sparse = File.Create(Path.Combine(temp, "a", "b", "sparse"))) sparse.SetLength(2 * 1024 * 1024);
            // A Maximum of 1 leaves the bar far below the sparse file's length. getDirSize of a is
            // expected to be 2097152 + 204800 = 2301952 bytes.
            control<ProgressBar>("pbDiscScan").Maximum = 1;
            field("dirMapping").SetValue(form, new driveMap[0]);
            form.mapDrive(temp);
            Assert.Equal(2 * 1024 * 1024 + 200 * 1024, form.getDirSize(Path.Combine(temp, "a")));

            // A folder that does not exist, given with a trailing separator, makes addChartInfo
            // fall back to the all-drives pie.
            field("currentPath").SetValue(form, Path.Combine(temp, "gone") + separator);
            form.addChartInfo();
            Assert.Equal("All drives detected", chart.Header.Text);
        }

        [Fact]
        public void folderSliceDrillsDownAndUpGoesBack()
        {
            scan();
            int a = Array.FindIndex(labels(), l => l.EndsWith(" a"));
            // The private handler is called directly with slice a's index and no mouse arguments.
            typeof(frmMain).GetMethod("chMainChart_ClickSeries", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { chart, chart.Series[0], a, null });

            Assert.Equal(Path.Combine(temp, "a") + separator, chart.Header.Text);
            // b holds 50 KB yet shows as 100 KB, the same floor as c above, and the header gains a
            // trailing separator.
            Assert.Equal(new[] { "100 KB b" }, labels());

            PictureBox up = control<PictureBox>("pbUpDir");
            // Up returns to the parent, temp with a trailing separator, and shows its two folders.
            raise(up, "OnClick", EventArgs.Empty);
            Assert.Equal(temp + separator, chart.Header.Text);
            Assert.Equal(2, labels().Length);

            //From a drive's root Up shows All used, and from there the all-drives pie
            field("currentPath").SetValue(form, separator);
            raise(up, "OnClick", EventArgs.Empty);
            Assert.Equal("All used", chart.Header.Text);
            raise(up, "OnClick", EventArgs.Empty);
            Assert.Equal("All drives detected", chart.Header.Text);
        }

        [Fact]
        public void explorerOpensTheShownFolderOrNone()
        {
            // A script named explorer is placed in temp and put first on PATH, so when the form
            // starts explorer it runs this script.
            string record = this.record(Path.Combine(temp, "explorer"), "\"[$@]\"");
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", temp + Path.PathSeparator + path);
            try
            {
                field("currentPath").SetValue(form, temp);
                raise(control<PictureBox>("pbExplorer"), "OnClick", EventArgs.Empty);
                // Waiting for the first run fixes the order of the two lines in record.
                waitLines(record, 1);
                field("currentPath").SetValue(form, "All used");
                raise(control<PictureBox>("pbExplorer"), "OnClick", EventArgs.Empty);
                // A pie title such as All used is not a folder, so explorer starts with no
                // argument and writes [].
                Assert.Equal(new[] { "[" + temp + "]", "[]" }, waitLines(record, 2));
            }
            finally
            {
                // PATH is restored even when an assertion fails.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void toolsStartTheirProgramsFromTheSystemFolder()
        {
            string system = Path.Combine(temp, "system");
            // SystemPath points at a folder holding scripts under the tools' program names, and
            // all of them append to the same record.
            field("SystemPath").SetValue(form, system);
            Directory.CreateDirectory(system);
            string record = null;
            foreach (string program in new[] { "dfrgui.exe", "appwiz.cpl", "cleanmgr.exe", "inetcpl.cpl" }) record = this.record(Path.Combine(system, program), program);

            foreach (string label in new[] { "lbDefrag", "lbPrograms", "lbClean", "lbIEtemp" }) raise(control<Label>(label), "OnClick", EventArgs.Empty);

            // The lines are sorted because the four processes may finish in any order. Which label
            // starts which program is not checked.
            Assert.Equal(new[] { "appwiz.cpl", "cleanmgr.exe", "dfrgui.exe", "inetcpl.cpl" }, waitLines(record, 4).OrderBy(s => s));
        }

        [Fact]
        public void recycleBinIconEmptiesTheTrash()
        {
            // This is the freedesktop trash layout under XDG_DATA_HOME: files holds the items and
            // info their .trashinfo records. Clicking pbRecycle must empty both.
            string files = Path.Combine(temp, "Trash", "files"), info = Path.Combine(temp, "Trash", "info");
            Directory.CreateDirectory(Path.Combine(files, "old"));
            Directory.CreateDirectory(info);
            File.WriteAllText(Path.Combine(files, "old", "note"), "x");
            File.WriteAllText(Path.Combine(info, "old.trashinfo"), "[Trash Info]");
            string data = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", temp);
            try
            {
                raise(control<PictureBox>("pbRecycle"), "OnClick", EventArgs.Empty);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            }

            Assert.Empty(Directory.GetFileSystemEntries(files));
            Assert.Empty(Directory.GetFileSystemEntries(info));
        }

        [Fact]
        public void donateLinkPassesItsCheckAndCarriesTheDonationAddress()
        {
            LinkLabel link = control<LinkLabel>("linkPal");
            Assert.False(form.IsDisposed);
            Assert.Equal("Show your support and donate through PayPal!", link.Text);
            Assert.StartsWith("https://www.paypal.com/cgi-bin/webscr?", (string)link.Links[0].LinkData);
        }

        [Fact]
        public void hoverOverToolBordersItsIconUntilMouseEntersForm()
        {
            string[] labels = { "lbDefrag", "lbPrograms", "lbClean", "lbIEtemp", "lbRecycle" };
            string[] icons = { "pbDefrag", "pbPrograms", "pbClean", "pbIEtemp", "pbRecycle" };
            for (int i = 0; i < labels.Length; i++)
            {
                // Moving the mouse over each label borders the icon at the same index, and the
                // form's mouse enter then clears every border.
                raise(control<Label>(labels[i]), "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 1, 1, 0));
                Assert.Equal(BorderStyle.FixedSingle, control<PictureBox>(icons[i]).BorderStyle);
            }

            raise(form, "OnMouseEnter", EventArgs.Empty);
            Assert.All(icons, icon => Assert.Equal(BorderStyle.None, control<PictureBox>(icon).BorderStyle));
        }
    }
}
