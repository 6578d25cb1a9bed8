/*
 * Gathers static GlobalData helpers that query the SDK sessions, parse and read local files,
 * append log lines and maintain block menu names. SDK calls share one pattern: build a request,
 * call SyncCall with a timeout, test the reply with CheckSDK, and on failure call ErrorInfo,
 * dispose the messages and return an empty or false result. The two downloads chain replies,
 * sending each reply's offset back until a reply reports zero length, and append every chunk to a
 * local file. Log writers append one GBK line to a fixed file under the current directory, and
 * AddBlockType writes yes/no-marked keys that SetBlockType later searches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static AddIns_Global_View.H5sdkLog;
using Alnonex.H5.SDK;
using System.IO;
namespace AddIns_Global_View
{
    /// <summary>
    /// 帮助类
    /// </summary>
    public partial class GlobalData
    {
        #region 获取本机IP
        /// <summary>
        /// Returns the client IP string from a client-info request on session, or "" when the call
        /// throws or CheckSDK rejects the reply, so callers must treat an empty string as having no
        /// address.
        /// </summary>
        public static string getClientIP()
        {
            IHsCommMessage hsmessage = null;
            hsmessage = session.CreateMessage(RequestNo.BIZ_H5PROTO, RequestNo.H5SDK_MSG_CLIENT_INFO, RequestNo.REQUEST);
            IHsCommMessage hsReq = null;
            try
            {

                // The timeout here is 2500, half of the 5000 used by the file downloads below.
                hsReq = session.SyncCall(hsmessage, (uint)2500);
                if (!CheckSDK(hsReq))
                {
                    ErrorInfo();
                    if (hsmessage != null)
                        hsmessage.Dispose();
                    if (hsReq != null)
                        hsReq.Dispose();
                    return "";
                }
            }
            catch
            {
                // Any exception from creating the call, SyncCall or CheckSDK ends here, after
                // disposing whichever message exists, and is reported to the caller only as "".
                if (hsmessage != null)
                {
                    hsmessage.Dispose();
                }
                if (hsReq != null)
                {
                    hsReq.Dispose();
                }
                return "";
            }
            // Only the request message is disposed on success; the reply is still needed for the
            // next line.
            if (hsmessage != null)
                hsmessage.Dispose();
            // Reads the first value, index 0, of the client IP tag from the reply.
            string clientip = hsReq.GetItem(RequestNo.H5SDK_TAG_CLIENT_IP).GetString(0);
            return clientip;
        }
        #endregion

        #region  获取Info..cfg文件内容
        /// <summary>
        /// HS20
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static Dictionary<string, string> getInfoFileContent(string filePath)
        {
            // Parses a file of fixed 256-byte records into a dictionary from each record's 64-byte
            // code field to its 181-byte info field, both decoded as GBK. Keys keep any trailing
            // NUL padding from the code field, unlike getInfoFileContentF20, which trims it, so
            // the two methods return differently shaped keys for the same file.
            Dictionary<string, string> list = new Dictionary<string, string>();
            byte[] ibuffer = new byte[181];//181字节的info内容
            byte[] ibuffer1 = new byte[64];//64字节的code内容
            byte[] ibuffer2 = new byte[4];
            byte[] ibuffer3 = new byte[4];
            char[] cbuffer = new char[1000];
            string codeS = "";//股票code
            string infoS = "";//股票代码相关信息
            string sb = "";
            FileStream fs = null;
            try
            {
                // FileMode.Open requires the file to exist; a missing file raises
                // FileNotFoundException, which is an IOException and is handled by the catch
                // below.
                fs = new FileStream(filePath, FileMode.Open);
                // The cast applies to Length - 16 before the division, so leftover bytes are
                // ignored: a 600-byte file gives (600 - 16) / 256 = 2 records, and any file
                // shorter than 272 bytes gives zero records and an empty dictionary.
                int j = (int)(fs.Length - 16) / 256;//n个255字节的信息内容

                for (int i = 0; i < j; i++)
                {
                    //code内容
                    fs.Seek(27 + i * 256, SeekOrigin.Begin);
                    // Record i's code field starts at 27 + i * 256, so record 1 reads bytes 283 to
                    // 346.
                    fs.Read(ibuffer1, 0, 64);//从info文件里读取64字节(code码)的内容
                    codeS = Encoding.GetEncoding("GBK").GetString(ibuffer1);
                    sb = sb + " " + codeS;

                    // The info field follows the code field directly, 27 + 64 = 91, so record 1's
                    // info runs from byte 347 to 527.
                    fs.Seek(91 + i * 256, SeekOrigin.Begin);
                    fs.Read(ibuffer, 0, 181);//从info文件里读取181字节的内容
                    infoS = Encoding.GetEncoding("GBK").GetString(ibuffer);
                    sb = sb + " " + infoS;
                    // A repeated code keeps the first record read for it.
                    if (!list.ContainsKey(codeS))
                        list.Add(codeS, infoS);
                }
            }
            catch (IOException e)
            {
                // Only IOException is caught: the method prints it, reads a line from the console
                // and returns null, so callers must check for null as well as for an empty
                // dictionary. Other exception types, such as access denied, propagate to the
                // caller.
                Console.WriteLine("An IO exception has been thrown!");
                Console.WriteLine(e.ToString());
                Console.ReadLine();
                return null;
            }
            finally
            {
                // The finally block also runs on the null return, so the stream is closed on every
                // path that opened it.
                if (fs != null)
                {
                    fs.Flush();
                    fs.Close();
                }
            }
            // A file with no whole records returns an empty dictionary; null comes only from the
            // catch.
            return list;
        }

        /// <summary>
        /// HS20以上的相应的Info文档
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static Dictionary<string, string> getInfoFileContentF20(string filePath)
        {
            // Reads the same 256-byte record layout as getInfoFileContent, but maps each code to
            // "index,num", two 32-bit integers taken from fixed positions in the record, instead
            // of the info text; a record whose integers read 1200 and 35 yields "1200,35". NUL
            // characters are trimmed from both ends of the code before it becomes a key, and a
            // code seen again keeps its first record's value.
            Dictionary<string, string> list = new Dictionary<string, string>();
            byte[] ibuffer = new byte[181];//181字节的info内容
            byte[] ibufferIndex = new byte[8];//8字节的索引
            byte[] ibuffer1 = new byte[64];//64字节的code内容
            byte[] ibuffer2 = new byte[4];
            byte[] ibuffer3 = new byte[4];
            char[] cbuffer = new char[1000];
            string codeS = "";//股票code
            int index = 0;
            int num = 0;
            FileStream fs = null;
            try
            {
                fs = new FileStream(filePath, FileMode.Open);
                // Same record count as getInfoFileContent: (Length - 16) / 256 with the remainder
                // dropped.
                int j = (int)(fs.Length - 16) / 256;//n个255字节的信息内容

                for (int i = 0; i < j; i++)
                {
                    //code内容
                    fs.Seek(27 + i * 256, SeekOrigin.Begin);
                    fs.Read(ibuffer1, 0, 64);//从info文件里读取64字节(code码)的内容
                    codeS = Encoding.GetEncoding("GBK").GetString(ibuffer1);

                    // The index integer sits at 171 + i * 256, 144 bytes after the code field's
                    // start; BitConverter reads it in the machine's byte order.
                    fs.Seek(171 + i * 256, SeekOrigin.Begin);
                    fs.Read(ibuffer2, 0, 4);
                    index = BitConverter.ToInt32(ibuffer2, 0);

                    // The count follows directly at 175, four bytes after the index.
                    fs.Seek(175 + i * 256, SeekOrigin.Begin);
                    fs.Read(ibuffer3, 0, 4);
                    num = BitConverter.ToInt32(ibuffer3, 0);

                    //出现相同的codeS
                    if (!list.Keys.Contains(codeS.Trim("\0".ToCharArray())))
                        list.Add(codeS.Trim("\0".ToCharArray()), index + "," + num);
                }
            }
            catch (IOException e)
            {
                // Same failure rule as getInfoFileContent: an IOException is printed, a console
                // line is read and null is returned.
                Console.WriteLine("An IO exception has been thrown!");
                Console.WriteLine(e.ToString());
                Console.ReadLine();
                return null;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Flush();
                    fs.Close();
                }
            }
            return list;
        }
        #endregion
        #region 从文件中读数据
        /// <summary>
        /// 从文件中读数据
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string ReadFile(string path)
        {
            // Returns the whole file as GBK text rebuilt line by line, so every line, the last
            // included, ends with Environment.NewLine: a file holding "a\nb" comes back as "a" +
            // NewLine + "b" + NewLine. A missing file gives "", and an error partway through
            // returns the lines gathered before it, because the catch does nothing.
            if (File.Exists(path) == false)
                return "";
            StreamReader sr = null;
            string s1 = "";
            try
            {
                // Encoding names are matched without regard to case, so "gbk" here is the same
                // code page as "GBK" elsewhere.
                sr = new StreamReader(path, Encoding.GetEncoding("gbk"));
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    s1 = s1 + line + Environment.NewLine;
                }
            }
            catch
            {

            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }

            return s1;
        }

        /// <summary>
        /// 从文件中读数据
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string ReadFileOther(string path, int index, int length)
        {

            // Returns length bytes read from offset index and decoded as GBK, or "" when the file
            // is missing or any exception is raised while opening or reading it. If fewer than
            // length bytes remain, the rest of the buffer stays zero and decodes as NUL
            // characters: index 10 and length 4 on a 12-byte file give the two remaining bytes
            // followed by two NULs.
            if (File.Exists(path) == false)
                return "";

            // The buffers are allocated before the try, so a negative length throws here instead
            // of returning "".
            char[] cbuffer = new char[length];
            byte[] ibuffer = new byte[length];
            FileStream fs = null;
            string s1 = "";
            try
            {
                fs = new FileStream(path, FileMode.Open);
                // FileStream allows seeking past the end; the read then gets nothing and the
                // result is all NUL characters.
                fs.Seek(index, SeekOrigin.Begin);
                fs.Read(ibuffer, 0, length);
                s1 = Encoding.GetEncoding("GBK").GetString(ibuffer);
            }
            catch
            {
                return "";
            }
            finally
            {
                if (fs != null)
                {
                    fs.Flush();
                    fs.Close();
                }
            }
            return s1;
        }
        #endregion
        #region 通过SDK静默下载指定文件
        /// <summary>
        /// 通过SDK静默下载指定文件
        /// </summary>
        /// <param name="fileType">status文件的类型，如果下载基本资料(jbzl)此值为1;如果下载专家指导报告，榜单背景此值为2;逆序分时(10-3-2013)</param>
        /// <param name="Downpath">HS21网站上的status网络路径，如：config/public/status.dat</param>
        /// <returns></returns>
        public static bool DownloadFile(uint fileType, string Downpath)
        {
            // Downloads Downpath through updateSession into UpdateData.TEMP_PATH and returns true
            // once every chunk is written. The local path drops everything before the first "/":
            // in "config/public/status.dat" the slash is at 6, leaving "/public/status.dat", which
            // is appended to TEMP_PATH. A Downpath without "/" makes IndexOf return -1, and
            // Substring then throws before any request is sent.
            string tempFilePath = "";
            int tempIndex = Downpath.IndexOf("/");
            string tempPath = Downpath.Substring(tempIndex);
            tempFilePath = UpdateData.TEMP_PATH + tempPath;//临时存储文件的地址

            IHsCommMessage hsmessage = null;
            // The first request asks for up to 1024 * 1024 * 5 = 5,242,880 bytes; the follow-up
            // requests ask for twice that.
            hsmessage = updateSession.CreateMessage(RequestNo.BIZ_H5PROTO, RequestNo.H5SDK_MSG_FILE, RequestNo.REQUEST);
            hsmessage.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_TYPE).SetInt32(fileType, 0);
            hsmessage.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_NAME).SetString(Downpath, 0);
            hsmessage.GetItem(RequestNo.H5SDK_TAG_FILE_LENGTH).SetInt32(1024 * 1024 * 5, 0);
            IHsCommMessage hsReq = null;
            try
            {
                hsReq = updateSession.SyncCall(hsmessage, (uint)5000);
                // When CheckSDK returns false, ErrorInfo is called and both messages are disposed
                // before the method returns false.
                if (!CheckSDK(hsReq))
                {
                    ErrorInfo();
                    if (hsmessage != null)
                        hsmessage.Dispose();
                    if (hsReq != null)
                        hsReq.Dispose();
                    return false;
                }
            }
            catch
            {
                if (hsmessage != null)
                {
                    hsmessage.Dispose();
                }
                if (hsReq != null)
                {
                    hsReq.Dispose();
                }
                return false;
            }
            if (hsmessage != null)
                hsmessage.Dispose();
            // The first chunk arrives as raw bytes in the original-data tag; an empty payload
            // means the file was not delivered, and the method returns false before touching the
            // disk.
            byte[] content = hsReq.GetItem(RequestNo.H5SDK_TAG_ORGINAL_DATA).GetRawData(0);
            if (Encoding.Default.GetString(content) == "")
                return false;
            string d = Encoding.Default.GetString(content);
            // Path.GetDirectoryName gives the folder part of the temp path, and CreateDirectory
            // makes it together with any missing parent folders before the file is opened.
            string path = Path.GetDirectoryName(tempFilePath);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            try
            {
                // FileMode.Create truncates an existing temp file, so a rerun replaces the file
                // instead of extending it.
                FileStream fs = new FileStream(tempFilePath, FileMode.Create);
                StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("GBK"));
                // Chunks are written in arrival order; the offsets from the replies only feed the
                // next request and are never used to seek, so the file is assembled correctly only
                // when the server returns consecutive chunks.
                fs.Write(content, 0, content.Length);//写入已经压缩的二进制数据
                // The reply's offset and length decide whether and where to continue: a nonzero
                // length starts another round that asks for data from this offset.
                ulong offset = (ulong)hsReq.GetItem(RequestNo.H5SDK_TAG_FILE_OFFSET).GetInt64(0);
                uint nLen = hsReq.GetItem(RequestNo.H5SDK_TAG_FILE_LENGTH).GetInt32(0);
                // The loop ends only when a reply reports length zero, and that reply's content is
                // still written before the test.
                while (nLen != (ulong)0)
                {
                    // Each round builds a fresh message carrying the same file type and name plus
                    // the offset from the previous reply.
                    hsmessage = updateSession.CreateMessage(RequestNo.BIZ_H5PROTO, RequestNo.H5SDK_MSG_FILE, RequestNo.REQUEST);
                    hsmessage.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_TYPE).SetInt32(fileType, 0);
                    hsmessage.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_NAME).SetString(Downpath, 0);
                    hsmessage.GetItem(RequestNo.H5SDK_TAG_FILE_OFFSET).SetInt64(offset, 0);
                    // Each follow-up request asks for 1024 * 1024 * 10 = 10,485,760 bytes.
                    hsmessage.GetItem(RequestNo.H5SDK_TAG_FILE_LENGTH).SetInt32(1024 * 1024 * 10, 0);
                    hsReq = updateSession.SyncCall(hsmessage, (uint)5000);
                    if (hsmessage != null)
                        hsmessage.Dispose();
                    // A rejected chunk makes the whole download return false, even if earlier
                    // chunks were written.
                    if (!CheckSDK(hsReq))
                    {
                        ErrorInfo();
                        if (hsReq != null)
                            hsReq.Dispose();
                        return false;
                    }
                    content = hsReq.GetItem(RequestNo.H5SDK_TAG_ORGINAL_DATA).GetRawData(0);
                    nLen = hsReq.GetItem(RequestNo.H5SDK_TAG_FILE_LENGTH).GetInt32(0);
                    offset = hsReq.GetItem(RequestNo.H5SDK_TAG_FILE_OFFSET).GetInt64(0);
                    fs.Write(content, 0, content.Length);//写入已压缩的二进制数据
                }
                // Closing the writer also closes the stream it wraps; the second close on fs has
                // no further effect.
                sw.Close();
                fs.Close();
                if (hsReq != null)
                    hsReq.Dispose();
                return true;
            }
            catch (System.Exception exp)
            {
                // Any exception from file or chunk handling is logged with the line and source
                // file name and turned into false.
                h5log.WriteLogFile(H5Log.Lineinfo + GetLineNum() + H5Log.Nameinfo + GetCurSourceFileName() + exp);
                return false;
            }
        }

        /// <summary>
        /// Runs the same chunked download as DownloadFile, but for backslash paths and on session:
        /// the server is sent Downpath with "\" turned into "/", and the result is stored under
        /// UpdateData.JINGMO_PATH. Unlike DownloadFile, it reuses one request message for every
        /// round, changing only the offset and length, and it treats a null payload, not an empty
        /// one, as failure.
        /// </summary>
        public static bool SilentDownFile(uint fileType, string Downpath)
        {
            string realPath = "";
            string tempFilePath = "";
            // For pub\dir\a.dat the first backslash is at 3, so the local path becomes JINGMO_PATH
            // + "\dir\a.dat", with every backslash, including any in JINGMO_PATH, then turned into
            // "/", and the server is asked for pub/dir/a.dat. A path without a backslash throws in
            // Substring before any request is sent.
            int tempIndex = Downpath.IndexOf("\\");
            string tempPath = Downpath.Substring(tempIndex);
            tempFilePath = (UpdateData.JINGMO_PATH + tempPath).Replace("\\", "/");
            realPath = Downpath.Replace("\\", "/");

            IHsCommMessage hsmessage = null;
            hsmessage = session.CreateMessage(RequestNo.BIZ_H5PROTO, RequestNo.H5SDK_MSG_FILE, RequestNo.REQUEST);
            hsmessage.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_TYPE).SetInt32(fileType, 0);
            hsmessage.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_NAME).SetString(realPath, 0);
            hsmessage.GetItem(RequestNo.H5SDK_TAG_FILE_LENGTH).SetInt32(1024 * 1024 * 5, 0);
            IHsCommMessage hsReq = null;
            try
            {
                hsReq = session.SyncCall(hsmessage, (uint)5000);
                if (!CheckSDK(hsReq))
                {
                    ErrorInfo();
                    if (hsmessage != null)
                        hsmessage.Dispose();
                    if (hsReq != null)
                        hsReq.Dispose();
                    return false;
                }
            }
            catch
            {
                if (hsmessage != null)
                {
                    hsmessage.Dispose();
                }
                if (hsReq != null)
                {
                    hsReq.Dispose();
                }
                return false;
            }
            // A null payload returns false, but an empty array still goes on and creates an empty
            // file.
            byte[] content = hsReq.GetItem(RequestNo.H5SDK_TAG_ORGINAL_DATA).GetRawData(0);
            if (content == null)
            {
                if (hsmessage != null)
                    hsmessage.Dispose();
                return false;
            }
            string d = Encoding.Default.GetString(content);
            string path = Path.GetDirectoryName(tempFilePath);
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            try
            {
                FileStream fs = new FileStream(tempFilePath, FileMode.Create);
                StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("GBK"));
                fs.Write(content, 0, content.Length);
                ulong offset = (ulong)hsReq.GetItem(RequestNo.H5SDK_TAG_FILE_OFFSET).GetInt64(0);
                uint nLen = hsReq.GetItem(RequestNo.H5SDK_TAG_FILE_LENGTH).GetInt32(0);
                // Same loop rule as DownloadFile: rounds continue until a reply reports length
                // zero, and each reply's bytes are appended in arrival order.
                while (nLen != (ulong)0)
                {
                    // Only the offset and length are overwritten; the file type and name set
                    // before the first call stay on the reused message.
                    hsmessage.GetItem(RequestNo.H5SDK_TAG_FILE_OFFSET).SetInt64(offset, 0);
                    hsmessage.GetItem(RequestNo.H5SDK_TAG_FILE_LENGTH).SetInt32(1024 * 1024 * 10, 0);
                    hsReq = session.SyncCall(hsmessage, (uint)5000);
                    if (!CheckSDK(hsReq))
                    {
                        ErrorInfo();
                        if (hsmessage != null)
                            hsmessage.Dispose();
                        if (hsReq != null)
                            hsReq.Dispose();
                        return false;
                    }
                    content = hsReq.GetItem(RequestNo.H5SDK_TAG_ORGINAL_DATA).GetRawData(0);
                    nLen = hsReq.GetItem(RequestNo.H5SDK_TAG_FILE_LENGTH).GetInt32(0);
                    offset = hsReq.GetItem(RequestNo.H5SDK_TAG_FILE_OFFSET).GetInt64(0);
                    fs.Write(content, 0, content.Length);
                }
                // The reused message is disposed once, after the final round.
                if (hsmessage != null)
                    hsmessage.Dispose();
                sw.Close();
                fs.Close();
                if (hsReq != null)
                    hsReq.Dispose();
                return true;
            }
            catch (System.Exception exp)
            {
                h5log.WriteLogFile(H5Log.Lineinfo + GetLineNum() + H5Log.Nameinfo + GetCurSourceFileName() + exp);
                return false;
            }
        }
        #endregion

        #region 静默下载需要的方法 2013
        /// <summary>
        /// 向文件中写数据
        /// </summary>
        /// <param name="text">写入的数据</param>
        public static void WriteLogToFile(String text)
        {
            // Appends text plus a newline, encoded as GBK, to logProcess.log in the current
            // working directory. FileMode.Append creates the file when it is missing, and
            // FileShare.Write lets other writers open it at the same time. There is no catch, so
            // an I/O error reaches the caller after the finally block has closed the stream.
            FileStream fs = null;

            try
            {
                fs = new FileStream(Directory.GetCurrentDirectory() + "/logProcess.log", FileMode.Append, FileAccess.Write, FileShare.Write);
                if (fs.CanWrite)
                {
                    // Each call opens, writes and closes the file, so every line reaches the file
                    // before the method returns; the newline is added here, so callers pass text
                    // without one.
                    byte[] data = Encoding.GetEncoding("gbk").GetBytes(text + Environment.NewLine);
                    if (data.Length != 0)
                    {
                        fs.Write(data, 0, data.Length);
                        fs.Flush();
                    }
                }
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
        }



        /// <summary>
        /// 向文件中写数据
        /// </summary>
        /// <param name="text">写入的数据</param>
        public static void WriteLogToTimeFile(String text)
        {
            // Same append-one-line pattern as WriteLogToFile, writing to subTime.log.
            FileStream fs = null;

            try
            {
                fs = new FileStream(Directory.GetCurrentDirectory() + "/subTime.log", FileMode.Append, FileAccess.Write, FileShare.Write);
                if (fs.CanWrite)
                {
                    byte[] data = Encoding.GetEncoding("gbk").GetBytes(text + Environment.NewLine);
                    if (data.Length != 0)
                    {
                        fs.Write(data, 0, data.Length);
                        fs.Flush();
                    }
                }
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
        }


        /// <summary>
        /// SUB时间轴log
        /// </summary>
        /// <param name="text">写入的数据</param>
        public static void WriteLogToSubFile(String text)
        {
            // Same append pattern, writing to subscribesTime.log.
            FileStream fs = null;

            try
            {
                fs = new FileStream(Directory.GetCurrentDirectory() + "/subscribesTime.log", FileMode.Append, FileAccess.Write, FileShare.Write);
                if (fs.CanWrite)
                {
                    byte[] data = Encoding.GetEncoding("gbk").GetBytes(text + Environment.NewLine);
                    if (data.Length != 0)
                    {
                        fs.Write(data, 0, data.Length);
                        fs.Flush();
                    }
                }
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
        }


        /// <summary>
        /// 动态推送北交掌时间轴log
        /// </summary>
        /// <param name="text">写入的数据</param>
        public static void WriteLogToSubBJPFile(String text)
        {
            // Same append pattern, writing to quoteBJPSub.log.
            FileStream fs = null;

            try
            {
                fs = new FileStream(Directory.GetCurrentDirectory() + "/quoteBJPSub.log", FileMode.Append, FileAccess.Write, FileShare.Write);
                if (fs.CanWrite)
                {
                    byte[] data = Encoding.GetEncoding("gbk").GetBytes(text + Environment.NewLine);
                    if (data.Length != 0)
                    {
                        fs.Write(data, 0, data.Length);
                        fs.Flush();
                    }
                }
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
        }


        /// <summary>
        /// 向Token文件中写数据
        /// </summary>
        /// <param name="text">写入的数据</param>
        public static void WriteLogToFileToken(String text)
        {
            // Same append pattern, writing to logToken.log; this file is not among those
            // delWriteLogToFile removes.
            FileStream fs = null;

            try
            {
                fs = new FileStream(Directory.GetCurrentDirectory() + "/logToken.log", FileMode.Append, FileAccess.Write, FileShare.Write);
                if (fs.CanWrite)
                {
                    byte[] data = Encoding.GetEncoding("gbk").GetBytes(text + Environment.NewLine);
                    if (data.Length != 0)
                    {
                        fs.Write(data, 0, data.Length);
                        fs.Flush();
                    }
                }
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
        }



        /// <summary>
        /// 向log文件中写数据，生成发送，接收的消息
        /// </summary>
        /// <param name="text">写入的数据</param>
        public static void WriteLogToFileTest(String text)
        {
            // Same append pattern, writing to logTest.log.
            FileStream fs = null;
            try
            {
                fs = new FileStream(Directory.GetCurrentDirectory() + "/logTest.log", FileMode.Append, FileAccess.Write, FileShare.Write);
                if (fs.CanWrite)
                {
                    byte[] data = Encoding.GetEncoding("gbk").GetBytes(text + Environment.NewLine);
                    if (data.Length != 0)
                    {
                        fs.Write(data, 0, data.Length);
                        fs.Flush();
                    }
                }
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
        }


        /// <summary>
        /// 向log文件中写数据，生成接收的消息
        /// </summary>
        /// <param name="text">写入的数据</param>
        public static void WriteLogToReceiveMess(String text)
        {
            FileStream fs = null;
            // The file name carries the current date as yyyyMMdd, so a new file starts each
            // calendar day.
            string mydate = System.DateTime.Now.ToString("yyyyMMdd");


            // The log folder must already exist: FileStream does not create directories, so a
            // missing folder throws DirectoryNotFoundException to the caller.
            string recedir = Directory.GetCurrentDirectory() + "/log/ReceiveMessage" + mydate + ".log";
            try
            {
                fs = new FileStream(recedir, FileMode.Append, FileAccess.Write, FileShare.Write);
                if (fs.CanWrite)
                {
                    byte[] data = Encoding.GetEncoding("gbk").GetBytes(text + Environment.NewLine);
                    if (data.Length != 0)
                    {
                        fs.Write(data, 0, data.Length);
                        fs.Flush();
                    }
                }
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
        }



        /// <summary>
        /// 向log文件中写数据，生成发送的消息
        /// </summary>
        /// <param name="text">写入的数据</param>
        public static void WriteLogToSendMess(String text)
        {
            FileStream fs = null;
            string mydate = System.DateTime.Now.ToString("yyyyMMdd");
            // Same daily file naming and folder rule as WriteLogToReceiveMess, using the
            // SendMessage prefix.
            string senddir = Directory.GetCurrentDirectory() + "/log/SendMessage" + mydate + ".log";
            try
            {
                fs = new FileStream(senddir, FileMode.Append, FileAccess.Write, FileShare.Write);
                if (fs.CanWrite)
                {
                    byte[] data = Encoding.GetEncoding("gbk").GetBytes(text + Environment.NewLine);
                    if (data.Length != 0)
                    {
                        fs.Write(data, 0, data.Length);
                        fs.Flush();
                    }
                }
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
        }

        /// <summary>
        /// 向文件stockInfoFenShi中写数据
        /// </summary>
        /// <param name="text">写入的数据</param>
        public static void WriteLogToStockInfoFenBi(String text)
        {
            // Same append pattern, writing to stockInfoFenShi.log.
            string stockPath = Directory.GetCurrentDirectory() + "/stockInfoFenShi.log";
            FileStream fs = null;
            try
            {
                fs = new FileStream(stockPath, FileMode.Append, FileAccess.Write, FileShare.Write);
                if (fs.CanWrite)
                {
                    byte[] data = Encoding.GetEncoding("gbk").GetBytes(text + Environment.NewLine);
                    if (data.Length != 0)
                    {
                        fs.Write(data, 0, data.Length);
                        fs.Flush();
                    }
                }
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
        }
        #endregion

        #region WakeUp log
        //WakeU：20150630 检测WakeUp功能（心跳功能）
        /// <summary>
        /// 向文件wakeUp中写数据
        /// </summary>
        /// <param name="text">写入的数据</param>
        public static void WriteLogToWakeUp(String text)
        {
            // Same append pattern, writing to wakeUp.log, which delWriteLogToFile removes.
            string logPath = Directory.GetCurrentDirectory() + "/wakeUp.log";
            FileStream fs = null;
            try
            {
                fs = new FileStream(logPath, FileMode.Append, FileAccess.Write, FileShare.Write);
                if (fs.CanWrite)
                {
                    byte[] data = Encoding.GetEncoding("gbk").GetBytes(text + Environment.NewLine);
                    if (data.Length != 0)
                    {
                        fs.Write(data, 0, data.Length);
                        fs.Flush();
                    }
                }
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
        }
        #endregion WakeUp log

        #region License日志
        /// <summary>
        /// 获取license信息日志
        /// </summary>
        /// <param name="text">写入的数据</param>
        public static void WriteLogToLicense(String text)
        {
            // Same append pattern, writing to license.log, which delWriteLogToFile removes.
            string logPath = Directory.GetCurrentDirectory() + "/license.log";
            FileStream fs = null;
            try
            {
                fs = new FileStream(logPath, FileMode.Append, FileAccess.Write, FileShare.Write);
                if (fs.CanWrite)
                {
                    byte[] data = Encoding.GetEncoding("gbk").GetBytes(text + Environment.NewLine);
                    if (data.Length != 0)
                    {
                        fs.Write(data, 0, data.Length);
                        fs.Flush();
                    }
                }
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
        }
        #endregion

        #region 分时画线异常日志 2015-03-13
        /// <summary>
        /// 向文件TimeChartExceptionMin中写数据
        /// </summary>
        /// <param name="text">写入的数据</param>
        public static void WriteLogToFSKBLFile(String text)
        {
            // Prefixes the text with the time of day to the millisecond, for example "09:15:02:045
            // " before the message, so entries carry no date.
            text = DateTime.Now.ToString("HH:mm:ss:fff") + "  " + text;
            string stockPath = Directory.GetCurrentDirectory() + "/TimeChartExceptionMin.log";
            FileStream fs = null;
            try
            {
                fs = new FileStream(stockPath, FileMode.Append, FileAccess.Write, FileShare.Write);
                if (fs.CanWrite)
                {
                    byte[] data = Encoding.GetEncoding("gbk").GetBytes(text + Environment.NewLine);
                    if (data.Length != 0)
                    {
                        fs.Write(data, 0, data.Length);
                        fs.Flush();
                    }
                }
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
        }
        #endregion

        #region 删除相关日志文件
        /// <summary>
        /// delWriteLogToFile
        /// </summary>
        public static void delWriteLogToFile()
        {
            // Deletes eight fixed log files from the current directory when they exist. One try
            // covers all of them, so the first deletion that throws, for example on a file still
            // open elsewhere, skips every later file, and the error is swallowed.
            try
            {
                //通用
                string logPath = Directory.GetCurrentDirectory() + "/logProcess.log";
                FileInfo fInfo = new FileInfo(logPath);
                if (fInfo.Exists)
                {
                    fInfo.Delete();//删除
                }

                //test
                logPath = Directory.GetCurrentDirectory() + "/logTest.log";
                fInfo = new FileInfo(logPath);
                if (fInfo.Exists)
                {
                    fInfo.Delete();//删除
                }

                //背景推送
                logPath = Directory.GetCurrentDirectory() + "/quoteBJPSub.log";
                fInfo = new FileInfo(logPath);
                if (fInfo.Exists)
                {
                    fInfo.Delete();//删除
                }

                //时间轴
                logPath = Directory.GetCurrentDirectory() + "/subscribesTime.log";
                fInfo = new FileInfo(logPath);
                if (fInfo.Exists)
                {
                    fInfo.Delete();//删除
                }

                //推送时间轴
                logPath = Directory.GetCurrentDirectory() + "/subTime.log";
                fInfo = new FileInfo(logPath);
                if (fInfo.Exists)
                {
                    fInfo.Delete();//删除
                }

                //逆序分时
                logPath = Directory.GetCurrentDirectory() + "/fenBiShunXu.log";
                fInfo = new FileInfo(logPath);
                if (fInfo.Exists)
                {
                    fInfo.Delete();//删除
                }


                //WakeUp
                logPath = Directory.GetCurrentDirectory() + "/wakeUp.log";
                fInfo = new FileInfo(logPath);
                if (fInfo.Exists)
                {
                    fInfo.Delete();//删除
                }

                //License
                logPath = Directory.GetCurrentDirectory() + "/license.log";
                fInfo = new FileInfo(logPath);
                if (fInfo.Exists)
                {
                    fInfo.Delete();//删除
                }


            }
            catch
            {

            }

        }

        /// <summary>
        /// Deletes logBS.txt if it is present; unlike delWriteLogToFile it has no try, so a failed
        /// delete throws to the caller.
        /// </summary>
        public static void delWriteLogToFileBS()
        {
            string stockPath = Directory.GetCurrentDirectory() + "/logBS.txt";
            FileInfo fInfo = new FileInfo(stockPath);
            if (fInfo.Exists)
            {
                fInfo.Delete();//删除
            }
        }

        /// <summary>
        /// Same as delWriteLogToFileBS, for fenBiShunXu.log, which delWriteLogToFile also removes.
        /// </summary>
        public static void delWriteLogToFileFenBi()
        {
            string stockPath = Directory.GetCurrentDirectory() + "/fenBiShunXu.log";
            FileInfo fInfo = new FileInfo(stockPath);
            if (fInfo.Exists)
            {
                fInfo.Delete();//删除
            }
        }
        #endregion

        /// <summary>
        /// Registers each first-level entry from tradeBizUnity.DicFirstCap() in both
        /// codeTypeCNameList and tradeBizUnity.blockFirstShowText, with the entry's name as the
        /// value. The key is markrtTypes + blockCodeType + a running number + "yes" or "no" + the
        /// name, so the third entry, named X with an empty list, gets markrtTypes + blockCodeType +
        /// "2noX". The method returns without changes when the map is null or empty.
        /// </summary>
        private static void AddBlockType(string markrtTypes)
        {
            Dictionary<string, List<string>> DicFirstMap = tradeBizUnity.DicFirstCap();
            if (DicFirstMap == null || DicFirstMap.Count <= 0)
                return;
            // The counter starts at 0 and follows the map's enumeration order.
            int secondLevelNum = 0;
            foreach (var Key in DicFirstMap)
            {
                // A null or empty second-level list turns the marker to "no"; SetBlockType relies
                // on these markers to tell these keys apart from unmarked ones.
                string hasScend = "yes";
                if (Key.Value == null || Key.Value.Count <= 0)
                {
                    hasScend = "no";
                }
                codeTypeCNameList.Add(markrtTypes + blockCodeType + secondLevelNum + hasScend + Key.Key, Key.Key);
                tradeBizUnity.blockFirstShowText.Add(markrtTypes + blockCodeType + secondLevelNum + hasScend + Key.Key, Key.Key);
                secondLevelNum++;
            }
        }

        /// <summary>
        /// HQ00013104 这里区分一级行业和板块下的二级板块
        /// </summary>
        /// <param name="firstName">要替换的一级菜单名称</param>
        /// <param name="setName">替换后的名称</param>
        public static void SetBlockType(string firstName, string setName, bool isCustom)
        {
            // Replaces the display value of one key in codeTypeCNameList whose key contains
            // firstName, leaving the key unchanged. With isCustom true it takes the first key that
            // carries neither "yes" nor "no"; otherwise it takes the first key that carries either
            // marker, as AddBlockType writes them. Nothing changes when the list is null or empty
            // or when no key matches.
            if (codeTypeCNameList == null || codeTypeCNameList.Count <= 0)
                return;
            string key = "";
            foreach (var item in codeTypeCNameList)
            {
                if (isCustom)
                {
                    // Contains is a plain substring test, so firstName also matches inside longer
                    // names, and "no" or "yes" is found anywhere in the key, including inside the
                    // name part.
                    if (item.Key.Contains(firstName) && !item.Key.Contains("no") && !item.Key.Contains("yes"))
                    {
                        key = item.Key;
                        break;
                    }
                }
                else
                {
                    if (item.Key.Contains(firstName) && (item.Key.Contains("no") || item.Key.Contains("yes")))
                    {
                        key = item.Key;
                        break;
                    }
                }
            }
            if (key != "")
            {
                codeTypeCNameList[key] = setName;
            }
        }
    }
}
