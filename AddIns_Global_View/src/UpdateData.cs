/*
 * Holds the updater's shared settings and scratch state as public static fields. These are folder
 * paths, file names, a silent-download flag, a size total, and lists and dictionaries for the
 * version, content and file entries of the local and remote sides. Nothing here fills or clears
 * them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AddIns_Global_View
{
    public class UpdateData
    {
        public UpdateData() { }//构造函数

        /// <summary>
        /// Built once, when the type is first used, so a later change to GlobalData.UpdatePath is
        /// not seen here.
        /// </summary>
        public static string DOWN_PATH = GlobalData.UpdatePath + @"\";//程序存储的主目录

        public static string TEMP_PATH = @"./UpdateTemp";//存放正常下载更新文件的目录，包括下载文件的子目录

        public static string WTEMP_PATH = GlobalData.UpdatePath;//中间文件存放目录

        public static string JINGMO_PATH = @"./SilentTemp";//存放静默下载更新文件的目录

        public static bool SILENT_FLAG = false;//是否静默下载

        public static string UPDATE_VERSIONINFO = "Versioninfo.xml";//当前版本号的xml文件名称

        public static string UPDATE_EXE = "Updatedemo.exe";//更新程序的名称

        public static string UPDATE_ATTOPUDATE = "AutoUpdate.xml";//自动更新配置文件的名称

        public static string UpContent = "更新内容：\n";

        public static List<string> Versioninfo = new List<string>();               //本地xml文件的内容

        public static List<string> Contentinfo = new List<string>();               //本地xml更新内容

        public static Dictionary<string, string> currVersion = new Dictionary<string, string>();         //本地群的版本号

        public static List<string> Versioninfonew = new List<string>();        //网络上xml文件的内容

        public static List<string> Contentinfonew = new List<string>();       //网络上xml更新内容

        public static Dictionary<string, string> newVersion = new Dictionary<string, string>();          //网络上群的版本号

        /// <summary>
        /// Captured once, when the type initialises, so a later change of working directory is not
        /// reflected.
        /// </summary>
        public static string CurrPath = Environment.CurrentDirectory;//当前用户的程序目录

        public static List<string> Upfilelist = new List<string>();//要更新文件的名称

        public static List<string> FileSize = new List<string>();//与上述文件相对应的文件的大小

        public static long AllSize = 0;//所有文件的总大小

        /// <summary>
        /// 10 × 1024 × 1024 = 10,485,760.
        /// </summary>
        public static uint DOWM_MAX = 1024 * 1024 * 10;
    }
}
