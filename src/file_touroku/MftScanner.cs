/*
 * Scans an NTFS volume's file records, filters them into a list of file paths and passes that list
 * to main_loop_class.table_insert. mft_start checks administrator rights and the drive letter from
 * TextBox17, loads all nodes with NtfsReader, calls FilterNodes, then reports the elapsed
 * time. FilterNodes walks the nodes with Parallel.ForEach or with a plain loop, depending on
 * checkBox8. It keeps non-directory nodes whose name matches textBox7's pattern and whose size is
 * positive. Every UI update goes through Form1.Invoke. The shared form field stop_flag is polled
 * throughout: it is set true at the start, and any check that finds it false returns early.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Filesystem.Ntfs;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace file_touroku
{
    /// <summary>
    /// Holds the form it works for; every method reads that form's controls directly and posts
    /// messages and progress back through Invoke.
    /// </summary>
    public class MftScanner
    {
        public MftScanner(Form1 form1)
        {
            this._Form1 = form1;
            
        }

        /// <summary>
        /// Returns the MD5 of the file's bytes as 32 lowercase hex characters, or an empty result
        /// when the file cannot be opened or read; those errors go to the console, while a failure
        /// during cleanup is reported to the form.
        /// </summary>
        private string hash_get(string path)
        {
            string ret = "";
            byte[] hash = null;
            System.IO.FileStream fs = null;
            System.Security.Cryptography.MD5CryptoServiceProvider md5 = null;
            try
            {
                // FileShare.Read lets other readers keep the file open while it is hashed, but the
                // open fails if another handle already has the file open for writing.
                fs = new System.IO.FileStream(path,System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                hash = md5.ComputeHash(fs);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + ex.StackTrace);
            }
            finally
            {
                // Cleanup runs even after a failed open, so each object is checked for null
                // because it may never have been created.
                try
                {
                    if (md5 != null)
                    {
                        md5.Clear();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
                catch (Exception ex)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                }
            }

            System.Text.StringBuilder sb = null;
            try
            {
                sb = new System.Text.StringBuilder();
                // If hashing failed, hash is still null, so this loop throws and the catch below
                // leaves ret empty.
                foreach (byte b in hash)
                {
                    // x2 writes each byte as two lowercase hex digits, for example 10 becomes 0a,
                    // which gives 32 characters for the 16-byte MD5.
                    sb.Append(b.ToString("x2"));
                }
                ret = sb.ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + ex.StackTrace);
            }
            return ret;
        }

        private bool IsAdministrator()  //     自プロセスが管理者権限で実行されているかどうかを判定する
        {
            System.Security.Principal.WindowsPrincipal principal = new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent());
            return principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
        }

        public void mft_start()
        {
            // Nothing is read from the drive unless the process holds the administrator role;
            // otherwise the run ends with a message.
            if (IsAdministrator() == false)
            {
                this._Form1.Invoke(new del_mes(this._Form1.mes1_kansu), " 管理者権限が無いので実行できません。この機能は管理者権限で実行してください。", 2);
                return;
            }

            // stop_flag true means keep running, and setting it false cancels, because every step
            // and loop below polls it; end_flag is set true only when the run reaches its final
            // message.
            this._Form1.stop_flag = true;
            this._Form1.end_flag = false;

            // Timing starts before the input checks, so the reported time covers reading the file
            // table and the whole filtering step.
            System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
            stopWatch.Start();

            String driveName = this._Form1.TextBox17.Text;
            if (driveName.Equals("")) 
            {
                return;
            }

            // Accepts exactly one letter, such as C or d; input like C: or C:\ is refused with a
            // message.
            if (!System.Text.RegularExpressions.Regex.IsMatch(driveName, @"^[A-Za-z]$", System.Text.RegularExpressions.RegexOptions.IgnoreCase)) 
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), driveName + " 入力されたドライブ名が不正です。", 2);
                return;
            }

            this._Form1.Invoke(new del_mes(this._Form1.mes1_kansu), driveName + "ドライブ：開始します。", 2);

            this._Form1.Invoke(new del_mes(this._Form1.mes1_kansu), "mftを取得します。", 2);
            this._Form1.Invoke(new del_mes(this._Form1.mes1_kansu), "しばらく時間が掛かるのでお待ち下さい。", 2);

            // Routes System.Diagnostics.Trace output to the console; each call replaces the listener
            // that an earlier call added.
            System.Diagnostics.Trace.Listeners.Remove("mft");
            System.Diagnostics.Trace.Listeners.Add(new System.Diagnostics.TextWriterTraceListener(System.Console.Out, "mft"));

            IEnumerable<INode> nodes = null;

            System.IO.DriveInfo driveInfo = null;

            try 
            {
                // DriveInfo accepts the bare letter, and its Name later gives the root, for
                // example C:\.
                driveInfo = new System.IO.DriveInfo(driveName);
                if (this._Form1.stop_flag == false) 
                {
                    return;
                }

                // RetrieveMode.All asks NtfsReader for all node details, which the filter later
                // needs: attributes, names, full paths and sizes.
                NtfsReader ntfsReader = new NtfsReader(driveInfo, RetrieveMode.All);
                if (this._Form1.stop_flag == false) 
                {
                    return;
                }

                // Gets every node under the drive root; the stop checks between these long steps
                // let a cancel take effect before the next one starts.
                nodes = ntfsReader.GetNodes(driveInfo.Name); //次にNodeをすべて取得
                if (this._Form1.stop_flag == false)
                {
                    return;
                }
            }
            catch (Exception ex) 
            {
                // A failure is reported and the run continues with nodes still null, which
                // FilterNodes treats as nothing to do, so the timing and end messages still
                // appear.
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
            }

            FilterNodes(nodes, driveInfo);

            try
            {
                stopWatch.Stop();
                TimeSpan ts = stopWatch.Elapsed;
                String mes = "";
                // Only the non-zero parts are written: 65.25 s gives minutes 1, seconds 5 and
                // milliseconds 250 with no hours part, and a run under 1 ms gives an empty
                // message.
                if (ts.Hours != 0)
                {
                    mes += ts.Hours.ToString() + "時間";
                }
                if (ts.Minutes != 0)
                {
                    mes += ts.Minutes.ToString() + "分";
                }
                if (ts.Seconds != 0)
                {
                    mes += ts.Seconds.ToString() + "秒";
                }
                if (ts.Milliseconds != 0)
                {
                    mes += ts.Milliseconds.ToString() + "ミリ秒";
               }
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), mes, 2);
                // When checkBox5 is checked, the form's gif_anime_func is run once the timing
                // message is posted.
                if (this._Form1.checkBox5.Checked)
                {
                    _Form1.Invoke(new del_gif_anime(_Form1.gif_anime_func));
                }
            }
            catch (Exception ex)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
            }

            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "終わりました。",2);
            this._Form1.end_flag = true;
        }


        /// <summary>
        /// Filters the nodes into full paths and hands them to main_loop_class.table_insert; a stop
        /// request returns without handing anything on. A node is kept when it is not a directory,
        /// its name matches a dot followed by textBox7's pattern, it falls within the count limit
        /// when checkBox1 is on, and its size read as a long is positive.
        /// </summary>
        private void FilterNodes(IEnumerable<INode> nodes, System.IO.DriveInfo driveInfo)
        {
            System.Collections.Generic.List<string> files_Arraylists = new System.Collections.Generic.List<string>();

            // A failed read in mft_start arrives here as null, and returning here means
            // table_insert is not called.
            if (nodes == null)
            {
                return;
            }

            // With checkBox3 on, the form's prog is called with mode 1 and then with the total
            // node count and mode 2; the loops later send the running count with mode 3. Count()
            // enumerates the whole sequence, directories included.
            if (this._Form1.checkBox3.Checked) 
            {
                _Form1.Invoke(new progDelegate(_Form1.prog), 0, 1); // プログレスバー１
                int all_count = nodes.Count();
                _Form1.Invoke(new progDelegate(_Form1.prog), all_count, 2); // プログレスバー２
            }

            int all_count_i = 0;
            if (this._Form1.stop_flag == false) 
            {
                return;
            }

            // This first pass only counts non-directory nodes for the message below; it enumerates
            // nodes again and can itself be cancelled.
            foreach (INode childNode in nodes)
            {
                if (this._Form1.stop_flag == false) 
                {
                    return;
                }

                if((childNode.Attributes & FileAttributes.Directory) == 0)
                {
                    all_count_i++;
                }
            }

            try
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "ドライブ内のファイル総数：" + all_count_i.ToString(), 2);
            }
            catch (Exception ex)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
            }

            int prog_count = 0;

            if (this._Form1.stop_flag == false)
            {
                return;
            }

            ParallelOptions options = new ParallelOptions();
            // checkBox8 chooses the parallel pass; its degree of parallelism comes from textBox10
            // and stays 1 when the box is empty or not a number.
            if (this._Form1.checkBox8.Checked)
            {
                String th_text = this._Form1.textBox10.Text;
                int th_i = 1;
                if(!string.IsNullOrEmpty(th_text))
                {
                    try
                    {
                        th_i = int.Parse(th_text);
                    }
                    catch (Exception ex)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                    }
                }
                // The message shows the raw text rather than th_i, so an unparsable entry is
                // echoed exactly as typed.
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "スレッド数：" + th_text, 2);

                try 
                {
                    // Clamps the degree to between 1 and the node count: 8 with 100 nodes stays 8,
                    // 0 or -3 becomes 1, and 500 with 100 nodes becomes 100.
                    if (th_i > nodes.Count())
                    {
                        th_i = nodes.Count();
                    }
                    if (th_i < 1)
                    {
                        th_i = 1;
                    }
                    options.MaxDegreeOfParallelism = th_i;
                }
                catch (Exception ex)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                }
            }

            int count = 0;

            if (this._Form1.checkBox8.Checked)
            {
                // Each node is checked on its own; returning from the lambda skips only that node,
                // so after a stop request or past the count limit the remaining nodes each return
                // at once instead of ending the loop.
                Parallel.ForEach(nodes, options, (node) =>
                {
                    if (this._Form1.stop_flag == false)
                    {
                        return;
                    }

                    // count and prog_count are locals shared by every thread, so they rise through
                    // Interlocked; count_now, this node's own count, drives the limit and the
                    // progress value, and prog_count sets the spacing between updates.
                    int count_now = System.Threading.Interlocked.Increment(ref count);
                    System.Threading.Interlocked.Increment(ref prog_count);

                    if (this._Form1.checkBox3.Checked)
                    {
                        // The interval is read again from textBox4 for every node, defaulting to
                        // 10000; with 10000, an update is sent once prog_count reaches 10001, and
                        // prog_count then starts again from 0.
                        int th_count = 10000;
                        String th_text = this._Form1.textBox4.Text;
                        try
                        {
                            th_count = int.Parse(th_text);
                        }
                        catch (Exception ex)
                        {
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "プログレスバーを更新する間隔に数値以外の文字列があると思われます。", 2);
                        }

                        if (prog_count > th_count)
                        {
                            try
                            {
                                // count_now is only sent while it does not exceed the total node
                                // count reported with mode 2.
                                if (count_now <= nodes.Count())
                                {
                                    _Form1.Invoke(new progDelegate(_Form1.prog), count_now, 3);
                                    prog_count = 0;
                                }
                            }
                            catch (Exception ex)
                            {
                                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                            }
                        }
                    }

                    bool flag = false;
                    if ((node.Attributes & FileAttributes.Directory) != 0)
                    {
                        flag = true;
                    }

                    // The pattern is a literal dot followed by textBox7's text, unanchored and
                    // case-insensitive: with jpg, photo.JPG and photo.jpg.bak both match, while
                    // photojpg does not.
                    // An invalid pattern is reported, and the node is left out.
                    bool reg_flag = false;
                    try
                    {
                        reg_flag = Regex.IsMatch(node.Name, "\\." + this._Form1.textBox7.Text, RegexOptions.IgnoreCase);
                    }
                    catch (Exception ex)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                    }
                    if (reg_flag == false) // デフォルトでvideoフォルダは省くように設定
                    {
                        flag = true;
                    }

                    // With checkBox1 on, textBox1 caps how many nodes are visited (default 10000);
                    // count includes directories and non-matching nodes, so a cap of 100 keeps
                    // matches only among the first 100 nodes reached.
                    if (this._Form1.checkBox1.Checked) // 一括
                    {
                        int th_count = 10000;
                        String th_text = this._Form1.textBox1.Text;
                        try
                        {
                            th_count = int.Parse(th_text);
                        }
                        catch (Exception ex)
                        {
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "ドライブの一括取得で取得リミット数に数値以外の文字列があるように思われます。", 2);
                        }

                        if (count_now > th_count)
                        {
                            return;
                        }
                    }


                    long size = 0;
                    string FullName = "";
                    try
                    {
                        FullName = node.FullName;
                        // If reading FullName or Size throws, size stays 0 and the node is dropped
                        // below.
                        size = (long)node.Size;
                    }
                    catch (Exception ex)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                    }

                    if (size == 0)
                    {
                        flag = true;
                    }

                    if (size < 0)
                    {
                        flag = true;
                    }

                    // Adds go through a lock because this one List<string> is written from several
                    // threads.
                    if (flag == false)
                    {
                        lock (files_Arraylists)
                        {
                            files_Arraylists.Add(FullName);
                        }
                    }
                });
            }

            // count restarts from zero so the serial loop's limit and progress begin fresh;
            // prog_count carries over.
            count = 0;
            if (!this._Form1.checkBox8.Checked) // パラレルでない方
            {
                // The serial pass applies the same filters as nested checks, but reaching the
                // limit ends the whole loop with break, while a stop request returns without
                // calling table_insert.
                foreach (INode childNode in nodes)
                {
                    if (this._Form1.stop_flag == false)
                    {
                        return;
                    }

                    count += 1;
                    prog_count += 1;

                    if (this._Form1.checkBox3.Checked) // プログレスバー有効
                    {
                        int th_count = 10000;
                        String th_text = this._Form1.textBox4.Text;
                        try
                        {
                            th_count = int.Parse(th_text);
                        }
                        catch (Exception ex)
                        {
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "プログレスバーを更新する間隔に数値以外の文字列があると思われます。", 2);
                        }

                        if (prog_count > th_count)
                        {
                            try
                            {
                                if (count <= nodes.Count())
                                {
                                    _Form1.Invoke(new progDelegate(_Form1.prog), count, 3);
                                    prog_count = 0;
                                }
                            }
                            catch (Exception ex)
                            {
                                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                            }
                        }
                    }

                    if ((childNode.Attributes & FileAttributes.Directory) == 0) 
                    {
                        bool reg_flag = false;
                        try
                        {
                            reg_flag = Regex.IsMatch(childNode.Name, "\\." + this._Form1.textBox7.Text, RegexOptions.IgnoreCase);
                        }
                        catch (Exception ex)
                        {
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                        }
                        if (reg_flag) // デフォルトでvideoフォルダは省くように設定
                        {
                            if (this._Form1.checkBox1.Checked) // 一括
                            {
                                int th_count = 10000;
                                String th_text = this._Form1.textBox1.Text;
                                try
                                {
                                    th_count = int.Parse(th_text);
                                }
                                catch (Exception ex)
                                {
                                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "ドライブの一括取得で取得リミット数に数値以外の文字列があるように思われます。", 2);
                                }
                                if (count > th_count)
                                {
                                    break;
                                }
                            }

                            long size = 0;
                            string FullName = "";
                            try
                            {
                                FullName = childNode.FullName;
                                size = (long)childNode.Size;
                            }
                            catch (Exception ex)
                            {
                                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                            }

                            // size != 0 && size >= 0 keeps only positive sizes, the same rule as
                            // the parallel pass; a failed read leaves size at 0.
                            if (size != 0 && size >= 0)
                            {
                                files_Arraylists.Add(FullName);
                            }
                        }
                    }
                }
            }

            // The collected paths, whose order is not fixed after the parallel pass, are passed to
            // main_loop_class.table_insert, unless a stop request came during the pass.
            if (this._Form1.stop_flag == false)
            {
                return;
            }
            main_loop_class main_loop = new main_loop_class(_Form1);
            main_loop.table_insert(files_Arraylists);
        }

        /// <summary>
        /// The form whose controls supply every setting and whose methods receive the messages and
        /// progress.
        /// </summary>
        private Form1 _Form1;
        private delegate void del_dataGridView(DataTable dataTable);
        /// <summary>
        /// These delegates match the form's mes1_kansu, prog and gif_anime_func, so Control.Invoke
        /// can run those methods on the thread that owns the form.
        /// </summary>
        private delegate void del_mes(string mes_del, int select);
        private delegate void progDelegate(int del1, int del2);
        private delegate void del_gif_anime();
    }
}
