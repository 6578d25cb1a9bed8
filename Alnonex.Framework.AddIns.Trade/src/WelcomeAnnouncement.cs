/*
 * Shows trading announcements in a borderless window: an embedded browser displays the newest
 * notice from a file path, and the previous and next buttons step through older notices named in a
 * shared list. Each older notice is either checked against the server by CRC or downloaded before
 * it is displayed. countWelcome is the cursor, with -1 meaning the newest notice and 0 upward
 * indexing the list, while nowWelcomeCount is the matching 1-based page number. showWeb decides
 * which path, if any, to show before the form opens, and weilcomeFileStr must hold an absolute
 * path by the time OnLoad runs. Closing the form stores the "not again today" choice in shared
 * settings and persists it on a thread-pool thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AddIns_Global_View;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.Entity;

namespace Alnonex.Framework.AddIns
{
    public class WelcomeAnnouncement : Form
    {
        /// <summary>
        /// Negated cursor position inside the form at the moment of the left-button press. Adding
        /// it to the screen cursor position gives the new window location while dragging.
        /// </summary>
        Point mouseOff;
        /// <summary>
        /// True only between a left-button press and its release on the form itself, so mouse moves
        /// without a press do not drag the window.
        /// </summary>
        bool leftFlag;
        public WebBrowser webBrowser;
        private hsPanel hsPanel1;
        private hsPanel hsPanel2;
        private hsButton hsButton1;
        private hsCheckBox hsCheckBox1;
        private hsButton btnNext;
        private hsButton btnBefore;
        private Label label1;
        private Label label2;
        private Label lblClose;
        private hsLabel lballPage;
        private hsLabel hsLabel2;
        private hsLabel lbnowPage;
        /// <summary>
        /// Cursor into welcomeFileNameList. A value of -1 shows the newest notice in
        /// weilcomeFileStr, 0 and up show older notices, and btnBefore_Click never moves it past
        /// Count - 1.
        /// </summary>
        private int countWelcome = -1;
        /// <summary>
        /// Path of the newest notice, set from outside. OnLoad and btnNext_Click pass it to new
        /// Uri, which throws unless it is a valid absolute path or URI.
        /// </summary>
        public string weilcomeFileStr = "";
        /// <summary>
        /// Page number shown in the counter label. It starts at 1 and is raised or lowered together
        /// with countWelcome when stepping.
        /// </summary>
        private int nowWelcomeCount = 1;
        /// <summary>
        /// Path most recently shown by btnBefore_Click. It stays "none" until a step backward
        /// succeeds, and that is what showWeb returns when nothing could be shown.
        /// </summary>
        private string shownWelcomeFileStr = "none";
        private IContainer components = null;
        public WelcomeAnnouncement()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            this.Icon = VersionUtility.GetPicture<System.Drawing.Icon>("logo.ico");

            // The total counts the newest notice plus every archived name, so two names give 3.
            // The list must not be null here; showWeb replaces a null list with an empty one.
            int allCount = AddIns_Global_View.tradeBizUnity.welcomeFileNameList.Count+1;
            lbnowPage.Text = "第" + nowWelcomeCount + "条";
            lballPage.Text = "共" + allCount + "条";

            webBrowser.Url = new Uri(weilcomeFileStr);
            // The checkbox means "not again today", so its state is the inverse of the isShowUnit
            // setting.
            if (AddIns_Global_View.tradeSystemPara.isShowUnit)
            {
                hsCheckBox1.Checked = false;
            }
            else
            {
                hsCheckBox1.Checked = true;
            }
            
        }

        /// <summary>
        /// Works out which notice file to display and returns its path, or "none" when there is
        /// nothing to show. Along the way it prepares state the form relies on: it turns off both
        /// step buttons when no archived names exist, replaces a null name list with an empty one
        /// and creates the local save directory.
        /// </summary>
        public string showWeb()
        {                   
            if (AddIns_Global_View.tradeBizUnity.welcomeFileNameList == null||AddIns_Global_View.tradeBizUnity.welcomeFileNameList.Count == 0)
            {
                btnBefore.Enabled = false;
                btnNext.Enabled = false;
            }                      
            String filePath = AddIns_Global_View.tradeBizUnity.rootDirectory + "\\"+AddIns_Global_View.GlobalData.welcomeFileSavePath+"\\";
            if (AddIns_Global_View.tradeBizUnity.welcomeFileNameList == null)
            {
                AddIns_Global_View.tradeBizUnity.welcomeFileNameList = new List<string>();
            }
          
            //判断文件夹是否存在，
            //不存在就创建文件夹            
            if (!System.IO.Directory.Exists(filePath))
            {
                System.IO.Directory.CreateDirectory(filePath);
            }
            //文件夹存在
            string welcomeStr = AddIns_Global_View.tradeBizUnity.rootDirectory + "\\" + AddIns_Global_View.GlobalData.welcomeFileSavePath+"\\" + AddIns_Global_View.GlobalData.newWelcomeFileName;
            string welcomeStr1 = welcomeStr;
            // When a local copy of the newest notice exists, the server is asked for an update. An
            // empty reply keeps the local path, "none" suppresses the window, and any other reply
            // is returned as the path to show.
            if (System.IO.File.Exists(welcomeStr))
            {
                //文件存在就去查看是否有新消息             
                welcomeStr = AddIns_Global_View.GlobalData.getFileByte(RequestNo.H5SDK_ENUM_FT_WELCOME_FILE);
                if (welcomeStr == null || welcomeStr == "")
                {
                    //null或者为空表示服务端本地文件出现问题将本地文件清除重新下载,/或本地文件为最新的
                    welcomeStr = welcomeStr1;
                }                
                else if (welcomeStr == "none")
                {
                    return "none";
                }                                
            }
            else
            {
                //文件不存在,向服务端下载
                welcomeStr = AddIns_Global_View.GlobalData.getFileByte(RequestNo.H5SDK_ENUM_FT_WELCOME_FILE);

                if (welcomeStr == null || welcomeStr == "" || welcomeStr == "none")
                {
                    // If nothing can be downloaded and the user did not open notices by hand,
                    // nothing is shown. If the user did open them, the code steps back to the
                    // newest archived notice and returns its path, or "none" if none could be shown.
                    if (!AddIns_Global_View.GlobalData.isClickGongGaoBtn)
                    {
                        return "none";
                    }
                    // Besides loading the browser, this moves the cursor to list entry 0 and
                    // raises the page number to 2 before the form is shown.
                    btnBefore_Click(null, null);
                    return shownWelcomeFileStr;
                }                
            }           
            return welcomeStr;
        }

        private void hsButton1_Click(object sender, EventArgs e)
        {            
            this.Close();
        }

        private void hsCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            
        }
        private void editShowXML(string value)
        {
           // The settings write runs on a thread-pool thread so that closing the form does not
           // wait for it. The value is "0" or "1", as chosen in the closing handler.
           System.Threading.ThreadPool.QueueUserWorkItem((o) =>
           {
                AddIns_Global_View.tradeBizUnity.editIsTodayShow(value); 
           });
        }
        private void showTip(string str)
        {
            // Blocks on a modal warning box until the user confirms it.
            MessageBox.Show(str, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Steps to the next older notice by advancing the cursor first and then refreshing that
        /// entry's file. With a local copy, the server is asked using the copy's CRC, and an empty
        /// reply keeps the local file. Without a local copy, the file is downloaded, and a failure
        /// shows a warning and stops. Example with two names: from -1 it shows entry 0 as page 2,
        /// then entry 1 as page 3 and disables itself.
        /// </summary>
        private void btnBefore_Click(object sender, EventArgs e)
        {
            //上一条
            if (countWelcome >= AddIns_Global_View.tradeBizUnity.welcomeFileNameList.Count - 1)
            {
                btnBefore.Enabled = false;
                return;
            }
            else
            {
                countWelcome++;
                string welFileNameStr = AddIns_Global_View.tradeBizUnity.welcomeFileNameList[countWelcome];
                string welcomeFileStr = AddIns_Global_View.tradeBizUnity.rootDirectory + "\\" + AddIns_Global_View.GlobalData.welcomeFileSavePath + "\\" + welFileNameStr;
                string welcomeFileStr1 = welcomeFileStr;
                // The CRC of the stored file goes into the server request with the name. Per the
                // handling below, an empty reply means the local file is used as is.
                uint crc=(uint)AddIns_Global_View.tradeBizUnity.getFileCRC(welFileNameStr);
                //文件是否存在
                if (System.IO.File.Exists(welcomeFileStr))
                {
                    //查看是否有新消息
                    welcomeFileStr = AddIns_Global_View.GlobalData.getWelcomeFileByte(RequestNo.H5SDK_ENUM_FT_COMMON_FILE, welFileNameStr, RequestNo.H5SDK_ENUM_FT_COMMON_LENGTH, crc);
                    if (welcomeFileStr == null || welcomeFileStr == "")
                    {
                      //null或者为空表示服务端本地文件出现问题将本地文件清除重新下载,/或本地文件为最新的
                        welcomeFileStr = welcomeFileStr1;
                    }
                }
                else
                {
                    //文件不存在,向服务端下载
                    welcomeFileStr = AddIns_Global_View.GlobalData.getWelcomeFileByte(RequestNo.H5SDK_ENUM_FT_COMMON_FILE, welFileNameStr, RequestNo.H5SDK_ENUM_FT_COMMON_LENGTH, crc); 
                    if (welcomeFileStr == null || welcomeFileStr == "")
                    {
                        showTip("上一条公告下载失败，请重试！");
                        return;
                    }
                }
                // Remembered so that showWeb can return the notice that was actually displayed.
                shownWelcomeFileStr = welcomeFileStr;
                webBrowser.Url = new Uri(welcomeFileStr);
                
                if (countWelcome >= AddIns_Global_View.tradeBizUnity.welcomeFileNameList.Count - 1)
                {
                    btnBefore.Enabled = false;
                }
                // After any step backward a step toward newer notices is available, so Next is
                // enabled.
                if (countWelcome > -1)
                {
                    btnNext.Enabled = true;
                }
                nowWelcomeCount++;
                lbnowPage.Text = "第" + nowWelcomeCount + "条";
            }
        }

        /// <summary>
        /// Steps toward the newest notice. From entry 0 it returns to weilcomeFileStr without a
        /// server request and disables itself. From a higher entry it loads the previous list entry
        /// using the same CRC check and download as btnBefore_Click. Before is re-enabled whenever
        /// the cursor is below the last index.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            //下一条
            if (countWelcome <= -1)
            {
                btnNext.Enabled = false;
                return;
            }
            else
            {
                if (countWelcome == 0)
                {
                    countWelcome--;
                    nowWelcomeCount--;
                    lbnowPage.Text = "第" + nowWelcomeCount + "条";
                    btnNext.Enabled = false;
                    webBrowser.Url = new Uri(weilcomeFileStr);
                    // From -1 this holds whenever the list has at least one name.
                    if (countWelcome < AddIns_Global_View.tradeBizUnity.welcomeFileNameList.Count - 1)
                    {
                        btnBefore.Enabled = true;
                    }
                    else
                    {
                        btnBefore.Enabled = false;
                    }
                }
                else
                {
                    // The cursor and the page label move before the file is fetched.
                    countWelcome--;
                    nowWelcomeCount--;
                    lbnowPage.Text = "第" + nowWelcomeCount + "条";

                    string welFileNameStr = AddIns_Global_View.tradeBizUnity.welcomeFileNameList[countWelcome];
                    string welcomeFileStr = AddIns_Global_View.tradeBizUnity.rootDirectory + "\\" + AddIns_Global_View.GlobalData.welcomeFileSavePath + "\\" + welFileNameStr;
                    string welcomeFileStr1 = welcomeFileStr;
                    uint crc = (uint)AddIns_Global_View.tradeBizUnity.getFileCRC(welFileNameStr);
                    //文件是否存在
                    if (System.IO.File.Exists(welcomeFileStr))
                    {
                        //查看是否有新消息
                        welcomeFileStr = AddIns_Global_View.GlobalData.getWelcomeFileByte(RequestNo.H5SDK_ENUM_FT_COMMON_FILE, welFileNameStr, RequestNo.H5SDK_ENUM_FT_COMMON_LENGTH, crc);

                        if (welcomeFileStr == null || welcomeFileStr == "")
                        {
                            //null或者为空表示服务端本地文件出现问题将本地文件清除重新下载,/或本地文件为最新的
                            welcomeFileStr = welcomeFileStr1;
                        }
                    }
                    else
                    {
                        //文件不存在,向服务端下载
                        welcomeFileStr = AddIns_Global_View.GlobalData.getWelcomeFileByte(RequestNo.H5SDK_ENUM_FT_COMMON_FILE, welFileNameStr, RequestNo.H5SDK_ENUM_FT_COMMON_LENGTH,crc);

                        if (welcomeFileStr == null || welcomeFileStr == "")
                        {
                            showTip("下一条公告下载失败，请重试！");
                            return;
                        }
                    }

                    webBrowser.Url = new Uri(welcomeFileStr);
                    
                    if (countWelcome < AddIns_Global_View.tradeBizUnity.welcomeFileNameList.Count - 1)
                    {
                        btnBefore.Enabled = true;
                    }
                    else
                    {
                        btnBefore.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Fires however the form is closed. A checked box hides notices for today, setting
        /// isTodayLook and isShowUnit to false and storing "0". An unchecked box keeps them showing
        /// and stores "1".
        /// </summary>
        private void WelcomeAnnouncement_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (hsCheckBox1.Checked)
            {
                AddIns_Global_View.GlobalData.isTodayLook = false;
                AddIns_Global_View.tradeSystemPara.isShowUnit = false;
                editShowXML("0");
            }
            else
            {
                AddIns_Global_View.GlobalData.isTodayLook = true;
                AddIns_Global_View.tradeSystemPara.isShowUnit = true;
                editShowXML("1");
            }
            
        }

        private void lblClose_MouseClick(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        private void label2_MouseClick(object sender, MouseEventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// With no system border, the frame is drawn here. First comes a 1-pixel outline in the
        /// shared back colour, then a light band 7 pixels wide on the sides and bottom and 35
        /// pixels at the top for the title strip. Last, a 1-pixel grey line is drawn around the
        /// content area, starting at (7, 34).
        /// </summary>
        private void WelcomeAnnouncement_Paint(object sender, PaintEventArgs e)//绘制窗体边线  
        {
            Rectangle ClientRect = new Rectangle(0, 0, Width , Height);
            ControlPaint.DrawBorder(e.Graphics, ClientRect, GlobalData.backColor, 1, ButtonBorderStyle.Solid, GlobalData.backColor, 1, ButtonBorderStyle.Solid, GlobalData.backColor, 1, ButtonBorderStyle.Solid, GlobalData.backColor, 1, ButtonBorderStyle.Solid);

            Rectangle ClientRect2 = new Rectangle(1, 1, Width-2, Height-2);
            ControlPaint.DrawBorder(e.Graphics, ClientRect2, Color.FromArgb(248,248,248), 7, ButtonBorderStyle.Solid, Color.FromArgb(248, 248,248), 35, ButtonBorderStyle.Solid, Color.FromArgb(248, 248,248), 7, ButtonBorderStyle.Solid, Color.FromArgb(248, 248,248), 7, ButtonBorderStyle.Solid);
            Rectangle ClientRect3 = new Rectangle(7, 34, Width - 15, Height - 47);

            ControlPaint.DrawBorder(e.Graphics, ClientRect3, Color.FromArgb(206, 206, 206), 1, ButtonBorderStyle.Solid, Color.FromArgb(206, 206, 206), 1, ButtonBorderStyle.Solid, Color.FromArgb(206, 206, 206), 1, ButtonBorderStyle.Solid, Color.FromArgb(206, 206, 206), 1, ButtonBorderStyle.Solid);


            
        }

        /// <summary>
        /// Example: a press at (100, 20) in form coordinates stores (-100, -20).
        /// </summary>
        private void WelcomeAnnouncement_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseOff = new Point(-e.X, -e.Y);
                leftFlag = true;                  //点着鼠标左键了 
            } 
        }

        private void WelcomeAnnouncement_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                // With the cursor at screen (600, 300) and mouseOff at (-100, -20), the form moves
                // to (500, 280), keeping the grabbed point under the cursor.
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置
                Location = mouseSet;
            }  
        }

        private void WelcomeAnnouncement_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;//释放鼠标后停止移动
            }  
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls: the browser in the top panel, the pager and checkbox in the bottom
        /// panel, and the title and close labels. Next starts disabled because the form opens on
        /// the newest notice, the minimize label is hidden, and the icon loaded here is replaced in
        /// OnLoad.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WelcomeAnnouncement));
            this.webBrowser = new WebBrowser();
            this.hsPanel1 = new hsPanel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.lblClose = new Label();
            this.hsPanel2 = new hsPanel();
            this.lballPage = new hsLabel();
            this.hsLabel2 = new hsLabel();
            this.lbnowPage = new hsLabel();
            this.btnNext = new hsButton();
            this.btnBefore = new hsButton();
            this.hsButton1 = new hsButton();
            this.hsCheckBox1 = new hsCheckBox();
            this.hsPanel1.SuspendLayout();
            this.hsPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = DockStyle.Top;
            this.webBrowser.Location = new Point(0, 0);
            this.webBrowser.MinimumSize = new Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new Size(729, 358);
            this.webBrowser.TabIndex = 0;
            // 
            // hsPanel1
            // 
            this.hsPanel1.Controls.Add(this.webBrowser);
            this.hsPanel1.Location = new Point(12, 40);
            this.hsPanel1.Name = "hsPanel1";
            this.hsPanel1.Size = new Size(729, 357);
            this.hsPanel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.BackColor = Color.White;
            this.label1.Image = Properties.Resources._248;
            this.label1.Location = new Point(14, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(82, 17);
            this.label1.TabIndex = 20;
            this.label1.Text = "公告";
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label2.BackColor = SystemColors.Control;
            this.label2.Image = Properties.Resources.min;
            this.label2.Location = new Point(706, 9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(16, 15);
            this.label2.TabIndex = 19;
            this.label2.Visible = false;
            this.label2.MouseClick += new MouseEventHandler(this.label2_MouseClick);
            // 
            // lblClose
            // 
            this.lblClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblClose.BackColor = SystemColors.Control;
            this.lblClose.Image = Properties.Resources.close;
            this.lblClose.Location = new Point(726, 8);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new Size(16, 15);
            this.lblClose.TabIndex = 18;
            this.lblClose.MouseClick += new MouseEventHandler(this.lblClose_MouseClick);
            // 
            // hsPanel2
            // 
            this.hsPanel2.BackColor = SystemColors.Control;
            this.hsPanel2.BackgroundImage = Properties.Resources._248;
            this.hsPanel2.Controls.Add(this.lballPage);
            this.hsPanel2.Controls.Add(this.hsLabel2);
            this.hsPanel2.Controls.Add(this.lbnowPage);
            this.hsPanel2.Controls.Add(this.btnNext);
            this.hsPanel2.Controls.Add(this.btnBefore);
            this.hsPanel2.Controls.Add(this.hsButton1);
            this.hsPanel2.Controls.Add(this.hsCheckBox1);
            this.hsPanel2.CustomTheme = false;
            this.hsPanel2.Location = new Point(9, 397);
            this.hsPanel2.Name = "hsPanel2";
            this.hsPanel2.Size = new Size(736, 44);
            this.hsPanel2.TabIndex = 2;
            // 
            // lballPage
            // 
            this.lballPage.Location = new Point(465, 6);
            this.lballPage.Name = "lballPage";
            this.lballPage.Size = new Size(51, 32);
            this.lballPage.TabIndex = 6;
            this.lballPage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // hsLabel2
            // 
            this.hsLabel2.Location = new Point(453, 6);
            this.hsLabel2.Name = "hsLabel2";
            this.hsLabel2.Size = new Size(8, 32);
            this.hsLabel2.TabIndex = 5;
            this.hsLabel2.Text = "/";
            this.hsLabel2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbnowPage
            // 
            this.lbnowPage.Location = new Point(402, 6);
            this.lbnowPage.Name = "lbnowPage";
            this.lbnowPage.Size = new Size(48, 32);
            this.lbnowPage.TabIndex = 4;
            this.lbnowPage.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnNext
            // 
            this.btnNext.BackColor = Color.Transparent;
            this.btnNext.CustomTheme = false;
            this.btnNext.Enabled = false;
            this.btnNext.FlatAppearance.BorderColor = Color.LightGray;
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.Location = new Point(316, 6);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(80, 32);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "下一条";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // btnBefore
            // 
            this.btnBefore.BackColor = Color.Transparent;
            this.btnBefore.CustomTheme = false;
            this.btnBefore.FlatAppearance.BorderColor = Color.LightGray;
            this.btnBefore.FlatStyle = FlatStyle.Flat;
            this.btnBefore.Location = new Point(211, 6);
            this.btnBefore.Name = "btnBefore";
            this.btnBefore.Size = new Size(80, 32);
            this.btnBefore.TabIndex = 2;
            this.btnBefore.Text = "上一条";
            this.btnBefore.UseVisualStyleBackColor = false;
            this.btnBefore.Click += new EventHandler(this.btnBefore_Click);
            // 
            // hsButton1
            // 
            this.hsButton1.BackColor = Color.Transparent;
            this.hsButton1.CustomTheme = false;
            this.hsButton1.FlatAppearance.BorderColor = Color.LightGray;
            this.hsButton1.FlatStyle = FlatStyle.Flat;
            this.hsButton1.Location = new Point(601, 6);
            this.hsButton1.Name = "hsButton1";
            this.hsButton1.Size = new Size(80, 32);
            this.hsButton1.TabIndex = 1;
            this.hsButton1.Text = "关闭";
            this.hsButton1.UseVisualStyleBackColor = false;
            this.hsButton1.Click += new EventHandler(this.hsButton1_Click);
            // 
            // hsCheckBox1
            // 
            this.hsCheckBox1.Location = new Point(8, 11);
            this.hsCheckBox1.Name = "hsCheckBox1";
            this.hsCheckBox1.Size = new Size(99, 24);
            this.hsCheckBox1.TabIndex = 0;
            this.hsCheckBox1.Text = "今日不再显示";
            this.hsCheckBox1.UseVisualStyleBackColor = false;
            this.hsCheckBox1.CheckedChanged += new EventHandler(this.hsCheckBox1_CheckedChanged);
            // 
            // WelcomeAnnouncement
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(754, 453);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.hsPanel2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.hsPanel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "WelcomeAnnouncement";
            this.Text = "公告信息";
            this.FormClosing += new FormClosingEventHandler(this.WelcomeAnnouncement_FormClosing);
            this.Paint += new PaintEventHandler(this.WelcomeAnnouncement_Paint);
            this.MouseDown += new MouseEventHandler(this.WelcomeAnnouncement_MouseDown);
            this.MouseMove += new MouseEventHandler(this.WelcomeAnnouncement_MouseMove);
            this.MouseUp += new MouseEventHandler(this.WelcomeAnnouncement_MouseUp);
            this.hsPanel1.ResumeLayout(false);
            this.hsPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
