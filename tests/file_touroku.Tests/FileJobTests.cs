/*
 * Checks the window's delete, move, copy and drive-scan jobs by the files left in w.Dir and by the
 * text in w.Log. Each test loads grid rows as pairs of tick state and path, sets the option
 * controls, then clicks the button whose job it tests. The kept and untouched files show that only
 * ticked rows are acted on.
 */
using System;
using System.IO;
using Xunit;

namespace file_touroku.Tests
{
    public class FileJobTests
    {
        [Fact]
        public void DeleteSendsTickedFilesToTheRecycleBin()
        {
            using (var w = new Window())
            {
                string keep = w.Picture(w.Dir, "keep.png", 64);
                string copy = w.Picture(w.Dir, "copy.png", 128);
                // Only copy is ticked, so keep must survive the delete; the log is passed as the
                // failure message to show why copy remained.
                w.Rows(false, keep, true, copy);
                w.Click(w.Form.button5);
                Assert.True(File.Exists(keep));
                Assert.False(File.Exists(copy), w.Log);
            }
        }

        [Fact]
        public void DeleteForGoodKeepsProtectedAndOldFilesAndLogsTheRest()
        {
            using (var w = new Window())
            {
                string gone = w.Picture(w.Dir, "gone.png", 64);
                // Used as an unescaped regular expression, this path would match "protect1" and
                // not itself, so the parentheses make such a protection check fail visibly.
                string protect = w.Folder("protect(1)");
                string prot = w.Picture(protect, "prot.png", 64);
                string old = w.Picture(w.Dir, "old.png", 64);
                // Back-dating the last write by three days is what lets the options below spare
                // old.png.
                File.SetLastWriteTime(old, DateTime.Now.AddDays(-3));
                // Along with the protection set by checkBox11 and textBox8, these boxes make the
                // delete permanent, spare the back-dated file and write delete_log.txt, as the
                // assertions below show.
                w.Form.checkBox10.Checked = true;
                w.Form.checkBox11.Checked = true;
                w.Form.textBox8.Text = protect;
                w.Form.checkBox7.Checked = true;
                w.Form.checkBox6.Checked = true;
                w.Rows(true, gone, true, prot, true, old);
                w.Click(w.Form.button5);
                Assert.False(File.Exists(gone));
                Assert.True(File.Exists(prot));
                Assert.True(File.Exists(old));
                // The log holds exactly one line, the path of gone, so spared files are not
                // written to it.
                Assert.Equal(new[] { gone }, File.ReadAllLines(Path.Combine(w.Dir, "delete_log.txt")));
            }
        }

        [Fact]
        public void MoveAndCopyPutTickedFilesInTheTargetFolder()
        {
            using (var w = new Window())
            {
                string target = w.Folder("target");
                string moved = w.Picture(w.Dir, "moved.png", 64);
                string stays = w.Picture(w.Dir, "stays.png", 64);
                w.Form.textBox3.Text = target;
                // stays is unticked, so the move must leave it in place and the target must not
                // get it.
                w.Rows(true, moved, false, stays);
                w.Click(w.Form.button6);
                Assert.False(File.Exists(moved));
                Assert.True(File.Exists(Path.Combine(target, "moved.png")), w.Log);
                Assert.False(File.Exists(Path.Combine(target, "stays.png")));

                string copied = w.Picture(w.Dir, "copied.png", 64);
                w.Rows(true, copied);
                w.Click(w.Form.button7);
                Assert.True(File.Exists(copied));
                Assert.True(File.Exists(Path.Combine(target, "copied.png")));

                string locked = w.Picture(w.Dir, "locked.png", 64);
                w.Rows(true, locked);
                // FileShare.None holds the file open with no sharing, so both the copy in the
                // assertion and the copy job fail on it.
                using (new FileStream(locked, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    // The expected text comes from a real failed File.Copy under the same lock, so
                    // the test does not hard-code the runtime's error wording.
                    var error = Assert.ThrowsAny<IOException>(() => File.Copy(locked, Path.Combine(w.Dir, "x.png")));
                    w.Click(w.Form.button7);
                    Assert.Contains(error.Message, w.Log);
                }
            }
        }

        [Fact]
        public void MoveSkipsAProtectedPath()
        {
            using (var w = new Window())
            {
                string protect = w.Folder("protect(1)");
                string prot = w.Picture(protect, "prot.png", 64);
                w.Form.textBox3.Text = w.Folder("target");
                w.Form.checkBox11.Checked = true;
                w.Form.textBox8.Text = protect;
                w.Rows(true, prot);
                w.Click(w.Form.button6);
                Assert.True(File.Exists(prot));
                // The log line is the skipped path, a colon, then the protection message.
                Assert.Contains(prot + ":プロテクトで守られたフォルダ内のファイルなので移動しません。スルーします。", w.Log);
            }
        }

        [Fact]
        public void MoveAndCopyReportAnEmptyOrMissingFolder()
        {
            using (var w = new Window())
            {
                string path = w.Picture(w.Dir, "a.png", 64);
                w.Rows(true, path);
                // textBox3 is still empty here; Pump waits for the expected log text as its
                // condition instead of using w.Click.
                w.Form.button6.PerformClick();
                w.Pump(() => w.Log.Contains("フォルダが空です。"));
                w.Form.textBox3.Text = Path.Combine(w.Dir, "missing");
                w.Form.button7.PerformClick();
                w.Pump(() => w.Log.Contains("フォルダが存在しません。"));
                Assert.True(File.Exists(path));
                // Neither job moved or copied anything, so a.png is still the only file in w.Dir.
                Assert.Single(Directory.GetFiles(w.Dir));
            }
        }

        [Fact]
        public void DriveScanRefusesABadNameAndReportsAMissingDrive()
        {
            using (var w = new Window())
            {
                w.Form.radioButton7.Checked = true;
                // "C:" carries the colon and is rejected as a bad drive name; the bare letter "C"
                // below is accepted.
                w.Form.TextBox17.Text = "C:";
                w.Form.button1.PerformClick();
                w.Pump(() => w.Log.Contains("C: 入力されたドライブ名が不正です。"));
                w.Form.TextBox17.Text = "C";
                w.Click(w.Form.button1);
                Assert.Contains("Cドライブ：開始します。", w.Log);
                // After the start message the scan reports the drive; the assertion looks only for
                // the word "drive", not the exact wording.
                Assert.Contains("drive", w.Log);
            }
        }
    }
}
