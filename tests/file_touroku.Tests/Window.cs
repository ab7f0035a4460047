/*
 * Test helper: a shown Form1 in a new temp folder that is also the working folder (folder.txt and
 * delete_log.txt live there), pictures drawn with System.Drawing, and message pumping until a job
 * ends.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using file_touroku;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace file_touroku.Tests
{
    public class Window : IDisposable
    {
        public readonly Form1 Form = new Form1();
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "file_touroku_" + Guid.NewGuid().ToString("N"));

        public Window()
        {
            Directory.CreateDirectory(Dir);
            Environment.CurrentDirectory = Dir;
            Form.Show();
        }

        public string Log { get { return Form.textBox2.Text; } }

        public DataTable Grid { get { return (DataTable)Form.dataGridView1.DataSource; } }

        public string Folder(string name)
        {
            return Directory.CreateDirectory(Path.Combine(Dir, name)).FullName;
        }

        /// <summary>
        /// A black and a grey block on white at the given size, or, for other, its mirror image:
        /// the same picture at 64 and 128 pixels hashes alike.
        /// </summary>
        public string Picture(string folder, string name, int size, bool other = false)
        {
            string path = Path.Combine(folder, name);
            using (var bitmap = new Bitmap(size, size))
            using (var graphics = Graphics.FromImage(bitmap))
            {
                int unit = size / 8;
                graphics.Clear(Color.White);
                if (other)
                {
                    graphics.TranslateTransform(size, 0);
                    graphics.ScaleTransform(-1, 1);
                }
                graphics.FillRectangle(Brushes.Black, 0, 0, 3 * unit, 5 * unit);
                graphics.FillRectangle(Brushes.Gray, 5 * unit, 2 * unit, 3 * unit, 6 * unit);
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        /// <summary>
        /// Puts rows shaped like main_loop_class's table2 in the grid, ticked as given.
        /// </summary>
        public void Rows(params object[] tickAndPath)
        {
            var table = new DataTable("table2");
            table.Columns.Add("check", typeof(bool));
            table.Columns.Add("name", typeof(string));
            table.Columns.Add("path", typeof(string));
            table.Columns.Add("hash", typeof(ulong));
            table.Columns.Add("date", typeof(DateTime));
            table.Columns.Add("GetDetails_size", typeof(string));
            table.Columns.Add("width_height", typeof(string));
            for (int i = 0; i < tickAndPath.Length; i += 2)
            {
                string path = (string)tickAndPath[i + 1];
                table.Rows.Add(tickAndPath[i], Path.GetFileName(path), path, 1UL, DateTime.Now, "1", "");
            }
            Form.dataGridView_add(table);
        }

        /// <summary>
        /// Pumps the window's messages until done says so, failing after a minute.
        /// </summary>
        public void Pump(Func<bool> done)
        {
            DateTime limit = DateTime.Now.AddMinutes(1);
            while (!done())
            {
                Assert.True(DateTime.Now < limit, "timed out; log:\n" + Log);
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Clears the log, clicks the button and pumps until the job logs its end.
        /// </summary>
        public void Click(Button button)
        {
            Form.textBox2.Clear();
            button.PerformClick();
            Pump(() => Log.Contains("終わりました。"));
        }

        /// <summary>
        /// Runs a job on a worker thread, as the window's handlers do, and pumps until it returns.
        /// </summary>
        public void Run(ThreadStart job)
        {
            var thread = new Thread(job);
            thread.Start();
            Pump(() => !thread.IsAlive);
        }

        public void Dispose()
        {
            Form.Dispose();
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(Dir, true);
        }
    }
}
