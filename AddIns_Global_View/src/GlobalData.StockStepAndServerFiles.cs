/*
 * Builds requests on the shared H5 SDK session and turns the replies into an asynchronous tick
 * request, cached local files, plain strings or a time value. Alongside these sit helpers that
 * walk drawRowList to find the next or previous stock id, wrapping around at the ends. Most file
 * methods follow one pattern: send a file request through SyncCall with a timeout argument of
 * 5000, and check the reply with CheckSDK and ErrorInfo. They then store the returned CRC with
 * tradeBizUnity.editFileCRC and write the raw payload under tradeBizUnity.rootDirectory. Each one
 * returns a local path, a decoded string, or a marker value such as "", "none" or null when a step
 * fails.
 */
namespace AddIns_Global_View
{
    using System;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    using System.IO;
    using Alnonex.Framework.Communication;
    using Alnonex.H5.SDK;
    using DevExpress.XtraGrid.Views.Grid;
    using System.Linq;

    public partial class GlobalData
    {
        /// <summary>
        /// 异步发出分笔委托
        /// </summary>
        /// <param name="stockID"></param>
        /// <param name="typeCode"></param>
        /// <param name="count"></param>
        /// <param name="flag"></param>
        public static void AnsyTickDirection(string stockID, string typeCode, uint count, string flag)
        {
            // The tick-direction message is created on the shared session. After the send it is
            // either handed to setAsynSendDic or disposed, and the catch below also disposes it
            // when sending fails.
            IHsCommMessage msg = null;
            msg = session.CreateMessage(RequestNo.BIZ_H5PROTO,
                            RequestNo.H5SDK_MSG_TICK_DIRECTION, RequestNo.REQUEST);
            // The flag is encoded with Encoding.Default, the system ANSI code page. The bytes
            // echoed back in the response only turn back into the same string if they are decoded
            // with that same encoding.
            byte[] tmp = System.Text.Encoding.Default.GetBytes(flag);

            // 设置通讯头用户字段，响应包原样返回该字段。
            msg.GetHead().GetItem(RequestNo.H5PROTO_TAG_USER_KEY).SetRawData(tmp, tmp.Length);

            // Product code and type code pick the instrument. The date item is always set to 0
            // here instead of a caller-supplied date.
            msg.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).SetString(stockID, 0);
            msg.GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).SetString(typeCode, 0);
            msg.GetItem(RequestNo.H5SDK_TAG_DATE).SetInt32(0, 0);

            //分笔起始行为时间最大值，表示上精确数据
            if (count != 10000)
            {
                // When count is not 10000, direction is forward and the count is sent. For
                // example, count 50 asks for 50 records. When count is 10000, the else branch sets
                // backward direction and sends no data count item at all.
                msg.GetItem(RequestNo.H5SDK_TAG_DIRECTION).SetInt32(
                    RequestNo.H5SDK_ENUM_FORWARD, 0);
                msg.GetItem(RequestNo.H5SDK_TAG_DATA_COUNT).SetInt32(count, 0);
            }
            else
            {
                //否则表示向后取数据
                msg.GetItem(RequestNo.H5SDK_TAG_DIRECTION).SetInt32(
                    RequestNo.H5SDK_ENUM_BACKWARD, 0);
            }


            // AsyncSend does not wait for a reply. Only H5SessionException is caught and logged
            // below; any other exception type propagates to the caller.
            try
            {
                //异步发送，报错信息输出到日志文件
                session.AsyncSend(msg);
                // Only requests with the "quoteStockInfo" flag are recorded in the send dictionary
                // together with the message. Other flags are fired and their message is released.
                if (flag.Equals("quoteStockInfo"))
                {
                    // The message is kept with a value of 1 in the send dictionary. It is not
                    // disposed here, so that dictionary keeps the live message.
                    setAsynSendDic(flag, 1, msg);
                }
                else
                {
                    msg.Dispose();
                }
            }catch(H5SessionException ex)
            {
                // A failed send still releases the message. The log line combines the short
                // exception text with the tick-direction request number.
                msg.Dispose();
                H5sdkLog.h5log.WriteLogFile(string.Format("异步发送分笔失败!,({0})", ex.ToShortString()) + "行情分笔请求接口为" +
                                                RequestNo.H5SDK_MSG_TICK_DIRECTION);

            }
            finally
            {

            }
        }

        /// <summary>
        /// 点击输入框回车，返回下一个下一个股票代码(点击合约打开KLine图)
        /// </summary>
        /// <param name="stockId">当前StockId</param>
        /// <returns></returns>
        public static string getNextStockId(string stockId)
        {
            // Returns the id that follows stockId in drawRowList, wrapping from the last entry to
            // the first. Example: for [A, B, C], stockId B gives C and stockId C gives A. A null
            // or empty list, or an id that is not present, returns the empty string.
            string rStockId = "";

            if (drawRowList == null || !(drawRowList.Count > 0))
                return rStockId;

            for (int i = 0; i < drawRowList.Count; i++)
            {
                // Equals is called on stockId, so a null stockId throws NullReferenceException,
                // and with no catch here it reaches the caller. With duplicate ids, the break
                // makes the first match win.
                if (stockId.Equals(drawRowList[i]))
                {
                    if (i == drawRowList.Count - 1)
                    {
                        rStockId = drawRowList[0];
                    }
                    else
                    {
                        rStockId = drawRowList[i + 1];
                    }
                    break;
                }
            }

            return rStockId;
        }


        // 获取点击滚轮后的下一个StockId
        public static string getWheelNextStockId(string stockId, int count)
        {
            // Moves count entries forward with wrap-around. Example with 5 entries: stockId at
            // index 3 and count 4 gives 3 + 4 = 7, which is past the end, and 7 % 5 = 2, so entry
            // 2 is returned. An id that is not found returns the empty string.
            string rStockId = "";

            if (drawRowList == null || !(drawRowList.Count > 0))
                return rStockId;

            for (int i = 0; i < drawRowList.Count; i++)
            {
                if (stockId.Equals(drawRowList[i]))
                {
                    // The modulo also covers counts larger than the list. With 5 entries, index 1
                    // and count 12 give 13 % 5 = 3, so entry 3 is returned after two full laps.
                    if (i + count >= drawRowList.Count)
                    {
                        int num = (i + count) % drawRowList.Count;
                        rStockId = drawRowList[num];
                    }
                    else
                    {
                        rStockId = drawRowList[i + count];
                    }
                    break;
                }
            }

            return rStockId;
        }

        // 获取滚轮按钮上一个StockId
        public static string getWheelBeforeStockId(string stockId, int count)
        {
            // Same search as getWheelNextStockId, but it moves count entries backward. Any
            // exception is logged and turned into the empty string.
            try
            {
                string rStockId = "";

                if (drawRowList == null || !(drawRowList.Count > 0))
                    return rStockId;

                for (int i = 0; i < drawRowList.Count; i++)
                {
                    if (stockId.Equals(drawRowList[i]))
                    {
                        // The C# remainder takes the sign of the dividend, so (i - count) % Count
                        // lies between -(Count - 1) and 0. Example with 5 entries, i = 1 and count
                        // = 3: -2 % 5 = -2, and index 5 + (-2) = 3 is returned.
                        if (i - count < 0)
                        {
                            int num = (i - count) % drawRowList.Count;
                            if (num < 0)
                            {
                                rStockId = drawRowList[drawRowList.Count + num];
                            }
                            else
                            {
                                // A remainder of 0 means the backward move covers whole laps. For
                                // example, i = 1, count = 6 and 5 entries give -5 % 5 = 0, so the
                                // current id itself is the result.
                                rStockId = stockId;
                            }
                        }
                        else
                        {
                            rStockId = drawRowList[i - count];
                        }
                        break;
                    }
                }

                return rStockId;
            }
            catch (Exception err)
            {
                H5sdkLog.H5Log.WriteLogFile(err.ToString());
                return "";
            }
        }

        // 获取当前上一个StockId
        public static string getBeforeStockId(string stockId)
        {
            // Returns the id before stockId, wrapping from the first entry to the last. For [A, B,
            // C], A gives C and C gives B. Unlike getNextStockId, a null stockId or any other
            // error is logged here and yields the empty string.
            try
            {
                string rStockId = "";

                if (drawRowList == null || !(drawRowList.Count > 0))
                    return rStockId;

                for (int i = 0; i < drawRowList.Count; i++)
                {
                    if (stockId.Equals(drawRowList[i]))
                    {
                        if (i == 0)
                        {
                            rStockId = drawRowList[drawRowList.Count - 1];
                        }
                        else
                        {
                            rStockId = drawRowList[i - 1];
                        }
                        break;
                    }
                }

                return rStockId;
            }
            catch (Exception err)
            {
                H5sdkLog.H5Log.WriteLogFile(err.ToString());
                return "";
            }

        }


        public static string changeEncoding(byte[] stockName)
        {
            // The bytes are decoded as UTF-8 rather than the system code page. Invalid sequences
            // become replacement characters instead of throwing, while a null array throws
            // ArgumentNullException.
            string strUnicode = System.Text.Encoding.UTF8.GetString(stockName);//修改中文乱码问题
            return strUnicode;

        }

        /// <summary>
        /// 获取公告文件
        /// </summary>
        /// <param name="fileType">请求文件格式</param>
        public static string getGongGaoFileByte(uint fileType, string reqFileName)
        {
            // fileName is only the key for the stored CRC. The file that is actually written and
            // returned is gongGaoName, DYNNEWS.INI inside the dynnews folder.
            string fileName = "DYNNEWS";
            string gongGaoPath = tradeBizUnity.rootDirectory + "\\dynnews";
            string gongGaoName = tradeBizUnity.rootDirectory + "\\dynnews\\DYNNEWS.INI";
            // The stored CRC for the DYNNEWS key is held in the variable named length, cast to
            // uint and sent as the CRC item of the request.
            uint length = (uint)tradeBizUnity.getFileCRC(fileName);
            IHsCommMessage msg = null;
            msg = session.CreateMessage(RequestNo.BIZ_H5PROTO,
                            RequestNo.H5SDK_MSG_FILE, RequestNo.REQUEST);

            msg.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_TYPE).SetInt32(fileType, 0);
            msg.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_NAME).SetString(reqFileName, 0);
            msg.GetItem(RequestNo.H5SDK_TAG_CRC).SetInt32(length, 0);
            IHsCommMessage rsp = null;
            try
            {
                // SyncCall blocks for a reply, with 5000 as its timeout argument. Any exception it
                // throws is handled by the catch block below.
                rsp = session.SyncCall(msg, 5000);
                // When the reply is rejected, the cached INI and its folder are removed. The
                // stored CRC is reset to 0 only if the file existed, so the next request sends 0.
                // Directory.Delete without recursion throws if the folder still holds other
                // entries, and that exception goes to the catch block.
                if (!CheckSDK(rsp))
                {
                    ErrorInfo();
                    if (Directory.Exists(gongGaoPath))
                    {
                        if (File.Exists(gongGaoName))
                        {
                            File.Delete(gongGaoName);
                            tradeBizUnity.editFileCRC(fileName, 0);
                        }
                        Directory.Delete(gongGaoPath);
                    }
                    if (msg != null)
                    {
                        msg.Dispose();
                    }
                    if (rsp != null)
                    {
                        rsp.Dispose();
                    }
                    return "";
                }
            }
            catch
            {
                if (msg != null)
                {
                    msg.Dispose();
                }
                if (rsp != null)
                {
                    rsp.Dispose();
                }
                // After an exception, the previously cached file is returned if it is still on
                // disk. Otherwise the empty string is returned.
                if (File.Exists(gongGaoName))
                {
                    return gongGaoName;
                }
                return "";
            }
            if (msg != null)
            {
                msg.Dispose();
            }
            // The payload arrives as raw bytes in the original-data item of the response.
            byte[] result = rsp.GetItem(RequestNo.H5SDK_TAG_ORGINAL_DATA).GetRawData(0);

            // An empty payload leaves the stored CRC and any cached file untouched. The existing
            // file path is returned if that file is present, otherwise the empty string.
            if (result.Length == 0)
            {

                if (File.Exists(gongGaoName))
                {
                    return gongGaoName;
                }
                return "";
            }

            // The CRC that came with the payload is stored before writing. If the write below
            // fails, its catch block resets the CRC to 0.
            int tagCrc = (int)rsp.GetItem(RequestNo.H5SDK_TAG_CRC).GetInt32(0);
            tradeBizUnity.editFileCRC(fileName, tagCrc);

            // The folder may have been deleted by an earlier rejected reply, so it is recreated
            // before the file is opened.
            if (!Directory.Exists(gongGaoPath))
            {
                Directory.CreateDirectory(gongGaoPath);
            }

            FileStream fs = null;
            StreamWriter sw = null;

            try
            {
                //如果存在，先清空文件内容，重新创建
                if (File.Exists(gongGaoName))
                {
                    File.Delete(gongGaoName);
                }
                // The payload bytes go straight to the FileStream without re-encoding, so the file
                // holds exactly the received bytes.
                fs = new FileStream(gongGaoName, FileMode.Create);
                sw = new StreamWriter(fs, System.Text.Encoding.GetEncoding("GBK"));

                fs.Write(result, 0, result.Length);
                sw.Flush();
                sw.Close();
                fs.Close();
            }
            catch
            {
                if (sw != null)
                {
                    sw.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }

                // Resetting the CRC to 0 keeps the stored value from describing a file that was
                // never written.
                tradeBizUnity.editFileCRC(fileName, 0);
                return "";
            }
            finally
            {
                if (rsp != null)
                {
                    rsp.Dispose();
                }
            }
            return gongGaoName;
        }

        /// <summary>
        /// 获取欢迎首页F10文件
        /// </summary>
        /// <param name="fileType">请求文件格式</param>
        public static string getFileByte(uint fileType)
        {
            IHsCommMessage msg = null;
            // FileName is only the CRC key. The local path is built from welcomeFileSavePath and
            // newWelcomeFileName, not from the file name in the server's reply.
            string FileName = "WELCOME.HTM";
            string welcomeFileName = tradeBizUnity.rootDirectory + "\\" + welcomeFileSavePath + "\\" + newWelcomeFileName;
            uint length = (uint)tradeBizUnity.getFileCRC(FileName);
            msg = session.CreateMessage(RequestNo.BIZ_H5PROTO,
                            RequestNo.H5SDK_MSG_FILE, RequestNo.REQUEST);
            msg.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_TYPE).SetInt32(fileType, 0);
            msg.GetItem(RequestNo.H5SDK_TAG_CRC).SetInt32(length, 0);
            IHsCommMessage rsp = null;
            try
            {
                rsp = session.SyncCall(msg, 5000);
                // A rejected reply deletes the cached page and resets its CRC, then returns
                // "none". Exceptions, empty payloads and write failures return the empty string
                // instead.
                if (!CheckSDK(rsp))
                {
                    ErrorInfo();
                    if (File.Exists(welcomeFileName))
                    {
                        File.Delete(welcomeFileName);
                        tradeBizUnity.editFileCRC(FileName, 0);
                    }
                    if (msg != null)
                    {
                        msg.Dispose();
                    }
                    if (rsp != null)
                    {
                        rsp.Dispose();
                    }
                    return "none";
                }
            }
            catch
            {
                if (msg != null)
                {
                    msg.Dispose();
                }
                if (rsp != null)
                {
                    rsp.Dispose();
                }
                return "";
            }
            if (msg != null)
            {
                msg.Dispose();
            }
            // Unlike getGongGaoFileByte, an empty payload here returns the empty string even if a
            // cached page exists.
            byte[] result = rsp.GetItem(RequestNo.H5SDK_TAG_ORGINAL_DATA).GetRawData(0);

            if (result.Length == 0)
                return "";

            // The new CRC is stored before the write is attempted.
            int tagCrc = (int)rsp.GetItem(RequestNo.H5SDK_TAG_CRC).GetInt32(0);
            tradeBizUnity.editFileCRC(FileName, tagCrc);
            string fileName = rsp.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_NAME).GetString(0);


            FileStream fs = null;
            StreamWriter sw = null;

            try
            {
                //如果存在，先清空文件内容，重新创建
                if (File.Exists(welcomeFileName))
                {
                    File.Delete(welcomeFileName);
                }
                fs = new FileStream(welcomeFileName, FileMode.Create);
                sw = new StreamWriter(fs, System.Text.Encoding.GetEncoding("GBK"));

                fs.Write(result, 0, result.Length);
                sw.Flush();
                sw.Close();
                fs.Close();
            }
            catch
            {
                if (sw != null)
                {
                    sw.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
                return "";
            }
            finally
            {
                if (rsp != null)
                {
                    rsp.Dispose();
                }

            }
            return welcomeFileName;
        }

        /// <summary>
        /// 获取资讯盒子目录文件
        /// </summary>
        /// <param name="fileType">请求文件格式</param>
        public static string getFileByteInfo(uint fileType)
        {
            // infopath is the CRC key. The payload is written to infopath.txt inside the info
            // folder under the root directory.
            string fileName = "infopath";
            string infoPath = tradeBizUnity.rootDirectory + "\\info";
            string infoName = tradeBizUnity.rootDirectory + "\\info\\infopath.txt";
            uint length = (uint)tradeBizUnity.getFileCRC(fileName);
            IHsCommMessage msg = null;
            msg = session.CreateMessage(RequestNo.BIZ_H5PROTO,
                            RequestNo.H5SDK_MSG_FILE, RequestNo.REQUEST);

            msg.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_TYPE).SetInt32(fileType, 0);
            msg.GetItem(RequestNo.H5SDK_TAG_CRC).SetInt32(length, 0);
            IHsCommMessage rsp = null;
            try
            {
                rsp = session.SyncCall(msg, 5000);
                // A rejected reply clears the cached file and its folder, and resets the CRC only
                // when the file existed. Unlike getGongGaoFileByte, an exception here returns the
                // empty string rather than the cached path.
                if (!CheckSDK(rsp))
                {
                    ErrorInfo();
                    if (Directory.Exists(infoPath))
                    {
                        if (File.Exists(infoName))
                        {
                            File.Delete(infoName);
                            tradeBizUnity.editFileCRC(fileName, 0);
                        }
                        Directory.Delete(infoPath);
                    }
                    if (msg != null)
                    {
                        msg.Dispose();
                    }
                    if (rsp != null)
                    {
                        rsp.Dispose();
                    }
                    return "";
                }
            }
            catch
            {
                if (msg != null)
                {
                    msg.Dispose();
                }
                if (rsp != null)
                {
                    rsp.Dispose();
                }
                return "";
            }
            if (msg != null)
            {
                msg.Dispose();
            }
            byte[] result = rsp.GetItem(RequestNo.H5SDK_TAG_ORGINAL_DATA).GetRawData(0);

            // When no new bytes arrive, the existing cached file is reused if present.
            if (result.Length == 0)
            {

                if (File.Exists(infoName))
                {
                    return infoName;
                }
                return "";
            }

            // The new CRC is stored before the write.
            int tagCrc = (int)rsp.GetItem(RequestNo.H5SDK_TAG_CRC).GetInt32(0);
            tradeBizUnity.editFileCRC(fileName, tagCrc);

            // The folder is recreated because a previous rejected reply may have removed it.
            if (!Directory.Exists(infoPath))
            {
                Directory.CreateDirectory(infoPath);
            }

            FileStream fs = null;
            StreamWriter sw = null;

            try
            {
                //如果存在，先清空文件内容，重新创建
                if (File.Exists(infoName))
                {
                    File.Delete(infoName);
                }
                fs = new FileStream(infoName, FileMode.Create);
                sw = new StreamWriter(fs, System.Text.Encoding.GetEncoding("GBK"));

                fs.Write(result, 0, result.Length);
                sw.Flush();
                sw.Close();
                fs.Close();
            }
            catch
            {
                if (sw != null)
                {
                    sw.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
                return "";
            }
            finally
            {
                if (rsp != null)
                {
                    rsp.Dispose();
                }
            }
            return infoName;
        }

        /// <summary>
        ///  获取深证F10资讯路径
        /// </summary>
        /// <param name="path"></param>
        public static void getCaptionAndContentInfo(string path)
        {
            // The whole file is read as GBK. A missing file or a read error throws to the caller,
            // since there is no catch here.
            string[] line = File.ReadAllLines(path, System.Text.Encoding.GetEncoding("gbk"));

            // Every matching line is processed. Because the loop has no break, a later match
            // overwrites values set by an earlier one.
            foreach (string str in line)
            {
                if (str.StartsWith("深证F10资讯路径"))
                {
                    if (str.Contains("="))
                    {
                        // The value is the text between the first '=' and any second '='. A line
                        // without text after '=' leaves default1 empty. If the value has no ';',
                        // captionFilePath and contentFilePath keep whatever they held before.
                        string[] strSplit = str.Split('=');
                        string default1 = "";
                        if (strSplit.Length > 1)
                        {
                            default1 = strSplit[1];
                        }
                        if (default1.Contains(";"))
                        {
                            // Example: the value a.txt;b.txt sets captionFilePath to a.txt and
                            // contentFilePath to b.txt. Any parts after a second ';' are ignored.
                            string[] strSplit2 = default1.Split(';');
                            if (strSplit2.Length > 1)
                            {
                                captionFilePath = strSplit2[0];
                                contentFilePath = strSplit2[1];
                            }
                            else
                            {
                                captionFilePath = strSplit2[0];
                                contentFilePath = captionFilePath.Substring(0, captionFilePath.Length - 4);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取风险提示
        /// </summary>
        /// <param name="fileType">请求文件格式</param>
        /// <param name="reqFileName">请求文件名</param>
        /// <param name="length">请求文件长度</param>
        /// <param name="crc">CRC校验</param>
        public static string getRiskTipFile(uint fileType, string reqFileName, uint length, uint crc)
        {
            // riskTipName is the folder path with a trailing separator. fileName is the fixed
            // RISKTIP.HTM target. Whatever reqFileName holds, the payload is saved under that
            // fixed name, while the CRC is stored under reqFileName.
            string riskTipName = tradeBizUnity.rootDirectory + "\\" + riskTipPath + "\\";
            string fileName = tradeBizUnity.rootDirectory + "\\" + riskTipPath + "\\" + "RISKTIP.HTM";
            IHsCommMessage msg = null;
            msg = session.CreateMessage(RequestNo.BIZ_H5PROTO,
                            RequestNo.H5SDK_MSG_FILE, RequestNo.REQUEST);
            msg.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_TYPE).SetInt32(fileType, 0);
            // The requested name is sent as GBK bytes through SetRawData, so non-ASCII names reach
            // the server in that code page. Length and CRC come from the caller, not from stored
            // values.
            byte[] byteName = System.Text.Encoding.GetEncoding("gbk").GetBytes(reqFileName);
            msg.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_NAME).SetRawData(byteName, 0);
            msg.GetItem(RequestNo.H5SDK_TAG_FILE_LENGTH).SetInt32(length, 0);
            msg.GetItem(RequestNo.H5SDK_TAG_CRC).SetInt32(crc, 0);
            IHsCommMessage rsp = null;
            try
            {
                rsp = session.SyncCall(msg, 5000);
                // A rejected reply removes the cached page and folder and resets the CRC stored
                // under reqFileName. Here ErrorInfo runs only after both messages are disposed.
                if (!CheckSDK(rsp))
                {
                    if (Directory.Exists(riskTipName))
                    {
                        if (File.Exists(fileName))
                        {
                            File.Delete(fileName);
                            tradeBizUnity.editFileCRC(reqFileName, 0);
                        }
                        Directory.Delete(riskTipName);
                    }
                    if (msg != null)
                    {
                        msg.Dispose();
                    }
                    if (rsp != null)
                    {
                        rsp.Dispose();
                    }
                    ErrorInfo();
                    return "";
                }
            }
            catch
            {
                if (msg != null)
                {
                    msg.Dispose();
                }
                if (rsp != null)
                {
                    rsp.Dispose();
                }
                return "";
            }
            if (msg != null)
            {
                msg.Dispose();
            }
            byte[] result = rsp.GetItem(RequestNo.H5SDK_TAG_ORGINAL_DATA).GetRawData(0);

            if (result.Length == 0)
                return "";

            // The CRC is stored under reqFileName before writing. The write catch below does not
            // reset it.
            int tagCrc = (int)rsp.GetItem(RequestNo.H5SDK_TAG_CRC).GetInt32(0);
            tradeBizUnity.editFileCRC(reqFileName, tagCrc);
            byte[] tagFileName = rsp.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_NAME).GetRawData(0);
            string serverFileName = System.Text.Encoding.GetEncoding("gbk").GetString(tagFileName);
            string[] fileNames = serverFileName.Split('/');
            string file = fileNames[fileNames.Length - 1];

            // The folder is recreated if needed and any old file is deleted. This way the
            // existence check inside the try normally passes and the write runs.
            if (!Directory.Exists(riskTipName))
            {
                Directory.CreateDirectory(riskTipName);
            }
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }


            FileStream fs = null;
            StreamWriter sw = null;

            try
            {
                if (!File.Exists(fileName))
                {
                    // The payload bytes are written unchanged through the FileStream.
                    fs = new FileStream(fileName, FileMode.Create);
                    sw = new StreamWriter(fs, System.Text.Encoding.GetEncoding("GBK"));

                    fs.Write(result, 0, result.Length);
                    sw.Flush();
                    sw.Close();
                    fs.Close();
                }
            }
            catch
            {
                if (sw != null)
                {
                    sw.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
                return "";
            }
            finally
            {
                if (rsp != null)
                {
                    rsp.Dispose();
                }
            }
            return fileName;
        }

        /// <summary>
        /// 获取市场行情类型
        /// </summary>
        /// <param name="fileType">请求文件格式</param>
        /// <param name="reqFileName">请求文件名</param>
        /// <param name="length">请求文件长度</param>
        /// <param name="crc">CRC校验</param>
        public static string getMarketTypeFile(uint fileType, string reqFileName, uint length, uint crc)
        {
            // The local path is reqFileName placed directly under the root directory. If the name
            // contains separators and the subfolder does not exist, FileStream throws and the
            // catch returns the empty string.
            string fileName = tradeBizUnity.rootDirectory + "\\" + reqFileName;

            IHsCommMessage msg = null;
            msg = session.CreateMessage(RequestNo.BIZ_H5PROTO,
                            RequestNo.H5SDK_MSG_FILE, RequestNo.REQUEST);
            // The request carries the file type, the GBK-encoded name and the caller's length. No
            // CRC item is set.
            msg.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_TYPE).SetInt32(fileType, 0);
            byte[] byteName = System.Text.Encoding.GetEncoding("gbk").GetBytes(reqFileName);
            msg.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_NAME).SetRawData(byteName, 0);
            msg.GetItem(RequestNo.H5SDK_TAG_FILE_LENGTH).SetInt32(length, 0);
            IHsCommMessage rsp = null;
            try
            {
                rsp = session.SyncCall(msg, 5000);
                // A rejected reply leaves any cached file and the stored CRC untouched and returns
                // the empty string.
                if (!CheckSDK(rsp))
                {
                    if (msg != null)
                    {
                        msg.Dispose();
                    }
                    if (rsp != null)
                    {
                        rsp.Dispose();
                    }
                    ErrorInfo();
                    return "";
                }
            }
            catch
            {
                if (msg != null)
                {
                    msg.Dispose();
                }
                if (rsp != null)
                {
                    rsp.Dispose();
                }
                return "";
            }
            if (msg != null)
            {
                msg.Dispose();
            }
            byte[] result = rsp.GetItem(RequestNo.H5SDK_TAG_ORGINAL_DATA).GetRawData(0);

            if (result.Length == 0)
                return "";

            // The returned CRC is stored under reqFileName before the existing file is replaced.
            int tagCrc = (int)rsp.GetItem(RequestNo.H5SDK_TAG_CRC).GetInt32(0);
            tradeBizUnity.editFileCRC(reqFileName, tagCrc);
            byte[] tagFileName = rsp.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_NAME).GetRawData(0);
            string serverFileName = System.Text.Encoding.GetEncoding("gbk").GetString(tagFileName);
            string[] fileNames = serverFileName.Split('/');
            string file = fileNames[fileNames.Length - 1];


            // The old file is removed first, so the existence check inside the try normally lets
            // the write proceed.
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }


            FileStream fs = null;
            StreamWriter sw = null;

            try
            {
                if (!File.Exists(fileName))
                {
                    fs = new FileStream(fileName, FileMode.Create);
                    sw = new StreamWriter(fs, System.Text.Encoding.GetEncoding("GBK"));

                    fs.Write(result, 0, result.Length);
                    sw.Flush();
                    sw.Close();
                    fs.Close();
                }
            }
            catch
            {
                if (sw != null)
                {
                    sw.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
                return "";
            }
            finally
            {
                if (rsp != null)
                {
                    rsp.Dispose();
                }
            }
            return fileName;
        }

        /// <summary>
        /// 获取软件产品授权码
        /// </summary>
        /// <param name="fileType">请求文件格式</param>
        /// <param name="reqFileName">请求文件名</param>
        /// <param name="length">请求文件长度</param>
        /// <param name="crc">CRC校验</param>
        public static string getLicenseNoFile(uint fileType, string reqFileName, uint length, uint crc)
        {
            IHsCommMessage msg = null;
            msg = session.CreateMessage(RequestNo.BIZ_H5PROTO,
                            RequestNo.H5SDK_MSG_FILE, RequestNo.REQUEST);
            msg.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_TYPE).SetInt32(fileType, 0);
            byte[] byteName = System.Text.Encoding.GetEncoding("gbk").GetBytes(reqFileName);
            msg.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_NAME).SetRawData(byteName, 0);
            // The crc parameter is not used, and the result is not cached to disk. The GBK-decoded
            // payload is returned directly. Because rsp is not disposed on the success path, only
            // the failure paths release it.
            msg.GetItem(RequestNo.H5SDK_TAG_FILE_LENGTH).SetInt32(length, 0);
            IHsCommMessage rsp = null;
            try
            {
                rsp = session.SyncCall(msg, 5000);
                if (!CheckSDK(rsp))
                {
                    if (msg != null)
                    {
                        msg.Dispose();
                    }
                    if (rsp != null)
                    {
                        rsp.Dispose();
                    }
                    ErrorInfo();
                    return "";
                }
            }
            catch
            {
                if (msg != null)
                {
                    msg.Dispose();
                }
                if (rsp != null)
                {
                    rsp.Dispose();
                }
                return "";
            }
            if (msg != null)
            {
                msg.Dispose();
            }
            byte[] result = rsp.GetItem(RequestNo.H5SDK_TAG_ORGINAL_DATA).GetRawData(0);

            // An empty payload returns the empty string, the same value returned for a rejected
            // reply or an exception.
            if (result.Length == 0)
                return "";

            // The payload is decoded as GBK and returned as text instead of being written to disk.
            string data = System.Text.Encoding.GetEncoding("gbk").GetString(result);

            return data;
        }

        /// <summary>
        /// 获取欢迎首页F10文件
        /// </summary>
        /// <param name="fileType">请求文件格式</param>
        /// <param name="reqFileName">请求文件名</param>
        /// <param name="length">请求文件长度</param>
        /// <param name="crc">CRC校验</param>
        public static string getWelcomeFileByte(uint fileType, string reqFileName, uint length, uint crc)
        {
            // reqFileName is appended to the welcome folder. A name containing subfolders
            // therefore maps to nested local folders, which are created below from the directory
            // part of this path.
            string fileName = tradeBizUnity.rootDirectory + "\\" + welcomeFileSavePath + "\\" + reqFileName;
            IHsCommMessage msg = null;
            msg = session.CreateMessage(RequestNo.BIZ_H5PROTO,
                            RequestNo.H5SDK_MSG_FILE, RequestNo.REQUEST);
            msg.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_TYPE).SetInt32(fileType, 0);
            byte[] byteName = System.Text.Encoding.GetEncoding("gbk").GetBytes(reqFileName);
            msg.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_NAME).SetRawData(byteName, 0);
            msg.GetItem(RequestNo.H5SDK_TAG_FILE_LENGTH).SetInt32(length, 0);
            msg.GetItem(RequestNo.H5SDK_TAG_CRC).SetInt32(crc, 0);
            IHsCommMessage rsp = null;
            try
            {
                rsp = session.SyncCall(msg, 5000);
                // A rejected reply deletes the local page and resets its CRC under reqFileName,
                // then returns the empty string, as exceptions do.
                if (!CheckSDK(rsp))
                {
                    ErrorInfo();
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                        tradeBizUnity.editFileCRC(reqFileName, 0);
                    }
                    if (msg != null)
                    {
                        msg.Dispose();
                    }
                    if (rsp != null)
                    {
                        rsp.Dispose();
                    }
                    return "";
                }
            }
            catch
            {
                if (msg != null)
                {
                    msg.Dispose();
                }
                if (rsp != null)
                {
                    rsp.Dispose();
                }
                return "";
            }
            if (msg != null)
            {
                msg.Dispose();
            }
            byte[] result = rsp.GetItem(RequestNo.H5SDK_TAG_ORGINAL_DATA).GetRawData(0);

            if (result.Length == 0)
                return "";

            // The CRC is read here but stored only after the write block finishes. A failed write
            // therefore keeps the previously stored CRC.
            int tagCrc = (int)rsp.GetItem(RequestNo.H5SDK_TAG_CRC).GetInt32(0);
            byte[] tagFileName = rsp.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_NAME).GetRawData(0);
            string serverFileName = System.Text.Encoding.GetEncoding("gbk").GetString(tagFileName);
            string[] fileNames = serverFileName.Split('/');
            string file = fileNames[fileNames.Length - 1];

            // Directory.CreateDirectory creates every missing level of the target's parent folder,
            // so deep request names work.
            string newcontentPath = Path.GetDirectoryName(fileName);
            if (!Directory.Exists(newcontentPath))
            {
                Directory.CreateDirectory(newcontentPath);
            }
            //首页历史文件存储目录
            string welcomeHispath = tradeBizUnity.rootDirectory + "\\" + welcomeFileSavePath + "\\" + "history" + "\\";
            if (!Directory.Exists(welcomeHispath))
            {
                Directory.CreateDirectory(welcomeHispath);
            }
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }


            FileStream fs = null;
            StreamWriter sw = null;

            try
            {
                if (!File.Exists(fileName))
                {
                    fs = new FileStream(fileName, FileMode.Create);
                    sw = new StreamWriter(fs, System.Text.Encoding.GetEncoding("GBK"));

                    fs.Write(result, 0, result.Length);
                    sw.Flush();
                    sw.Close();
                    fs.Close();
                }
            }
            catch
            {
                if (sw != null)
                {
                    sw.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
                return "";
            }
            finally
            {
                if (rsp != null)
                {
                    rsp.Dispose();
                }

            }
            // Reached only when the write block completed without an exception, so the stored CRC
            // matches a file that was actually written.
            tradeBizUnity.editFileCRC(reqFileName, tagCrc);
            return fileName;
        }

        /// <summary>
        /// 获取公告咨询文件内容
        /// </summary>
        /// <param name="fileType">请求文件格式</param>
        /// <param name="reqFileName">请求文件名</param>
        /// <param name="length">请求文件长度</param>
        /// <param name="crc">CRC校验</param>
        public static string getInfoFileByte(uint fileType, string reqFileName, uint length, uint crc)
        {
            // Only the last '/' segment of reqFileName names the local file. A request for
            // news/abc.txt is saved as abc.txt in infoSavePath, so two requests with the same last
            // segment share one local file.
            string[] fileNamesSplit = reqFileName.Split('/');
            string fileName = tradeBizUnity.rootDirectory + "\\" + infoSavePath + "\\" + fileNamesSplit[fileNamesSplit.Length - 1];
            IHsCommMessage msg = null;
            msg = session.CreateMessage(RequestNo.BIZ_H5PROTO,
                            RequestNo.H5SDK_MSG_FILE, RequestNo.REQUEST);
            msg.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_TYPE).SetInt32(fileType, 0);
            byte[] byteName = System.Text.Encoding.GetEncoding("gbk").GetBytes(reqFileName);
            msg.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_NAME).SetRawData(byteName, 0);
            msg.GetItem(RequestNo.H5SDK_TAG_FILE_LENGTH).SetInt32(length, 0);
            msg.GetItem(RequestNo.H5SDK_TAG_CRC).SetInt32(crc, 0);
            IHsCommMessage rsp = null;
            try
            {
                rsp = session.SyncCall(msg, 5000);
                // A rejected reply deletes the local copy and resets the CRC stored under the full
                // reqFileName.
                if (!CheckSDK(rsp))
                {
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                        tradeBizUnity.editFileCRC(reqFileName, 0);
                    }
                    ErrorInfo();
                    // On this failure path "none" is returned. An exception returns null, and
                    // empty data returns "". That gives three distinct failure values.
                    if (msg != null)
                    {
                        msg.Dispose();
                    }
                    if (rsp != null)
                    {
                        rsp.Dispose();
                    }
                    return "none";
                }
            }
            catch
            {
                if (msg != null)
                {
                    msg.Dispose();
                }
                if (rsp != null)
                {
                    rsp.Dispose();
                }
                return null;
            }
            if (msg != null)
            {
                msg.Dispose();
            }
            byte[] result = rsp.GetItem(RequestNo.H5SDK_TAG_ORGINAL_DATA).GetRawData(0);

            if (result.Length == 0)
                return "";

            // The CRC is keyed by the full request name, while the file on disk uses only its last
            // segment.
            int tagCrc = (int)rsp.GetItem(RequestNo.H5SDK_TAG_CRC).GetInt32(0);
            tradeBizUnity.editFileCRC(reqFileName, tagCrc);
            byte[] tagFileName = rsp.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_NAME).GetRawData(0);
            string serverFileName = System.Text.Encoding.GetEncoding("gbk").GetString(tagFileName);


            // The folder is recreated if needed, and the old file is deleted so the write below
            // runs.
            string infoPath = tradeBizUnity.rootDirectory + "\\" + infoSavePath + "\\";
            if (!Directory.Exists(infoPath))
            {
                Directory.CreateDirectory(infoPath);
            }
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }


            FileStream fs = null;
            StreamWriter sw = null;

            try
            {
                if (!File.Exists(fileName))
                {
                    fs = new FileStream(fileName, FileMode.Create);
                    sw = new StreamWriter(fs, System.Text.Encoding.GetEncoding("GBK"));

                    fs.Write(result, 0, result.Length);
                    sw.Flush();
                    sw.Close();
                    fs.Close();
                }
            }
            catch
            {
                if (sw != null)
                {
                    sw.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
                return "";
            }
            finally
            {
                if (rsp != null)
                {
                    rsp.Dispose();
                }
            }


            return fileName;
        }

        /// <summary>
        /// 获取H5平台时间，取出供接口行情和黄金行情错开的时间，用于控制地球仪的显示时间
        /// </summary>
        /// <returns></returns>
        public static decimal getSeversTime()
        {
            // Requests server information with a timeout argument of 2500. A rejected reply or an
            // exception returns 0.
            IHsCommMessage msg = null;
            msg = session.CreateMessage(RequestNo.BIZ_H5PROTO,
                            RequestNo.H5SDK_SERVER_INFO, RequestNo.REQUEST);

            IHsCommMessage rsp = null;
            try
            {
                rsp = session.SyncCall(msg, 2500);
                if (!CheckSDK(rsp))
                {
                    ErrorInfo();
                    if (msg != null)
                    {
                        msg.Dispose();
                    }
                    if (rsp != null)
                    {
                        rsp.Dispose();
                    }
                    return 0.000M;
                }
            }
            catch
            {
                if (msg != null)
                {
                    msg.Dispose();
                }
                if (rsp != null)
                {
                    rsp.Dispose();
                }
                return 0.000M;
            }
            decimal otherTime;
            otherTime = 0;
            // With no finance group, or a group with no records, the server time item is used
            // directly.
            IGroup finGroup = rsp.GetGroup(RequestNo.H5SDK_TAG_FINANCE_GRP);
            bool flag = false;//当为false时，表示没有取到时间
            if (finGroup == null || finGroup.RecordCount <= 0)
            {
                otherTime = rsp.GetItem(RequestNo.H5SDK_TAG_SERVER_TIME).GetInt64(0);
                flag = true;

            }
            else
            {

                // The first record whose market identifier equals MarketType selects the
                // business-time item. That item is read from the response itself, not from the
                // record, and divided by 1000 using long integer division. For example, 1234567
                // becomes 1234.
                for (int i = 0; i < finGroup.RecordCount; i++)
                {
                    string type = finGroup.GetRecord(i).GetItem(RequestNo.H5SDK_TAG_FINANCE_MIC).GetString(0);
                    if (type.Equals(MarketType))
                    {
                        otherTime = rsp.GetItem(RequestNo.H5SDK_TAG_BUSINESS_TIME).GetInt64(0) / 1000;
                        //取不到业务时间时，改用服务器时间
                        if (otherTime > 0) flag = true;
                        break;
                    }

                }

            }

            // flag stays false when no record matches or the divided business time is 0 or less.
            // In that case the server time is returned without any division.
            if (!flag)
            {
                otherTime = rsp.GetItem(RequestNo.H5SDK_TAG_SERVER_TIME).GetInt64(0);
            }


            // Both messages are disposed only on this success path. The failure paths above
            // dispose them before returning 0.
            if (msg != null)
            {
                msg.Dispose();
            }
            if (rsp != null)
            {
                rsp.Dispose();
            }
            return otherTime;

        }

    }
}
