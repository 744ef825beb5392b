/*
 * Packs a folder tree into a zip archive with SharpZipLib, unpacks archives into a folder, and can
 * add a Windows access rule to a folder. ZipFile first grants the Administrator account read and
 * write on the source folder, then walks it recursively, storing each file under its path relative
 * to the source root with its CRC computed up front. unZipFile skips any entry whose name resolves
 * outside the target folder, creates subfolders as needed and copies each file in 2 KB chunks.
 * ZipHelper does the same packing as ZipFile without the permission step.
 */
using System;
using System.Linq;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Security.AccessControl;
using ICSharpCode.SharpZipLib.Checksum;

namespace Bussiness.Public
{
    /// <summary>
    /// 文件压缩辅助类
    /// </summary>
    public static class ZipCommandClass
    {
        #region 压缩文件
        /// <summary>
        /// 压缩文件
        /// </summary>
        /// <param name="strFile">要打包的文件夹</param>
        /// <param name="strZip">打包生成的文件</param>
        public static void ZipFile(string strFile, string strZip)
        {
            // Ensures a trailing separator, which the entry naming below relies on; an empty path
            // throws IndexOutOfRangeException here.
            if (strFile[strFile.Length - 1] != Path.DirectorySeparatorChar) strFile += Path.DirectorySeparatorChar;

            ///赋予Administrator权限
            string FilePath = strFile;
            string Account = @"Administrator";
            string UserRights = @"RW";
            // "RW" maps to Read and Write in AddDirectorySecurity; if the access list cannot be
            // changed, the exception stops ZipFile before the archive is created.
            AddDirectorySecurity(@FilePath, Account, UserRights);


            ZipOutputStream s = new ZipOutputStream(File.Create(strZip));

            // Level 6 on SharpZipLib's 0 to 9 scale.
            s.SetLevel(6); // 压缩质量和压缩速度的平衡点

            zip(strFile, s, strFile);

            // Finish writes the archive's central directory, and Close then closes the underlying
            // file.
            s.Finish();

            s.Close();
        }

        /// <summary>
        /// 递归压缩文件夹的内部方法
        /// </summary>
        /// <param name="strFile">要压缩的文件夹路径</param>
        /// <param name="s">压缩输出流</param>
        /// <param name="staticFile"></param>
        private static void zip(string strFile, ZipOutputStream s, string staticFile)
        {
            if (strFile[strFile.Length - 1] != Path.DirectorySeparatorChar) strFile += Path.DirectorySeparatorChar;

            // A new Crc32 is made per folder level and reset before each file, so every entry gets
            // its own checksum.
            Crc32 crc = new Crc32();

            foreach (string filename in Directory.GetFileSystemEntries(strFile))
            {
                if (Directory.Exists(filename))
                {
                    zip(filename, s, staticFile);
                }
                else
                {
                    FileStream fs = File.OpenRead(filename);

                    byte[] buffer = new byte[fs.Length];
                    fs.Read(buffer, 0, buffer.Length);

                    // staticFile ends with a backslash, so its last backslash marks the root: for
                    // root C:\data\ and file C:\data\sub\a.txt the index is 7 and the entry name
                    // is sub\a.txt.
                    ZipEntry entry = new ZipEntry(filename.Substring(staticFile.LastIndexOf("\\") + 1));

                    // Entries are stamped with the current time, not the file's own modification
                    // time.
                    entry.DateTime = DateTime.Now;
                    entry.Size = fs.Length;
                    fs.Close();


                    crc.Reset();
                    crc.Update(buffer);

                    // Size and Crc are set before PutNextEntry so the entry header carries them.
                    entry.Crc = crc.Value;
                    s.PutNextEntry(entry);

                    s.Write(buffer, 0, buffer.Length);
                }
            }
        }

        #endregion

        #region 解压文件

        /// <summary>
        /// 解压文件
        /// </summary>
        /// <param name="TargetFile">源压缩文件</param>
        /// <param name="fileDir">解压缩的目的路径</param>
        /// <returns></returns>
        public static string unZipFile(string TargetFile, string fileDir)
        {
            // Returned on success: a single space unless a top-level file was found, in which case
            // it holds the name of the last such file; failures return "1; " followed by the
            // message.
            string rootFile = " ";
            try
            {
                //读取压缩文件(zip文件)，准备解压缩
                ZipInputStream s = new ZipInputStream(File.OpenRead(TargetFile.Trim()));
                ZipEntry theEntry;
                string path = fileDir;
                string rootDir = " ";

                while ((theEntry = s.GetNextEntry()) != null)
                {
                    // Entries whose resolved path would fall outside fileDir are skipped silently.
                    if (!IsInsideFolder(fileDir, theEntry.Name))
                    {
                        continue;
                    }

                    // For an entry named a\b\c.txt, rootDir becomes a\ and the file goes to
                    // fileDir\a\b\c.txt; for a\c.txt, rootDir is a and the path is fileDir\a.
                    rootDir = Path.GetDirectoryName(theEntry.Name); //得到根目录文件夹名

                    if (rootDir.IndexOf("\\") >= 0)
                    {
                        rootDir = rootDir.Substring(0, rootDir.IndexOf("\\") + 1);
                    }

                    string pathToZip = Path.GetDirectoryName(theEntry.Name); //得到根目录下的子目录名
                    string fileToZip = Path.GetFileName(theEntry.Name);      //得到根目录下的文件名

                    if (pathToZip != "") //判断给定的路径是否存在,如果不存在则创建文件夹
                    {
                        // Missing subfolders are created before the file is written; the path is
                        // joined with a literal backslash.
                        path = fileDir + @"\" + pathToZip;
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                    }
                    else if (pathToZip == "" && fileToZip != "")
                    {
                        path = fileDir;
                        // A file at the top level of the archive is written straight into fileDir
                        // and recorded as rootFile.
                        rootFile = fileToZip;
                    }
                    else if (pathToZip != " " && fileToZip != "")
                    {
                        if (pathToZip.IndexOf("\\") > 0)
                        {
                            path = fileDir + @"\" + pathToZip;
                        }
                    }

                    //// 最后得到所解压的最终目录
                    if (pathToZip == rootDir)
                    {
                        path = fileDir + @"\" + rootDir;
                    }

                    // Entries with an empty file name, such as folder entries, only have their
                    // folder created and write no file.
                    if (fileToZip != string.Empty)
                    {
                        //以创建文件流
                        FileStream streamWriter = File.Create(path + @"\" + fileToZip);
                        int size = 2048;
                        byte[] data = new byte[2048];

                        while (true)
                        {

                            // Read returns the bytes left in the current entry, at most 2048 per
                            // call, and 0 at its end.
                            size = s.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                streamWriter.Write(data, 0, size);
                            }
                            else break;
                        }

                        streamWriter.Close();
                    }
                }

                s.Close();
                return rootFile;
            }
            catch (Exception ex)
            {
                return "1; " + ex.Message;
            }
        }

        private static bool IsInsideFolder(string baseDir, string entryName)
        {
            // Both paths are made absolute, so ".." segments are resolved before the prefix test:
            // base C:\out with entry ..\x.txt resolves to C:\x.txt, which does not start with
            // C:\out\ and is rejected.
            string root = Path.GetFullPath(baseDir + @"\");
            string target = Path.GetFullPath(root + entryName);
            // The trailing backslash on root keeps a sibling folder such as C:\out2 from passing,
            // and the comparison ignores case.
            return target.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        #endregion

        #region 解决ICSharpCode压缩包解压后没权限读取文件的问题
        public static void AddDirectorySecurity(string FileName, string Account, string UserRights)
        {
            FileSystemRights Rights = new FileSystemRights();

            // Each of R, C, F and W in UserRights adds its flag, other letters are ignored, and
            // "RW" gives Read | Write.
            if (UserRights.IndexOf("R") >= 0)
            {
                Rights = Rights | FileSystemRights.Read;
            }
            if (UserRights.IndexOf("C") >= 0)
            {
                Rights = Rights | FileSystemRights.ChangePermissions;
            }
            if (UserRights.IndexOf("F") >= 0)
            {
                Rights = Rights | FileSystemRights.FullControl;
            }
            if (UserRights.IndexOf("W") >= 0)
            {
                Rights = Rights | FileSystemRights.Write;
            }

            //只处理 文件夹
            DirectoryInfo dInfo = new DirectoryInfo(FileName);

            bool isModified;
            DirectorySecurity dSecurity = dInfo.GetAccessControl();

            InheritanceFlags inherits = InheritanceFlags.None;
            // ContainerInherit and ObjectInherit with PropagationFlags.None make the rule apply to
            // the folder itself and be inherited by its subfolders and files.
            inherits = InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit;
            //本文件夹，子文件，子文件夹
            FileSystemAccessRule accessRule = new FileSystemAccessRule(@Account,
            Rights, inherits/*文件夹的子文件夹，子文件可以继承*/, PropagationFlags.None, AccessControlType.Allow);

            // Add merges the new rights into an existing allow rule for the same account rather
            // than replacing it.
            dSecurity.ModifyAccessRule(AccessControlModification.Add, accessRule, out isModified);

            // The change takes effect only when SetAccessControl writes the modified security back
            // to the folder.
            dInfo.SetAccessControl(dSecurity);



            //获取文件的权限  
            AuthorizationRuleCollection collection = System.IO.Directory.GetAccessControl(FileName, AccessControlSections.All).GetAccessRules(true, true, typeof(System.Security.Principal.NTAccount));
            // Writes every explicit and inherited rule, resolved to account names, to the console;
            // rights are printed only for rules that share any bit with Read.
            foreach (FileSystemAccessRule rule in collection)
            {
                Console.WriteLine("----------------------------------");
                Console.WriteLine(rule.IdentityReference.Value);
                if ((rule.FileSystemRights & FileSystemRights.Read) != 0)
                {
                    Console.WriteLine(rule.FileSystemRights.ToString());
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Same packing as ZipCommandClass.ZipFile, without the permission change, using
    /// Path.DirectorySeparatorChar when naming entries.
    /// </summary>
    public class ZipHelper
    {
        /// <summary>
        /// 将指定文件夹压缩成Zip
        /// </summary>
        /// <param name="sourceFilePath">要压缩的文件夹路径</param>
        /// <param name="destinationZipFilePath">压缩文件所在目录</param>
        public static void CreateZip(string sourceFilePath, string destinationZipFilePath)
        {
            // The trailing separator is required by the entry naming in CreateZipFiles.
            if (sourceFilePath[sourceFilePath.Length - 1] != Path.DirectorySeparatorChar) sourceFilePath += Path.DirectorySeparatorChar;

            ZipOutputStream zipStream = new ZipOutputStream(File.Create(destinationZipFilePath));

            zipStream.SetLevel(6); // 压缩质量和压缩速度的平衡点

            CreateZipFiles(sourceFilePath, zipStream, sourceFilePath);

            zipStream.Finish();

            zipStream.Close();
        }

        /// <summary>
        /// 递归压缩文件夹的内部方法
        /// </summary>
        /// <param name="sourceFilePath">要压缩的文件夹路径</param>
        /// <param name="zipStream">压缩输出流</param>
        private static void CreateZipFiles(string sourceFilePath, ZipOutputStream zipStream, string staticFile)
        {
            Crc32 crc = new Crc32();

            // Subfolder paths from GetFileSystemEntries have no trailing separator, which does not
            // matter here because each entry name is cut relative to staticFile.
            string[] filesArray = Directory.GetFileSystemEntries(sourceFilePath);

            foreach (string file in filesArray)
            {
                if (Directory.Exists(file))
                {
                    CreateZipFiles(file, zipStream, staticFile);
                }
                else
                {
                    FileStream fileStream = File.OpenRead(file);

                    byte[] buffer = new byte[fileStream.Length];
                    fileStream.Read(buffer, 0, buffer.Length);

                    ZipEntry entry = new ZipEntry(file.Substring(staticFile.LastIndexOf(Path.DirectorySeparatorChar) + 1));

                    entry.DateTime = DateTime.Now;
                    entry.Size = fileStream.Length;
                    fileStream.Close();

                    crc.Reset();
                    crc.Update(buffer);

                    entry.Crc = crc.Value;
                    zipStream.PutNextEntry(entry);

                    zipStream.Write(buffer, 0, buffer.Length);
                }
            }
        }
    }
}
