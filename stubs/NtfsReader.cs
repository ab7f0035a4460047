/*
 * Stand-in for the System.IO.Filesystem.Ntfs reader, which the package registry here does not
 * serve and which reads an NTFS volume's file table, a device this machine lacks. It holds only
 * what MftScanner calls: GetNodes walks the folders under the root it is given and yields a node
 * for each folder and file.
 */
using System.Collections.Generic;
using System.IO;

namespace System.IO.Filesystem.Ntfs
{
    public enum RetrieveMode
    {
        All
    }

    public interface INode
    {
        FileAttributes Attributes { get; }
        string Name { get; }
        string FullName { get; }
        ulong Size { get; }
    }

    public class NtfsReader
    {
        public NtfsReader(DriveInfo driveInfo, RetrieveMode retrieveMode)
        {
        }

        public IEnumerable<INode> GetNodes(string rootPath)
        {
            foreach (string path in Directory.EnumerateFileSystemEntries(rootPath, "*", SearchOption.AllDirectories))
            {
                yield return new Node(new FileInfo(path));
            }
        }

        private class Node : INode
        {
            private readonly FileInfo info;

            public Node(FileInfo info)
            {
                this.info = info;
            }

            public FileAttributes Attributes { get { return info.Attributes; } }
            public string Name { get { return info.Name; } }
            public string FullName { get { return info.FullName; } }
            public ulong Size { get { return (info.Attributes & FileAttributes.Directory) != 0 ? 0 : (ulong)info.Length; } }
        }
    }
}
