/*
 * Appends text lines to a per-day log file in a log folder under the application base directory.
 * The constructor stores a name prefix. SaveLog creates the folder if needed, gets the file name
 * from GetLogfile, opens or creates the file, and writes the text followed by a line break. Any
 * failure while writing is swallowed, so callers get no error.
 */
using System;
using System.Linq;
using System.Text;

namespace BriviDex
{
    /// <summary>
    /// 日志记录类
    /// </summary>
    public class  LogHelper
    {

 /// <summary>
 /// Prefix placed before the date in each file name; a null name adds nothing to the name.
 /// </summary>
 private string logName = null;

        #region 构造函数

        /// <summary>
        /// 构造函数 可自定义日志名称
        /// </summary>
        /// <param name="name">日志文件名</param>
        public LogHelper(string name)
        {
            logName = name;
        }

        #endregion

        #region SaveLog(保存错误日志)

        /// <summary>
        /// 保存错误日志
        /// </summary>
        /// <param name="s">要写入的异常信息</param>
        public  void SaveLog(string s)
        {
            try
            {
                //日志文件夹路径
                string dir_path = AppDomain.CurrentDomain.BaseDirectory + "log";//日志保存在当前程序集根目录中log文件夹
                //目录不存在时创建
                if (!System.IO.Directory.Exists(dir_path))
                {
                    System.IO.Directory.CreateDirectory(dir_path);
                }

                // Name "app" gives "app" followed by today's yyyy-MM-dd date and ".log", with no
                // separator, so each day writes to a new file.
                string filePath = dir_path + "\\" + GetLogfile();
                System.IO.FileStream fs;
                //文件不存在时创建
                if (!System.IO.File.Exists(filePath))
                {
                    fs = System.IO.File.Create(filePath);
                }
                else
                {
                    // Append mode starts writing at the end, so earlier lines are kept.
                    fs = System.IO.File.Open(filePath, System.IO.FileMode.Append);
                }

                string LogTxt = s + "\r\n";
                // Encoding.Default depends on the machine, so the bytes written can differ between
                // systems.
                byte[] byts = System.Text.Encoding.Default.GetBytes(LogTxt);
                // Closed even when Write throws, so the file is not left open for later lines.
                try { fs.Write(byts, 0, byts.Length); }
                finally { fs.Close(); }

            }
            catch { }//写入异常不做任何处理
        }

        #endregion 写入日志

        #region GetLogfile (获取日志文件名)

        /// <summary>
        /// 获取日志文件名
        /// </summary>
        /// <returns></returns>
        public string GetLogfile()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(logName);
            string day = DateTime.Today.ToString("yyyy-MM-dd");
            sb.Append(day);
            sb.Append(".log");
            return sb.ToString();
        }
        #endregion
    }
}
