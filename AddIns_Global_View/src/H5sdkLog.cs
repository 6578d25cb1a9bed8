/*
 * Appends diagnostic text to H5sdklog.txt in the process's current working directory, through one
 * shared instance. Once the file grows past 10 MiB, it is renamed with a time-of-day prefix so the
 * next write starts a new file. The parameterless WriteLogFile writes a timestamp banner, while
 * the string overload writes the caller's text in GBK followed by a newline. Both overloads catch
 * and discard every exception, so a failed write never reaches the caller. GetLineNum and
 * GetCurSourceFileName read the caller's stack frame.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;


/// <summary>
/// 该类中的函数用于调试代码
/// 主要用于调试或者跟踪某些数据的内容，但是不方便使用调试模式
/// H5Log是一个静态全局单体对象 用于调用 WriteLogFile函数  用程序来记录一些指定信息
/// Lineinfo字符串 表示程序行号字符串
/// Nameinfo字符串 表示当前程序所属文件的名称
/// </summary>
namespace AddIns_Global_View
{
    public class H5sdkLog
    {
        /// <summary>
        /// 将H5Log 建立为一个静态的单体全局对象
        /// </summary>
        public static H5sdkLog h5log = new H5sdkLog();
        /// <summary>
        /// H5Log的构造函数
        /// </summary>
        public H5sdkLog()
        {
        }

        /// <summary>
        /// Returns the same object as the public h5log field, so both routes write through one
        /// instance.
        /// </summary>
        internal static H5sdkLog H5Log
        {
            get
            {
                return h5log;
            }
        }

        /// <summary>
        /// 无自定义构造函数时日志类型  
        /// 可以用于提示代码运行到这一行了
        /// </summary>
        public void WriteLogFile()
        {
            try
            {
                string ReadLlogFileName = System.IO.Directory.GetCurrentDirectory() + "/H5sdklog.txt";
                FileInfo contructNewFileInfo = new FileInfo(ReadLlogFileName);

                if (!contructNewFileInfo.Exists)
                {
                    FileStream fsw = File.Create(ReadLlogFileName);
                    fsw.Close();
                    contructNewFileInfo = new FileInfo(ReadLlogFileName);
                }

                //如果当前日志文件的大小大于10M的时候,将文件重新命名为时间戳+原命名字符串，并且新建一个和原日志同名的文件。
                if (contructNewFileInfo.Length > 10 * 1024 * 1024)
                {
                    // Past 10 * 1024 * 1024 = 10,485,760 bytes, the file is renamed using the time
                    // as HHmmssfff; 14:03:05.123 gives 140305123H5sdklog.txt. The FileInfo still
                    // refers to the old name, so the write below creates a fresh, empty file
                    // there.
                    System.IO.File.Move(System.IO.Directory.GetCurrentDirectory() + "/H5sdklog.txt", System.IO.Directory.GetCurrentDirectory() + "/" + System.DateTime.Now.ToString("HHmmssfff") + "H5sdklog.txt");

                }
                using (FileStream fs = contructNewFileInfo.OpenWrite())
                {
                    StreamWriter wrtieSw = new StreamWriter(fs);
                    // OpenWrite positions the stream at offset 0, so without this seek the banner
                    // would overwrite the start of the existing text instead of appending.
                    wrtieSw.BaseStream.Seek(0, SeekOrigin.End);
                    wrtieSw.Write("\n\rLog Entry : \n\r");
                    wrtieSw.Write("{0} {1} \n\r", System.DateTime.Now.ToLongTimeString(), System.DateTime.Now.ToLongDateString(), "\n\r");
                    wrtieSw.Write("\n\r------------------------------------------------\n\r");
                    wrtieSw.Flush();
                    wrtieSw.Close();
                }
            }
            catch
            {
                //do nothing
            }
        }
        /// <summary>
        /// 自定义构造函数时日志类型
        /// </summary>
        public void WriteLogFile(string input)
        {
            try
            {
                string ReadLlogFileName = System.IO.Directory.GetCurrentDirectory() + "/H5sdklog.txt";
                FileInfo logFileInfo = new FileInfo(ReadLlogFileName);
                if (!logFileInfo.Exists)
                {
                    FileStream fsw = File.Create(ReadLlogFileName);
                    fsw.Close();
                    logFileInfo = new FileInfo(ReadLlogFileName);
                }

                //如果当前日志文件的大小大于10M的时候,将文件重新命名为时间戳+原命名字符串，并且新建一个和原日志同名的文件。
                if (logFileInfo.Length > 10 * 1024 * 1024)
                {
                    System.IO.File.Move(System.IO.Directory.GetCurrentDirectory() + "/H5sdklog.txt", System.IO.Directory.GetCurrentDirectory() + "/" + System.DateTime.Now.ToString("HHmmssfff") + "H5sdklog.txt");

                }
                // FileMode.Append creates the file if it is missing and starts at its end, so this
                // overload needs no seek.
                FileStream fs = new FileStream(System.IO.Directory.GetCurrentDirectory() + "/H5sdklog.txt", FileMode.Append, FileAccess.Write, FileShare.Write);

                try
                {
                    if (fs.CanWrite)
                    {
                        // If the "gbk" encoding cannot be obtained, GetEncoding throws and the
                        // outer catch drops the entry silently.
                        byte[] b = System.Text.Encoding.GetEncoding("gbk").GetBytes(input + Environment.NewLine);
                        if (b.Length != 0)
                        {
                            fs.Write(b, 0, b.Length);
                            fs.Flush();
                        }
                    }
                }
                finally
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
            catch
            {
                //do nothing
            }
        }

        /// <summary>
        /// 返回当前行数
        /// </summary>
        /// <returns></returns>
        public static int GetLineNum()
        {
            // Skipping one frame makes frame 0 the method that called GetLineNum. The result is 0
            // when no debug symbols are available.
            StackTrace st = new StackTrace(1, true);
            return st.GetFrame(0).GetFileLineNumber();

        }
        /// <summary>
        /// 返回当前文件名
        /// </summary>
        /// <returns></returns>
        public static string GetCurSourceFileName()
        {
            // Skips one frame as GetLineNum does; GetFileName returns null when debug symbols are
            // missing.
            StackTrace st = new StackTrace(1, true);
            return st.GetFrame(0).GetFileName();
        }

        /// <summary>
        /// 给写入文件时附带添加优的行数提示字符
        /// 该注解无效 修改至用户输入日志时更加自由
        /// </summary>
        public string Lineinfo = "当前行数：";
        /// <summary>
        /// 给写入文件时附带添加优的文件名提示字符
        /// 该注解无效 修改至用户输入日志时更加自由
        /// </summary>
        public string Nameinfo = "当前文件名：";

    }
}
