/*
 * Runs the window's duplicate-picture scans end to end on pictures written to disk, and asserts on
 * the grid's DataTable, the log, the counters and the progress bar. Each test makes pictures with
 * w.Picture, whose size argument the width_height column shows as "64x64" or "128x128". It then
 * sets the controls for one mode and clicks button1 or button4, or runs a main_loop_class entry
 * through w.Run, and reads rows as "name:check". Where a pair is found, the row to keep is
 * unticked and the other ticked; a run that finds nothing leaves w.Grid null.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace file_touroku.Tests
{
    public class ScanTests
    {
        /// <summary>
        /// The grid's rows as "name:ticked" in grid order.
        /// </summary>
        private static string[] Rows(Window w)
        {
            // A null grid fails here with the log as the message, showing why the scan gave no
            // rows.
            Assert.True(w.Grid != null, w.Log);
            // A row named small.png with check true reads "small.png:True".
            return w.Grid.Rows.Cast<DataRow>().Select(r => r["name"] + ":" + r["check"]).ToArray();
        }

        /// <summary>
        /// Clears the grid, so that a run that shows none leaves it empty, and clicks.
        /// </summary>
        private static void Scan(Window w, Button button)
        {
            w.Form.dataGridView1.DataSource = null;
            w.Click(button);
        }

        private static void FolderTxt(Window w, params string[] folders)
        {
            // The list is written in Shift JIS, so the Japanese folder names used below must come
            // through the scan's reading of folder.txt.
            File.WriteAllLines(Path.Combine(w.Dir, "folder.txt"), folders, Encoding.GetEncoding("shift_jis"));
        }

        [Fact]
        public void OneFolderGroupsThePairAndTicksAllButTheLargest()
        {
            using (var w = new Window())
            {
                string folder = w.Folder("pics");
                w.Picture(folder, "small.png", 64);
                w.Picture(folder, "big.png", 128);
                // other.png is made with the extra flag set, and the assertions show it is not
                // grouped with the pair.
                w.Picture(folder, "other.png", 64, true);
                w.Form.comboBox1.Text = folder;
                Scan(w, w.Form.button1);
                // big.png, the larger of the pair, is the unticked row kept; small.png is ticked.
                Assert.Equal(new[] { "big.png:False", "small.png:True" }, Rows(w));
                Assert.Equal(new[] { "128x128", "64x64" }, w.Grid.Rows.Cast<DataRow>().Select(r => (string)r["width_height"]));
            }
        }

        [Fact]
        public void FolderListsFindAPairSplitAcrossFolders()
        {
            using (var w = new Window())
            {
                string x = w.Folder("写真"), y = w.Folder("画像");
                w.Picture(x, "small.png", 64);
                w.Picture(y, "big.png", 128);
                // radioButton20 takes the folders from textBox12, one per line; the pair only
                // groups if both folders are scanned as one set.
                w.Form.radioButton20.Checked = true;
                w.Form.textBox12.Text = x + "\r\n" + y;
                Scan(w, w.Form.button1);
                Assert.Equal(2, Rows(w).Length);

                FolderTxt(w, x, y);
                // radioButton21 reads the same two folders from folder.txt instead.
                w.Form.radioButton21.Checked = true;
                Scan(w, w.Form.button1);
                Assert.Equal(2, Rows(w).Length);
            }
        }

        [Fact]
        public void BatchScansEachFolderOnItsOwn()
        {
            using (var w = new Window())
            {
                string x = w.Folder("x"), y = w.Folder("y");
                w.Picture(x, "small.png", 64);
                w.Picture(y, "big.png", 128);
                FolderTxt(w, x, y);
                w.Form.checkBox5.Checked = true;
                Scan(w, w.Form.button4);
                Assert.False(w.Form.pictureBox1.Visible);
                Assert.Null(w.Grid);
                // Each folder is scanned alone, so neither picture has a partner: the no-duplicate
                // line is logged twice, once per folder, and the grid is never filled.
                Assert.Equal(2, w.Log.Split('\n').Count(l => l.StartsWith("重複ファイルは無いです。")));
            }
        }

        [Fact]
        public void FolderFromTheDialogIsScanned()
        {
            using (var w = new Window())
            {
                w.Picture(w.Dir, "small.png", 64);
                w.Picture(w.Dir, "big.png", 128);
                // Calls open_start directly with the folder that button3's dialog would have
                // given.
                w.Run(() => new main_loop_class(w.Form).open_start(w.Dir));
                Assert.Equal(2, Rows(w).Length);
            }
        }

        [Fact]
        public void DroppedFoldersAreScannedTogether()
        {
            using (var w = new Window())
            {
                string x = w.Folder("x"), y = w.Folder("y");
                w.Picture(x, "small.png", 64);
                w.Picture(y, "big.png", 128);
                // Sets the paths as Form1_DragDrop would before starting d_d_start.
                w.Form.strFileName = new[] { x, y };
                w.Run(new main_loop_class(w.Form).d_d_start);
                Assert.Equal(2, Rows(w).Length);
            }
        }

        [Fact]
        public void AFileDroppedWithItsFolderKeepsItsHash()
        {
            using (var w = new Window())
            {
                string small = w.Picture(w.Dir, "small.png", 64);
                w.Picture(w.Dir, "big.png", 128);
                // small.png arrives twice, inside w.Dir and on its own; the result must still be
                // the two rows, serially and with checkBox8 in parallel.
                w.Form.strFileName = new[] { w.Dir, small };
                foreach (bool parallel in new[] { false, true })
                {
                    w.Form.checkBox8.Checked = parallel;
                    w.Run(new main_loop_class(w.Form).d_d_start);
                    Assert.Equal(2, Rows(w).Length);
                    // Cleared so the next pass cannot succeed on the previous pass's rows.
                    w.Form.dataGridView1.DataSource = null;
                }
            }
        }

        [Fact]
        public void ListingMethodsTakeTheWildcardAndRecordTheFolderOnce()
        {
            using (var w = new Window())
            {
                string folder = w.Folder("pics");
                w.Picture(folder, "a1.png", 64);
                w.Picture(folder, "a2.png", 128);
                w.Picture(folder, "b.png", 128);
                w.Form.comboBox1.Text = folder;
                // checkBox4 records the scanned folder in folder.txt; after four scans the file
                // must hold it only once.
                w.Form.checkBox4.Checked = true;
                // Both listing methods must give the same counts: three rows unfiltered, and two
                // with checkBox9's wildcard "a*" from textBox9, which drops b.png.
                foreach (RadioButton method in new[] { w.Form.radioButton4, w.Form.radioButton6 })
                {
                    method.Checked = true;
                    w.Form.checkBox9.Checked = false;
                    Scan(w, w.Form.button1);
                    Assert.Equal(3, Rows(w).Length);
                    w.Form.checkBox9.Checked = true;
                    w.Form.textBox9.Text = "a*";
                    Scan(w, w.Form.button1);
                    Assert.Equal(2, Rows(w).Length);
                }
                Assert.Equal(new[] { folder }, File.ReadAllLines(Path.Combine(w.Dir, "folder.txt")));
            }
        }

        [Fact]
        public void EachHashFindsThePairAloneAndInParallel()
        {
            using (var w = new Window())
            {
                w.Picture(w.Dir, "small.png", 64);
                w.Picture(w.Dir, "big.png", 128);
                w.Picture(w.Dir, "other.png", 128, true);
                w.Form.comboBox1.Text = w.Dir;
                // textBox10 sets the thread count, which the log reports back as 2.
                w.Form.textBox10.Text = "2";
                // Each of the three hash choices runs serially and in parallel; other.png must not
                // join the pair under any of them, and names are sorted so row order does not
                // matter.
                foreach (RadioButton hash in new[] { w.Form.radioButton17, w.Form.radioButton16, w.Form.radioButton15 })
                {
                    hash.Checked = true;
                    foreach (bool parallel in new[] { false, true })
                    {
                        w.Form.checkBox8.Checked = parallel;
                        Scan(w, w.Form.button1);
                        Assert.Equal(new[] { "big.png", "small.png" }, Rows(w).Select(r => r.Split(':')[0]).OrderBy(n => n));
                    }
                }
                Assert.Contains("スレッド数：2", w.Log);
            }
        }

        [Fact]
        public void OrderChoosesTheRowThatStays()
        {
            using (var w = new Window())
            {
                string small = w.Picture(w.Dir, "small.png", 64);
                w.Picture(w.Dir, "big.png", 128);
                // small.png's last write is a day older than big.png's, so the date-based orders
                // choose between them.
                File.SetLastWriteTime(small, DateTime.Now.AddDays(-1));
                w.Form.comboBox1.Text = w.Dir;
                w.Form.checkBox1.Checked = true;
                // Each order radio button is paired with the file expected as the first, unticked
                // row.
                var kept = new[]
                {
                    Tuple.Create(w.Form.radioButton12, "big.png"), Tuple.Create(w.Form.radioButton11, "small.png"),
                    Tuple.Create(w.Form.radioButton8, "small.png"), Tuple.Create(w.Form.radioButton10, "big.png"),
                    Tuple.Create(w.Form.radioButton13, "big.png"), Tuple.Create(w.Form.radioButton14, "small.png"),
                };
                foreach (var order in kept)
                {
                    order.Item1.Checked = true;
                    Scan(w, w.Form.button1);
                    Assert.Equal(order.Item2 + ":False", Rows(w)[0]);
                    Assert.EndsWith(":True", Rows(w)[1]);
                }

                // Without checkBox1 the date is the creation time, which here is no later than the
                // last write time.
                w.Form.checkBox1.Checked = false;
                w.Form.radioButton8.Checked = true;
                Scan(w, w.Form.button1);
                Assert.Equal("small.png:False", Rows(w)[0]);
                Assert.True((DateTime)w.Grid.Rows[0]["date"] < DateTime.Now.AddHours(-12));
            }
        }

        [Fact]
        public void PatternsTickMatchingPathsAndABadPatternIsReported()
        {
            using (var w = new Window())
            {
                w.Picture(w.Dir, "small.png", 64);
                w.Picture(w.Dir, "big.png", 128);
                w.Form.comboBox1.Text = w.Dir;
                // With checkBox2 on, textBox11 holds a pattern matched against the paths;
                // radioButton18 ticks the matching big.png even though it is the larger picture.
                w.Form.textBox11.Text = "big";
                w.Form.checkBox2.Checked = true;
                w.Form.radioButton18.Checked = true;
                Scan(w, w.Form.button1);
                Assert.Equal(new[] { "big.png:True", "small.png:False" }, Rows(w).OrderBy(r => r));
                // The size column comes from shell detail column 1, rounded up to whole kilobytes:
                // a 5000-byte file gives (5000 + 1023) / 1024 = 5, shown as "5 KB".
                Assert.All(w.Grid.Rows.Cast<DataRow>(), r => Assert.EndsWith(" KB", (string)r["GetDetails_size"]));

                // radioButton19 reverses the choice: the matching big.png is kept unticked and
                // small.png is ticked.
                w.Form.radioButton19.Checked = true;
                Scan(w, w.Form.button1);
                Assert.Equal(new[] { "big.png:False", "small.png:True" }, Rows(w).OrderBy(r => r));

                // An unparsable pattern makes the scan report no duplicates and log the regex
                // error instead of filling the grid.
                w.Form.textBox11.Text = "(";
                Scan(w, w.Form.button1);
                Assert.Null(w.Grid);
                Assert.Contains("重複ファイルは無いです。", w.Log);
                // The expected message is taken from the runtime's own Regex, so the wording is
                // not hard-coded.
                Assert.Contains(Assert.Throws<ArgumentException>(() => new Regex("(")).Message, w.Log);

                // The same bad pattern in textBox7 stops the listing itself: no file is gathered,
                // serially or in parallel, and the log shows a count of 0 with the regex error.
                w.Form.textBox7.Text = "(";
                foreach (bool parallel in new[] { false, true })
                {
                    w.Form.checkBox8.Checked = parallel;
                    Scan(w, w.Form.button1);
                    Assert.Null(w.Grid);
                    Assert.Contains("取得ファイル数：0", w.Log);
                    Assert.Contains(Assert.Throws<ArgumentException>(() => new Regex("(")).Message, w.Log);
                }
            }
        }

        [Fact]
        public void ProgressFollowsTheGrouping()
        {
            using (var w = new Window())
            {
                w.Picture(w.Dir, "small.png", 64);
                w.Picture(w.Dir, "big.png", 128);
                w.Picture(w.Dir, "other.png", 64, true);
                w.Form.comboBox1.Text = w.Dir;
                // Three pictures are scanned but other.png stands alone, so with checkBox3 the
                // total in label2 and the bar's maximum and final value are all 2, the files in
                // the group.
                w.Form.checkBox3.Checked = true;
                Scan(w, w.Form.button1);
                Assert.Equal("2", w.Form.label2.Text);
                Assert.Equal(2, w.Form.progressBar1.Value);
                Assert.Equal(2, w.Form.progressBar1.Maximum);
            }
        }

        [Fact]
        public void StopBeforeTheGroupingShowsNoGrid()
        {
            using (var w = new Window())
            {
                w.Picture(w.Dir, "small.png", 64);
                w.Picture(w.Dir, "big.png", 128);
                w.Form.comboBox1.Text = w.Dir;
                w.Form.checkBox5.Checked = true;
                bool shown = false;
                // The box becomes visible when the job starts its animation; clicking button2 at
                // that moment clears stop_flag, so the job stops before grouping.
                w.Form.pictureBox1.VisibleChanged += (s, e) =>
                {
                    if (w.Form.pictureBox1.Visible)
                    {
                        shown = true;
                        w.Form.button2.PerformClick();
                    }
                };
                Scan(w, w.Form.button1);
                Assert.True(shown);
                // Afterwards the animation is hidden again, stop_flag stays cleared, no grid is
                // set and the grouping message never reaches the log.
                Assert.False(w.Form.pictureBox1.Visible);
                Assert.False(w.Form.stop_flag);
                Assert.Null(w.Grid);
                Assert.DoesNotContain("取得したデータを整理します。", w.Log);
            }
        }
    }
}
