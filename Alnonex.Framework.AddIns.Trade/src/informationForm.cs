/*
 * Shows the information sections for one security in a borderless window pinned over the main
 * window's quote area. aView answers each code change by calling changeCodeInfoSuc with the new
 * label list. That method loads the cached section map into dicInfoContent, and showInfo rebuilds
 * the title and section buttons and fetches the content file. showSection looks up the selected
 * button's text and renders it through sectionText. PageUp and PageDown only request a new code
 * through nextOrBeforeCodeChange, so the display changes only when aView calls back. The
 * GlobalData.isShowInfoForm flag is set on load and cleared on every close path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 证券资讯（F10）窗：贴在主窗口行情区上（与分笔窗 TickDirecForm 同样的位置、大小与事件约定），
    /// 上方为代码、名称与各栏目按钮（lableList：代码、名称、栏目名，不足 10 个以 " " 补齐），
    /// 下方显示所选栏目的内容（dicInfoContent）。PageUp/PageDown 换上一只/下一只代码，上下键换栏目，
    /// F10 关闭，其余快捷键交给 aView。
    /// </summary>
    public class informationForm : Form
    {
        /// <summary>当前代码</summary>
        public string nowStockCode = "";
        /// <summary>代码、名称与栏目名</summary>
        public List<string> lableList = new List<string>();
        /// <summary>栏目名 → 内容</summary>
        public Dictionary<string, string> dicInfoContent = new Dictionary<string, string>();

        /// <summary>要求换代码（sender 为新代码），aView 取回资讯后调用 changeCodeInfoSuc</summary>
        public event EventHandler nextOrBeforeCodeChange;
        /// <summary>快捷键转给 aView</summary>
        public event KeyEventHandler SendQuickKey;
        /// <summary>用 F10 关闭了本窗</summary>
        public event EventHandler SendQuickKeyClose;
        /// <summary>翻页换了代码：让分时图 / K 线图跟上（代码在 GlobalData.keyBoardSeleStockID）</summary>
        public event EventHandler keyBoardSendCodeTime;
        /// <summary>
        /// Raised instead of keyBoardSendCodeTime when GlobalData.TimeKLineQuoteVisible is 2.
        /// </summary>
        public event EventHandler keyBoardSendCodeKLine;

        /// <summary>
        /// Used both for the section button borders and for the one-pixel frame drawn in
        /// informationForm_Paint.
        /// </summary>
        private readonly Color boardColor = Color.FromArgb(60, 60, 60);
        private readonly Label lbTitle;
        private readonly FlowLayoutPanel pnlSections;
        private readonly RichTextBox rtbContent;
        private readonly List<Button> sectionButtons = new List<Button>();
        /// <summary>
        /// Position in sectionButtons of the highlighted section. Only showSection writes it, after
        /// wrapping, so Up and Down always step from a valid index.
        /// </summary>
        private int sectionIndex;
        /// <summary>当前代码的资讯内容文件（.TXT，GlobalData.contentFilePath）的本地副本；取不到时为 null</summary>
        private string contentFile;

        public informationForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            // KeyPreview makes the form's KeyDown run before the RichTextBox's, so Up and Down
            // switch sections (e.Handled) instead of scrolling the text.
            this.KeyPreview = true;
            this.BackColor = Color.FromArgb(17, 17, 17);
            this.ForeColor = Color.FromArgb(200, 200, 200);
            this.Text = "证券资讯";

            lbTitle = new Label { Dock = DockStyle.Top, Height = 28, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(this.Font.FontFamily, 11f, FontStyle.Bold), ForeColor = Color.Yellow };
            pnlSections = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30, BackColor = Color.FromArgb(30, 31, 32), WrapContents = false };
            rtbContent = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, BorderStyle = BorderStyle.None, BackColor = this.BackColor, ForeColor = this.ForeColor, DetectUrls = false };
            // The Fill control is added first and the title last: WinForms docks later-added
            // controls first, so the title sits on top, the button bar below it, and the text box
            // takes the rest.
            this.Controls.Add(rtbContent);
            this.Controls.Add(pnlSections);
            this.Controls.Add(lbTitle);

            this.Load += informationForm_Load;
            this.KeyDown += informationForm_KeyDown;
            this.Paint += informationForm_Paint;
            // Clears isShowInfoAlready too, whichever path closed the form.
            this.FormClosed += (s, e) => { GlobalData.isShowInfoForm = false; GlobalData.isShowInfoAlready = false; };
        }

        private void informationForm_Load(object sender, EventArgs e)
        {
            GlobalData.isShowInfoForm = true;
            showInfo();
        }

        /// <summary>按 lableList / dicInfoContent 重建标题与栏目按钮，显示第一个栏目</summary>
        private void showInfo()
        {
            // Before aView supplies a list, the title falls back to nowStockCode with an empty
            // name.
            string code = lableList.Count > 0 ? lableList[0] : nowStockCode;
            string name = lableList.Count > 1 ? lableList[1] : "";
            lbTitle.Text = "  " + code + "  " + name;
            // Fetched before the buttons are built, so the showSection(0) call at the end can
            // already read ranges from this content file.
            contentFile = getContentFile(code);

            pnlSections.SuspendLayout();
            pnlSections.Controls.Clear();
            sectionButtons.Clear();
            // Entries 0 and 1 are the code and the name; only entries from 2 on become sections.
            for (int i = 2; i < lableList.Count; i++)
            {
                // " " 是补齐用的空栏目
                if (string.IsNullOrWhiteSpace(lableList[i])) continue;
                // Tag is the button's position in sectionButtons, not in lableList, because
                // skipped blank entries would make the two indexes differ.
                Button btn = new Button
                {
                    Text = lableList[i].Trim('\0'),
                    AutoSize = true,
                    FlatStyle = FlatStyle.Flat,
                    ForeColor = this.ForeColor,
                    BackColor = Color.FromArgb(30, 31, 32),
                    TabStop = false,
                    Tag = sectionButtons.Count
                };
                btn.FlatAppearance.BorderColor = boardColor;
                btn.Click += (s, e) => showSection((int)((Button)s).Tag);
                sectionButtons.Add(btn);
                pnlSections.Controls.Add(btn);
            }
            pnlSections.ResumeLayout();
            // Every rebuild resets the view to the first section.
            showSection(0);
        }

        /// <summary>显示第 index 个栏目的内容</summary>
        private void showSection(int index)
        {
            // With no sections, the placeholder is shown and sectionIndex keeps its old value.
            if (sectionButtons.Count == 0)
            {
                rtbContent.Text = "暂无资讯信息";
                return;
            }
            // Wraps around: with 3 sections, Up from 0 gives -1, which becomes 2, and Down from 2
            // gives 3, which becomes 0.
            if (index < 0) index = sectionButtons.Count - 1;
            if (index >= sectionButtons.Count) index = 0;
            sectionIndex = index;
            for (int i = 0; i < sectionButtons.Count; i++)
            {
                sectionButtons[i].BackColor = i == index ? Color.FromArgb(17, 17, 17) : Color.FromArgb(30, 31, 32);
            }
            string content;
            // A null dictionary (no cache file found) or a missing key leaves the text empty.
            rtbContent.Text = dicInfoContent != null && dicInfoContent.TryGetValue(sectionButtons[index].Text, out content) ? sectionText(content) : "";
            // Returns the view to the top, since the previous section may have been scrolled.
            rtbContent.SelectionStart = 0;
            rtbContent.ScrollToCaret();
        }

        /// <summary>
        /// 栏目内容：getInfoFileContentF20 给的是 "起始字节,字节数"，即内容文件中的一段（GBK）；
        /// 其他值（旧格式的内容本身）原样显示。
        /// </summary>
        private string sectionText(string value)
        {
            // For example, "120,480" reads 480 bytes starting at offset 120 of contentFile. Any
            // value without exactly two integer parts, or any value when there is no content file,
            // is shown as it stands.
            string[] pos = value.Split(',');
            int start, count;
            if (contentFile != null && pos.Length == 2 && int.TryParse(pos[0], out start) && int.TryParse(pos[1], out count))
                return GlobalData.ReadFileOther(contentFile, start, count).TrimEnd('\0');
            return value.TrimEnd('\0');
        }

        /// <summary>从行情服务器取代码的资讯内容文件（本地已有时带上 CRC，未变则用本地的）</summary>
        private static string getContentFile(string code)
        {
            // Returns null when no path template is configured or there is no server session.
            if (GlobalData.contentFilePath == "" || GlobalData.session == null) return null;
            // %s in the template becomes the code; the last path segment names the local copy
            // under rootDirectory\infoSavePath.
            string name = GlobalData.contentFilePath.Replace("%s", code);
            string[] parts = name.Split('/');
            string local = tradeBizUnity.rootDirectory + "\\" + GlobalData.infoSavePath + "\\" + parts[parts.Length - 1];
            // With no local copy, a CRC of 0 is sent; otherwise the value from getFileCRC for the
            // name is sent.
            uint crc = File.Exists(local) ? (uint)tradeBizUnity.getFileCRC(name) : 0;
            string file = GlobalData.getInfoFileByte(RequestNo.H5SDK_ENUM_FT_COMMON_FILE, name, RequestNo.H5SDK_ENUM_FT_COMMON_LENGTH, crc);
            // An empty reply while a local copy exists means the local copy is used. An empty
            // reply or "none" otherwise gives null, and any other reply is used as the file path.
            if (file == "" && File.Exists(local)) return local;
            return string.IsNullOrEmpty(file) || file == "none" ? null : file;
        }

        /// <summary>
        /// Uses the same offset from the main window's origin as changeSize, so the form follows
        /// the main window when it moves.
        /// </summary>
        public void changeLocation(object sender, EventArgs e)
        {
            this.Location = new Point(GlobalData.mainFormLocaX + 1, GlobalData.mainFormLocaY + 89);
        }

        public void changeSize(object sender, EventArgs e)
        {
            // Takes the quote area's current width and height from GlobalData.
            this.Size = new Size(GlobalData.quoteWeight, GlobalData.quoteHeight);
            this.Location = new Point(GlobalData.mainFormLocaX + 1, GlobalData.mainFormLocaY + 89);
        }

        /// <summary>换代码：sender 为新代码，与当前相同或不是字符串时不理会</summary>
        public void changeCode(object sender, EventArgs e)
        {
            string code = sender as string;
            if (string.IsNullOrEmpty(code) || code == nowStockCode) return;
            if (nextOrBeforeCodeChange != null)
            {
                // nowStockCode is not updated here, only in changeCodeInfoSuc. Repeated PageDown
                // presses before aView replies therefore step from the same code.
                nextOrBeforeCodeChange(code, null);
            }
        }

        /// <summary>
        /// aView 取到新代码的资讯后调用：sender 为新的 lableList；内容从本地资讯缓存文件读入
        /// （与 aView.changeCodeInfo 存放的位置相同）。
        /// </summary>
        public void changeCodeInfoSuc(object sender, EventArgs e)
        {
            List<string> list = sender as List<string>;
            if (list == null || list.Count == 0) return;
            // May be called off the UI thread; BeginInvoke re-enters this method on the form's
            // thread with the same arguments.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(changeCodeInfoSuc), sender, e);
                return;
            }
            nowStockCode = list[0];
            // The caller's list is kept as lableList, not copied.
            lableList = list;
            string file = infoFilePath(nowStockCode);
            dicInfoContent = file == null ? null : GlobalData.getInfoFileContentF20(file);
            showInfo();
        }

        /// <summary>代码的资讯缓存文件；找不到时为 null</summary>
        private static string infoFilePath(string code)
        {
            // A file named after the captionFilePath template (under rootDirectory) is preferred;
            // otherwise code.F10 under the current directory is tried.
            if (GlobalData.captionFilePath != "")
            {
                string[] parts = GlobalData.captionFilePath.Replace("%s", code).Split('/');
                string fromServer = tradeBizUnity.rootDirectory + "\\" + GlobalData.infoSavePath + "\\" + parts[parts.Length - 1];
                if (File.Exists(fromServer)) return fromServer;
            }
            string local = Directory.GetCurrentDirectory() + "\\" + GlobalData.infoSavePath + "\\" + code + ".F10";
            return File.Exists(local) ? local : null;
        }

        public void closeForm(object sender, EventArgs e)
        {
            // The FormClosed handler clears the same flag again.
            GlobalData.isShowInfoForm = false;
            this.Close();
        }

        /// <summary>sender 为 "min"（或不是字符串）时最小化，其他字符串还原</summary>
        public void minForm(object sender, EventArgs e)
        {
            // A null or non-string sender keeps the default "min" and minimizes the form; any
            // other string restores it.
            string value = "min";
            if (sender != null && sender is string)
            {
                value = sender as string;
            }
            WindowState = value == "min" ? FormWindowState.Minimized : FormWindowState.Normal;
            Activate();
        }

        public void changePage_KeyDown(object sender, KeyEventArgs e)
        {
            // Lets aView forward keys pressed in its own window through the same handling.
            informationForm_KeyDown(null, e);
        }

        private void informationForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F10)
            {
                // SendQuickKeyClose is raised only after Close has run.
                GlobalData.isShowInfoForm = false;
                this.Close();
                if (SendQuickKeyClose != null) SendQuickKeyClose(null, null);
            }
            else if (e.KeyCode == Keys.Up)
            {
                showSection(sectionIndex - 1);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down)
            {
                showSection(sectionIndex + 1);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior)
            {
                // Next is PageDown and Prior is PageUp.
                string s = e.KeyCode == Keys.Next ? GlobalData.getNextStockId(nowStockCode) : GlobalData.getBeforeStockId(nowStockCode);
                // Stored before the events below are raised, because their handlers read the new
                // code from GlobalData.keyBoardSeleStockID.
                GlobalData.keyBoardSeleStockID = s;
                this.changeCode(s, null);
                // A value of 1 raises keyBoardSendCodeTime, 2 raises keyBoardSendCodeKLine, and
                // any other value raises neither.
                if (GlobalData.TimeKLineQuoteVisible == 1)
                {
                    if (keyBoardSendCodeTime != null) keyBoardSendCodeTime(null, e);
                }
                else if (GlobalData.TimeKLineQuoteVisible == 2)
                {
                    if (keyBoardSendCodeKLine != null) keyBoardSendCodeKLine(null, e);
                }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape || isQuickKey(e.KeyCode))
            {
                // Forwarded without setting e.Handled.
                if (SendQuickKey != null) SendQuickKey(null, e);
            }
        }

        /// <summary>交易界面的快捷键（与分笔窗相同的一组）</summary>
        private static bool isQuickKey(Keys key)
        {
            // With no key map loaded, no key counts as a quick key.
            Dictionary<string, Keys> p = tradeBizUnity.Pdic;
            if (p == null) return false;
            // Only these seven columns are checked; a key bound to any other column is not
            // forwarded.
            foreach (string column in new[] { tradeBizUnity.columnName2, tradeBizUnity.columnName3, tradeBizUnity.columnName4,
                tradeBizUnity.columnName6, tradeBizUnity.columnName7, tradeBizUnity.columnName8, tradeBizUnity.columnName9 })
            {
                Keys k;
                if (p.TryGetValue(column, out k) && k == key) return true;
            }
            return false;
        }

        private void informationForm_Paint(object sender, PaintEventArgs e)
        {
            // 无边框窗体，手画一像素外框
            ControlPaint.DrawBorder(e.Graphics, new Rectangle(0, 0, this.Width, this.Height), boardColor, ButtonBorderStyle.Solid);
        }
    }
}
