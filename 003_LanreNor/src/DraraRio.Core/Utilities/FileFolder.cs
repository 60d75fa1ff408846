/*
 * Static helpers that find the assembly's folder and its parent, create missing folder chains and
 * placeholder XML files, and test whether a file is locked. CreateNotExistFile depends on
 * CheckFolder, which recurses up the path to the first folder that exists and creates each missing
 * level on the way back. Every path split here uses the last backslash.
 */
using System;
using System.IO;
namespace DraraRio.Utilities
{
    public class FileFolder
    {
        /// <summary>
        /// 获取当前程序集所在目录
        /// </summary>
        public static string GetCurrentExePath()
        {
            // CodeBase is a file URI. Uri.LocalPath turns it into a local path, and
            // FileInfo.DirectoryName drops the assembly file name.
            string path = new Uri(typeof(FileFolder).Assembly.CodeBase).LocalPath;
            return new FileInfo(path).DirectoryName;
        }
        public static string GetParentCurrentExePath()
        {
            string path = GetCurrentExePath();
            // Cuts at the last backslash, so "D:\app\bin" gives "D:\app". A path with no backslash
            // makes LastIndexOf return -1, and Substring then throws.
            string parentpath = path.Substring(0, path.LastIndexOf("\\"));
            return parentpath;
        }
        public static bool CreateNotExistFile(string FilePath)
        {
            // Returns true when the file already existed. Returns false when it had to be created,
            // or when the folder check failed.
            if (!File.Exists(FilePath))
            {
                string dir = FilePath.Substring(0, FilePath.LastIndexOf("\\"));
                // The new file holds only an XML declaration and an empty configuration root, so
                // it can be loaded as XML at once.
                if (CheckFolder(dir))
                    File.WriteAllText(FilePath, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration />");
                return false;
            }
            else
                return true;
        }
        /// <summary>
        /// 创建文件夹
        /// </summary>
        public static bool CheckFolder(string Path)
        {
            if (string.IsNullOrEmpty(Path))
                return false;
            if (!Directory.Exists(Path))
            {
                try
                {
                    // Recurses on the parent first, so folders are created top-down. For
                    // D:\data\x\y with only D:\data present, the inner calls reach D:\data, then
                    // create x, then y.
                    string dir = Path.Substring(0, Path.LastIndexOf("\\"));
                    if (CheckFolder(dir))
                        Directory.CreateDirectory(Path);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            // Returns true for any non-empty path, even when the parent check returned false and
            // nothing was created. The inner result only decides whether CreateDirectory runs.
            return true;
        }

        /// <summary>
        /// 判断文件是否被进程使用中
        /// </summary>
        /// <param name="file_">文件名</param>
        /// <returns></returns>
        public static bool IsFileinUse(string file_)
        {
            //1.1检查文件是否存在
            if (File.Exists(file_))
            {
                FileInfo file = new FileInfo(file_); //1.2如果存在 建立文件
                FileStream fs = null;
                try
                {
                    // Opening with FileShare.None fails with IOException while another handle is
                    // open, and that counts as in use. Other exception types propagate. A
                    // successful open is closed in finally and reported as not in use.
                    fs = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);//1.3试图执行以读写访问权限打开文件,为此将采取独占式的封锁
                }
                catch (System.IO.IOException)//1.4如果发生异常资源被使用
                {
                    return true;
                }
                finally
                {
                    if (fs != null) fs.Close();//1.5如果已经查一次某文件那么关掉它
                }
            }
            return false; //如果文件不存在那么一定没有被使用

        }



    }
}
