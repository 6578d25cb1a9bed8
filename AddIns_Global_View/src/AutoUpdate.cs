/*
 * Checks whether the program needs an update, works out which local files differ from the server's
 * list, and picks how the update is run. JudgeVersion reads the local and downloaded version XML
 * files into the shared UpdateData collections. GetContent or GetContent1 then builds the prompt
 * text from those collections. StartUpdate compares the last local and server version strings;
 * depending on which part differs it calls GetFilelist, which fills UpdateData.Upfilelist,
 * FileSize and AllSize from the downloaded manifest, and then shows UpdateForm or downloads
 * silently. CreateXml writes that manifest format from a local folder tree, and blockQuote is a
 * small record whose instances are equal when their flag strings are equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

using System.IO;
using System.Xml;
using System.Collections;
using System.Windows.Forms;
using System.Security.Cryptography;
using Alnonex.Framework.Communication;

namespace AddIns_Global_View
{
    /// <summary>
    /// 提示升级信息
    /// </summary>
    public class AutoUpdate
    {
        
        /// <summary>
        /// Holds the directory paths that GetDirs collects and that CreateXml then scans. Nothing
        /// shown clears it, so each CreateXml call adds to the entries that are already there.
        /// </summary>
        ArrayList dirs = new ArrayList();
        #region public method

        /// <summary>
        /// 版本比较判断是否需要更新
        /// </summary>
        public bool JudgeVersion()
        {
            // Returns true when no update is needed and false when the last server version is
            // numerically higher than the last local one. Both files are parsed in separate try
            // blocks, so a failure in the first still lets the second run, and the lists may then
            // be only partly filled.
            try
            {
                // The six shared collections are cleared so a repeated call starts empty. They
                // must already exist, because a null collection skips its clear here and then
                // fails at its first Add.
                if (UpdateData.Contentinfo != null && UpdateData.Contentinfo.Count > 0)
                {
                    UpdateData.Contentinfo.Clear();
                }
                if (UpdateData.Contentinfonew != null && UpdateData.Contentinfonew.Count > 0)
                {
                    UpdateData.Contentinfonew.Clear();
                }
                if (UpdateData.Versioninfonew != null && UpdateData.Versioninfonew.Count > 0)
                {
                    UpdateData.Versioninfonew.Clear();
                }
                if (UpdateData.Versioninfo != null && UpdateData.Versioninfo.Count > 0)
                {
                    UpdateData.Versioninfo.Clear();
                }
                if (UpdateData.currVersion != null && UpdateData.currVersion.Count > 0)
                {
                    UpdateData.currVersion.Clear();
                }
                if (UpdateData.newVersion != null && UpdateData.newVersion.Count > 0)
                {
                    UpdateData.newVersion.Clear();
                }
                XmlDocument xmlDoc = new XmlDocument();
                // With the resolver set to null, DTDs and external entities named in the file are
                // not fetched while it loads.
                xmlDoc.XmlResolver = null;
                // If there is no local version file, the method returns true at once and the
                // server file is never read.
                if (!(File.Exists(UpdateData.UPDATE_VERSIONINFO))) return true;
                xmlDoc.Load(UpdateData.UPDATE_VERSIONINFO);
                // Expected layout is root Update, then child elements, then grandchildren whose
                // attribute values are version strings, then great-grandchildren whose attribute
                // values are content text.
                XmlNode node = xmlDoc.SelectSingleNode("Update");
                XmlNodeList nodeList = node.ChildNodes;
                foreach (XmlNode node1 in nodeList)
                {
                    // The inner walk runs once for each attribute of node1, so a child with two
                    // attributes has its subtree read twice.
                    foreach (XmlAttribute att in node1.Attributes)
                    {
                        XmlElement element1 = (XmlElement)node1;
                        XmlNodeList nodeList1 = element1.ChildNodes;
                        foreach (XmlNode node2 in nodeList1)
                        {
                            foreach (XmlAttribute att1 in node2.Attributes)
                            {
                                // Version strings are kept once each, in document order. Last is
                                // later taken as the newest, so the file must list versions in
                                // ascending order.
                                if (!UpdateData.Versioninfo.Contains(att1.Value))
                                {
                                    UpdateData.Versioninfo.Add(att1.Value);
                                }
                                XmlElement element2 = (XmlElement)node2;
                                XmlNodeList nodeList2 = element2.ChildNodes;
                                foreach (XmlNode node3 in nodeList2)
                                {
                                    foreach (XmlAttribute att2 in node3.Attributes)
                                    {
                                        // Content text is added with no duplicate check.
                                        // currVersion keeps only the first content value seen for
                                        // each version key.
                                        UpdateData.Contentinfo.Add(att2.Value);
                                        if (!(UpdateData.currVersion.Keys.Contains(att1.Value)))
                                        {
                                            UpdateData.currVersion.Add(att1.Value, att2.Value);
                                        }
                                    }
                                }
                            }
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and the method goes on to read the server file.
                H5sdkLog.h5log.WriteLogFile(H5sdkLog.H5Log.Lineinfo + H5sdkLog.GetLineNum() + H5sdkLog.H5Log.Nameinfo + H5sdkLog.GetCurSourceFileName() + ex);
            }


            try
            {
                XmlDocument xmlDoc1 = new XmlDocument();
                xmlDoc1.XmlResolver = null;
                // This is the server's version file, read from UpdateTemp under the working
                // directory.
                xmlDoc1.Load("./UpdateTemp/Versioninfo.xml");
                XmlNode node1 = xmlDoc1.SelectSingleNode("Update");
                XmlNodeList nodeList1 = node1.ChildNodes;
                foreach (XmlNode node2 in nodeList1)
                {
                    foreach (XmlAttribute att in node2.Attributes)
                    {
                        // Attributes of a Soft element are only echoed to the console; they still
                        // have their children walked like any other element.
                        if (node2.Name == "Soft")
                        {
                            Console.WriteLine(att.Value);
                        }
                        XmlElement element1 = (XmlElement)node2;
                        XmlNodeList nodeList2 = element1.ChildNodes;
                        foreach (XmlNode node3 in nodeList2)
                        {
                            foreach (XmlAttribute att1 in node3.Attributes)
                            {

                                Console.WriteLine(att1.Value);

                                // Versioninfonew keeps document order without duplicates.
                                // GetContent reads Contentinfonew by the same index, so the file
                                // needs exactly one content attribute per version for the two
                                // lists to stay aligned.
                                if (!UpdateData.Versioninfonew.Contains(att1.Value))
                                {
                                    UpdateData.Versioninfonew.Add(att1.Value);
                                }
                                XmlElement element2 = (XmlElement)node3;
                                XmlNodeList nodeList3 = element2.ChildNodes;
                                foreach (XmlNode node4 in nodeList3)
                                {
                                    foreach (XmlAttribute att2 in node4.Attributes)
                                    {
                                        Console.WriteLine(att2.Value);
                                        UpdateData.Contentinfonew.Add(att2.Value);
                                        if (!(UpdateData.newVersion.Keys.Contains(att1.Value)))
                                        {
                                            UpdateData.newVersion.Add(att1.Value, att2.Value);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure here is logged. If nothing was read, the check below returns true.
                H5sdkLog.h5log.WriteLogFile(H5sdkLog.H5Log.Lineinfo + H5sdkLog.GetLineNum() + H5sdkLog.H5Log.Nameinfo + H5sdkLog.GetCurSourceFileName() + ex);
            }
            // No server versions means there is nothing to compare, so no update is reported.
            if (UpdateData.Versioninfonew.Count == 0) return true;
            // From here on Versioninfo must hold at least one entry, because Last throws
            // InvalidOperationException on an empty sequence.
            string str = "当前更新版本：" + UpdateData.Versioninfo.Last<string>();
            GlobalData.WriteLogToFile(str);
            string str1 = "服务器最新版本：" + UpdateData.Versioninfonew.Last<string>();
            GlobalData.WriteLogToFile(str1);

            string[] shifouversions = UpdateData.Versioninfo.Last<string>().Split('.');
            string[] zuixinversions = UpdateData.Versioninfonew.Last<string>().Split('.');
            if (shifouversions.Count() > 0 && zuixinversions.Count() > 0)
            {
                // A higher first part on the server means an update is needed, whatever the later
                // parts are.
                if (Int32.Parse(zuixinversions[0]) > Int32.Parse(shifouversions[0]))
                {
                    return false;
                }
                else if (Int32.Parse(zuixinversions[0]) == Int32.Parse(shifouversions[0]))
                {
                    if (Int32.Parse(zuixinversions[1]) > Int32.Parse(shifouversions[1]))
                    {
                        return false;
                    }
                    else if (Int32.Parse(zuixinversions[1]) == Int32.Parse(shifouversions[1]))
                    {
                        if (Int32.Parse(zuixinversions[2]) > Int32.Parse(shifouversions[2]))
                        {
                            return false;
                        }
                        else
                        {
                            // Once the first two parts are equal and the server's third part is
                            // not higher, the fourth parts decide the result.
                            if (Int32.Parse(zuixinversions[3]) > Int32.Parse(shifouversions[3])) return false;
                            else return true;
                        }

                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// 创建临时文件夹
        /// </summary>
        public void CreatDir()
        {
            // Creates the Temp folder under UpdateData.CurrPath when it is missing.
            if (!Directory.Exists(UpdateData.CurrPath + "\\Temp"))
            {
                DirectoryInfo di = Directory.CreateDirectory(UpdateData.CurrPath + "\\Temp");
            }
        }
        /// <summary>
        /// 描述：获得文件列表
        /// </summary>
        public void GetFilelist()
        {
            // Any exception ends the whole scan. Items that were already added stay in Upfilelist,
            // FileSize and AllSize, which are also never cleared here and so build up over
            // repeated calls.
            try
            {
                string str = "";
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // Reads the manifest downloaded into UpdateTemp, laid out as a root element, its
                // child elements, and under those ITEM elements with Name, Src, Size and Md5, as
                // CreateXml writes them.
                doc.Load(".\\\\UpdateTemp\\\\AutoUpdate.xml");
                XmlElement roomXmlElement = doc.DocumentElement;
                foreach (XmlElement tmpXmlElement in roomXmlElement)
                {
                    XmlNodeList tmpXmlNodeList = tmpXmlElement.ChildNodes;
                    foreach (XmlElement item in tmpXmlNodeList)
                    {
                        Console.WriteLine(item.Attributes["Name"].Value);
                        Console.WriteLine(item.Attributes["Src"].Value);
                        // A Src of exactly ".\" is joined to the name directly, and any other Src
                        // gets a separator. For example, Src ".\plugins" with Name "a.dll" gives
                        // ".\plugins\a.dll", and Src ".\" gives ".\a.dll".
                        string entryPath = item.Attributes["Src"].Value != (".\\")
                            ? item.Attributes["Src"].Value + "\\" + item.Attributes["Name"].Value
                            : item.Attributes["Src"].Value + item.Attributes["Name"].Value;
                        // Entries whose path resolves outside the working directory, or that
                        // contain a ".." part, are skipped before any file is opened or listed.
                        if (!IsInsideCurrentFolder(entryPath))
                        {
                            continue;
                        }
                        string filepath = "";
                        if (File.Exists(item.Attributes["Src"].Value + "\\" + item.Attributes["Name"].Value))
                        {
                            filepath = item.Attributes["Src"].Value + "\\" + item.Attributes["Name"].Value;
                            string FileValue = System.IO.Path.GetFileName(item.Attributes["Name"].Value);
                            // The local copy is opened read-only with FileShare.ReadWrite, so a
                            // file that another process has open for writing can still be hashed.
                            FileStream file = new FileStream(item.Attributes["Src"].Value + "\\" + FileValue, FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                            filepath = item.Attributes["Src"].Value + "\\" + FileValue;
                            MD5 md5 = new MD5CryptoServiceProvider();
                            byte[] retVal = md5.ComputeHash(file);
                            file.Close();
                            StringBuilder sb = new StringBuilder();

                            // Each byte becomes two lowercase hex digits, which gives a
                            // 32-character MD5 string.
                            for (int i = 0; i < retVal.Length; i++)
                            {
                                sb.Append(retVal[i].ToString("x2"));
                            }
                            // The comparison is ordinal and case-sensitive, so the manifest's Md5
                            // must be in the same lowercase hex that CreateXml writes. Only a
                            // mismatch puts the file in the list.
                            if (item.Attributes["Md5"].Value != Convert.ToString(sb))
                            {
                                
                                if (item.Attributes["Src"].Value != (".\\"))
                                {
                                    // List entries take the form ".\dir\name" or ".\name".
                                    // StartUpdate's silent path removes the first two characters
                                    // to get the relative path used for download.
                                    UpdateData.Upfilelist.Add(item.Attributes["Src"].Value + "\\" + item.Attributes["Name"].Value);
                                    UpdateData.FileSize.Add(item.Attributes["Size"].Value);
                                    // AllSize adds the manifest's Size, not the local file size. A
                                    // Size that is not numeric throws here and ends the scan.
                                    UpdateData.AllSize += Convert.ToInt64(item.Attributes["Size"].Value);
                                    str = "文件名" + item.Attributes["Name"].Value + "MD5码：" + item.Attributes["Md5"].Value + "本地MD5" + sb;
                                    GlobalData.WriteLogToFile(str);
                                    
                                }
                                else
                                {
                                    UpdateData.Upfilelist.Add(item.Attributes["Src"].Value + item.Attributes["Name"].Value);
                                    UpdateData.FileSize.Add(item.Attributes["Size"].Value);
                                    UpdateData.AllSize += Convert.ToInt64(item.Attributes["Size"].Value);
                                    str = "文件名" + item.Attributes["Name"].Value + "MD5码：" + item.Attributes["Md5"].Value + "本地MD5" + sb;
                                    GlobalData.WriteLogToFile(str);
                                    
                                }

                            }
                        }
                        else
                        {
                            // A file that is missing locally is always listed, because there is no
                            // hash to compare.
                            if (item.Attributes["Src"].Value != (".\\"))
                            {
                                UpdateData.Upfilelist.Add(item.Attributes["Src"].Value + "\\" + item.Attributes["Name"].Value);
                                UpdateData.FileSize.Add(item.Attributes["Size"].Value);
                                UpdateData.AllSize += Convert.ToInt64(item.Attributes["Size"].Value);
                                str = "文件名" + item.Attributes["Name"].Value + "新增加文件";
                                GlobalData.WriteLogToFile(str);
                                
                            }
                            else
                            {
                                UpdateData.Upfilelist.Add(item.Attributes["Src"].Value + item.Attributes["Name"].Value);
                                UpdateData.FileSize.Add(item.Attributes["Size"].Value);
                                UpdateData.AllSize += Convert.ToInt64(item.Attributes["Size"].Value);
                                str = "文件名" + item.Attributes["Name"].Value + "新增加文件";
                                GlobalData.WriteLogToFile(str);
                                
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the line, the source name and the exception; the lists keep whatever was
                // added before the failure.
                int LIne = H5sdkLog.GetLineNum();
                string FileName = H5sdkLog.GetCurSourceFileName();
                H5sdkLog.h5log.WriteLogFile(H5sdkLog.H5Log.Lineinfo + LIne + H5sdkLog.H5Log.Nameinfo + FileName + ex);
            }


        }
        /// <summary>
        /// 判断更新列表中的路径是否位于程序目录之内
        /// </summary>
        private static bool IsInsideCurrentFolder(string entryPath)
        {
            // Returns true only when the full path falls under the current working directory and
            // no segment after the first two characters is "..". Any exception, such as one for
            // invalid path characters, yields false.
            try
            {
                // Paths shorter than two characters are rejected, because the segment check below
                // skips a two-character prefix such as ".\".
                if (string.IsNullOrEmpty(entryPath) || entryPath.Length < 2) return false;
                // The base path always ends with one separator, so a working directory of C:\app
                // does not accept C:\app2\x.dll through a bare prefix match.
                string basePath = Path.GetFullPath(".").TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                if (!Path.GetFullPath(entryPath).StartsWith(basePath, StringComparison.OrdinalIgnoreCase)) return false;
                // A ".." segment is rejected even when the full path still resolves inside the
                // base, for example ".\a\..\b.dll".
                foreach (string part in entryPath.Substring(2).Split('\\', '/'))
                {
                    if (part.Trim() == "..") return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 需求创建Xml文件
        /// </summary>
        public void CreateXml(string Currpath)
        {
            // Builds a manifest with one ITEM per dll, exe, config, xml, png, ico or ini file in
            // the subfolders of Currpath and in the working directory, then saves it as
            // AutoUpdate.xml in the working directory.
            XmlDocument xmlDoc = new XmlDocument();
            // Writes an XML 1.0 declaration with standalone="yes" and an empty encoding argument,
            // which leaves the encoding attribute out.
            XmlDeclaration dec = xmlDoc.CreateXmlDeclaration("1.0", "", "yes");
            XmlNode root = xmlDoc.CreateElement("rootNodeName");   //创建根节点 
            xmlDoc.AppendChild(dec);
            XmlElement xmlelem = xmlDoc.CreateElement("Update");       //创建根下一层的节点 
            xmlDoc.AppendChild(xmlelem);
            XmlNode node = xmlDoc.CreateElement("UpdateList");
            // GetDirs adds every subfolder of Currpath, in depth-first order, and ".\" is added
            // last. Src is written exactly as these paths come back, so a Currpath of ".\" gives
            // entries like ".\plugins", the form that GetFilelist and IsInsideCurrentFolder
            // expect.
            GetDirs(Currpath);     
            dirs.Add(".\\");
            foreach (string dirName in dirs)
            {
                /* 
                 * 检查当前文件夹是否存在 
                 */
                DirectoryInfo d = new DirectoryInfo(dirName);

                /* 
                 * 添加文件信息 
                 */
                foreach (FileInfo f in d.GetFiles("*.dll"))
                {

                    // Each file has its own try, so a file that cannot be opened is logged and
                    // left out while the others are still listed.
                    try
                    {
                        XmlElement childElement = xmlDoc.CreateElement("ITEM");
                        string FileValue = System.IO.Path.GetFileName(f.FullName);
                        // f.FullName is used only for its file name. The file is reopened through
                        // a path built from dirName.
                        FileStream file = new FileStream(dirName + ".\\" + FileValue, FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                        // Size records the byte length before hashing, and the hash is written as
                        // lowercase hex to match GetFilelist's comparison.
                        Int64 filelength = file.Length;
                        MD5 md5 = new MD5CryptoServiceProvider();
                        byte[] retVal = md5.ComputeHash(file);
                        file.Close();
                        StringBuilder sb = new StringBuilder();

                        for (int i = 0; i < retVal.Length; i++)
                        {
                            sb.Append(retVal[i].ToString("x2"));
                        }
                        childElement.SetAttribute("Name", FileValue);
                        childElement.SetAttribute("Size", Convert.ToString(filelength));
                        childElement.SetAttribute("Src", dirName);
                        childElement.SetAttribute("Md5", Convert.ToString(sb));
                        node.AppendChild(childElement);
                    }
                    catch (Exception ex)
                    {
                        int LIne = H5sdkLog.GetLineNum();
                        string FileName = H5sdkLog.GetCurSourceFileName();
                        H5sdkLog.h5log.WriteLogFile(H5sdkLog.H5Log.Lineinfo + LIne + H5sdkLog.H5Log.Nameinfo + FileName + ex);
                    }

                }
                // Executables get the same size, hash and attribute steps as the dll files above.
                foreach (FileInfo f in d.GetFiles("*.exe"))
                {
                    try
                    {
                        XmlElement childElement = xmlDoc.CreateElement("ITEM");
                        string FileValue = System.IO.Path.GetFileName(f.FullName);
                        FileStream file = new FileStream(dirName + ".\\" + FileValue, FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                        Int64 filelength = file.Length;
                        MD5 md5 = new MD5CryptoServiceProvider();
                        byte[] retVal = md5.ComputeHash(file);
                        file.Close();
                        StringBuilder sb = new StringBuilder();

                        for (int i = 0; i < retVal.Length; i++)
                        {
                            sb.Append(retVal[i].ToString("x2"));
                        }
                        childElement.SetAttribute("Name", FileValue);
                        childElement.SetAttribute("Size", Convert.ToString(filelength));
                        childElement.SetAttribute("Src", dirName);
                        childElement.SetAttribute("Md5", Convert.ToString(sb));
                        node.AppendChild(childElement);

                    }
                    catch (Exception ex)
                    {
                        int LIne = H5sdkLog.GetLineNum();
                        string FileName = H5sdkLog.GetCurSourceFileName();
                        H5sdkLog.h5log.WriteLogFile(H5sdkLog.H5Log.Lineinfo + LIne + H5sdkLog.H5Log.Nameinfo + FileName + ex);
                    }
                }

                // Config files are listed the same way.
                foreach (FileInfo f in d.GetFiles("*.config"))
                {
                    try
                    {
                        XmlElement childElement = xmlDoc.CreateElement("ITEM");
                        string FileValue = System.IO.Path.GetFileName(f.FullName);
                        FileStream file = new FileStream(dirName + ".\\" + FileValue, FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                        Int64 filelength = file.Length;
                        MD5 md5 = new MD5CryptoServiceProvider();
                        byte[] retVal = md5.ComputeHash(file);
                        file.Close();
                        StringBuilder sb = new StringBuilder();

                        for (int i = 0; i < retVal.Length; i++)
                        {
                            sb.Append(retVal[i].ToString("x2"));
                        }
                        childElement.SetAttribute("Name", FileValue);
                        childElement.SetAttribute("Size", Convert.ToString(filelength));
                        childElement.SetAttribute("Src", dirName);
                        childElement.SetAttribute("Md5", Convert.ToString(sb));
                        node.AppendChild(childElement);

                    }
                    catch (Exception ex)
                    {
                        int LIne = H5sdkLog.GetLineNum();
                        string FileName = H5sdkLog.GetCurSourceFileName();
                        H5sdkLog.h5log.WriteLogFile(H5sdkLog.H5Log.Lineinfo + LIne + H5sdkLog.H5Log.Nameinfo + FileName + ex);
                    }
                }
                // XML files are listed the same way. Since scanning happens before the save below,
                // an AutoUpdate.xml that is already in the working directory is listed with its
                // old content and hash.
                foreach (FileInfo f in d.GetFiles("*.xml"))
                {

                    try
                    {
                        XmlElement childElement = xmlDoc.CreateElement("ITEM");
                        string FileValue = System.IO.Path.GetFileName(f.FullName);
                        FileStream file = new FileStream(dirName + ".\\" + FileValue, FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                        Int64 filelength = file.Length;
                        MD5 md5 = new MD5CryptoServiceProvider();
                        byte[] retVal = md5.ComputeHash(file);
                        file.Close();
                        StringBuilder sb = new StringBuilder();

                        for (int i = 0; i < retVal.Length; i++)
                        {
                            sb.Append(retVal[i].ToString("x2"));
                        }
                        childElement.SetAttribute("Name", FileValue);
                        childElement.SetAttribute("Size", Convert.ToString(filelength));
                        childElement.SetAttribute("Src", dirName);
                        childElement.SetAttribute("Md5", Convert.ToString(sb));
                        node.AppendChild(childElement);
                    }
                    catch (Exception ex)
                    {
                        int LIne = H5sdkLog.GetLineNum();
                        string FileName = H5sdkLog.GetCurSourceFileName();
                        H5sdkLog.h5log.WriteLogFile(H5sdkLog.H5Log.Lineinfo + LIne + H5sdkLog.H5Log.Nameinfo + FileName + ex);
                    }
                }

                // PNG images are listed the same way.
                foreach (FileInfo f in d.GetFiles("*.png"))
                {

                    try
                    {
                        XmlElement childElement = xmlDoc.CreateElement("ITEM");
                        string FileValue = System.IO.Path.GetFileName(f.FullName);
                        FileStream file = new FileStream(dirName + ".\\" + FileValue, FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                        Int64 filelength = file.Length;
                        MD5 md5 = new MD5CryptoServiceProvider();
                        byte[] retVal = md5.ComputeHash(file);
                        file.Close();
                        StringBuilder sb = new StringBuilder();

                        for (int i = 0; i < retVal.Length; i++)
                        {
                            sb.Append(retVal[i].ToString("x2"));
                        }
                        childElement.SetAttribute("Name", FileValue);
                        childElement.SetAttribute("Size", Convert.ToString(filelength));
                        childElement.SetAttribute("Src", dirName);
                        childElement.SetAttribute("Md5", Convert.ToString(sb));
                        node.AppendChild(childElement);
                    }
                    catch (Exception ex)
                    {
                        int LIne = H5sdkLog.GetLineNum();
                        string FileName = H5sdkLog.GetCurSourceFileName();
                        H5sdkLog.h5log.WriteLogFile(H5sdkLog.H5Log.Lineinfo + LIne + H5sdkLog.H5Log.Nameinfo + FileName + ex);
                    }
                }
      
                // Icon files are listed the same way.
                foreach (FileInfo f in d.GetFiles("*.ico"))
                {

                    try
                    {
                        XmlElement childElement = xmlDoc.CreateElement("ITEM");
                        string FileValue = System.IO.Path.GetFileName(f.FullName);
                        FileStream file = new FileStream(dirName + ".\\" + FileValue, FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                        Int64 filelength = file.Length;
                        MD5 md5 = new MD5CryptoServiceProvider();
                        byte[] retVal = md5.ComputeHash(file);
                        file.Close();
                        StringBuilder sb = new StringBuilder();

                        for (int i = 0; i < retVal.Length; i++)
                        {
                            sb.Append(retVal[i].ToString("x2"));
                        }
                        childElement.SetAttribute("Name", FileValue);
                        childElement.SetAttribute("Size", Convert.ToString(filelength));
                        childElement.SetAttribute("Src", dirName);
                        childElement.SetAttribute("Md5", Convert.ToString(sb));
                        node.AppendChild(childElement);
                    }
                    catch (Exception ex)
                    {
                        int LIne = H5sdkLog.GetLineNum();
                        string FileName = H5sdkLog.GetCurSourceFileName();
                        H5sdkLog.h5log.WriteLogFile(H5sdkLog.H5Log.Lineinfo + LIne + H5sdkLog.H5Log.Nameinfo + FileName + ex);
                    }
                }            
                // INI files are listed the same way.
                foreach (FileInfo f in d.GetFiles("*.ini"))
                {

                    try
                    {
                        XmlElement childElement = xmlDoc.CreateElement("ITEM");
                        string FileValue = System.IO.Path.GetFileName(f.FullName);
                        FileStream file = new FileStream(dirName + ".\\" + FileValue, FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                        Int64 filelength = file.Length;
                        MD5 md5 = new MD5CryptoServiceProvider();
                        byte[] retVal = md5.ComputeHash(file);
                        file.Close();
                        StringBuilder sb = new StringBuilder();

                        for (int i = 0; i < retVal.Length; i++)
                        {
                            sb.Append(retVal[i].ToString("x2"));
                        }
                        childElement.SetAttribute("Name", FileValue);
                        childElement.SetAttribute("Size", Convert.ToString(filelength));
                        childElement.SetAttribute("Src", dirName);
                        childElement.SetAttribute("Md5", Convert.ToString(sb));
                        node.AppendChild(childElement);
                    }
                    catch (Exception ex)
                    {
                        int LIne = H5sdkLog.GetLineNum();
                        string FileName = H5sdkLog.GetCurSourceFileName();
                        H5sdkLog.h5log.WriteLogFile(H5sdkLog.H5Log.Lineinfo + LIne + H5sdkLog.H5Log.Nameinfo + FileName + ex);
                    }
                }
            }
            
            // The UpdateList node is attached only after every folder is scanned, so the saved
            // file holds all items under Update/UpdateList.
            xmlelem.AppendChild(node);
            // The save path is relative to the working directory, not to Currpath.
            xmlDoc.Save("AutoUpdate.xml");
        }



        /// <summary>
        /// 描述：生成更新内容
        /// </summary>
        public void GetContent()
        {
            // Builds UpdateData.UpContent from a header with the running product version and then
            // the content of each server version newer than the last local one. On any exception
            // the text is replaced by the last server content only.
            try
            {
                UpdateData.UpContent = "";
                // Version parses ProductVersion and throws when it is not a dotted numeric string,
                // which sends control to the catch.
                Version ver = new Version(Application.ProductVersion);
                string version = Convert.ToString(ver);
                UpdateData.UpContent = version + "版本更新内容：\n";

                for (int i = 0; i < UpdateData.Versioninfonew.Count; i++)
                {
                    int tag = comPareStr(UpdateData.Versioninfonew[i], UpdateData.Versioninfo.Last<string>());
                    // comPareStr also returns -1 for empty or short version strings, so those are
                    // skipped as if they were older.
                    if (tag < 0)
                    {
                        continue;
                    }
                    else if (tag == 0)
                    {
                        // On an equal match at the last index there are no newer versions, so the
                        // last content is added without a trailing newline.
                        if (i < UpdateData.Versioninfonew.Count - 1)
                        {
                            for (int j = (i + 1); j < UpdateData.Versioninfonew.Count; j++)
                            {
                                UpdateData.UpContent += UpdateData.Contentinfonew[j] + "\n";
                            }
                            break;
                        }
                        else
                        {
                            UpdateData.UpContent += UpdateData.Contentinfonew.Last<string>();
                        }
                    }
                    else
                    {
                        // A server version newer than the local one is itself included, so the
                        // loop starts at i rather than at i + 1.
                        if (i < UpdateData.Versioninfonew.Count - 1)
                        {
                            for (int j = i; j < UpdateData.Versioninfonew.Count; j++)
                            {
                                UpdateData.UpContent += UpdateData.Contentinfonew[j] + "\n";
                            }
                            break;
                        }
                        else
                        {
                            UpdateData.UpContent += UpdateData.Contentinfonew.Last<string>();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                H5sdkLog.h5log.WriteLogFile(ex.ToString());
                // The fallback keeps only the newest content and drops the version header.
                UpdateData.UpContent = UpdateData.Contentinfonew.Last<string>();
            }
        }

        private int comPareStr(string str1, string str2)
        {
            // Returns 1 when str1 is higher, 0 when the two are equal and -1 otherwise. It also
            // returns -1 when either string is empty or has fewer than four dot-separated parts.
            int rel = -1;
            if (str1 == "" || str2 == "") return rel;

            string[] str1S = str1.Split('.');
            string[] str2S = str2.Split('.');
            if (str1S.Length < 4 || str2S.Length < 4) return rel;
            rel = getMaxVer(str1S, str2S);

            return rel;
        }
        private int getMaxVer(string[] str1S, string[] str2S)
        {
            int rel = -1;
            if (str1S.Length < 4 || str2S.Length < 4) return rel;

            int str1_n1 = Convert.ToInt32(str1S[0]);
            int str1_n2 = Convert.ToInt32(str1S[1]);
            int str1_n3 = Convert.ToInt32(str1S[2]);
            int str1_n4 = Convert.ToInt32(str1S[3]);
            int str2_n1 = Convert.ToInt32(str2S[0]);
            int str2_n2 = Convert.ToInt32(str2S[1]);
            int str2_n3 = Convert.ToInt32(str2S[2]);
            int str2_n4 = Convert.ToInt32(str2S[3]);
            if (str1_n1 > str2_n1)
            {
                rel = 1;
            }
            else if (str1_n1 == str2_n1)
            {
                if (str1_n2 > str2_n2)
                {
                    rel = 1;
                }
                else if (str1_n2 == str2_n2)
                {
                    if (str1_n3 > str2_n3)
                    {
                        rel = 1;
                    }
                    else if (str1_n3 == str2_n3)
                    {
                        if (str1_n4 > str2_n4)
                        {
                            rel = 1;
                        }
                        else if (str1_n4 == str2_n4)
                        {
                            rel = 0;
                        }
                    }
                }
            }
            return rel;
        }

        public void GetContent1()
        {
            // Adds the newVersion values that come after the key equal to the last local version
            // key, in enumeration order and with no separator. If that key never appears,
            // UpContent stays empty. currVersion must not be empty, or Last throws.
            UpdateData.UpContent = "";
            bool flag = false;
            foreach (KeyValuePair<string, string> item in UpdateData.newVersion)
            {
                if (item.Key == UpdateData.currVersion.Keys.Last<string>())
                {
                    flag = true;
                    continue;
                }
                if (flag)
                {
                    UpdateData.UpContent += item.Value;
                }
            }
        }
        #region 开始更新文件
        /// <summary>
        /// 描述：按版本差异选择强制、选择或无提示更新
        /// </summary>
        public void StartUpdate()
        {
            // The four parts are compared as strings, not numbers, so "1" and "01" count as
            // different. Any difference counts, in either direction. Both versions must have at
            // least four parts, or the indexing below throws.
            string temp1 = Convert.ToString(UpdateData.Versioninfo.Last<string>());
            string[] Currentifos = temp1.Split('.');

            string temp2 = Convert.ToString(UpdateData.Versioninfonew.Last<string>());
            string[] Newinfos = temp2.Split('.');
            // A different first or second part forces the update: OK lists the changed files and
            // shows UpdateForm modally on this thread, and Cancel ends the process with exit code
            // 0.
            if (Currentifos[0] != Newinfos[0] || Currentifos[1] != Newinfos[1])
            {
                if (MessageBox.Show(UpdateData.UpContent, "强制更新提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    this.GetFilelist();
                    this.FroceUpdate();
                }
                else
                {
                    Environment.Exit(0);
                }
            }
            else
            {
                // A different third part offers an optional update. Cancel does nothing, and OK
                // lists the files and then opens UpdateForm on a new thread.
                if (Currentifos[2] != Newinfos[2])
                {
                    //选择式更新
                    if (MessageBox.Show(UpdateData.UpContent, "更新提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        this.GetFilelist();
                        ThreadStart thread = () =>
                        {
                            UpdateForm frm = new UpdateForm();
                            frm.ShowDialog();
                        };
                        // The thread is a foreground thread by default, so the process stays alive
                        // until the form on it closes.
                        new Thread(thread).Start();
                    }
                }
                else
                {
                    // When only the fourth part differs, the update runs without any prompt. When
                    // all four parts match, nothing happens.
                    if (Currentifos[3] != Newinfos[3])
                    {
                        UpdateData.SILENT_FLAG = true;
                        //无提示式更新
                        this.GetFilelist();
                        ThreadStart thread2 =
                        () =>
                        {

                            for (int i = 0; i < UpdateData.Upfilelist.Count; i++)
                            {
                                // Removes the ".\" prefix that GetFilelist puts on every entry, so
                                // ".\plugins\a.dll" becomes "plugins\a.dll", which is then
                                // appended to DOWN_PATH.
                                string file = UpdateData.Upfilelist[i].Substring(2);
                                string downPath = UpdateData.DOWN_PATH + file;
                                GlobalData.SilentDownFile(RequestNo.H5SDK_ENUM_FT_COMMON_FILE, downPath);
                            }
                        };
                        new Thread(thread2).Start();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Goes down into every subfolder first, then copies this folder's files and overwrites any
        /// existing targets. The target folder is "." plus Filepath with its first two path
        /// components removed.
        /// </summary>
        public static void CopyFile(string Filepath)
        {
            //从每个文件夹中拿路径
            List<string> dirlist = Directory.GetDirectories(Filepath).ToList<string>();
            foreach (string path in dirlist)
            {
                CopyFile(path);
            }
            foreach (string file in Directory.GetFiles(Filepath))
            {
                // For example, Filepath ".\UpdateTemp\plugins" gives temp = 1 and templ = 10, so
                // Remove(0, 12) leaves "\plugins" and dirpath becomes ".\plugins".
                int temp = Filepath.IndexOf("\\");
                int templ = Filepath.Substring(temp + 1).IndexOf("\\");
                int tempj = temp + templ;
                string dirpath = ".";
                dirpath = dirpath + Filepath.Remove(0, tempj + 1);

                Console.WriteLine(dirpath);
                if (!Directory.Exists(dirpath))
                {
                    Directory.CreateDirectory(dirpath);
                }

                File.Copy(file, dirpath + "\\" + Path.GetFileName(file), true);

            }


        }


        private void FroceUpdate()
        {
            // Shows UpdateForm modally on the calling thread, so the call blocks until the form
            // closes.
            UpdateForm updateFrm = new UpdateForm(true);
            updateFrm.ShowDialog();
        }

        private void ChoiceUpdate()
        {
            // Shows UpdateForm without the argument, modally on the calling thread.
            UpdateForm updateFrm = new UpdateForm();
            updateFrm.ShowDialog();
        }
        #endregion

        #region
        /// <summary>
        /// Returns bare file names with no folder part: this folder's files first, then each
        /// subfolder's, recursively. The same name in two folders appears twice, and an empty tree
        /// gives an empty list.
        /// </summary>
        public List<string> GetFiles(string path)
        {
            //直接列出所有下级目录
            List<string> dirlist = Directory.GetDirectories(path).ToList<string>();
            List<string> tempList = Directory.GetFiles(path).ToList<string>();
            List<string> link = new List<string>();
            foreach (string file in tempList)
            {
                link.Add(Path.GetFileName(file));
            }
            foreach (string dir in dirlist)
            {
                List<string> templist = GetFiles(dir);
                link.AddRange(templist);
            }
            return link;
        }
        #endregion
        #region 得到dirpath中所有的子文件夹名到一个列表里面
        /// <summary>
        /// 得到dirpath中所有的子文件夹名到一个列表里面 
        /// 这个方法用了递归 
        /// </summary>
        public void GetDirs(string dirPath)
        {
            /* 
            * 若不存在子文件夹，则退出递归 
            */
            if (Directory.GetDirectories(dirPath).Length > 0)
            {
                // Adds each subfolder and then that subfolder's own subfolders in depth-first
                // pre-order. Each path starts with dirPath, as Directory.GetDirectories returns
                // it.
                foreach (string path in Directory.GetDirectories(dirPath))
                {
                    dirs.Add(path);
                    GetDirs(path);
                }
            }

        }
        #endregion
    }

    /// <summary>
    /// 引用文件，缓存一些状态
    /// </summary>
    public class blockQuote
    {
        /// <summary>
        /// 引用的文件，给一个标记
        /// </summary>
        public string flag = "";
        /// <summary>
        /// 引用的文件中的函数或者类型以及对应的代码块
        /// </summary>
        public Dictionary<string, string> codeDic = new Dictionary<string, string>();
        /// <summary>
        /// 根据当前位置的缓存以下查到的代码块
        /// </summary>
        public string showText = "";
        /// <summary>
        /// 查询的代码块的父文本
        /// </summary>
        public string firstCaption = "";
        /// <summary>
        /// Two blockQuote objects are equal when their flag strings are equal; codeDic, showText
        /// and firstCaption are ignored. obj must be a non-null blockQuote, or the cast or the
        /// member access throws.
        /// </summary>
        public override bool Equals(object obj)
        {

            blockQuote tmp = (blockQuote)obj;
            if (flag.Equals(tmp.flag))
                return true;
            else
                return false;
        }
    }
}
