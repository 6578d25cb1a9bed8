/*
 * Lists the files queued in UpdateData.Upfilelist and, once the user starts the update, downloads
 * each one in pieces over GlobalData.updateSession on a separate thread. For each file the thread
 * sends a file request and then blocks on AnswerProcess.downFileEvent. Meanwhile
 * AsynFile_SendSuccess, subscribed to AnswerProcess.AnswerDownFile, appends the answered bytes to
 * the temp file and records the offset and length that the answer reports. The thread asks for the
 * next piece from that offset until the reported length is 0, then resets its state and moves to
 * the next file. The fields fileOffset, fileLenth, AllSavepath, Haddownsize and Curvalue are
 * shared by the thread, the answer handler and the UI updates queued through BeginInvoke. When
 * every file is done, down_Success compares the bytes received with UpdateData.AllSize and shows
 * either the finish dialog or a failure message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Alnonex.H5.SDK;

namespace AddIns_Global_View
{
    /// <summary>
    /// Borderless, top-most form that paints its own frame and title strip in UpdateForm_Paint and
    /// is moved by dragging either the form surface or hsLabel5.
    /// </summary>
    public class UpdateForm : Form
    {

        #region 变量&常量
        /// <summary>
        /// 阴影窗口样式
        /// </summary>
        private const int CS_DropSHADOW = 0x20000;
        /// <summary>
        /// Window-class index for GetClassLong and SetClassLong that selects the class style, the
        /// value a flag such as CS_DropSHADOW is combined into.
        /// </summary>
        private const int GCL_STYLE = (-26);
        /// <summary>
        /// 设定强制升级标志。
        /// 选中时为强制更新,不能取消更新过程
        /// </summary>
        bool forceUpdate = false;
        /// <summary>
        /// Offset reported by the last answer; later piece requests send it back as
        /// H5SDK_TAG_FILE_OFFSET, and Update_Alldata uses it for the current file's rate.
        /// </summary>
        public ulong fileOffset = 0;
        /// <summary>
        /// Byte count of the piece most recently written by AsynFile_SendSuccess.
        /// </summary>
        public uint firstSize = 0;
        /// <summary>
        /// Local temp file of the file being downloaded, under UpdateData.TEMP_PATH with forward
        /// slashes. The download thread sets it before a file's first request, and the answer
        /// handler appends to whatever path it holds when an answer arrives.
        /// </summary>
        public string AllSavepath = "";
        /// <summary>
        /// Acts as the per-file state: -1 means nothing has been requested yet and selects a fresh
        /// request without offset, any other non-zero value means more pieces follow, and 0 ends
        /// the file. It goes back to -1 after each finished file and before a retry.
        /// </summary>
        public int fileLenth = -1;
        /// <summary>
        /// Bytes written across all files. down_Success requires it to equal UpdateData.AllSize
        /// exactly, which is why a retry subtracts the deleted file's size.
        /// </summary>
        public long Haddownsize = 0;  /*已下载*/
        /// <summary>
        /// Whole percent; for example, 512 of 2048 bytes gives 512*100/2048 = 25. It is copied into
        /// prgAllFile, whose Maximum is set to 100.
        /// </summary>
        public long Curvalue = 0;    /*进度条RATE = 已下载/总的文件大小* 100*/

        /// <summary>
        /// Holds the negated cursor position inside the pressed control, taken at MouseDown and
        /// added to the screen cursor on each move.
        /// </summary>
        private Point mouseOff;//鼠标移动位置变量
        /// <summary>
        /// True only between a left-button press and its release on the form or hsLabel5; while it
        /// is set, every mouse move repositions the form.
        /// </summary>
        private bool leftFlag;//标签是否为左键

        /// <summary>
        /// Grid data source. UpdateForm_Load replaces it, and because it is static it is shared by
        /// every UpdateForm instance.
        /// </summary>
        public static DataTable updateDT = new DataTable();

        public delegate int Callinfo(int num);
        #endregion

        #region P/Invoke
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetClassLong(IntPtr hwnd, int nIndex);
        #endregion

        #region 构造函数
        /// <summary>
        /// 供主程序调用的构造函数
        /// </summary>
        public UpdateForm()
        {
            InitializeComponent();
            // Removing before adding keeps this instance's handler subscribed only once; Dispose
            // removes it again.
            AnswerProcess.AnswerDownFile -= AsynFile_SendSuccess;
            AnswerProcess.AnswerDownFile += AsynFile_SendSuccess;
           
            List<string> uploadList = new List<string>();
            string str = "";
            // Each queued path contributes the text after its last backslash, one per line. A path
            // without a backslash shows in full, since LastIndexOf gives -1 and Substring(0) is
            // the whole string.
            for (int i = 0; i < UpdateData.Upfilelist.Count; i++)
            {
                str += UpdateData.Upfilelist[i].Substring(UpdateData.Upfilelist[i].LastIndexOf(@"\")+1)+"\n";
            }
            richTextBox1.Text = str;
            richTextBox1.SelectionStart = richTextBox1.TextLength;
            richTextBox1.ScrollToCaret();//滚动条如果在底端就可以显示最新添加的一行
            label3.Text = "本次更新共计：" + UpdateData.Upfilelist.Count + "个文件需要更新";
        }
        /// <param name="isForceUpdate">是否强制升级</param>
        public UpdateForm(bool isForceUpdate)
        {
            InitializeComponent();
           
            // Only btnCancel_Click reads this flag.
            this.forceUpdate = isForceUpdate;
            AnswerProcess.AnswerDownFile -= AsynFile_SendSuccess;
            AnswerProcess.AnswerDownFile += AsynFile_SendSuccess;
           
            List<string> uploadList = new List<string>();
            string str = "";
            for (int i = 0; i < UpdateData.Upfilelist.Count; i++)
            {
                str += UpdateData.Upfilelist[i].Substring(UpdateData.Upfilelist[i].LastIndexOf(@"\") + 1) + "\n";
            }
            richTextBox1.Text = str;
            richTextBox1.SelectionStart = richTextBox1.TextLength;
            richTextBox1.ScrollToCaret();//滚动条如果在底端就可以显示最新添加的一行
            label3.Text = "本次更新共计：" + UpdateData.Upfilelist.Count + "个文件需要更新";
        }
        #endregion
        /// <summary>
        /// Sends the form to the notification area: it is minimized and removed from the taskbar
        /// while ntiTaskIcon becomes visible. A running download thread is not affected.
        /// </summary>
        private void btnHide_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            ShowInTaskbar = false;
            ntiTaskIcon.Visible = true;
        }

        /// <summary>
        /// btnUpdate is disabled here and not enabled again anywhere in this form, so each form
        /// starts at most one download thread. The locals declared below are captured by that
        /// thread, and i is the same variable the retry path steps back.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            btnUpdate.Enabled = false;
            btnHide.Enabled = true;
            btnCancel.Enabled = true;
           
            // The 0 to 100 scale matches Curvalue.
            prgAllFile.Maximum = 100;
            prgAllFile.Value = 0;
            prgAllFile.Step = 5;

            int i = 0;
            List<string> RelativePath = new List<string>();
            List<string> DownFile = new List<string>();
            string path = "";

            //通知栏下载线程断开再次连入时注册
            if (!GlobalData.updateSession.PeerIP.Equals(GlobalData.session.PeerIP) || GlobalData.updateSession.PeerPort!=GlobalData.session.PeerPort)
            {
                // Removing before adding keeps SdkCallback.session_OnReceivedEventUpDate attached
                // only once when the update session's peer differs from the main session's.
                // down_Success detaches it under the same test.
                GlobalData.updateSession.OnReceivedEvent -= SdkCallback.session_OnReceivedEventUpDate;
                GlobalData.updateSession.OnReceivedEvent += SdkCallback.session_OnReceivedEventUpDate;        
            }
            var session = GlobalData.updateSession;
            string Downpath = "", Filename = "", foldpath = "", DownSavepath = "";
            bool OS_64 = true;
            // Wait budgets: each one drops by one per timed-out ten-second wait, allowing three
            // waits in all.
            int downTimes = 3, piecedownTimes = 3;
            string TempLog1;
            int j;
            Thread downThread = new Thread(delegate()
            {
                try
                {
                    for (i = 0; i < UpdateData.Upfilelist.Count; i++)
                    {
                        DownFile.Add(UpdateData.Upfilelist[i].Substring(UpdateData.Upfilelist[i].LastIndexOf(@"\")+1));
                        RelativePath.Add(Path.GetDirectoryName(UpdateData.Upfilelist[i]));
                        // This is the directory plus the backslash and file name. A queued path
                        // with no backslash makes Substring(-1) throw here, which ends the whole
                        // run in the outer catch.
                        Downpath = Path.GetDirectoryName(UpdateData.Upfilelist[i]) + (UpdateData.Upfilelist[i]).Substring(UpdateData.Upfilelist[i].LastIndexOf(@"\"));
                        Filename = UpdateData.Upfilelist[i].Substring(UpdateData.Upfilelist[i].LastIndexOf(@"\") + 1);
                        // foldpath keeps everything from the first separator on, so the leading
                        // segment is dropped. For example "a\b\c.dll" gives "\b\c.dll" ("/b\c.dll" under
                        // Mono, whose GetDirectoryName gives "a/b"), which is then appended to the temp roots.
                        j = Downpath.IndexOfAny(new char[] { '\\', '/' });
                        foldpath = Downpath.Substring(j);
                        // The check rejects a segment made only of dots or spaces, such as "..",
                        // and any segment holding a colon. The InvalidDataException it throws also
                        // ends the run in the outer catch.
                        if (!IsRelativeSubPath(foldpath))
                        {
                            throw new InvalidDataException("更新文件路径无效：" + UpdateData.Upfilelist[i]);
                        }

                        // AllSavepath is the local file the answer handler appends to;
                        // DownSavepath is the name sent to the server in the request.
                        AllSavepath = (UpdateData.TEMP_PATH + foldpath).Replace("\\", "/");
                        DownSavepath = (UpdateData.WTEMP_PATH + foldpath).Replace("\\", "/");
                        TempLog1 = "下载文件名：" + Filename + "下载保存路径：" + AllSavepath + "下载目录" + DownSavepath;
                        GlobalData.WriteLogToFile(TempLog1);
                        IHsCommMessage reqM = null;
                         
                        //如果下载文件时断了记录下载文件的断点处下次继续下载                             
                        while (fileLenth != 0)
                        {
                            if (fileLenth == -1)
                            {
                                // A new message asks for the file by name with a piece size of
                                // UpdateData.DOWM_MAX. reqM keeps it so later pieces can resend it
                                // with an offset added.
                                reqM = session.CreateMessage(RequestNo.BIZ_H5PROTO,
                                    RequestNo.H5SDK_MSG_FILE, RequestNo.REQUEST);
                                reqM.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_TYPE).SetInt32(RequestNo.H5SDK_ENUM_FT_COMMON_FILE);
                                reqM.GetItem(RequestNo.H5SDK_TAG_HQ_FILE_NAME).SetString(DownSavepath);
                                reqM.GetItem(RequestNo.H5SDK_TAG_FILE_LENGTH).SetInt32(UpdateData.DOWM_MAX);
                             
                                try
                                {
                                    downTimes = 3;
                                    session.AsyncSend(reqM);
                                    // Waits up to downTimes periods of ten seconds for
                                    // AsynFile_SendSuccess to signal, without sending the same
                                    // request again, so a late answer is still written only once.
                                    while (!AnswerProcess.downFileEvent.WaitOne(10000) && --downTimes > 0)
                                    {
                                    }
                                }
                                catch (H5SessionException de)
                                {
                                    H5sdkLog.h5log.WriteLogFile(String.Format("异步下载文件失败!,({0})", de.ToShortString()));                                    
                                    downTimes = 0;
                                }
                                // Progress is refreshed after every wait, whether or not an answer
                                // came in time.
                                Update_Alldata(i, null);
                                // downTimes reaches 0 only after the third timed-out wait (3, 2,
                                // 1, 0) or after a send exception; an answer in time leaves it at
                                // 1 or more.
                                if (downTimes <= 0)
                                    break;
                            }
                            else if (fileLenth != 0)
                            {
                                // Later pieces resend the same message carrying the offset from
                                // the last answer.
                                reqM.GetItem(RequestNo.H5SDK_TAG_FILE_OFFSET).SetInt64(fileOffset);
                                reqM.GetItem(RequestNo.H5SDK_TAG_FILE_LENGTH).SetInt32(UpdateData.DOWM_MAX);
                                IHsCommMessage fsMessage = null;
                                {
                                    try
                                    {
                                        piecedownTimes = 3;
                                        session.AsyncSend(reqM);
                                        while (!AnswerProcess.downFileEvent.WaitOne(10000) && --piecedownTimes > 0)
                                        {
                                        }
                                    }
                                    catch (H5SessionException de)
                                    {
                                        H5sdkLog.h5log.WriteLogFile(String.Format("异步分片下载文件失败!,({0})", de.ToShortString()));                                    
                                        piecedownTimes = 0;
                                    }
                                }
                                Update_Alldata(i, null);
                                // Breaking out here leaves fileLenth non-zero, which routes the
                                // flow to the retry prompt below.
                                if (piecedownTimes <= 0)
                                    break;
                            }
                        }
                        // Both budgets and fileLenth are reset so that the next file starts with a
                        // fresh request.
                        if (fileLenth == 0)
                        {
                            downTimes = 3;
                            piecedownTimes = 3;
                            fileLenth = -1;
                            TempLog1 = Filename + "下载成功";
                            GlobalData.WriteLogToFile(TempLog1);
                        }
                        else
                        {
                            // OK clears this file's data and downloads it again. Cancel closes the
                            // form and leaves the thread without calling down_Success.
                            if (MessageBox.Show(Filename + "下载失败，是否重新下载？", "下载提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                            {
                                // The file's received pieces are dropped and the same file is
                                // downloaded again from its start.
                                if (File.Exists(AllSavepath))
                                {
                                    Haddownsize -= new FileInfo(AllSavepath).Length;
                                    File.Delete(AllSavepath);
                                }
                                // Clears any leftover signal before the file is requested again.
                                AnswerProcess.downFileEvent.Reset();
                                fileLenth = -1;
                                // Cancels the for loop's increment, so the same index is
                                // downloaded again.
                                i--;
                            }
                            else
                            {
                                Close();
                                return;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                     // Any exception, whether from a bad path or a failed request, stops the run
                     // here. down_Success is not called, and the form stays open with btnUpdate
                     // disabled.
                     H5sdkLog.h5log.WriteLogFile(H5sdkLog.H5Log.Lineinfo + H5sdkLog.GetLineNum() + H5sdkLog.H5Log.Nameinfo + H5sdkLog.GetCurSourceFileName() + ex);
                    GlobalData.WriteLogToFile(ex.ToString());
                    MessageBox.Show("网络异常，请重新下载！", "下载提示");
                    return;
                }
                // Reached only after every file ended with fileLenth 0.
                down_Success();
            });
            downThread.Start();
        }
        /// <summary>
        /// 判断相对路径是否只包含普通的目录名和文件名（不含上级目录等跳转段）
        /// </summary>
        private static bool IsRelativeSubPath(string relPath)
        {
            // Splits on both separators and skips empty and "." segments. A segment fails if it
            // trims to nothing once trailing dots and spaces are removed, as ".." or ". ." do, or
            // if it contains a colon. Example: "\b\..\c.dll" gives false and "\b\c.dll" gives
            // true.
            foreach (string part in relPath.Split('\\', '/'))
            {
                if (part.Length == 0 || part == ".")
                    continue;
                if (part.Trim().TrimEnd('.', ' ').Length == 0 || part.Contains(":"))
                    return false;
            }
            return true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // When the update is forced, cancelling does not close the form. It ends the processes
            // named after the program's exe (or its .vshost host) instead.
            if (!forceUpdate)
            {
                Close();
            }
            else
            {
                  //关闭主程序的进程  
                Process[] myproc = Process.GetProcesses();  
                // Every process whose name equals this process's name, or that name plus
                // ".vshost", is killed; this includes the current process.
                string program = Process.GetCurrentProcess().ProcessName;

                for (int i = 1; i <= myproc.Length - 1; i++)
                {
                    if (myproc[i].ProcessName == program + ".vshost")
                        myproc[i].Kill();
                    else if  (myproc[i].ProcessName == program)
                        myproc[i].Kill();
                }
            }
        }

        /// <summary>
        /// Draws three frames. The first is a 1-pixel outer line in GlobalData.backColor. The
        /// second is a light band inset by one pixel, 7 pixels wide on the left, right and bottom
        /// and 35 on top, which forms the title strip. The third is a 1-pixel grey line around the
        /// content area starting at (7, 34).
        /// </summary>
        private void UpdateForm_Paint(object sender, PaintEventArgs e)
        {
            Rectangle fr = new Rectangle(0, 0, this.Width, this.Height);
            ControlPaint.DrawBorder(e.Graphics, fr,
                            GlobalData.backColor, 1, ButtonBorderStyle.Solid,
                            GlobalData.backColor, 1, ButtonBorderStyle.Solid,
                            GlobalData.backColor, 1, ButtonBorderStyle.Solid,
                            GlobalData.backColor, 1, ButtonBorderStyle.Solid);

            Rectangle sr = new Rectangle(1, 1, this.Width - 2, this.Height - 2);
            ControlPaint.DrawBorder(e.Graphics, sr,
                            Color.FromArgb(248, 248, 248), 7, ButtonBorderStyle.Solid,
                            Color.FromArgb(248, 248, 248), 35, ButtonBorderStyle.Solid,
                            Color.FromArgb(248, 248, 248), 7, ButtonBorderStyle.Solid,
                            Color.FromArgb(248, 248, 248), 7, ButtonBorderStyle.Solid);


            Rectangle e1 = new Rectangle(7, 34, this.Width - 15, this.Height - 47);
            ControlPaint.DrawBorder(e.Graphics, e1,
                                    Color.FromArgb(206, 206, 206), 1, ButtonBorderStyle.Solid,
                                    Color.FromArgb(206, 206, 206), 1, ButtonBorderStyle.Solid,
                                    Color.FromArgb(206, 206, 206), 1, ButtonBorderStyle.Solid,
                                    Color.FromArgb(206, 206, 206), 1, ButtonBorderStyle.Solid);
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            // Routes the close glyph through the cancel logic, so a forced update gets the same
            // handling as the cancel button.
            btnCancel_Click(null, null);
        }

        private void label2_Click(object sender, EventArgs e)
        {
            // Unlike btnHide_Click, this keeps the taskbar entry and does not show the tray icon.
            this.WindowState = FormWindowState.Minimized;
        }

        private void UpdateForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Example: a press at (20, 10) stores (-20, -10). With the cursor later at screen
                // (500, 300), MouseMove places the form at (480, 290), keeping the grabbed point
                // under the cursor.
                mouseOff = new Point(-e.X, -e.Y); //得到变量的值
                leftFlag = true;                  //点击左键按下时标注为true;
            }
        }

        private void UpdateForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置
                Location = mouseSet;
            }
        }

        private void UpdateForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;//释放鼠标后标注为false;
            }
        }

        private void hsLabel5_MouseDown(object sender, MouseEventArgs e)
        {
            // These handlers share mouseOff and leftFlag with the form's, but e.X and e.Y here are
            // relative to hsLabel5.
            if (e.Button == MouseButtons.Left)
            {
                mouseOff = new Point(-e.X, -e.Y); //得到变量的值
                leftFlag = true;                  //点击左键按下时标注为true;
            }
        }

        private void hsLabel5_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置
                Location = mouseSet;
            }
        }

        private void hsLabel5_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;//释放鼠标后标注为false;
            }
        }
        private void UpdateForm_Load(object sender, EventArgs e)
        {
            // Rebuilds the table from the current queue before the grid columns are added. Each
            // column's FieldName equals a table column name, which is how the grid binds them.
            updateDT = initDateTable();
            setDataTableColumnJindu(gridViewDown);
            gridControlDown.DataSource = updateDT;
        }
        #region session下载

        /// <summary>
        /// Handles one answered piece. It creates the target directory if needed, reads the raw
        /// bytes together with the offset and length, appends the bytes to AllSavepath
        /// (FileMode.Append creates the file on first use), adds the piece to Haddownsize and
        /// recomputes Curvalue. The thread only changes AllSavepath between files, which keeps each
        /// piece going into its own file.
        /// </summary>
        public void AsynFile_SendSuccess(IHsCommMessage response)
        {
            //整体二进制数组
            try
            {
                byte[] fsMessage;
                string sFilePath;
                sFilePath = Path.GetDirectoryName(AllSavepath);
                if (!Directory.Exists(sFilePath))
                {
                    //如果目录不存在 创建目录
                    Directory.CreateDirectory(sFilePath);
                }
                fsMessage = response.GetItem(RequestNo.H5SDK_TAG_ORGINAL_DATA).GetRawData();
                fileOffset = (ulong)response.GetItem(RequestNo.H5SDK_TAG_FILE_OFFSET).GetInt64();
                // The download loop treats the 0 stored here as the end of the file.
                fileLenth = (int)response.GetItem(RequestNo.H5SDK_TAG_FILE_LENGTH).GetInt32();
                firstSize = (uint)fsMessage.Length;
                //下载到原文件的本地目录下
                using (FileStream fs = new FileStream(AllSavepath, FileMode.Append))
                {                                                     
                    fs.Write(fsMessage, 0, fsMessage.Length);
                    fs.Flush();//清空缓冲区写入确保数据写入
                    sFilePath = Path.GetDirectoryName(AllSavepath);
                    if (!Directory.Exists(sFilePath))
                    {
                        //如果目录不存在 创建目录
                        Directory.CreateDirectory(sFilePath);
                    }
                    Haddownsize = Haddownsize + Convert.ToInt64(fsMessage.Length);
                    // An AllSize of 0 makes this division throw; the catch below then logs it, and
                    // the event stays unset.
                    Curvalue = (Haddownsize * 100) / UpdateData.AllSize;
                }
               // Set is reached only after the piece is written. If anything above throws, the
               // sending thread waits out its timeout instead.
               AnswerProcess.downFileEvent.Set();
            }
            catch (Exception ex)
            {
                H5sdkLog.h5log.WriteLogFile(ex.ToString());

            }
        }

        /// <summary>
        /// sender carries the boxed index of the file being downloaded. Rows before that index are
        /// set to 100, its own row to Rate, and later rows are left as they are. Rate is 100 when
        /// fileOffset is 0, otherwise offset/(offset+fileLenth); for example, offset 300 with
        /// fileLenth 100 gives 100*300/400 = 75.
        /// </summary>
        private void Update_Alldata(object sender, EventArgs e)
        {
            // The same check is repeated inside the queued action, because the form can close
            // between BeginInvoke and the action running.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new Action(() =>
                {
                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        lblProgress.Text = (Haddownsize / 1024) + "KB" + @"\" + (UpdateData.AllSize / 1024) + "KB";
                        prgAllFile.Value = (int)Curvalue;
                        lblProgress.Refresh();
                        prgAllFile.Refresh();
                        int Rate = 0;
                        if (fileOffset == 0)
                            Rate = 100;
                        else
                            Rate = (int)(100 * fileOffset / (fileOffset + (ulong)(fileLenth)));
                        for (int i = 0; i < UpdateData.Upfilelist.Count; i++)
                        {
                            if (i < (int)sender)
                                gridViewDown.SetRowCellValue(i, gridViewDown.Columns["下载进度"], 100);
                            else if (i == (int)sender)
                                gridViewDown.SetRowCellValue((int)sender, gridViewDown.Columns["下载进度"], Rate);
                        }
                    }
                }));
            }
        }

        /// <summary>
        /// The progress column's Name is the key Update_Alldata looks up in gridViewDown.Columns,
        /// and its values are drawn through repositoryItemProgressBar1.
        /// </summary>
        private void setDataTableColumnJindu(DevExpress.XtraGrid.Views.Grid.GridView dgv)//设置下载进度条列样式，增加进度列
        {
            string[] dgvTbHead = { "文件名", "下载进度" };
            //文件名列
            DevExpress.XtraGrid.Columns.GridColumn columnFileName = new DevExpress.XtraGrid.Columns.GridColumn();
            columnFileName.Width = 325;
            columnFileName.Name = dgvTbHead[0];
            columnFileName.Caption = dgvTbHead[0];
            columnFileName.FieldName = dgvTbHead[0];
            columnFileName.Visible = true;
            columnFileName.AppearanceCell.Options.UseTextOptions = true;
            columnFileName.AppearanceHeader.Options.UseTextOptions = true;
            columnFileName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            //内容是靠左显示的
            columnFileName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            dgv.Columns.Add(columnFileName);
            //下载进度列
            DevExpress.XtraGrid.Columns.GridColumn columnaaa = new DevExpress.XtraGrid.Columns.GridColumn();
            columnaaa.Width = 110;
            columnaaa.Name = dgvTbHead[1];
            columnaaa.FieldName = dgvTbHead[1];
            columnaaa.Caption = dgvTbHead[1];
            columnaaa.AppearanceCell.ForeColor = Color.FromArgb(255, 84, 84);
            columnaaa.ColumnEdit = repositoryItemProgressBar1;
            columnaaa.Visible = true;
            columnaaa.AppearanceHeader.Options.UseTextOptions = true;
            columnaaa.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            dgv.Columns.Add(columnaaa);
        }

        private DataTable initDateTable()//初始化dateSet
        {
            // Produces two string columns and one row per queued file, holding the name after the
            // last backslash and an empty progress cell.
            DataTable dt = new DataTable();
            DataColumn dc;
            string[] dgvTbHead = { "文件名", "下载进度" };
            for (int i = 0; i < 2; i++)
            {
                dc = new DataColumn();
                dc.DataType = Type.GetType("System.String");
                dc.ColumnName = dgvTbHead[i];
                dt.Columns.Add(dc);
            }
            DataRow dr = null;//尽量少重复创建新对象【血的教训】
            for (int i = 0; i < UpdateData.Upfilelist.Count; i++)
            {
                dr = dt.NewRow();
                string str = UpdateData.Upfilelist[i].Substring(UpdateData.Upfilelist[i].LastIndexOf(@"\")+1);
                dr["文件名"] = str;
                dr["下载进度"] = "";
                dt.Rows.Add(dr);
                dr = null;
            }

            return dt;
        }
        #endregion
        private void down_Success()
        {
            // Runs the final check on the UI thread. The download counts as complete only when
            // Haddownsize equals UpdateData.AllSize exactly; in that case DownFinishForm is shown
            // modally, owned by this form. Otherwise a failure message is shown and the form
            // closes.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new Action(() =>
                {
                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        if ((UpdateData.AllSize) == Haddownsize)
                        {
                            //此处通知栏线程断开连接后解注册在连入后会执行一次oncloases
                            if (!GlobalData.updateSession.PeerIP.Equals(GlobalData.session.PeerIP) || GlobalData.updateSession.PeerPort!=GlobalData.session.PeerPort)
                            {
                                GlobalData.updateSession.OnReceivedEvent -= SdkCallback.session_OnReceivedEventUpDate;                       
                            }
                            DownFinishForm downFinish = new DownFinishForm();
                            downFinish.ShowDialog(this);
                        }
                        else
                        {
                            MessageBox.Show("下载更新包失败！");
                            Close();
                        }
                    }
                }));
            }
        }

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        private Alnonex.Framework.HSControls.hsToolTip hsToolTip1;
        private Alnonex.Framework.HSControls.hsPanel hsPanel1;
        private Alnonex.Framework.HSControls.hsPanel hsPanel2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.NotifyIcon ntiTaskIcon;
        private Alnonex.Framework.HSControls.hsPanel hsPanel3;
        private Alnonex.Framework.HSControls.hsLabel lblProgress;
        private System.Windows.Forms.Label label1;
        private Alnonex.Framework.HSControls.hsLabel hsLabel2;
        private Alnonex.Framework.HSControls.hsProgressBar prgAllFile;
        private Alnonex.Framework.HSControls.hsButton btnHide;
        private Alnonex.Framework.HSControls.hsButton btnCancel;
        private Alnonex.Framework.HSControls.hsButton btnUpdate;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblClose;
        private Alnonex.Framework.HSControls.hsLabel hsLabel5;
        private System.Windows.Forms.Label label3;
        private Alnonex.Framework.HSControls.hsPanel hsPanel6;
        private Alnonex.Framework.HSControls.hsPanel hsPanel5;
        private Alnonex.Framework.HSControls.hsPanel hsPanel4;
        private DevExpress.XtraGrid.GridControl gridControlDown;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDown;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Without this removal, AnswerProcess would keep a reference to this disposed form
                // and keep passing it answers to write to its AllSavepath.
                AnswerProcess.AnswerDownFile -= AsynFile_SendSuccess;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The form has no border and stays on top, and the grid view is read-only
        /// with column moving, filtering and the column menu turned off. hsLabel5 is wired to the
        /// drag handlers, and most positions, sizes and texts come from the form's resource file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateForm));
            this.hsPanel1 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel6 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel5 = new Alnonex.Framework.HSControls.hsPanel();
            this.gridControlDown = new DevExpress.XtraGrid.GridControl();
            this.gridViewDown = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.hsPanel3 = new Alnonex.Framework.HSControls.hsPanel();
            this.lblProgress = new Alnonex.Framework.HSControls.hsLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.hsLabel2 = new Alnonex.Framework.HSControls.hsLabel();
            this.prgAllFile = new Alnonex.Framework.HSControls.hsProgressBar();
            this.btnHide = new Alnonex.Framework.HSControls.hsButton();
            this.btnCancel = new Alnonex.Framework.HSControls.hsButton();
            this.btnUpdate = new Alnonex.Framework.HSControls.hsButton();
            this.hsPanel4 = new Alnonex.Framework.HSControls.hsPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.hsPanel2 = new Alnonex.Framework.HSControls.hsPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.hsLabel5 = new Alnonex.Framework.HSControls.hsLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblClose = new System.Windows.Forms.Label();
            this.hsToolTip1 = new Alnonex.Framework.HSControls.hsToolTip();
            this.ntiTaskIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.hsPanel1.SuspendLayout();
            this.hsPanel6.SuspendLayout();
            this.hsPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            this.hsPanel3.SuspendLayout();
            this.hsPanel4.SuspendLayout();
            this.hsPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // hsPanel1
            // 
            this.hsPanel1.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            resources.ApplyResources(this.hsPanel1, "hsPanel1");
            this.hsPanel1.Controls.Add(this.hsPanel6);
            this.hsPanel1.Controls.Add(this.richTextBox1);
            this.hsPanel1.Controls.Add(this.hsPanel2);
            this.hsPanel1.CustomTheme = false;
            this.hsPanel1.Name = "hsPanel1";
            // 
            // hsPanel6
            // 
            this.hsPanel6.Controls.Add(this.hsPanel5);
            this.hsPanel6.Controls.Add(this.hsPanel3);
            this.hsPanel6.Controls.Add(this.hsPanel4);
            resources.ApplyResources(this.hsPanel6, "hsPanel6");
            this.hsPanel6.Name = "hsPanel6";
            // 
            // hsPanel5
            // 
            this.hsPanel5.Controls.Add(this.gridControlDown);
            resources.ApplyResources(this.hsPanel5, "hsPanel5");
            this.hsPanel5.Name = "hsPanel5";
            // 
            // gridControlDown
            // 
            resources.ApplyResources(this.gridControlDown, "gridControlDown");
            this.gridControlDown.MainView = this.gridViewDown;
            this.gridControlDown.Name = "gridControlDown";
            this.gridControlDown.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1});
            this.gridControlDown.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDown});
            // 
            // gridViewDown
            // 
            this.gridViewDown.GridControl = this.gridControlDown;
            this.gridViewDown.Name = "gridViewDown";
            this.gridViewDown.OptionsBehavior.Editable = false;
            this.gridViewDown.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewDown.OptionsCustomization.AllowFilter = false;
            this.gridViewDown.OptionsMenu.EnableColumnMenu = false;
            this.gridViewDown.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewDown.OptionsView.ColumnAutoWidth = false;
            this.gridViewDown.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewDown.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewDown.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gridViewDown.OptionsView.ShowGroupPanel = false;
            this.gridViewDown.OptionsView.ShowIndicator = false;
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            // 
            // hsPanel3
            // 
            resources.ApplyResources(this.hsPanel3, "hsPanel3");
            this.hsPanel3.Controls.Add(this.lblProgress);
            this.hsPanel3.Controls.Add(this.label1);
            this.hsPanel3.Controls.Add(this.hsLabel2);
            this.hsPanel3.Controls.Add(this.prgAllFile);
            this.hsPanel3.Controls.Add(this.btnHide);
            this.hsPanel3.Controls.Add(this.btnCancel);
            this.hsPanel3.Controls.Add(this.btnUpdate);
            this.hsPanel3.CustomTheme = false;
            this.hsPanel3.Name = "hsPanel3";
            // 
            // lblProgress
            // 
            resources.ApplyResources(this.lblProgress, "lblProgress");
            this.lblProgress.Name = "lblProgress";
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // hsLabel2
            // 
            resources.ApplyResources(this.hsLabel2, "hsLabel2");
            this.hsLabel2.Name = "hsLabel2";
            // 
            // prgAllFile
            // 
            resources.ApplyResources(this.prgAllFile, "prgAllFile");
            this.prgAllFile.Name = "prgAllFile";
            this.hsToolTip1.SetToolTip(this.prgAllFile, resources.GetString("prgAllFile.ToolTip"));
            // 
            // btnHide
            // 
            resources.ApplyResources(this.btnHide, "btnHide");
            this.btnHide.Name = "btnHide";
            this.hsToolTip1.SetToolTip(this.btnHide, resources.GetString("btnHide.ToolTip"));
            this.btnHide.UseVisualStyleBackColor = true;
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.hsToolTip1.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.hsToolTip1.SetToolTip(this.btnUpdate, resources.GetString("btnUpdate.ToolTip"));
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // hsPanel4
            // 
            this.hsPanel4.Controls.Add(this.label3);
            resources.ApplyResources(this.hsPanel4, "hsPanel4");
            this.hsPanel4.Name = "hsPanel4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // richTextBox1
            // 
            resources.ApplyResources(this.richTextBox1, "richTextBox1");
            this.richTextBox1.Name = "richTextBox1";
            // 
            // hsPanel2
            // 
            this.hsPanel2.Controls.Add(this.pictureBox1);
            this.hsPanel2.CustomTheme = false;
            resources.ApplyResources(this.hsPanel2, "hsPanel2");
            this.hsPanel2.Name = "hsPanel2";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // hsLabel5
            // 
            resources.ApplyResources(this.hsLabel5, "hsLabel5");
            this.hsLabel5.Name = "hsLabel5";
            this.hsLabel5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hsLabel5_MouseDown);
            this.hsLabel5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.hsLabel5_MouseMove);
            this.hsLabel5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.hsLabel5_MouseUp);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.label2.Image = global::AddIns_Global_View.Properties.Resources.min;
            this.label2.Name = "label2";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // lblClose
            // 
            resources.ApplyResources(this.lblClose, "lblClose");
            this.lblClose.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.lblClose.Image = global::AddIns_Global_View.Properties.Resources.close;
            this.lblClose.Name = "lblClose";
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // hsToolTip1
            // 
            this.hsToolTip1.TagEx = null;
            // 
            // ntiTaskIcon
            // 
            resources.ApplyResources(this.ntiTaskIcon, "ntiTaskIcon");
            // 
            // UpdateForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.Controls.Add(this.hsLabel5);
            this.Controls.Add(this.hsPanel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblClose);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "UpdateForm";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.UpdateForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UpdateForm_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UpdateForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UpdateForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UpdateForm_MouseUp);
            this.hsPanel1.ResumeLayout(false);
            this.hsPanel6.ResumeLayout(false);
            this.hsPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            this.hsPanel3.ResumeLayout(false);
            this.hsPanel4.ResumeLayout(false);
            this.hsPanel4.PerformLayout();
            this.hsPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
