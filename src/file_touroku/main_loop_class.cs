/*
 * Finds image files whose ImageHash values are equal and shows them as groups of duplicates. The
 * entry methods gather paths from dropped items, a single folder, the lines of folder.txt or the
 * lines of textBox12. folder_get turns each folder into a file list, table_insert computes one
 * 64-bit hash per file, and table_insert2 groups equal hashes and passes the groups to
 * dataGridView_add. All shared state is on Form1. An entry method sets stop_flag true and end_flag
 * false at the start and sets end_flag true at the end, and the long loops stop once stop_flag
 * turns false. Every UI call goes through Form1.Invoke, which runs it on the form's thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using CoenM.ImageHash;

namespace file_touroku
{
    /// <summary>
    /// Holds no state except the form reference. Each run builds fresh lists and tables, so one
    /// instance can serve repeated runs.
    /// </summary>
    public class main_loop_class
    {
        /// <summary>
        /// Every option comes from this form's controls. Its stop_flag and end_flag fields
        /// coordinate a run with the UI.
        /// </summary>
        private Form1 _Form1;

        /// <summary>
        /// These delegate types let Invoke call Form1 methods. del_mes carries a message and an int
        /// selector that is passed on unchanged, and progDelegate carries the two ints that prog
        /// receives.
        /// </summary>
        private delegate void del_dataGridView(DataTable dataTable);
        private delegate void del_exit();
        private delegate void del_gif_anime();
        private delegate void del_mes(string mes_del, int select);
        private delegate void progDelegate(int del1, int del2);

        /// <summary>
        /// The form must be fully created, because every method here reads its controls and calls
        /// Invoke on it.
        /// </summary>
        public main_loop_class(Form1 form1)
        {
            _Form1 = form1;
        }
        /// <summary>
        /// Handles every entry of strFileName. Existing files are taken as they are, without the
        /// extension filter that folder_get applies, and existing folders are expanded by
        /// folder_get. Paths that are neither are skipped. All collected paths go to a single
        /// table_insert call, so duplicates are matched across all dropped items together.
        /// </summary>
        public void d_d_start()
        {
            List<string> lists = new List<string>();
            // Setting stop_flag to true arms the run. The loops here and in folder_get,
            // table_insert and table_insert2 stop once something sets it back to false.
            _Form1.stop_flag = true;
            _Form1.end_flag = false;
            // checkBox5 only controls whether gif_anime_start is called here and gif_anime_func is
            // called after the run.
            if (_Form1.checkBox5.Checked)
            {
                _Form1.Invoke(new del_gif_anime(_Form1.gif_anime_start));
            }
            System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
            //ストップウォッチを開始する
            stopwatch.Start();
            foreach (string path in _Form1.strFileName)
            {
                // stop_flag is checked both before and after the folder scan. A stop requested
                // during a long folder_get therefore ends the loop before another path is taken.
                // table_insert is still called with the paths gathered so far, and its own stop
                // checks end the work.
                if (!_Form1.stop_flag)
                {
                    break;
                }
                if (File.Exists(path))
                {
                    // A dropped file is added even if it is not an image. Hashing it then fails,
                    // and it is reported as having no hash.
                    lists.Add(path);
                }
                if (Directory.Exists(path))
                {
                    lists.AddRange(folder_get(path));
                }
                if (!_Form1.stop_flag)
                {
                    break;
                }
            }
            table_insert(lists);
            //ストップウォッチを止める
            try
            {
                stopwatch.Stop();
                //ストップウォッチが計測した時間
                TimeSpan ts = stopwatch.Elapsed;
                string span = "";
                // Builds the elapsed-time text from the parts that are not zero. Seconds and
                // milliseconds never appear together, because milliseconds are shown only when the
                // seconds part is 0. For example, 1 min 0.25 s gives "1分250ミリ秒", 2 h 0 min 5.4 s
                // gives "2時間5秒", and 0.08 s gives "80ミリ秒".
                if (ts.Hours != 0)
                {
                    span = span + ts.Hours.ToString() + "時間";
                }
                if (ts.Minutes != 0)
                {
                    span = span + ts.Minutes.ToString() + "分";
                }
                if (ts.Seconds != 0)
                {
                    span = span + ts.Seconds.ToString() + "秒";
                }
                else
                {
                    span = span + ts.Milliseconds.ToString() + "ミリ秒";
                }
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), span, 2);
            }
            catch (Exception ex)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
            }
            if (_Form1.checkBox5.Checked)
            {
                _Form1.Invoke(new del_gif_anime(_Form1.gif_anime_func));
            }
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "終わりました。", 2);
            // Set last, after every message has been sent, so code that watches end_flag sees the
            // run as finished only once the UI steps are done.
            _Form1.end_flag = true;
        }



        /// <summary>
        /// Records a scanned folder in folder.txt, the list that batch_start and bt_fukusu_txt read
        /// back. The file is read as Shift_JIS, and the path is appended on its own line only when
        /// no existing line equals it exactly. The match is ordinal and case-sensitive: with
        /// "C:\pics" listed, "C:\pics" adds nothing, but "c:\pics" is appended. The relative name
        /// folder.txt resolves against the process's current directory.
        /// </summary>
        private void write_text_sub(string path)
        {
            string file = "folder.txt";
            string[] folder_lines = null;
            if (File.Exists(file))
            {
                try
                {
                    Encoding sjisEnc = System.Text.Encoding.GetEncoding("shift_jis");
                    folder_lines = File.ReadAllLines(file, sjisEnc);
                }
                catch (Exception ex)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                }
            }
            // A read error leaves folder_lines null, so the folder is still appended.
            bool found = false;
            if (folder_lines != null)
            {
                try
                {
                    if (folder_lines.Length != 0)
                    {
                        foreach (string str in folder_lines)
                        {
                            // The scan continues after a match. found only ever changes from false
                            // to true, so the result does not depend on where the match is.
                            if (path.Equals(str))
                            {
                                found = true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                }
            }
            if (!found)
            {
                // With append set to true, StreamWriter creates folder.txt when it is missing. The
                // finally block closes the writer even if WriteLine throws.
                StreamWriter sw = null;
                try
                {
                    sw = new System.IO.StreamWriter(file, true, System.Text.Encoding.GetEncoding("shift_jis"));
                    sw.WriteLine(path);
                }
                catch (Exception ex)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                }
                finally
                {
                    if (sw != null)
                    {
                        try
                        {
                            sw.Close();
                        }
                        catch (Exception ex)
                        {
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Scans one given folder. A null, empty or missing folder returns before any flag or UI
        /// change. Otherwise it runs the same steps as bt_single: set the flags, start the optional
        /// animation, call folder_get and table_insert, show the time and the completion message,
        /// then set end_flag. Unlike the other entry methods, the timing step here is not wrapped
        /// in a try.
        /// </summary>
        public void open_start(string folder)
        {
            if (string.IsNullOrEmpty(folder))
            {
                return;
            }
            if (!Directory.Exists(folder))
            {
                return;
            }
            _Form1.stop_flag = true;
            _Form1.end_flag = false;
            if (_Form1.checkBox5.Checked)
            {
                _Form1.Invoke(new del_gif_anime(_Form1.gif_anime_start));
            }
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            //ストップウォッチを開始する
            sw.Start();
            List<string> lists = folder_get(folder);
            table_insert(lists);
            //ストップウォッチを止める
            sw.Stop();
            //ストップウォッチが計測した時間
            TimeSpan ts = sw.Elapsed;
            string span = "";
            if (ts.Hours != 0)
            {
                span = span + ts.Hours.ToString() + "時間";
            }
            if (ts.Minutes != 0)
            {
                span = span + ts.Minutes.ToString() + "分";
            }
            if (ts.Seconds != 0)
            {
                span = span + ts.Seconds.ToString() + "秒";
            }
            else
            {
                span = span + ts.Milliseconds.ToString() + "ミリ秒";
            }
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), span, 2);
            if (_Form1.checkBox5.Checked)
            {
                _Form1.Invoke(new del_gif_anime(_Form1.gif_anime_func));
            }
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "終わりました。", 2);
            _Form1.end_flag = true;
        }

        /// <summary>
        /// Turns the path-to-hash map from table_insert into duplicate groups in two passes. The
        /// first pass builds dataTable1 with one row per file whose hash is not 0, adding the date,
        /// byte size and Shell-reported size and dimensions, and records each distinct hash in
        /// lists. The second pass orders each hash's rows by the radio buttons, keeps only hashes
        /// with two or more rows, and copies them to dataTable2 with a check value. A false
        /// stop_flag returns at once, and the grid is then not updated.
        /// </summary>
        public void table_insert2(ConcurrentDictionary<string, ulong> hash_pair_lists)
        {
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "取得したデータを整理します。", 2);
            // dataTable1 is the working table for grouping. dataTable2 holds what dataGridView_add
            // receives, so its column names and their order matter to that method.
            DataTable dataTable1 = new DataTable("table1");
            DataTable dataTable2 = new DataTable("table2");
            dataTable1.Columns.Add("path", typeof(string));
            dataTable1.Columns.Add("hash", typeof(UInt64));
            dataTable1.Columns.Add("date", typeof(DateTime));
            dataTable1.Columns.Add("size", typeof(long));
            dataTable1.Columns.Add("width", typeof(int));
            dataTable1.Columns.Add("width_height", typeof(string));
            dataTable1.Columns.Add("GetDetails_size", typeof(string));
            dataTable2.Columns.Add("check", typeof(bool));
            dataTable2.Columns.Add("name", typeof(string));
            dataTable2.Columns.Add("path", typeof(string));
            dataTable2.Columns.Add("hash", typeof(UInt64));
            dataTable2.Columns.Add("date", typeof(DateTime));
            dataTable2.Columns.Add("GetDetails_size", typeof(string));
            dataTable2.Columns.Add("width_height", typeof(string));
            //プログレスバーの表示を更新する
            if (_Form1.checkBox3.Checked)
            {
                // With checkBox3 on, prog is called with (0, 1) and then with (total, 2), and each
                // item sends its running count with selector 6. The second pass and table_insert
                // repeat this pattern.
                _Form1.Invoke(new progDelegate(_Form1.prog), 0, 1);
                try
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), hash_pair_lists.Count.ToString(), 5);
                    _Form1.Invoke(new progDelegate(_Form1.prog), hash_pair_lists.Count, 2);
                }
                catch (Exception ex)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                }
            }
            try
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "取得ファイル数：" + hash_pair_lists.Count.ToString(), 2);
            }
            catch (Exception ex)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
            }
            // Holds the distinct hashes in the order they are first met. List.Contains searches
            // linearly, so collecting n distinct hashes takes on the order of n² comparisons.
            List<ulong> lists = new List<ulong>();
            //カウント1
            int count = 0;
            // A ConcurrentDictionary has no defined enumeration order. Row order in dataTable1 can
            // therefore differ between runs. OrderBy is stable, so within a group, rows with equal
            // sort keys keep this table order.
            foreach (KeyValuePair<string, ulong> pair in hash_pair_lists)
            {
                string filename = "";
                try
                {
                    filename = pair.Key;
                }
                catch (Exception)
                {

                }
                if (!_Form1.stop_flag)
                {
                    return;
                }
                count = count + 1;
                //プログレスバーの表示を更新する
                if (_Form1.checkBox3.Checked)
                {
                    try
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), count.ToString(), 6);
                        if (count <= hash_pair_lists.Count)
                        {
                            _Form1.Invoke(new progDelegate(_Form1.prog), count, 3);
                        }
                    }
                    catch (Exception ex)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                    }
                }


                //重複確認　最初だけハッシュの重複を調べる 二回目からはそのハッシュの処理はしない
                UInt64 hash_ulong = 0;
                try
                {
                    hash_ulong = pair.Value;
                }
                catch (Exception)
                {

                }
                // 0 marks a missing hash. table_insert never stores 0, so every entry it passes in
                // goes on to get a row.
                if (hash_ulong == 0)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), filename + "：ハッシュが取得できません。", 2);
                    continue;
                }
                if (!lists.Contains(hash_ulong))
                {
                    lists.Add(hash_ulong);
                }
                var dataRow = dataTable1.NewRow();
                // The later checks win. The date is the creation time, checkBox3 takes the access
                // time instead, and checkBox1 then replaces either with the last write time.
                DateTime datetime = DateTime.Now;
                if (!_Form1.checkBox3.Checked)
                {
                    datetime = System.IO.File.GetCreationTime(filename);
                }
                if (_Form1.checkBox3.Checked)
                {
                    datetime = File.GetLastAccessTime(filename);
                }
                if (_Form1.checkBox1.Checked)
                {
                    datetime = File.GetLastWriteTime(filename);
                }
                string GetDetails_size = "";
                int width_num = 0;
                string width_height = "";
                string width = "";
                string height = "";
                // The Shell detail columns are read by number from a Shell.Application folder
                // object, created through late binding once per file. Which column numbers are
                // read depends on the reported OS major and minor version.
                var os = Environment.OSVersion;
                var folderPath = Path.GetDirectoryName(filename);
                var fileName = Path.GetFileName(filename);
                // These Shell calls sit outside the try below. An exception from them is not
                // reported there and leaves table_insert2.
                dynamic app = Microsoft.VisualBasic.Interaction.CreateObject("Shell.Application");
                app.Windows();
                Shell32.Folder folder = app.NameSpace(folderPath);
                Shell32.FolderItem item = folder.ParseName(fileName);
                try
                {
                    // Version 6.0 reads only column 1. 6.1 also parses "W x H" from column 31. 6.2
                    // and above do the same after removing '?' and fall back to columns 178 and
                    // 176 for a missing part. Versions below 6 parse column 26. For example, a
                    // reported version 10.0 has Minor 0, so it takes the size-only branch and
                    // leaves width and height empty.
                    if (os.Version.Major >= 6)
                    {
                        if (os.Version.Minor < 1)
                        {
                            GetDetails_size = folder.GetDetailsOf(item, 1);//増加プロパティ　サイズ
                        }
                        if (os.Version.Minor >= 1 && os.Version.Minor < 2)
                        {
                            var GetDetails_dimensions = folder.GetDetailsOf(item, 31);//増加プロパティ　サイズ
                            reg_chu_st_class reg_Chu_St_Class = new reg_chu_st_class(_Form1);
                            // The dimension text has the form "W x H". The first group gives the
                            // width and the second gives the height. For "1920 x 1080", width is
                            // "1920" and height is "1080".
                            width = reg_Chu_St_Class.reg_chu_kan(GetDetails_dimensions, @"([0-9]+) x");
                            height = reg_Chu_St_Class.reg_chu_kan(GetDetails_dimensions, @"x ([0-9]+)");
                            GetDetails_size = folder.GetDetailsOf(item, 1);//増加プロパティ　サイズ
                        }
                        if (os.Version.Minor >= 2)
                        {
                            GetDetails_size = folder.GetDetailsOf(item, 1);//増加プロパティ　サイズ
                            var GetDetails_dimensions = folder.GetDetailsOf(item, 31);//増加プロパティ　サイズ
                            // Each '?' is removed before parsing because the patterns need the
                            // exact text "digits, space, x" and "x, space, digits".
                            GetDetails_dimensions = GetDetails_dimensions.Replace("?", "");
                            reg_chu_st_class reg_Chu_St_Class = new reg_chu_st_class(_Form1);
                            width = reg_Chu_St_Class.reg_chu_kan(GetDetails_dimensions, @"([0-9]+) x");
                            height = reg_Chu_St_Class.reg_chu_kan(GetDetails_dimensions, @"x ([0-9]+)");
                            if (string.IsNullOrEmpty(width))
                            {
                                width = folder.GetDetailsOf(item, 178);
                            }
                            if (string.IsNullOrEmpty(height))
                            {
                                height = folder.GetDetailsOf(item, 176);
                            }
                        }
                    }
                    if (os.Version.Major < 6)
                    {
                        GetDetails_size = folder.GetDetailsOf(item, 1);//増加プロパティ　サイズ
                        var GetDetails_dimensions = folder.GetDetailsOf(item, 26);//増加プロパティ　サイズ
                        GetDetails_dimensions = GetDetails_dimensions.Replace("?", "");
                        reg_chu_st_class reg_Chu_St_Class = new reg_chu_st_class(_Form1);
                        width = reg_Chu_St_Class.reg_chu_kan(GetDetails_dimensions, @"([0-9]+) x");
                        height = reg_Chu_St_Class.reg_chu_kan(GetDetails_dimensions, @"x ([0-9]+)");
                    }
                    // Strips "ピクセル", spaces and '?', then trims. A value such as "1920 ピクセル"
                    // becomes "1920", which the digit-only test below accepts.
                    if (!string.IsNullOrEmpty(height))
                    {
                        height = height.Replace("ピクセル", "");
                        height = height.Replace(" ", "");
                        height = height.Replace("?", "");
                        height = height.Trim();
                    }
                    if (!string.IsNullOrEmpty(width))
                    {
                        width = width.Replace("ピクセル", "");
                        width = width.Replace(" ", "");
                        width = width.Replace("?", "");
                        width = width.Trim();
                    }
                }
                catch (Exception ex)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                }

                // width_num stays 0 when the width cannot be read, so such files sort as the
                // narrowest under the width orderings.
                if (!string.IsNullOrEmpty(width) && Regex.IsMatch(width, @"^[0-9]+$", RegexOptions.IgnoreCase))
                {
                    //整数
                    try
                    {
                        // int.Parse can still throw on a digit-only string beyond the int range,
                        // such as "99999999999". The message is shown and width_num stays 0.
                        width_num = int.Parse(width);
                    }
                    catch (Exception ex)
                    {

                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                    }
                }
                // Filled only when both parts are digit-only, so "1920" and "1080" give
                // "1920x1080". Otherwise width_height stays empty.
                if (!string.IsNullOrEmpty(width) && !string.IsNullOrEmpty(height) && Regex.IsMatch(width, @"^[0-9]+$", RegexOptions.IgnoreCase) && Regex.IsMatch(height, @"^[0-9]+$", RegexOptions.IgnoreCase))
                {
                    width_height = width + "x" + height;
                }
                try
                {
                    //ファイルのサイズ
                    FileInfo fileInfo = new System.IO.FileInfo(filename);
                    // FileInfo.Length throws for a file removed after hashing. The message is
                    // shown and no row is added, but the hash already sits in lists, so its group
                    // may end up with fewer rows or none.
                    long filesize = fileInfo.Length;
                    //ファイルのタイムスタンプ
                    dataRow["path"] = filename;
                    dataRow["hash"] = hash_ulong;
                    dataRow["date"] = datetime;
                    dataRow["size"] = filesize;
                    dataRow["width"] = width_num;
                    dataRow["width_height"] = width_height;
                    dataRow["GetDetails_size"] = GetDetails_size;
                    dataTable1.Rows.Add(dataRow);
                }
                catch (Exception ex)
                {

                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                }
            }
            //プログレスバーの表示を更新する
            int count2 = 0;
            // The progress total is now the number of distinct hashes, not the number of files.
            if (_Form1.checkBox3.Checked)
            {
                _Form1.Invoke(new progDelegate(_Form1.prog), 0, 1);
                try
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), lists.Count.ToString(), 5);
                    _Form1.Invoke(new progDelegate(_Form1.prog), lists.Count, 2);
                }
                catch (Exception ex)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                }
            }
            // Runs once per distinct hash, and each run filters all of dataTable1 again. The cost
            // therefore grows with the number of distinct hashes times the number of rows.
            foreach (var hash_ulong in lists)
            {
                if (!_Form1.stop_flag)
                {
                    return;
                }
                count2 = count2 + 1;
                //プログレスバーの表示を更新する
                if (_Form1.checkBox3.Checked)
                {
                    if (count2 <= lists.Count)
                    {
                        try
                        {
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), count2.ToString(), 6);
                            _Form1.Invoke(new progDelegate(_Form1.prog), count2, 3);
                        }
                        catch (Exception ex)
                        {
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                        }
                    }
                }
                //重複数　onlyチェック
                int dataset_count = 0;
                // The query is deferred and runs only when enumerated below. Each radio button
                // that is on replaces the ordering, and a later check overrides an earlier one. If
                // none of these radio buttons is on, dataset_count stays 0 and the hash yields no
                // rows, even though this default order exists.
                var dataSetitem = dataTable1.AsEnumerable().Where(x => (UInt64)x["hash"] == hash_ulong).OrderByDescending(x => x["size"]);
                try
                {
                    if (_Form1.radioButton12.Checked)
                    {
                        dataSetitem = dataTable1.AsEnumerable().Where(x => (UInt64)x["hash"] == hash_ulong).OrderByDescending(x => x["size"]);
                        dataset_count = dataTable1.AsEnumerable().Where(x => (UInt64)x["hash"] == hash_ulong).OrderByDescending(x => x["size"]).Count();
                    }
                    if (_Form1.radioButton11.Checked)
                    {
                        dataSetitem = dataTable1.AsEnumerable().Where(x => (UInt64)x["hash"] == hash_ulong).OrderBy(x => x["size"]);
                        dataset_count = dataTable1.AsEnumerable().Where(x => (UInt64)x["hash"] == hash_ulong).OrderBy(x => x["size"]).Count();
                    }
                    if (_Form1.radioButton8.Checked)
                    {
                        dataSetitem = dataTable1.AsEnumerable().Where(x => (UInt64)x["hash"] == hash_ulong).OrderBy(x => x["date"]);
                        dataset_count = dataTable1.AsEnumerable().Where(x => (UInt64)x["hash"] == hash_ulong).OrderBy(x => x["date"]).Count();
                    }
                    if (_Form1.radioButton10.Checked)
                    {
                        dataSetitem = dataTable1.AsEnumerable().Where(x => (UInt64)x["hash"] == hash_ulong).OrderByDescending(x => x["date"]);
                        dataset_count = dataTable1.AsEnumerable().Where(x => (UInt64)x["hash"] == hash_ulong).OrderByDescending(x => x["date"]).Count();
                    }
                    // radioButton18 and radioButton19 both order by date, newest first. Their
                    // difference lies only in how the check value is set below.
                    if (_Form1.radioButton19.Checked || _Form1.radioButton18.Checked)
                    {
                        dataSetitem = dataTable1.AsEnumerable().Where(x => (UInt64)x["hash"] == hash_ulong).OrderByDescending(x => x["date"]);
                        dataset_count = dataTable1.AsEnumerable().Where(x => (UInt64)x["hash"] == hash_ulong).OrderByDescending(x => x["date"]).Count();
                    }
                    if (_Form1.radioButton13.Checked)
                    {
                        dataSetitem = dataTable1.AsEnumerable().Where(x => (UInt64)x["hash"] == hash_ulong).OrderByDescending(x => x["width"]);
                        dataset_count = dataTable1.AsEnumerable().Where(x => (UInt64)x["hash"] == hash_ulong).OrderByDescending(x => x["width"]).Count();
                    }
                    if (_Form1.radioButton14.Checked)
                    {
                        dataSetitem = dataTable1.AsEnumerable().Where(x => (UInt64)x["hash"] == hash_ulong).OrderBy(x => x["width"]);
                        dataset_count = dataTable1.AsEnumerable().Where(x => (UInt64)x["hash"] == hash_ulong).OrderBy(x => x["width"]).Count();
                    }
                    if (_Form1.radioButton11.Checked)
                    {
                        dataSetitem = dataTable1.AsEnumerable().Where(x => (UInt64)x["hash"] == hash_ulong).OrderBy(x => x["size"]);
                        dataset_count = dataTable1.AsEnumerable().Where(x => (UInt64)x["hash"] == hash_ulong).OrderBy(x => x["size"]).Count();
                    }
                }
                catch (Exception ex)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                }

                // Only hashes shared by two or more files reach dataTable2. A file whose hash is
                // unique never appears in the grid.
                if (dataset_count > 1)
                {
                    // In this mode the textBox11 pattern, matched case-insensitively, sets the
                    // check. Take pattern "backup" with paths "D:\backup\a.jpg" and
                    // "D:\pics\a.jpg". radioButton18 checks the first and not the second, and
                    // radioButton19 does the reverse. An invalid pattern throws inside the try, so
                    // that row is reported and left out.
                    if (_Form1.radioButton19.Checked || _Form1.radioButton18.Checked)
                    {
                        foreach (var dataRow in dataSetitem)
                        {
                            if (!_Form1.stop_flag)
                            {
                                return;
                            }
                            try
                            {
                                var width_hold = dataRow["width_height"].ToString();
                                var path_hold = dataRow["path"].ToString();
                                var GetDetails_size_hold = dataRow["GetDetails_size"].ToString();
                                UInt64 hash_hold = (UInt64)dataRow["hash"];
                                var fileName_hold = Path.GetFileName(path_hold);
                                var size_hold = (long)dataRow["size"];
                                // The date goes through ToString and then Parse, both using the
                                // current culture, before it is stored in dataTable2.
                                var date_hold = DateTime.Parse(dataRow["date"].ToString());
                                var dataRow2 = dataTable2.NewRow();

                                string regexptn = _Form1.textBox11.Text;
                                if (_Form1.radioButton18.Checked)
                                {
                                    if (Regex.IsMatch(path_hold, regexptn, RegexOptions.IgnoreCase))
                                    {
                                        dataRow2["check"] = true;
                                    }
                                    else
                                    {
                                        dataRow2["check"] = false;
                                    }
                                }
                                if (_Form1.radioButton19.Checked)
                                {
                                    if (Regex.IsMatch(path_hold, regexptn, RegexOptions.IgnoreCase))
                                    {
                                        dataRow2["check"] = false;
                                    }
                                    else
                                    {
                                        dataRow2["check"] = true;
                                    }
                                }
                                dataRow2["name"] = fileName_hold;
                                dataRow2["path"] = path_hold;
                                dataRow2["hash"] = hash_hold;
                                dataRow2["date"] = date_hold;
                                // With checkBox2 on, the Shell size text is shown when present,
                                // and the byte count otherwise. With it off, the byte count is
                                // always shown as plain digits, for example "204800".
                                if (_Form1.checkBox2.Checked)
                                {
                                    if (!string.IsNullOrEmpty(GetDetails_size_hold))
                                    {
                                        dataRow2["GetDetails_size"] = GetDetails_size_hold;
                                    }
                                    else
                                    {
                                        dataRow2["GetDetails_size"] = size_hold.ToString();
                                    }
                                }
                                if (!_Form1.checkBox2.Checked)
                                {
                                    dataRow2["GetDetails_size"] = size_hold.ToString();
                                }
                                dataRow2["width_height"] = width_hold;
                                dataTable2.Rows.Add(dataRow2);
                            }
                            catch (Exception ex)
                            {
                                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                            }
                        }
                    }
                    else
                    {
                        // Here the order alone decides. The first row in the chosen order is left
                        // unchecked and every later row is checked. For example, under
                        // radioButton12 (size, largest first) with files of 300, 200 and 100
                        // bytes, the 300-byte file stays unchecked and the other two are checked.
                        int count3 = 0;
                        foreach (var dataRow in dataSetitem)
                        {
                            if (!_Form1.stop_flag)
                            {
                                return;
                            }
                            count3 = count3 + 1;
                            try
                            {
                                var width_hold = dataRow["width_height"].ToString();
                                var path_hold = dataRow["path"].ToString();
                                var GetDetails_size_hold = dataRow["GetDetails_size"].ToString();
                                UInt64 hash_hold = (UInt64)dataRow["hash"];
                                var fileName_hold = Path.GetFileName(path_hold);
                                var size_hold = (long)dataRow["size"];
                                var date_hold = DateTime.Parse(dataRow["date"].ToString());
                                var dataRow2 = dataTable2.NewRow();
                                if (count3 == 1)
                                {
                                    dataRow2["check"] = false;
                                }
                                if (count3 > 1)
                                {
                                    dataRow2["check"] = true;
                                }
                                dataRow2["name"] = fileName_hold;
                                dataRow2["path"] = path_hold;
                                dataRow2["hash"] = hash_hold;
                                dataRow2["date"] = date_hold;
                                if (_Form1.checkBox2.Checked)
                                {
                                    if (!string.IsNullOrEmpty(GetDetails_size_hold))
                                    {
                                        dataRow2["GetDetails_size"] = GetDetails_size_hold;
                                    }
                                    else
                                    {
                                        dataRow2["GetDetails_size"] = size_hold.ToString();
                                    }
                                }
                                if (!_Form1.checkBox2.Checked)
                                {
                                    dataRow2["GetDetails_size"] = size_hold.ToString();
                                }
                                dataRow2["width_height"] = width_hold;
                                dataTable2.Rows.Add(dataRow2);
                            }
                            catch (Exception ex)
                            {
                                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                            }
                        }
                    }
                }
            }
            //重複ファイルは無いです。
            if (dataTable2.Rows.Count == 0)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "重複ファイルは無いです。", 2);
            }
            // dataGridView_add is called only when dataTable2 has rows. Each table_insert2 call
            // builds its own table, so batch_start, which calls it once per folder, can pass
            // several tables in turn.
            if (dataTable2.Rows.Count > 0)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "重複ファイル数：" + dataTable2.Rows.Count.ToString(), 2);
                _Form1.Invoke(new del_dataGridView(_Form1.dataGridView_add), dataTable2);
            }
        }

        /// <summary>
        /// Hashes each path that matches the textBox7 pattern, case-insensitively, using the
        /// algorithm chosen by radioButton17, 16 or 15. It runs one file at a time, or through
        /// Parallel.ForEach when checkBox8 is on. Results go into a ConcurrentDictionary keyed by
        /// path, which the parallel workers can all write to. Files whose hash comes out 0 are
        /// reported and left out, and the map then goes to table_insert2.
        /// </summary>
        public void table_insert(List<string> files_Arraylists)
        {
            //Parallel.ForEach()のオプション
            var parallelOptions = new ParallelOptions();
            string[] string_lists = files_Arraylists.ToArray();
            // The thread count comes from textBox10, clamped to between 1 and the number of files.
            // "8" with 3 files gives 3, and "0" gives 1. "abc" fails to parse, is reported, and
            // leaves 1. An empty list first clamps to 0 and then to 1.
            if (_Form1.checkBox8.Checked)
            {
                string textBox10 = _Form1.textBox10.Text;
                int intnum = 1;
                if (!string.IsNullOrEmpty(textBox10))
                {
                    try
                    {
                        intnum = int.Parse(textBox10);
                    }
                    catch (Exception ex)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                    }
                }
                // Shows the text as typed, not the clamped value that is actually used.
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "スレッド数：" + textBox10, 2);
                try
                {
                    if (intnum > string_lists.Length)
                    {
                        intnum = string_lists.Length;
                    }
                    if (intnum < 1)
                    {
                        intnum = 1;
                    }
                    parallelOptions.MaxDegreeOfParallelism = intnum;//並列処理の最大数を設定
                }
                catch (Exception ex)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                }
            }
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "ハッシュを取得します。", 2);
            // Keyed by path, so a path listed twice yields one entry. AddOrUpdate then keeps the
            // first hash stored for it.
            ConcurrentDictionary<string, UInt64> hash_pair_lists = new ConcurrentDictionary<string, UInt64>();
            //カウント1
            int count2 = 0;
            //プログレスバーの表示を更新する
            if (_Form1.checkBox3.Checked)
            {
                try
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), string_lists.Length.ToString(), 5);
                    _Form1.Invoke(new progDelegate(_Form1.prog), string_lists.Length, 2);
                }
                catch (Exception ex)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                }
            }
            // In sequential mode, a false stop_flag returns from table_insert itself.
            // table_insert2 is then not called, and no grid update follows.
            if (!_Form1.checkBox8.Checked)
            {
                foreach (var file_path in files_Arraylists)
                {
                    if (!_Form1.stop_flag)
                    {
                        return;
                    }
                    count2 = count2 + 1;
                    //正規表現
                    string textBox7 = _Form1.textBox7.Text;
                    //プログレスバーの表示を更新する
                    if (_Form1.checkBox3.Checked)
                    {
                        try
                        {
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), count2.ToString(), 6);
                            if (count2 <= string_lists.Length)
                            {
                                _Form1.Invoke(new progDelegate(_Form1.prog), count2, 3);
                            }
                        }
                        catch (Exception ex)
                        {
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                        }
                    }
                    //正規表現
                    // An invalid pattern is reported for each file, and that file is left out.
                    bool reg_flag = false;
                    try
                    {
                        reg_flag = Regex.IsMatch(file_path, textBox7, RegexOptions.IgnoreCase);
                    }
                    catch (Exception ex)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                    }
                    if (reg_flag)
                    {
                        ulong hash_ulong = 0;
                        FileStream fs = null;
                        try
                        {
                            fs = File.OpenRead(file_path);
                            if (_Form1.radioButton17.Checked)
                            {
                                // The three algorithm checks are independent of each other. If
                                // none is on, the hash stays 0 and the file is reported as having
                                // no hash.
                                hash_ulong = new CoenM.ImageHash.HashAlgorithms.AverageHash().Hash(fs);
                            }
                            if (_Form1.radioButton16.Checked)
                            {
                                hash_ulong = new CoenM.ImageHash.HashAlgorithms.PerceptualHash().Hash(fs);
                            }
                            if (_Form1.radioButton15.Checked)
                            {
                                hash_ulong = new CoenM.ImageHash.HashAlgorithms.DifferenceHash().Hash(fs);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Exceptions from opening or decoding go only to the console. The hash
                            // is then 0, so the message below still reaches the form.
                            Console.WriteLine(ex.Message);
                        }
                        finally
                        {
                            if (fs != null)
                            {
                                try
                                {
                                    fs.Close();
                                    fs.Dispose();
                                }
                                catch (Exception ex)
                                {
                                    Console.WriteLine(ex.Message);
                                }
                            }
                        }
                        // 0 also serves as the failure marker, so a file whose actual hash is 0 is
                        // reported and dropped as well.
                        if (hash_ulong == 0)
                        {
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), file_path + "：ハッシュが取得できません。", 2);
                        }
                        else
                        {
                            // The update delegate runs only if the same path is added twice. It
                            // then keeps the hash already stored.
                            hash_pair_lists.AddOrUpdate(file_path, hash_ulong, (key, value) => value);
                        }
                    }
                }
            }
            if (_Form1.checkBox8.Checked)
            {
                // A false stop_flag ends only the current item's lambda. The remaining items still
                // start, but each returns at once, and table_insert2 then runs on whatever was
                // hashed.
                Parallel.ForEach(string_lists, parallelOptions, file_path =>
                {
                    if (!_Form1.stop_flag)
                    {
                        return;
                    }
                    // Interlocked.Increment keeps the shared counter exact across worker threads.
                    System.Threading.Interlocked.Increment(ref count2);
                    //正規表現
                    string textBox7 = _Form1.textBox7.Text;
                    //プログレスバーの表示を更新する
                    if (_Form1.checkBox3.Checked)
                    {
                        try
                        {
                            // Invoke blocks each worker until the UI thread has run the call. With
                            // checkBox3 on, every file therefore waits on the form's thread once
                            // or twice.
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), count2.ToString(), 6);
                            if (count2 <= string_lists.Length)
                            {
                                _Form1.Invoke(new progDelegate(_Form1.prog), count2, 3);
                            }
                        }
                        catch (Exception ex)
                        {
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                        }
                    }
                    //正規表現
                    bool reg_flag = false;
                    try
                    {
                        // As in sequential mode, an invalid pattern is reported once for each file
                        // and that file is skipped.
                        reg_flag = Regex.IsMatch(file_path, textBox7, RegexOptions.IgnoreCase);
                    }
                    catch (Exception ex)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                    }
                    if (reg_flag)
                    {
                        ulong hash_ulong = 0;
                        FileStream fs = null;
                        try
                        {
                            // Unlike sequential mode, exceptions from hashing and closing here are
                            // discarded without a console line.
                            fs = File.OpenRead(file_path);
                            if (_Form1.radioButton17.Checked)
                            {
                                hash_ulong = new CoenM.ImageHash.HashAlgorithms.AverageHash().Hash(fs);
                            }
                            if (_Form1.radioButton16.Checked)
                            {
                                hash_ulong = new CoenM.ImageHash.HashAlgorithms.PerceptualHash().Hash(fs);
                            }
                            if (_Form1.radioButton15.Checked)
                            {
                                hash_ulong = new CoenM.ImageHash.HashAlgorithms.DifferenceHash().Hash(fs);
                            }
                        }
                        catch (Exception)
                        {
                        }
                        finally
                        {
                            if (fs != null)
                            {
                                try
                                {
                                    fs.Close();
                                    fs.Dispose();
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        if (hash_ulong == 0)
                        {
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), file_path + "：ハッシュが取得できません。", 2);
                            // Returning here ends only this item, not the loop.
                            return;
                        }
                        hash_pair_lists.AddOrUpdate(file_path, hash_ulong, (key, value) => value);

                    }
                    return;
                });
            }
            // Reached in parallel mode even after a stop, with the map as it stood.
            table_insert2(hash_pair_lists);
        }

        /// <summary>
        /// Takes each line of folder.txt as a folder and calls folder_get and then table_insert for
        /// it separately. Duplicates are therefore found only within one folder, and each folder
        /// can produce its own grid update. A missing or unreadable folder.txt goes straight to the
        /// timing step. A false stop_flag returns at once, skipping the time message, the animation
        /// call and the end_flag update.
        /// </summary>
        public void batch_start()
        {
            _Form1.stop_flag = true;
            _Form1.end_flag = false;
            if (_Form1.checkBox5.Checked)
            {
                _Form1.Invoke(new del_gif_anime(_Form1.gif_anime_start));
            }
            System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
            //ストップウォッチを開始する
            stopwatch.Start();
            string file = "folder.txt";
            string[] folder_lines = null;
            if (File.Exists(file))
            {
                try
                {
                    Encoding sjisEnc = System.Text.Encoding.GetEncoding("shift_jis");
                    folder_lines = File.ReadAllLines(file, sjisEnc);
                }
                catch (Exception ex)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                }
            }
            if (folder_lines != null)
            {
                try
                {
                    if (folder_lines.Length != 0)
                    {
                        foreach (string str in folder_lines)
                        {
                            if (!_Form1.stop_flag)
                            {
                                return;
                            }
                            // Lines are not checked with Directory.Exists here. A line that names
                            // no folder still goes to folder_get, which reports any listing error.
                            List<string> list1 = folder_get(str);
                            if (!_Form1.stop_flag)
                            {
                                return;
                            }
                            // When checkBox4 is on, folder_get appends to folder.txt, but
                            // folder_lines was already read, so this loop does not see the new lines.
                            table_insert(list1);
                        }
                    }
                }
                catch (Exception ex)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                }
            }
            //ストップウォッチを止める
            try
            {
                stopwatch.Stop();
                //ストップウォッチが計測した時間
                TimeSpan ts = stopwatch.Elapsed;
                string span = "";
                if (ts.Hours != 0)
                {
                    span = span + ts.Hours.ToString() + "時間";
                }
                if (ts.Minutes != 0)
                {
                    span = span + ts.Minutes.ToString() + "分";
                }
                if (ts.Seconds != 0)
                {
                    span = span + ts.Seconds.ToString() + "秒";
                }
                else
                {
                    span = span + ts.Milliseconds.ToString() + "ミリ秒";
                }
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), span, 2);
            }
            catch (Exception ex)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
            }
            if (_Form1.checkBox5.Checked)
            {
                _Form1.Invoke(new del_gif_anime(_Form1.gif_anime_func));
            }
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "終わりました。", 2);
            _Form1.end_flag = true;
        }
        /// <summary>
        /// Reads folder.txt, expands each listed folder that exists, and merges all files into one
        /// list without repeats. It then runs a single table_insert, so unlike batch_start,
        /// duplicates are matched across all listed folders. If folder.txt is missing, ReadAllLines
        /// throws and the message is shown. Nothing is hashed then, but the timing and end steps
        /// still run.
        /// </summary>
        public void bt_fukusu_txt()
        {
            List<string> lists = new List<string>();
            _Form1.stop_flag = true;
            _Form1.end_flag = false;
            if (_Form1.checkBox5.Checked)
            {
                _Form1.Invoke(new del_gif_anime(_Form1.gif_anime_start));
            }
            System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
            //ストップウォッチを開始する
            stopwatch.Start();
            try
            {
                // The list is read in Shift_JIS, as write_text_sub writes it and batch_start reads it.
                foreach (string text in File.ReadAllLines("folder.txt", Encoding.GetEncoding("shift_jis")))
                {
                    if (!lists.Contains(text) && Directory.Exists(text))
                    {
                        foreach (string str in folder_get(text))
                        {
                            // Each path is kept once even when listed folders overlap. With "C:\a"
                            // and "C:\a\b" both listed, the files of b come from the first scan
                            // and are skipped in the second. This check is linear per file.
                            if (!lists.Contains(str))
                            {
                                lists.Add(str);
                            }
                        }
                    }
                }
                table_insert(lists);
            }
            catch (Exception ex)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
            }
            //ストップウォッチを止める
            try
            {
                stopwatch.Stop();
                //ストップウォッチが計測した時間
                TimeSpan ts = stopwatch.Elapsed;
                string span = "";
                if (ts.Hours != 0)
                {
                    span = span + ts.Hours.ToString() + "時間";
                }
                if (ts.Minutes != 0)
                {
                    span = span + ts.Minutes.ToString() + "分";
                }
                if (ts.Seconds != 0)
                {
                    span = span + ts.Seconds.ToString() + "秒";
                }
                else
                {
                    span = span + ts.Milliseconds.ToString() + "ミリ秒";
                }
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), span, 2);
            }
            catch (Exception ex)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
            }
            if (_Form1.checkBox5.Checked)
            {
                _Form1.Invoke(new del_gif_anime(_Form1.gif_anime_func));
            }
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "終わりました。", 2);
            _Form1.end_flag = true;
        }
        /// <summary>
        /// Works like bt_fukusu_txt but takes the folder lines from textBox12. All folders are
        /// merged into one list and one table_insert. An exception here reports its stack trace
        /// together with its message.
        /// </summary>
        public void bt_fukusu_textbox()
        {
            List<string> lists = new List<string>();
            _Form1.stop_flag = true;
            _Form1.end_flag = false;
            if (_Form1.checkBox5.Checked)
            {
                _Form1.Invoke(new del_gif_anime(_Form1.gif_anime_start));
            }
            System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
            //ストップウォッチを開始する
            stopwatch.Start();
            try
            {
                StringReader stringreader = new StringReader(_Form1.textBox12.Text);
                // Peek returns -1 once the text is used up. An empty text box gives no lines, so
                // table_insert receives an empty list and the run ends with the no-duplicates
                // message.
                while (stringreader.Peek() > -1)
                {
                    string text = stringreader.ReadLine();
                    if (!lists.Contains(text) && Directory.Exists(text))
                    {
                        foreach (string str in folder_get(text))
                        {
                            if (!lists.Contains(str))
                            {
                                lists.Add(str);
                            }
                        }
                    }
                }
                stringreader.Close();
                table_insert(lists);
            }
            catch (Exception ex)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message + ex.StackTrace, 2);
            }
            //ストップウォッチを止める
            try
            {
                stopwatch.Stop();
                //ストップウォッチが計測した時間
                TimeSpan ts = stopwatch.Elapsed;
                string span = "";
                if (ts.Hours != 0)
                {
                    span = span + ts.Hours.ToString() + "時間";
                }
                if (ts.Minutes != 0)
                {
                    span = span + ts.Minutes.ToString() + "分";
                }
                if (ts.Seconds != 0)
                {
                    span = span + ts.Seconds.ToString() + "秒";
                }
                else
                {
                    span = span + ts.Milliseconds.ToString() + "ミリ秒";
                }
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), span, 2);
            }
            catch (Exception ex)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
            }
            if (_Form1.checkBox5.Checked)
            {
                _Form1.Invoke(new del_gif_anime(_Form1.gif_anime_func));
            }
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "終わりました。", 2);
            _Form1.end_flag = true;
        }
        /// <summary>
        /// Picks the source by radio button, tested in this order: radioButton20 (textBox12),
        /// radioButton21 (folder.txt), radioButton9 (the combo folder) and radioButton7
        /// (MftScanner). The first one that is on wins. With none on, nothing runs and the flags
        /// are left unchanged.
        /// </summary>
        public void bt_start()
        {
            if (_Form1.radioButton20.Checked)
            {
                bt_fukusu_textbox();
                return;
            }
            if (_Form1.radioButton21.Checked)
            {
                bt_fukusu_txt();
                return;
            }
            if (_Form1.radioButton9.Checked)
            {
                bt_single();
                return;
            }
            if (_Form1.radioButton7.Checked)
            {
                // This branch leaves the flags and timing to MftScanner.mft_start.
                MftScanner mft = new MftScanner(_Form1);
                mft.mft_start();
            }
        }
        /// <summary>
        /// Scans the folder text that combo_text_read returns. An empty or missing folder returns
        /// before any flag or UI change.
        /// </summary>
        public void bt_single()
        {
            List<string> lists = new List<string>();
            string folder = _Form1.combo_text_read();
            if (string.IsNullOrEmpty(folder))
            {
                return;
            }
            if (!Directory.Exists(folder))
            {
                return;
            }
            _Form1.stop_flag = true;
            _Form1.end_flag = false;
            if (_Form1.checkBox5.Checked)
            {
                _Form1.Invoke(new del_gif_anime(_Form1.gif_anime_start));
            }
            Stopwatch stopwatch = new Stopwatch();
            //ストップウォッチを開始する
            stopwatch.Start();
            if (Directory.Exists(folder))
            {
                lists = folder_get(folder);
            }
            table_insert(lists);
            //ストップウォッチを止める
            try
            {
                stopwatch.Stop();
                //ストップウォッチが計測した時間
                TimeSpan ts = stopwatch.Elapsed;
                var span = "";
                if (ts.Hours != 0)
                {
                    span = span + ts.Hours.ToString() + "時間";
                }
                if (ts.Minutes != 0)
                {
                    span = span + ts.Minutes.ToString() + "分";
                }
                if (ts.Seconds != 0)
                {
                    span = span + ts.Seconds.ToString() + "秒";
                }
                else
                {
                    span = span + ts.Milliseconds.ToString() + "ミリ秒";
                }
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), span, 2);
            }
            catch (Exception ex)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
            }
            if (_Form1.checkBox5.Checked)
            {
                _Form1.Invoke(new del_gif_anime(_Form1.gif_anime_func));
            }
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "終わりました。", 2);
            _Form1.end_flag = true;
        }

        /// <summary>
        /// Lists the files under a folder by one of three methods, chosen by radioButton5, 6 or 4
        /// in that order. With none on, it returns an empty list. With checkBox4 on, the folder is
        /// first recorded in folder.txt. The command method keeps paths that match textBox7. The
        /// two Directory methods instead keep only .jpg, .jpeg, .png, .bmp and .gif names,
        /// optionally narrowed first by the textBox9 search pattern. Every returned path has passed
        /// File.Exists, which drops folders.
        /// </summary>
        private List<string> folder_get(string folder_path)
        {
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), folder_path + "を取得します", 2);
            List<string> filedir_lists = new List<string>();
            if (_Form1.checkBox4.Checked)
            {
                write_text_sub(folder_path);
            }
            if (_Form1.radioButton5.Checked)
            {
                //コマンドプロンプト　方式
                string cmd_output = cmd_get(folder_path);
                List<string> array_list1 = new List<string>();
                reg_chu_Array_class reg_Chu_Array_Class = new reg_chu_Array_class(_Form1);
                // reg_chu_kan_Array gets a pattern for text that starts with a drive letter, a
                // colon and a backslash. Because '.' stops only at '\n', a match can include a
                // trailing '\r', which the Trim below removes. Paths without a drive letter do not
                // match.
                array_list1 = reg_Chu_Array_Class.reg_chu_kan_Array(cmd_output, @"([a-zA-Z]:\\.*)", array_list1);
                foreach (string path_hold in array_list1)
                {
                    //正規表現 
                    string textBox7 = _Form1.textBox7.Text;
                    bool reg_flag = false;
                    try
                    {
                        reg_flag = Regex.IsMatch(path_hold, textBox7, RegexOptions.IgnoreCase);
                    }
                    catch (Exception ex)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                    }
                    if (reg_flag)
                    {
                        // The stop check comes after the pattern test, so only a matching path can
                        // end the loop early. The partial list is still returned.
                        if (!_Form1.stop_flag)
                        {
                            break;
                        }
                        string path_hold1 = path_hold.Trim();
                        if (File.Exists(path_hold1))
                        {
                            filedir_lists.Add(path_hold1);
                        }
                    }

                }
                return filedir_lists;
            }
            if (_Form1.radioButton6.Checked)
            {
                //GetFiles　方式
                string textBox9 = "*";
                if (_Form1.checkBox9.Checked)
                {
                    textBox9 = _Form1.textBox9.Text;
                }
                // GetFiles builds the whole array before returning, and an inaccessible subfolder
                // throws and aborts the entire listing, which is reported and gives no files.
                // EnumerateFiles below returns paths as it finds them, but it throws in the same
                // way partway through and keeps the paths found before.
                string[] files = new string[0];
                try
                {
                    // The search pattern narrows names before the extension regex. With textBox9
                    // "IMG*", "IMG_1.png" is kept and "IMG_2.txt" is dropped by the regex.
                    files = Directory.GetFiles(folder_path, textBox9, SearchOption.AllDirectories);
                }
                catch (Exception ex)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                }
                foreach (string path_hold in files)
                {
                    //正規表現
                    string pattern_image = @"\.(jpg|jpeg|png|bmp|gif)$";
                    //正規表現 
                    if (Regex.IsMatch(path_hold, pattern_image, RegexOptions.IgnoreCase))
                    {
                        if (File.Exists(path_hold))
                        {
                            filedir_lists.Add(path_hold);
                        }
                    }
                }
                return filedir_lists;
            }
            if (_Form1.radioButton4.Checked)
            {
                //EnumerateFiles　方式
                string textBox9 = "*";
                if (_Form1.checkBox9.Checked)
                {
                    textBox9 = _Form1.textBox9.Text;
                }
                try
                {
                    foreach (string path_hold in Directory.EnumerateFiles(folder_path, textBox9, SearchOption.AllDirectories))
                    {
                        //正規表現
                        string pattern_image = @"\.(jpg|jpeg|png|bmp|gif)$";
                        //正規表現 
                        if (Regex.IsMatch(path_hold, pattern_image, RegexOptions.IgnoreCase))
                        {
                            //フィルターをかける
                            if (File.Exists(path_hold))
                            {
                                filedir_lists.Add(path_hold);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
                }
                return filedir_lists;
            }
            return filedir_lists;
        }

        /// <summary>
        /// Runs "dir /s /b" through the shell that ComSpec names and returns its whole standard
        /// output, one path per line. Standard error is not redirected. On an exception the message
        /// is shown, and the text read so far is returned, which is empty if reading never began.
        /// </summary>
        private string cmd_get(string path)
        {
            string output = "";
            // A path containing a double quote would end the quoted argument early. Such a path
            // returns an empty string without starting a process, and folder_get then finds no
            // files.
            if (path != null && path.IndexOf('"') >= 0)
            {
                return output;
            }
            try
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();

                //ComSpec(cmd.exe)のパスを取得して、FileNameプロパティに指定
                p.StartInfo.FileName = System.Environment.GetEnvironmentVariable("ComSpec");

                //出力を読み取れるようにする
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardInput = false;

                //ウィンドウを表示しないようにする
                p.StartInfo.CreateNoWindow = true;

                //コマンドラインを指定（"/c"は実行後閉じるために必要）
                p.StartInfo.Arguments = "/c dir /s /b \"" + path + "\"";

                //起動
                p.Start();
                //OEMから送られてくる文字列を取得
                output = p.StandardOutput.ReadToEnd();
                //プロセス終了まで待機する
                //WaitForExitはReadToEndの後である必要がある
                //(親プロセス、子プロセスでデッドロックすることがあるため)
                p.WaitForExit();

                // Close releases the resources held by the Process object once the child has
                // exited.
                p.Close();
            }
            catch (Exception ex)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
            }
            return output;
        }

        private void main_loop_sub(string drive)
        {
        }
    }
}
