/*
 * Stand-in for the Windows shell's Shell.Application object, a host this machine lacks. Under
 * Mono, Interaction.CreateObject("Shell.Application") makes this class by its ProgId. It answers
 * the detail columns that main_loop_class.table_insert2 reads, from the file itself: 1 the size
 * text, 26 and 31 the dimensions "W x H"; any other column, or a file that is no image, gives "".
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace Shell32
{
    [ProgId("Shell.Application")]
    public class Shell
    {
        /// <summary>
        /// No shell windows are open here.
        /// </summary>
        public object[] Windows()
        {
            return new object[0];
        }

        public Folder NameSpace(object folder)
        {
            return new ShellFolder(folder.ToString());
        }

        private class ShellFolder : Folder
        {
            private readonly string path;

            public ShellFolder(string path)
            {
                this.path = path;
            }

            public string Title
            {
                get { return Path.GetFileName(path); }
            }

            void Folder._VtblGap1_4()
            {
            }

            void Folder._VtblGap2_3()
            {
            }

            public FolderItem ParseName(string bName)
            {
                return File.Exists(Path.Combine(path, bName)) ? new ShellFolderItem { Name = bName } : null;
            }

            public string GetDetailsOf(object vItem, int iColumn)
            {
                string file = Path.Combine(path, ((FolderItem)vItem).Name);
                if (iColumn == 1)
                {
                    return ((new FileInfo(file).Length + 1023) / 1024).ToString("N0") + " KB";
                }
                if (iColumn == 26 || iColumn == 31)
                {
                    try
                    {
                        using (Image image = Image.FromFile(file))
                        {
                            return image.Width + " x " + image.Height;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                return "";
            }
        }

        private class ShellFolderItem : FolderItem
        {
            public string Name { get; set; }

            void FolderItem._VtblGap1_2()
            {
            }
        }
    }
}
