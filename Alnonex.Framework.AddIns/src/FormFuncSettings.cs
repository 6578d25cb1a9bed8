/*
 * Lets the user pick and order the add-ins shown as navigation pages, and set application-wide
 * display options. LoadAddIn splits the add-ins in the settings group into a selected list and a
 * waiting list, and fills the two list boxes with their captions in the current language. The move
 * and reorder buttons change the backing lists first, call Save to push selectedAddInList into
 * AddInUtility, and then change the list box to match. List box rows hold only caption strings, so
 * every action maps a row back to its add-in through GetName. The radio-button handlers write each
 * option straight into AddInUtility as soon as it changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.AddIn.WinForms;
using static Alnonex.Framework.AddIn.Utilities;
using Alnonex.Framework.Communication;
using Alnonex.Framework.Entity;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.IoC;
using Alnonex.Framework.MVP.SmartParts;
using Alnonex.Framework.MVP.WinForms;
using Alnonex.Framework.UIFrame;

namespace Alnonex.Framework.AddIns
{
    [SmartPart]
    public partial class FormFuncSettings : AddInFormBase
    {
        /// <summary>
        /// Back lbReady and lbSelect; entries with a blank caption are not listed, so btnTop and
        /// btnButtom map each lbSelect item back to its entry in selectedAddInList by caption.
        /// </summary>
        private List<AddInObjectInfo<AddInPartAttributeEx>> waitAddInList = new List<AddInObjectInfo<AddInPartAttributeEx>>();
        private List<AddInObjectInfo<AddInPartAttributeEx>> selectedAddInList = new List<AddInObjectInfo<AddInPartAttributeEx>>();

        public FormFuncSettings()
        {
            // Must run before the handlers below are attached, because it creates lbReady and
            // lbSelect. Both list boxes use OwnerDrawVariable, so without the DrawItem handlers
            // their rows would not be painted.
            InitializeComponent();
            //初始化
            this.Load += new System.EventHandler(FormFuncSettings_Load);
            lbReady.DrawItem += new DrawItemEventHandler(lbReady_DrawItem);
            lbSelect.DrawItem += new DrawItemEventHandler(lbSelect_DrawItem);
            this.Icon = VersionUtility.GetPicture<System.Drawing.Icon>("logo.ico");
        }

        /// <summary>
        /// 获取导航页序列
        /// </summary>
        public Object[] AddInInfoList
        {
            get
            {
                // Returns the captions in lbSelect in their on-screen order, copied into a new
                // array. The array holds display strings, not add-in objects.
                Object[] obj = new Object[lbSelect.Items.Count];
                lbSelect.Items.CopyTo(obj, 0);
                return obj;
            }
        }

        /// <summary>
        /// Finds an add-in's Name from its caption. It compares against ZhCaption when the
        /// container language contains "zh", and against EnCaption otherwise. It returns the first
        /// match, so duplicate captions always resolve to the earliest entry. It returns null when
        /// nothing matches.
        /// </summary>
        private string GetName(string Caption, List<AddInObjectInfo<AddInPartAttributeEx>> addInList)
        {
            string Name = null;
            if (this.AddInContainer.Language.ToString().Contains("zh"))
            {
                foreach (AddInObjectInfo<AddInPartAttributeEx> addin in addInList)
                {
                    if (Caption == addin.Attribute.ZhCaption)
                    {
                        Name = addin.Attribute.Name;
                        break;
                    }
                }
            }
            else
            {
                foreach (AddInObjectInfo<AddInPartAttributeEx> addin in addInList)
                {
                    if (Caption == addin.Attribute.EnCaption)
                    {
                        Name = addin.Attribute.Name;
                        break;
                    }
                }
            }
            return Name;
        }

        /// <summary>
        /// Uses the same language test as GetName, so a caption shown by this method can always be
        /// looked up again by GetName.
        /// </summary>
        private string GetCaption(AddInObjectInfo<AddInPartAttributeEx> addin)
        {
            if (this.AddInContainer.Language.ToString().Contains("zh"))
            {
                return addin.Attribute.ZhCaption;
            }
            else
            {
                return addin.Attribute.EnCaption;
            }
        }

        /// <summary>
        /// Rebuilds both lists from scratch, so it is safe to call again after a language switch.
        /// </summary>
        private void LoadAddIn()
        {
            waitAddInList.Clear();
            selectedAddInList.Clear();
            //当前设定中的插件列表
            var settingAddInList = IO.GetLoadedAddInObjectInfoListByGroup("常用");
            //当前已选择的插件
            var selectList = AddInUtility.AddInPartList;
            // Keeps only the currently selected add-ins whose file name and full type name still
            // appear in the settings group. Any others are dropped.
            foreach (AddInObjectInfo<AddInPartAttributeEx> addin in selectList)
            {
                //去除已下线的插件
                if (Find(settingAddInList, addin, true))
                {
                    selectedAddInList.Add(addin);
                }
            }
            //添加没有加载的插件到待选列表
            foreach (AddInObjectInfo<AddInPartAttribute> settingAddin in settingAddInList)
            {
                // Every add-in from the settings group that is not already selected goes to the
                // waiting list, wrapped by AddInUtility.Create.
                if (!Find(selectedAddInList, settingAddin, false))
                {
                    waitAddInList.Add(AddInUtility.Create(settingAddin));
                }
            }
            // Stores the filtered selection, so add-ins no longer in the settings group also
            // disappear from AddInUtility.
            AddInUtility.AddInPartList=selectedAddInList;
            lbReady.Items.Clear();
            lbSelect.Items.Clear();
            foreach (AddInObjectInfo<AddInPartAttributeEx> addin in waitAddInList)
            {
                if (addin == null) continue;
                // The test is on ZhCaption even when the English caption is shown. An entry with a
                // blank Chinese caption is therefore never listed in either language.
                if (addin.Attribute.ZhCaption == null || addin.Attribute.ZhCaption.Trim() == "") {
                    continue;
                }
                lbReady.Items.Add(GetCaption(addin));
            }
            foreach (AddInObjectInfo<AddInPartAttributeEx> addin in selectedAddInList)
            {
                if (addin == null) continue;
                if (addin.Attribute.ZhCaption == null || addin.Attribute.ZhCaption.Trim() == "")
                {
                    continue;
                }
                lbSelect.Items.Add(GetCaption(addin));
            }
            if (lbReady.Items.Count > 0)
            {
                lbReady.SelectedIndex = 0;
            }
        }

        private void FormFuncSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, so it replaces any earlier result, such as Cancel from
            // btnSysClose, with OK.
            this.DialogResult = DialogResult.OK;            
        }

        private void FormFuncSettings_Load(object sender, EventArgs e)
        {
            // Runs before the radio buttons are set. Setting Checked below fires the
            // CheckedChanged handlers, which write the same values back into AddInUtility.
            LoadAddIn();

            if (this.AddInContainer.Language.ToString().Contains("zh"))
            {
                this.rbtnLanguageChinese.Checked = true;
            }
            else if (this.AddInContainer.Language.ToString().Contains("en"))
            {
                // When English is chosen, checking this button unchecks rbtnLanguageChinese. Its
                // handler then runs LoadAddIn a second time, but leaves the language unchanged.
                this.rbtnLanguageEnglish.Checked = true;
            }
            if (AddInUtility.IsShowAddInCaption)
            {
                rbtnTabShow.Checked = true;
            } 
            else 
            {
                rbtnTabHide.Checked = true;
            }
            if (AddInUtility.Status == AddInStatus.Run) 
            {
                rbtnStatusRun.Checked = true;
            } 
            else if(AddInUtility.Status == AddInStatus.Edit)
            {
                rbtnStatusEdit.Checked = true;
            }
            if (!AddInUtility.IsAddInRealClosed)
            {
                rbtnStatusHide.Checked = true;
            }
            else
            {
                rbtnStatusDestroy.Checked = true;
            }
            if (AddInUtility.IsShowFloatWindowMaxOrMin)
            {
                rbtnPopuMaxShow.Checked = true;
            }
            else
            {
                rbtnPopuMaxHide.Checked = true;
            }
            // hsGroupBox5 holds the caption show/hide choice and is only editable in Run status.
            if (AddInUtility.Status == AddInStatus.Run)
            {
                hsGroupBox5.Enabled = true;
            }
            else
            {
                hsGroupBox5.Enabled = false;
            }
            if (!AddInUtility.IsShowDocumentIcon)
            {
                rbtnIconHide.Checked = true;
            }
            else
            {
                rbtnIconShow.Checked = true;
            }
            if (!AddInUtility.IsShowDocumentCloseIcon)
            {
                rbtnCloseHide.Checked = true;
            }
            else
            {
                rbtnCloseShow.Checked = true;
            }

            // Three states: null maps to rdoExitNone, true to rdoHideSystem and false to
            // rdoExitSystem. Those buttons use Click handlers, so setting them here writes nothing
            // back.
            bool? hideSystemInNotify = AddInUtility.IsHideSystemInNotify;
            if (hideSystemInNotify == null)
            {
                rdoExitNone.Checked = true;
            }
            else
            {
                if (hideSystemInNotify.Value)
                {
                    rdoHideSystem.Checked = true;
                }
                else
                {
                    rdoExitSystem.Checked = true;
                }
            }
        }

        private void Save() {
            // Called after every change to selectedAddInList, so AddInUtility always holds the
            // current membership and order.
            AddInUtility.AddInPartList = selectedAddInList;
        }

        /// <summary>
        /// Converts a row index in lbSelect into an index in selectedAddInList, going from caption
        /// to name. The two indexes can differ because entries with blank captions are not shown.
        /// Returns -1 when no entry matches.
        /// </summary>
        private int GetSelectedAddInIndex(int itemIndex)
        {
            string name = GetName(lbSelect.Items[itemIndex].ToString(), selectedAddInList);
            return selectedAddInList.FindIndex(p => p != null && p.Attribute.Name == name);
        }

        /// <summary>
        /// Two entries count as the same add-in when both FileName and Type.FullName are equal. The
        /// generic parameters let a list of one attribute type be searched with an entry of
        /// another.
        /// </summary>
        private bool Find<T, V>(IList<AddInObjectInfo<T>> list, AddInObjectInfo<V> addin, bool copy = false)
            where T : AddInPartAttribute
            where V : AddInPartAttribute
        {
            bool result = false;
            foreach (AddInObjectInfo<T> item in list)
            {
                if (item.FileName == addin.FileName && item.Type.FullName == addin.Type.FullName)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (lbReady.SelectedItem != null)
            {
                // Looks up the backing entry by caption before anything is moved, because the list
                // box row carries only the caption text.
                string addPartName = GetName(lbReady.SelectedItem.ToString(), waitAddInList);
                AddInObjectInfo<AddInPartAttributeEx> addin = waitAddInList.Find(p => p.Attribute.Name == addPartName);
                waitAddInList.Remove(addin);
                selectedAddInList.Add(addin);
                Save();
                this.lbSelect.Items.Add(this.lbReady.SelectedItem);
                this.lbSelect.SelectedItem = this.lbReady.SelectedItem;

                // Picks the next row to select in lbReady. For example, with [A,B,C] and B at
                // index 1, the index becomes 0 and A stays selected after B is removed. With A at
                // index 0, the index stays 0, which becomes B after removal. With a single row it
                // becomes -1, which clears the selection.
                int index = -1;
                if (lbReady.SelectedIndex > 0)
                {
                    index = this.lbReady.SelectedIndex - 1;
                }
                else if (lbReady.SelectedIndex == 0)
                {
                    if (lbReady.Items.Count > 1)
                    {
                        index = 0;
                    }
                    else
                    {
                        index = -1;
                    }
                }
                this.lbReady.Items.Remove(this.lbReady.SelectedItem);
                this.lbReady.SelectedIndex = index;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (lbSelect.SelectedItem != null)
            {
                // Mirror of btnSelect_Click: moves the entry from the selected list back to the
                // waiting list and picks the next lbSelect row the same way.
                string addPartName = GetName(lbSelect.SelectedItem.ToString(), selectedAddInList);
                AddInObjectInfo<AddInPartAttributeEx> addin = selectedAddInList.Find(p => p.Attribute.Name == addPartName);
                selectedAddInList.Remove(addin);
                waitAddInList.Add(addin);
                Save();
                this.lbReady.Items.Add(this.lbSelect.SelectedItem);
                this.lbReady.SelectedItem = this.lbSelect.SelectedItem;

                int index = -1;
                if (lbSelect.SelectedIndex > 0)
                {
                    index = this.lbSelect.SelectedIndex - 1;
                }
                else if (lbSelect.SelectedIndex == 0)
                {
                    if (lbSelect.Items.Count > 1)
                    {
                        index = 0;
                    }
                    else
                    {
                        index = -1;
                    }
                }

                this.lbSelect.Items.Remove(this.lbSelect.SelectedItem);
                this.lbSelect.SelectedIndex = index;
            }

        }

        private void btnTop_Click(object sender, EventArgs e)
        {
            if (lbSelect.SelectedItem != null)
            {
                int index = lbSelect.SelectedIndex;
                if (index > 0)
                {
                    // Swaps the backing entries of the two visible rows rather than neighbouring
                    // list slots. Hidden blank-caption entries may sit between them.
                    int upper = GetSelectedAddInIndex(index - 1);
                    int current = GetSelectedAddInIndex(index);
                    AddInObjectInfo<AddInPartAttributeEx> tmpAddin = selectedAddInList[upper];
                    AddInObjectInfo<AddInPartAttributeEx> selectAddin = selectedAddInList[current];
                    selectedAddInList[upper] = selectAddin;
                    selectedAddInList[current] = tmpAddin;
                    Save();
                    // With [A,B,C] and B at index 1, inserting at 0 gives [B,A,B,C]. Removing
                    // index 2 then gives [B,A,C], and row 0 is selected.
                    this.lbSelect.Items.Insert(index - 1, this.lbSelect.SelectedItem);
                    this.lbSelect.Items.RemoveAt(index + 1);
                    this.lbSelect.SelectedIndex = index - 1;
                }
            }
        }

        private void btnButtom_Click(object sender, EventArgs e)
        {
            if (lbSelect.SelectedItem != null)
            {
                int index = lbSelect.SelectedIndex;
                // The last row cannot move down, and a single row never moves.
                if (index < lbSelect.Items.Count - 1)
                {
                    int current = GetSelectedAddInIndex(index);
                    int lower = GetSelectedAddInIndex(index + 1);
                    AddInObjectInfo<AddInPartAttributeEx> tmpAddin = selectedAddInList[current];
                    AddInObjectInfo<AddInPartAttributeEx> selectAddin = selectedAddInList[lower];
                    selectedAddInList[current] = selectAddin;
                    selectedAddInList[lower] = tmpAddin;
                    Save();
                    // With [A,B,C] and A at index 0, inserting at 2 gives [A,B,A,C]. Removing
                    // index 0 then gives [B,A,C], and row 1 is selected.
                    this.lbSelect.Items.Insert(index + 2, this.lbSelect.SelectedItem);
                    this.lbSelect.Items.RemoveAt(index);
                    this.lbSelect.SelectedIndex = index + 1;
                }
            }
        }

        private void lbSelect_DrawItem(object sender, DrawItemEventArgs e)
        {
            // A negative index arrives when there is no item to paint, for example in an empty
            // list.
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            e.DrawFocusRectangle();

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;
            // Draws the caption left-aligned and vertically centred within the row bounds, using
            // the colours that DrawItemEventArgs supplies for the current selection state.
            e.Graphics.DrawString(lbSelect.Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), e.Bounds, sf);
        }

        private void lbReady_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            e.DrawFocusRectangle();

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(lbReady.Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), e.Bounds, sf);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown modally closes it. FormClosing then keeps the
            // result as OK.
            this.DialogResult = DialogResult.OK; 
        }

        private void lbReady_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lbReady.SelectedItem != null)
            {
                // Acts only when the double-click lands on the selected row itself, so
                // double-clicking empty space below the items moves nothing. Null arguments are
                // passed because btnSelect_Click does not use them.
                if (lbReady.GetItemRectangle(lbReady.SelectedIndex).Contains(e.Location))
                {
                    btnSelect_Click(null, null);
                }
            }
        }

        private void lbSelect_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lbSelect.SelectedItem != null)
            {
                if (lbSelect.GetItemRectangle(lbSelect.SelectedIndex).Contains(e.Location))
                {
                    btnCancel_Click(null, null);
                }
            }
        }

        private void rbtnLanguageChinese_CheckedChanged(object sender, EventArgs e)
        {
            // Runs for both the check and the uncheck of this button, so one handler covers both
            // languages. It changes the language only when the current one differs.
            if (rbtnLanguageChinese.Checked )
            {
                if(this.AddInContainer.Language.ToString().Contains("en"))
                {
                    this.AddInContainer.Language = "zh-CN";
                    this.Refresh();
                }
            } 
            else 
            {
                if (this.AddInContainer.Language.ToString().Contains("zh"))
                {
                    this.AddInContainer.Language = "en";
                    this.Refresh();
                }
            }
            // Always reloads, so both list boxes show captions in the new language. The selection
            // survives because Save has kept AddInUtility.AddInPartList up to date.
            LoadAddIn();
        }

        public override void Refresh()
        {
            // Reapplies the language resources to this form before repainting. Activate then
            // brings the dialog back to the front.
            AddInUtility.SetLanguageResources(this);
            base.Refresh();
            this.Activate();
        }

        private void rbtnStatusRun_CheckedChanged(object sender, EventArgs e)
        {
            // In Edit status, the caption choice is forced to Show before its group is disabled.
            // Checking rbtnTabShow unchecks rbtnTabHide, whose handler then sets
            // IsShowAddInCaption to true.
            AddInUtility.Status =rbtnStatusRun.Checked? AddInStatus.Run:AddInStatus.Edit;
            if (AddInUtility.Status == AddInStatus.Run)
            {
                hsGroupBox5.Enabled = true;
            }
            else
            {
                rbtnTabShow.Checked = true;
                rbtnTabHide.Checked = false;
                hsGroupBox5.Enabled = false;
            }
        }

        private void rbtnStatusHide_CheckedChanged(object sender, EventArgs e)
        {
           // The expression equals the negation of Checked: choosing rbtnStatusDestroy unchecks
           // rbtnStatusHide and sets IsAddInRealClosed to true. The four handlers below follow the
           // same pattern.
           AddInUtility.IsAddInRealClosed = (rbtnStatusHide.Checked ? 0 : 1) == 0 ? false : true;
        }

        private void rbtnTabHide_CheckedChanged(object sender, EventArgs e)
        {
            // IsShowAddInCaption is true exactly when rbtnTabHide is unchecked.
            AddInUtility.IsShowAddInCaption = (rbtnTabHide.Checked ? 0 : 1)== 0 ? false : true;
        }

        private void rbtnPopuMaxHide_CheckedChanged(object sender, EventArgs e)
        {
            // IsShowFloatWindowMaxOrMin is true exactly when rbtnPopuMaxHide is unchecked.
            AddInUtility.IsShowFloatWindowMaxOrMin = (rbtnPopuMaxHide.Checked ? 0 : 1) == 0 ? false : true;
        }

        private void rbtnIconHide_CheckedChanged(object sender, EventArgs e)
        {
            // IsShowDocumentIcon is true exactly when rbtnIconHide is unchecked.
            AddInUtility.IsShowDocumentIcon = (rbtnIconHide.Checked ? 0 : 1) == 0 ? false : true;
        }

        private void rbtnCloseHide_CheckedChanged(object sender, EventArgs e)
        {
            // IsShowDocumentCloseIcon is true exactly when rbtnCloseHide is unchecked.
            AddInUtility.IsShowDocumentCloseIcon = (rbtnCloseHide.Checked ? 0 : 1) == 0 ? false : true;
        }

        private void rdoExitNone_Click(object sender, EventArgs e)
        {
            if (rdoExitNone.Checked)
            {
                // Null is the third state of IsHideSystemInNotify. Load maps it back to this
                // button.
                AddInUtility.IsHideSystemInNotify = null;
            }
        }

        private void rdoExitSystem_Click(object sender, EventArgs e)
        {
            if (rdoExitSystem.Checked)
            {
                // False is the value Load maps back to rdoExitSystem.
                AddInUtility.IsHideSystemInNotify = false;
            }
        }

        private void rdoHideSystem_Click(object sender, EventArgs e)
        {
            if (rdoHideSystem.Checked)
            {
                // True is the value Load maps back to rdoHideSystem.
                AddInUtility.IsHideSystemInNotify = true;
            }
        }

        /// <summary>
        /// An empty override: nothing from the base class's ScaleForm runs for this form.
        /// </summary>
        protected override void ScaleForm(SizeF scaleFactor)
        {
        }
        
    }
}
