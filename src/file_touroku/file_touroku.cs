/*
 * Deletes, moves or copies the files listed in Form1's grid, one row at a time, and sends every
 * message and progress update through Form1.Invoke. Each of del_func, move_func and copy_func
 * walks dataGridView1 and takes the rows whose first cell is true. It reads the file path from the
 * third cell and hands it to a private per-file method. That method applies the form's checkbox
 * filters before it acts. The loops keep going only while Form1.stop_flag is true, so the flag
 * must be set before a run starts. bool_to_text converts between bool and the strings "1" and "0".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.Security.Policy;
using Microsoft.VisualBasic.FileIO;
using System.Security;
using System.Data.SqlClient;
using System.Text.Json;
using CoenM.ImageHash;
using CoenM.ImageHash.HashAlgorithms;
using System.Security.AccessControl;
using System.Security.Principal;
namespace file_touroku
{
    public class bool_to_text
    {
        /// <summary>
        /// Only the exact string "1" gives true. "0", null, and any other text, such as "true" or "
        /// 1", give false.
        /// </summary>
        public bool to_bool(string uketori)
        {
            bool return_it = false;
            if (uketori == "1")
            {
                return_it = true;
            }
            if (uketori == "0")
            {
                return_it = false;
            }
            return return_it;
        }

        /// <summary>
        /// Gives "1" for true and "0" for false. The initial empty string is never returned.
        /// </summary>
        public string to_st(bool uketori)
        {
            string return_it = "";
            if (uketori)
            {
                return_it = "1";
            }
            if (!uketori)
            {
                return_it = "0";
            }
            return return_it;
        }
    }

    /// <summary>
    /// Keeps no copies of settings and reads Form1's controls at each call, so a change to a
    /// checkbox during a run affects the rows that come after it.
    /// </summary>
    public class del_class
    {
        Form1 _Form1 = null;
        /// <summary>
        /// move_func recreates both collections, so they hold only the current run's selected
        /// source paths and the destination path computed for each.
        /// </summary>
        List<string> before_List = null;//今回の
        Dictionary<string, string> dic_List = null;


        public del_class(Form1 form1)
        {
            _Form1 = form1;//_Form1.で参照
        }
        /// <summary>
        /// Checks run in this order: the age filter, then the protection text, then a permanent
        /// delete or a move to the recycle bin, and finally the optional log line.
        /// </summary>
        private void del(string path)
        {
            // For example, a file written 23 hours ago gives 0.96 days, which floors to 0, so it
            // is deleted. At 25 hours it gives 1 and is skipped.
            if (_Form1.checkBox7.Checked)
            {
                DateTime date = File.GetLastWriteTime(path);
                // Only whole days count, so a file is skipped once it was written 24 hours ago or
                // more. A last-write time in the future gives a negative count and is never
                // skipped.
                int day_num = (int)Math.Floor((DateTime.Now - date).TotalDays);
                if (day_num > 0)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), path + ":1日以上前の古いファイルなので削除しません。", 2);
                    return;
                }
            }
            if (_Form1.checkBox11.Checked)
            {
                string prot_st = _Form1.textBox8.Text;
                try
                {
                    // The text protects a path that contains it as typed, such as a plain folder
                    // path with backslashes, or that matches it as a regular expression. An
                    // invalid pattern that the path does not contain throws, is reported, and the
                    // file is then processed as if unprotected. An empty text matches every path,
                    // so all files are skipped.
                    if (path.IndexOf(prot_st, StringComparison.OrdinalIgnoreCase) >= 0 || Regex.IsMatch(path, prot_st, RegexOptions.IgnoreCase))
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), path + ":プロテクトで守られたフォルダ内のファイルなので削除しません。スルーします。", 2);
                        return;
                    }
                }
                catch (Exception e1)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), e1.Message, 2);
                }
            }
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), path + "を削除します。", 2);

            // On a failed permanent delete the method returns before the logging step, so the log
            // lists only files whose delete call returned normally.
            if (_Form1.checkBox10.Checked)//完全削除
            {
                try
                {
                    File.Delete(path);
                }
                catch (Exception E3)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), E3.Message, 2);
                    return;
                }
            }
            else
            {
                // This call has no catch here. An exception from it goes up to del_func's empty
                // catch, so that row ends with neither an error message nor a log line.
                FileSystem.DeleteFile(path, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
            }


            if (_Form1.checkBox6.Checked)
            {
                // Declared outside the try so the finally block can close the writer even when
                // WriteLine throws.
                StreamWriter sw3 = null;
                try
                {
                    // Appends one path per line in Shift_JIS to a file in the process's current
                    // directory. The line is written only after the delete step succeeded.
                    sw3 = new StreamWriter("delete_log.txt", true, Encoding.GetEncoding("shift_jis"));
                    sw3.WriteLine(path);
                }
                catch (Exception E3)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), E3.Message, 2);
                }
                finally
                {
                    if (sw3 != null)
                    {
                        try
                        {
                            sw3.Close();
                        }
                        catch (Exception E3)
                        {
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), E3.Message, 2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same age and protection filters as del, but writes no log and has no
        /// recycle-bin option.
        /// </summary>
        private void move(string path, string after_path)
        {
            if (_Form1.checkBox7.Checked)
            {
                DateTime date = File.GetLastWriteTime(path);
                int day_num = (int)Math.Floor((DateTime.Now - date).TotalDays);
                if (day_num > 0)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), path + ":1日以上前の古いファイルなので移動しません。", 2);
                    return;
                }
            }
            if (_Form1.checkBox11.Checked)
            {
                string prot_st = _Form1.textBox8.Text;
                try
                {
                    if (path.IndexOf(prot_st, StringComparison.OrdinalIgnoreCase) >= 0 || Regex.IsMatch(path, prot_st, RegexOptions.IgnoreCase))
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), path + ":プロテクトで守られたフォルダ内のファイルなので移動しません。スルーします。", 2);
                        return;
                    }
                }
                catch (Exception e1)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), e1.Message, 2);
                }
            }
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), path + "を移動します。", 2);
            try
            {
                // A failed move, such as a locked file or the destination appearing in between, is
                // reported after "を移動します。".
                File.Move(path, after_path);
            }
            catch (Exception E3)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), E3.Message, 2);
            }
        }
        /// <summary>
        /// Only the age filter applies here. The protection text is not checked, so files under a
        /// protected path are still copied.
        /// </summary>
        private void copy(string path, string after_path)
        {
            if (_Form1.checkBox7.Checked)
            {
                DateTime date = File.GetLastWriteTime(path);
                int day_num = (int)Math.Floor((DateTime.Now - date).TotalDays);
                if (day_num > 0)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), path + ":1日以上前の古いファイルなのでコピーしません。", 2);
                    return;
                }
            }
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), path + "を" + after_path + "にコピーします。", 2);
            try
            {
                File.Copy(path, after_path);
            }
            catch (Exception E3)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), E3.Message, 2);
            }
        }

        /// <summary>
        /// Checks the destination folder in textBox3 before touching any row, so an empty or
        /// missing folder ends the run at once.
        /// </summary>
        public void copy_func()
        {
            string copy_path = _Form1.textBox3.Text;
            if (string.IsNullOrEmpty(copy_path))
            {
                // Here copy_path is empty, so the message shows only the fixed text.
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), copy_path + "フォルダが空です。", 2);
                return;
            }
            if (!Directory.Exists(copy_path))
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), copy_path + "フォルダが存在しません。", 2);
                return;
            }
            int num = 0;
            // Resets the progress bar, shows the row count and sets the bar's maximum to that
            // count. A failure here is only reported and the copy still runs.
            if (_Form1.checkBox3.Checked)
            {
                try
                {
                    _Form1.Invoke(new progDelegate(_Form1.prog), 0, 1);	//プログレスバーの初期化
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), _Form1.dataGridView1.Rows.Count.ToString(), 5);
                    _Form1.Invoke(new progDelegate(_Form1.prog), _Form1.dataGridView1.Rows.Count, 2);//プログレスバーの最大値

                }
                catch (Exception E1)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), E1.Message, 2);
                }
            }
            foreach (DataGridViewRow row in _Form1.dataGridView1.Rows)
            {
                // A false flag returns at once, so the final "終わりました。" message is not shown for a
                // stopped run.
                if (!_Form1.stop_flag)
                {
                    return;
                }
                // Counts every visited row, checked or not. With 10 rows, the fourth row sets the
                // bar to 4 of 10.
                num++;
                if (_Form1.checkBox3.Checked)
                {
                    try
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), num.ToString(), 6);
                        if (num <= _Form1.dataGridView1.Rows.Count)//最終行を指定するとエラーになる?
                        {
                            _Form1.Invoke(new progDelegate(_Form1.prog), num, 3);
                        }
                    }
                    catch (Exception E1)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), E1.Message, 2);
                    }
                }
                try
                {
                    // A first cell that is null or not a bool throws here. The empty catch below
                    // then skips the row without any message.
                    if ((bool)row.Cells[0].Value)
                    {
                        string path = row.Cells[2].Value.ToString();
                        string after_path_file = System.IO.Path.GetFileName(path);
                        // For example, a textBox3 of D:\out and a path of C:\a\b.jpg give
                        // D:\out\b.jpg.
                        string after_path = copy_path + "\\" + after_path_file;

                        // An existing destination file is skipped without a message. If two
                        // checked rows share a file name from different folders, only the first is
                        // copied.
                        if (File.Exists(path) && !File.Exists(after_path))//存在していた
                        {
                            copy(path, after_path);

                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "終わりました。", 2);
        }
        public void move_func()
        {
            // Fresh collections on each call keep a previous run's paths out of this run.
            dic_List = new Dictionary<string, string>();
            before_List = new List<string>();
            string move_path = _Form1.textBox3.Text;
            if (string.IsNullOrEmpty(move_path))
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), move_path + "フォルダが空です。", 2);
                return;
            }
            if (!Directory.Exists(move_path))
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), move_path + "フォルダが存在しません。", 2);
                return;
            }
            int num = 0;
            // Uses the same progress setup as copy_func.
            if (_Form1.checkBox3.Checked)
            {
                try
                {
                    _Form1.Invoke(new progDelegate(_Form1.prog), 0, 1);	//プログレスバーの初期化
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), _Form1.dataGridView1.Rows.Count.ToString(), 5);
                    _Form1.Invoke(new progDelegate(_Form1.prog), _Form1.dataGridView1.Rows.Count, 2);//プログレスバーの最大値

                }
                catch (Exception E1)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), E1.Message, 2);
                }
            }
            foreach (DataGridViewRow row in _Form1.dataGridView1.Rows)
            {
                if (!_Form1.stop_flag)
                {
                    return;
                }
                num++;
                if (_Form1.checkBox3.Checked)
                {
                    try
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), num.ToString(), 6);
                        if (num <= _Form1.dataGridView1.Rows.Count)//最終行を指定するとエラーになる?
                        {
                            _Form1.Invoke(new progDelegate(_Form1.prog), num, 3);
                        }
                    }
                    catch (Exception E1)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), E1.Message, 2);
                    }
                }
                try
                {
                    if ((bool)row.Cells[0].Value)
                    {
                        // Like copy_func, the destination is the chosen folder plus the source
                        // file name.
                        string path = row.Cells[2].Value.ToString();
                        string after_path_file = System.IO.Path.GetFileName(path);
                        string after_path = move_path + "\\" + after_path_file;

                        // Without this check, a path listed in two checked rows would make
                        // dic_List.Add throw on the duplicate key. The catch would then swallow
                        // that exception and skip the move.
                        if (!before_List.Contains(path))
                        {
                            before_List.Add(path);
                            dic_List.Add(path, after_path);
                        }

                        
                        //同名で存在しない
                        if (File.Exists(path) && !File.Exists(after_path))//存在していた
                        {
                            // The existence checks also stop a second row with the same path from
                            // trying again, because the file has already left its source location.
                            move(path, after_path);

                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "終わりました。", 2);
        }
        /// <summary>
        /// Unlike the move and copy runs, there is no destination check and no progress bar. Each
        /// checked path that still exists is passed to del.
        /// </summary>
        public void del_func()
        {
            foreach (DataGridViewRow row in _Form1.dataGridView1.Rows)
            {
                if (!_Form1.stop_flag)
                {
                    return;
                }
                try
                {
                    if ((bool)row.Cells[0].Value)
                    {
                        string path = row.Cells[2].Value.ToString();
                        // Missing files are skipped with no message, so a path already deleted in
                        // an earlier row is not reported twice.
                        if (File.Exists(path))
                        {
                            del(path);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            // Shown only when every row has been visited without stop_flag turning false.
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "終わりました。", 2);
        }
        /// <summary>
        /// These delegate signatures match mes1_kansu and prog, so Form1.Invoke can run those
        /// methods with the two arguments passed.
        /// </summary>
        private delegate void del_mes(string mes_del, int select);

        private delegate void progDelegate(int del1, int del2);//プログレスバー、0でリセット

    }
}
