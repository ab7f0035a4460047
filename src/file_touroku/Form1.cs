/*
 * The main window. Each button starts its job on a background thread; the jobs read the controls
 * directly and report back through Invoke to mes1_kansu, prog, the animation box and the grid.
 * stop_flag true means keep running, and button2 clears it to stop a job.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace file_touroku
{
    public partial class Form1 : Form
    {
        public string[] strFileName;
        public bool stop_flag = false;
        public bool end_flag = false;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 2: adds mes_del as a line of the log, 5: shows it as the total count, 6: as the current
        /// count.
        /// </summary>
        public void mes1_kansu(string mes_del, int select)
        {
            if (select == 2)
            {
                textBox2.AppendText(mes_del + Environment.NewLine);
            }
            if (select == 5)
            {
                label2.Text = mes_del;
            }
            if (select == 6)
            {
                label1.Text = mes_del;
            }
        }

        /// <summary>
        /// The progress bar: 1 resets it to 0, 2 sets the maximum to del1, 3 sets the value to del1.
        /// </summary>
        public void prog(int del1, int del2)
        {
            if (del2 == 1)
            {
                progressBar1.Value = 0;
            }
            if (del2 == 2)
            {
                progressBar1.Maximum = del1;
            }
            if (del2 == 3)
            {
                progressBar1.Value = del1;
            }
        }

        public void gif_anime_start()
        {
            pictureBox1.Visible = true;
        }

        public void gif_anime_func()
        {
            pictureBox1.Visible = false;
        }

        public void dataGridView_add(DataTable dataTable)
        {
            dataGridView1.DataSource = dataTable;
        }

        /// <summary>
        /// Called from a worker thread, so the combo box is read on the window's thread.
        /// </summary>
        public string combo_text_read()
        {
            return (string)Invoke(new Func<string>(() => comboBox1.Text));
        }

        private void thread_start(ThreadStart job)
        {
            Thread thread = new Thread(job);
            thread.IsBackground = true;
            thread.Start();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            thread_start(new main_loop_class(this).bt_start);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            stop_flag = false;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    string folder = dialog.SelectedPath;
                    thread_start(() => new main_loop_class(this).open_start(folder));
                }
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            thread_start(new main_loop_class(this).batch_start);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            stop_flag = true;
            thread_start(new del_class(this).del_func);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            stop_flag = true;
            thread_start(new del_class(this).move_func);
        }

        private void button7_Click(object sender, EventArgs e)
        {
            stop_flag = true;
            thread_start(new del_class(this).copy_func);
        }

        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            strFileName = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            thread_start(new main_loop_class(this).d_d_start);
        }
    }
}
