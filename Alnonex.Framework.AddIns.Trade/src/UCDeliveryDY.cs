/*
 * Collects stock codes and amounts in a grid bound to a DataTable and submits each one as a pickup
 * or delivery request through the DeliveryApplyTB delegate. Rows are added with insertData, which
 * the host is expected to call after handling btnDeliveryAdd_ClickEventHandler, and removed with
 * deleteCode, which also renumbers the Count column. btnDeCom_Click checks the form, turns the
 * date and time into numeric yyyyMMdd and HHmmss values, and passes parallel lists to
 * DeliveryThread. The worker thread calls the delegate once per code and sends UI changes back
 * with BeginInvoke, except for a blocking Invoke that asks whether to go on after a failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using AddIns_Global_View;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.HSControls;
namespace Alnonex.Framework.AddIns
{
    public partial class UCDeliveryDY : UserControl
    {
        public UCDeliveryDY()
        {
            // Builds the layout and wires the combo, button and grid handlers; the grid has no
            // DataSource until insertData or clearDevData creates one.
            InitializeComponent();
        }
        //委托声明，实现业略与View解耦
        public DeliveryApplyTBDelegate DeliveryApplyTB = null;
        /// <summary>
        /// COMBOX自定义
        /// </summary>

        public hsComboBox CmbDeAdd
        {
            // Lets the host fill or swap the warehouse combo; for type 01, btnDeCom_Click reads
            // this combo's picking_address value as the address.
            get { return cmbDeAdd; }
            set { cmbDeAdd = value; }
        }
        /// <summary>
        /// 代码表
        /// </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView DgvDeliveryCodeView
        {
            get { return dgvDeliveryCodeView; }
            set { dgvDeliveryCodeView = value; }
        }

        /// <summary>
        /// 提货Panel
        /// </summary>
        public hsPanel PanelDeliveryDYYT
        {
            get { return hsPanelDeliveryDYYT; }
            set { hsPanelDeliveryDYYT = value; }
        }

        /// <summary>
        /// Column 0 of the selected item is the type code: "01" enables only the warehouse combo
        /// and disables phone, contact and address; any other value, including "02" or an empty
        /// one, does the reverse.
        /// </summary>
        private void cmbDeFS_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {

            string fs = cmbDeFS.GetValueToString(0);
            if (fs == "01")
            {
                hsLabelTextBox8.Enabled = false;
                hsLabelTextBox7.Enabled = false;
                hsRichTextBox2.Enabled = false;
                cmbDeAdd.Enabled = true;
            }
            else
            {
                hsLabelTextBox8.Enabled = true;
                hsLabelTextBox7.Enabled = true;
                hsRichTextBox2.Enabled = true;
                cmbDeAdd.Enabled = false;
            }
        }


        private void btnDeReSet_Click(object sender, EventArgs e)
        {
            clearDeliveryPanelDYYT();
        }


        /// <summary>
        /// 字段内容清除
        /// </summary>
        public void clearDeliveryPanelDYYT()
        {
            // The pickup date defaults to the next day, and MinDate blocks earlier days; a reset
            // at 18:00 gives a value and minimum of the next day at 18:00.
            hsLabelDateTimePicker1.Value = DateTime.Now.AddDays(1);
            hsLabelDateTimePicker1.MinDate = DateTime.Now.AddDays(1);
            hsLabelDateTimePicker2.Value = DateTime.Now;

             // Resets to type "02"; the contact fields are emptied, so they must be typed again
             // before the next delivery submission.
             cmbDeFS.Value = "02";
             hsLabelTextBox8.Value = "";
             hsLabelTextBox7.Value = "";
             hsRichTextBox2.Text = "";
             // Re-enables both buttons because the success paths in DeliveryThread call this
             // method to end a submission.
             btnDeCom.Enabled = true;
             btnDeReSet.Enabled = true;
        }





        private void btnDeCom_Click(object sender, EventArgs e)
        {
            // Disabled at once so a second click can't start another submission; every early
            // return below re-enables it before returning.
            btnDeCom.Enabled = false;
            if (cmbDeFS.Value.Equals(""))
            {
                GlobalData.showTip("请选择提货方式！");
                btnDeCom.Enabled = true;
                return;
            }
            // Assumes the grid is bound to a DataTable; a missing or empty table stops the
            // submission with a tip.
            DataTable dt = (DataTable)dgvDeliveryCode.DataSource;
            if (dt == null || dt.Rows.Count <= 0)
            {
                GlobalData.showTip("请添加需要提货的代码以及数量！");
                btnDeCom.Enabled = true;
                return;
            }
            // Phone, contact and address are required only for type "02"; self-pickup skips these
            // checks.
            string pickingType = cmbDeFS.GetValueToString(0);
            if (pickingType.Equals("02"))
            {
                if (hsLabelTextBox8.Value.Equals(""))
                {
                    GlobalData.showTip("联系电话不能为空，请重新输入！");
                    btnDeCom.Enabled = true;
                    return;
                }
                if (hsLabelTextBox7.Value.Equals(""))
                {
                    GlobalData.showTip("联系人不能为空，请重新输入！");
                    btnDeCom.Enabled = true;
                    return;
                }
                if (hsRichTextBox2.Text.Equals(""))
                {
                    GlobalData.showTip("配送地址不能为空，请重新输入！");
                    btnDeCom.Enabled = true;
                    return;

                }
            }

            try
            {
                #region//获得参数
                //提货类型
                string pickingType_1 = "01";
                //联系电话
                string phone_code_1 = "";
                //联系人
                string picking_name_1 = "";
                // The typed address is the default; the self-pickup branch below replaces it.
                string picAddress = hsRichTextBox2.Text;

                if (pickingType.Equals("01"))
                {
                    // For self-pickup the address comes from the warehouse combo only when
                    // GlobalData.isNullAddress is true; otherwise an empty address is sent.
                    if (GlobalData.isNullAddress)
                        picAddress = cmbDeAdd.GetValueToString("picking_address");
                    else
                        picAddress = "";
                    pickingType_1 = "01";
                }

                else
                {
                    // Phone and contact are sent only for delivery; self-pickup sends empty
                    // strings for both.
                    phone_code_1 = hsLabelTextBox8.Value;
                    picking_name_1 = hsLabelTextBox7.Value;
                    pickingType_1 = "02";
                }

                    // The date becomes a number made from its yyyyMMdd digits, and a time of
                    // 14:07:09 becomes 140709 on the next line.
                    decimal date_1 = Convert.ToDecimal(hsLabelDateTimePicker1.Value.ToString("yyyyMMdd"));

                    decimal time_1 = Convert.ToDecimal(hsLabelDateTimePicker2.Value.ToString("HHmmss"));

                //提货代码List
                List<string> codeLsit = new List<string>();

                //提货数量
                List<decimal> amountList = new List<decimal>();

                DataRow dr = null;
                // Each row gives one code and one amount at the same index; an empty DevAmount is
                // sent as 0, and a non-numeric one throws into the catch below.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    string stockID = dr["StockID"].ToString();
                    decimal DevAmount = 0;
                    if (dr["DevAmount"].ToString() != "")
                    {
                        DevAmount = Convert.ToDecimal(dr["DevAmount"]);
                    }
                    codeLsit.Add(stockID);
                    amountList.Add(DevAmount);

                }
                
                #endregion

                // Every row shares the same type, address, date, time and contact values; only the
                // code and amount differ per call.
                DeliveryThread(codeLsit, amountList, pickingType_1, picAddress, date_1, phone_code_1, picking_name_1,time_1);
            }
            catch (Exception ex)
            {
                // Any conversion error ends up here and only re-enables submit, with no message to
                // the user.
                btnDeCom.Enabled = true;
            }
        }

        /// <summary>
        /// Removes the focused row by its StockID, so every row with that code goes.
        /// </summary>
        private void btnDeliveryDel_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)dgvDeliveryCode.DataSource;
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow dr=this.dgvDeliveryCodeView.GetFocusedDataRow();
                if (dr == null) return;
                string code = dr["StockID"].ToString();
                deleteCode(code);
            }
        }

        /// <summary>
        /// Removes every row whose StockID equals code and renumbers the rest from 1; with rows A,
        /// B, C, deleting B leaves A=1 and C=2.
        /// </summary>
        public void deleteCode(string code)
        {
            DataTable dt = (DataTable)dgvDeliveryCode.DataSource;
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow dr = null;
                int count = 1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    string code_1 = dr["StockID"].ToString();
                    if (code_1.Equals(code))//判断是否和选中的行相同
                    {
                        dt.Rows.Remove(dr);
                        // After Remove, the next row moves into index i, so the index steps back
                        // to avoid skipping it.
                        i--;
                        continue;
                    }
                    else
                    {
                        dr["Count"] = count;
                        count = count + 1;
                    }
                    dr = null;
                }
            }
        }



        /// <summary>
        /// Raised by the Add button with the button's own sender and args; subscribers decide what
        /// to insert.
        /// </summary>
        public event EventHandler btnDeliveryAdd_ClickEventHandler;
       
        private void btnDeliveryAdd_Click(object sender, EventArgs e)
        {
            btnDeliveryAdd_ClickEventHandler(sender, e);
        }

        /// <summary>
        /// 提货申请线程
        /// </summary>
        /// <param name="codeLsit"></param>
        private void DeliveryThread(List<string> codeLsit, List<decimal> amountList, string pickingType, string pickAddress, decimal date, string phone_code, string picking_name,decimal time)
        {

            // Nothing is sent for an empty list, and in that case the submit button stays
            // disabled.
            if (codeLsit == null || codeLsit.Count <= 0)
                return;
            if (amountList == null || amountList.Count <= 0)
                return;
            // The delegate calls run off the UI thread, so every control change below is routed
            // through Invoke or BeginInvoke and skipped if the handle is gone.
            Thread thread = new Thread(delegate()
            {
                try
                {
                    for (int i = 0; i < codeLsit.Count; i++)
                    {
                        // A reply containing "success" counts as accepted; any other text is shown
                        // to the user as the failure reason.
                        string isOK = DeliveryApplyTB(codeLsit[i], amountList[i], pickingType, pickAddress, date, phone_code, picking_name, time);
                        if (isOK.Contains("success"))
                        {
                            // A single-code submission shows the optional success box, controlled
                            // by isOperationTip, then removes the row and resets the form.
                            if (codeLsit.Count <= 1)
                            {
                                if (this.IsHandleCreated && !this.IsDisposed)
                                {
                                    this.BeginInvoke(new Action(delegate()
                                    {
                                        if (AddIns_Global_View.GlobalData.tradeSystemPara.isOperationTip)
                                        {
                                            MessageBox.Show("提货申请成功！", "提货申请成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                        deleteCode(codeLsit[i]);
                                        clearDeliveryPanelDYYT();
                                        btnDeCom.Enabled = true;
                                    }));
                                }

                                break;
                            }
                            // When the last of several codes succeeds, its row is removed and the
                            // form reset with no success box.
                            if (i == codeLsit.Count - 1)
                            {
                                if (this.IsHandleCreated && !this.IsDisposed)
                                {
                                    this.BeginInvoke(new Action(delegate()
                                    {
                                        deleteCode(codeLsit[i]);
                                        btnDeCom.Enabled = true;
                                        clearDeliveryPanelDYYT();
                                    }));
                                }
                                break;
                            }
                            else
                            {
                                // Copied into a local so the queued delegate removes this item's
                                // code even though the loop goes on.
                                string code = codeLsit[i];
                                if (this.IsHandleCreated && !this.IsDisposed)
                                {
                                    this.BeginInvoke(new Action(delegate()
                                    {
                                        deleteCode(code);
                                    }));
                                }

                            }


                        }
                        else
                        {

                            // A failure on the last code shows the reply and ends the run; rows
                            // that succeeded earlier are already removed.
                            if (i == codeLsit.Count - 1)
                            {
                                if (this.IsHandleCreated && !this.IsDisposed)
                                {
                                    this.BeginInvoke(new Action(delegate()
                                    {
                                        MessageBox.Show("提货申请失败！" + isOK, "提货申请失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        btnDeCom.Enabled = true;
                                    }));
                                }
                                break;
                            }
                            else
                            {

                                // Invoke blocks this thread until the user answers; if the handle
                                // is missing, isContinue stays false and the run stops.
                                string errorInfo = codeLsit[i] + "提货申请失败！" + isOK + "！您确定要继续申请吗？";
                                bool isContinue = false;
                                if (this.IsHandleCreated && !this.IsDisposed)
                                {
                                    this.Invoke(new Action(delegate()
                                    {
                                        if (MessageUtility.ShowTipsYesNo(errorInfo) ==
                                            DialogResult.Yes)
                                        {
                                            isContinue = true;
                                        }
                                        else
                                        {
                                            isContinue = false;
                                        }
                                    }));
                                }

                                // Continuing leaves the failed code's row in the grid so it can be
                                // resubmitted.
                                if (isContinue)
                                {
                                    continue;
                                }
                                else
                                {
                                    if (this.IsHandleCreated && !this.IsDisposed)
                                    {
                                        this.BeginInvoke(new Action(delegate()
                                        {
                                            btnDeCom.Enabled = true;
                                        }));
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Covers exceptions thrown by the delegate or by the list access, and reports
                    // them with the submit button enabled again.
                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        this.BeginInvoke(new Action(delegate()
                        {
                            MessageBox.Show("提货申请失败！" + ex.Message, "提货申请失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            btnDeCom.Enabled = true;
                        }));
                    }
                }

            }
            );
            // A new Thread is a foreground thread unless IsBackground is set, so the process waits
            // for it to finish before exiting.
            thread.Start();

        }


        /// <summary>
        /// 清除全部数据
        /// </summary>
        public void clearDevAll()
        {
            // Full reset: re-enables Add and Delete, resets the form fields and empties the code
            // list.
            btnDeliveryAdd.Enabled = true;
            btnDeliveryDel.Enabled = true;
            clearDeliveryPanelDYYT();
            clearDevData();
        }

        /// <summary>
        /// 清除提货数据
        /// </summary>
        private void clearDevData()
        {
            // Binds a new empty table when none exists so later casts to DataTable get a table and
            // not null.
            object obj = dgvDeliveryCode.DataSource;
            if (obj == null)
            {
                obj = getDevDT();
                dgvDeliveryCode.DataSource = obj;
            }
            DataTable dt = (DataTable)obj;
            if (dt != null && dt.Rows.Count > 0)
                dt.Rows.Clear();
        }

        /// <summary>
        /// 获取提货数据源
        /// </summary>
        /// <returns></returns>
        public DataTable getDevDT()
        {
            // DevAmount is kept as a string and turned into a decimal only at submit; Count is the
            // 1-based row number shown in the grid.
            DataTable dt = new DataTable();
            dt.Columns.Add("Count", typeof(int));
            dt.Columns.Add("StockID", typeof(string));
            dt.Columns.Add("StockName", typeof(string));
            dt.Columns.Add("DevAmount", typeof(string));
            return dt;
        }
        /// <summary>
        /// 插入提货数据
        /// </summary>
        /// <param name="code"></param>
        /// <param name="amount"></param>
        /// <param name="name"></param>
        public void insertData(string code, string amount, string name)
        {
            // Creates and binds the table on the first insert.
            DataTable dt = (DataTable)dgvDeliveryCode.DataSource;
            if (dt == null)
            {
                dgvDeliveryCode.DataSource = getDevDT();
                dt = (DataTable)dgvDeliveryCode.DataSource;
            }
            bool isHave = false;
            if (dt != null)
            {
                DataRow dr = null;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    string code_1 = dr["StockID"].ToString();
                    // A code already in the list keeps its name and Count and only has its amount
                    // replaced, so each StockID appears once.
                    if (code_1.Equals(code))
                    {
                        isHave = true;
                        dr["DevAmount"] = amount;
                        dr = null;
                        break;
                    }
                    dr = null;
                }

                if (!isHave)
                {
                    dr = dt.NewRow();
                    // New rows are numbered after the current count, so a third distinct code gets
                    // Count 3.
                    dr["Count"] = dt.Rows.Count + 1;
                    dr["StockID"] = code;
                    dr["StockName"] = name;
                    dr["DevAmount"] = amount;
                    dt.Rows.Add(dr);
                }
            }
        }

    }
    }
