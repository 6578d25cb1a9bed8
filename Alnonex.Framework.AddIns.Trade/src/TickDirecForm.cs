/*
 * Shows the trades of one stock code in two views inside a borderless form: a tick list spread
 * over four side-by-side DataGridView columns, and a per-price table split over two DevExpress
 * grids, with panelIndex (0 or 1) saying which view is up. Outside code pushes each trade as a
 * comma-separated string into AsynTime_SendSuccess. On the last tick page that method appends a
 * row to the newest DataTable in listDT and posts the grid rebind to the UI thread with
 * BeginInvoke, then fenJiaDataAnsy folds the trade into the per-price totals kept in GlobalData.
 * Paging, stock switching and resizing reload pages from GlobalData.getFenBiDT and getFenJiaDT and
 * rebind them through initDataTable and initDataTableFenJia. Counters, page totals and flags live
 * in static GlobalData and are shared with other code, and OnLoad must add the grid columns before
 * any binding because the handlers look cells up by those column names.
 */
using System;
using Alnonex.Framework.HSControls;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AddIns_Global_View;
using Microsoft.VisualBasic.PowerPacks;
using System.Collections.Generic;


namespace Alnonex.Framework.AddIns
{
    public partial class TickDirecForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Tick pages as DataTables, one per grid column. Index Count-1 is the oldest and is bound
        /// to dgvFirst, while index 0 is the newest. AsynTime_SendSuccess appends to index 0, or
        /// inserts a fresh table at index 0 when the column showing it is full.
        /// </summary>
        private System.Collections.Generic.List<System.Data.DataTable> listDT;
        /// <summary>
        /// Current page of the per-price table. initDataTableFenJia binds at most two of its
        /// tables: the last one to dgvFenJiaFirst and the one before it to dgvFenJiaSecond.
        /// </summary>
        private System.Collections.Generic.List<System.Data.DataTable> listDTFenJia;
        /// <summary>
        /// 1-based tick page on screen. Live ticks are appended only while it is at least
        /// GlobalData.pageCount, that is, while the last page is shown. Page loads pass it minus
        /// one as a zero-based index.
        /// </summary>
        private int nowPageCount = 1;
        /// <summary>
        /// 1-based page of the per-price view. getFenJiaDT receives it minus one, and
        /// initOtherControlFenJia clamps it down to GlobalData.pageCountFenJia when the total
        /// shrinks.
        /// </summary>
        private int nowPageCountFenJia = 1;
        /// <summary>
        /// Previous close used as the colouring baseline. Prices above it are drawn red, prices
        /// below it green, and equal prices white, both in the tick grids and in the price column
        /// of the per-price grids.
        /// </summary>
        private decimal preCloseData;
        /// <summary>
        /// Stock code this form shows. Incoming ticks for any other code are ignored, and
        /// changeCode reloads only when a different code arrives.
        /// </summary>
        private string code;
        /// <summary>
        /// 0 while the tick view (hsPanel2) is shown and 1 while the per-price view (hsPanel10) is
        /// shown. The paging buttons, the page box and the refresh in fenJiaDataAnsy all branch on
        /// it.
        /// </summary>
        public int panelIndex=0;
        private System.Collections.Generic.List<QuoteData> dataList = new System.Collections.Generic.List<QuoteData>();
        /// <summary>
        /// Up colour, used for buy direction "B", rising arrows and prices above preCloseData.
        /// colorGreen is the matching down colour and colorWhite the neutral one.
        /// </summary>
        private System.Drawing.Color colorRed = System.Drawing.Color.FromArgb(232, 54, 51);
        private System.Drawing.Color colorGreen = System.Drawing.Color.FromArgb(111, 178, 79);
        private System.Drawing.Color colorWhite = System.Drawing.Color.FromArgb(222, 222, 222);
        /// <summary>
        /// Colour of the 1-pixel frame that TickDirecForm_Paint draws, since the form has no border
        /// of its own.
        /// </summary>
        public System.Drawing.Color boardColor =System.Drawing.Color.FromArgb(44, 45, 45);

        /// <summary>
        /// Raised after PageUp or PageDown switches the stock while
        /// GlobalData.TimeKLineQuoteVisible is 1. keyBoardSendCodeKLine is raised instead when it
        /// is 2. Both pass a null sender and the key arguments, and both are skipped when nothing
        /// is subscribed.
        /// </summary>
        public event EventHandler keyBoardSendCodeTime;
        public event EventHandler keyBoardSendCodeKLine;
        /// <summary>
        /// Hands Esc, F10 and the keys mapped in tradeBizUnity.Pdic to outside code. It is invoked
        /// without a null check, so a handler has to be attached before such a key reaches the
        /// form.
        /// </summary>
        public event KeyEventHandler SendQuickKey;

        /// <summary>
        /// Raised with null arguments after the form closes through F5 or the close button. It is
        /// invoked without a null check, so a subscriber is expected.
        /// </summary>
        public event EventHandler SendQuickKeyClose;

        /// <summary>
        /// Only stores the arguments; the grids get their columns and data later, in OnLoad. listDT
        /// is bound as given, so its order must already follow the newest-at-index-0 rule that
        /// initDataTable relies on.
        /// </summary>
        public TickDirecForm(System.Collections.Generic.List<System.Data.DataTable> listDT, decimal preCloseData, string code)
        {
            InitializeComponent();
            this.listDT = listDT;
            this.preCloseData = preCloseData;
            this.code = code;
        }

        /// <summary>
        /// Prepares both views before base.OnLoad raises the Load event, so Load subscribers see
        /// grids that are already populated.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            // Start on the last tick page, because live ticks are appended only there.
            nowPageCount = AddIns_Global_View.GlobalData.pageCount;

            // Columns must exist before initDataTable binds, because the colouring handlers and
            // the code that hides the direction column look up cells and columns by these names.
            this.setDataTableColumn(dgvFirst);
            this.setDataTableColumn(dgvSecond);
            this.setDataTableColumn(dgvThird);
            this.setDataTableColumn(dgvFourth);
		//分价表
            this.setDataTableColumnFenJia(dgvFenJiaFirstView);
            // Both price grids get the same six text columns plus a bar column; the two setup
            // methods differ only in which progress-bar editor the bar uses.
            this.setDataTableColumnFenJiaSecond(dgvFenJiaSecondView);

            // Binds whatever listDT the constructor received. A null list leaves nothing to bind,
            // so the grids are only cleared.
            this.initDataTable();
            // Flag shared through GlobalData. F5, closeForm and FormClosed each set it back to
            // false.
            AddIns_Global_View.GlobalData.isShowFenBi = true;
            // Selecting the tick view here also runs initOtherControl, which fills in the title,
            // the page label and the button states.
            this.btnFenBi_Click(null, null);
            base.OnLoad(e);
        }
        /// <summary>
        /// Event handler that pins the form at a fixed offset from the main form position stored in
        /// GlobalData. The event arguments are ignored.
        /// </summary>
        public void changeLocation(object sender, System.EventArgs e)
        {
            this.Location = new System.Drawing.Point(
                AddIns_Global_View.GlobalData.mainFormLocaX + 1, AddIns_Global_View.GlobalData.mainFormLocaY + 89);
        }
        /// <summary>
        /// Resizes to the quote area size held in GlobalData and rebuilds both views, since the
        /// number of rows a column can hold depends on that height (see maxNum in
        /// AsynTime_SendSuccess).
        /// </summary>
        public void changeSize(object sender, System.EventArgs e)
        {
            this.Size = new System.Drawing.Size(AddIns_Global_View.GlobalData.quoteWeight, AddIns_Global_View.GlobalData.quoteHeight);
            this.Location = new System.Drawing.Point(
                AddIns_Global_View.GlobalData.mainFormLocaX + 1, AddIns_Global_View.GlobalData.mainFormLocaY + 89);
            // Tick data is reloaded with -1 instead of a page index, and initOtherControl then
            // moves nowPageCount to the last page.
            listDT = null;
            System.Collections.Generic.List<DataTable> getFenBiDT = AddIns_Global_View.GlobalData.getFenBiDT(code, -1);
            listDT = getFenBiDT;
            this.initDataTable();
            this.initOtherControl();

            // The per-price table is reloaded only while it is on screen, and in that case it
            // restarts from page 1.
            if (panelIndex == 1)
            {
                listDTFenJia = null;
                nowPageCountFenJia = 1;
                listDTFenJia = AddIns_Global_View.GlobalData.getFenJiaDT(nowPageCountFenJia - 1);
                this.initOtherControlFenJia();

                this.initDataTableFenJia();
            }

        }
        /// <summary>
        /// Switches the form to another stock. The new code comes in as sender; a null sender, a
        /// non-string sender or the current code returns at once without touching any state.
        /// </summary>
        public void changeCode(object sender, System.EventArgs e)
        {
            if (sender == null || !(sender is string))
            {
                return;
            }
            string code = sender as string;
            if (this.code.Equals(code))
            {
                return;
            }
            // Tick pages and the previous close are both fetched for the new code before the code
            // field is replaced. Colouring and the code filter in AsynTime_SendSuccess therefore
            // move to the new stock together.
            listDT = null;
            System.Collections.Generic.List<DataTable> getFenBiDT = AddIns_Global_View.GlobalData.getFenBiDT(code, -1);
            decimal getPreCloseData = AddIns_Global_View.GlobalData.getPreCloseData(code);
            listDT = getFenBiDT;
            this.preCloseData = getPreCloseData;
            this.code = code;
            this.initDataTable();
            // Labels are rebuilt after binding, which also moves nowPageCount to the last page of
            // the new stock.
            this.initOtherControl();

            // As in changeSize, the per-price data is reloaded only while that view is visible,
            // here from page index 0.
            if (panelIndex == 1)
            {
                listDTFenJia = null;
                listDTFenJia = AddIns_Global_View.GlobalData.getFenJiaDT(0);
                this.initOtherControlFenJia();
                this.initDataTableFenJia();
            }
        }
        /// <summary>
        /// Lets outside code run key presses through the form's shortcut handling in
        /// TickDirecForm_KeyDown. The sender is dropped and only the key arguments are passed on.
        /// </summary>
        public void changePage_KeyDown(object sender, KeyEventArgs e)
        {
            TickDirecForm_KeyDown(null, e);
        }
        /// <summary>
        /// Receives one trade as the sender string "time,price,volume,direction,code"; fields past
        /// the fifth are ignored. For "09:30:01,10.5,200,B,X" the price becomes the decimal 10.5
        /// and is shown as "10.50", the volume stays the text "200", and the row is kept only if
        /// this.code is "X". Grid rebinding is posted with BeginInvoke, while the RowCount checks
        /// and the DataTable edits run on the calling thread.
        /// </summary>
        public void AsynTime_SendSuccess(object sender, System.EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (!(sender is string))
            {
                return;
            }
            string value = sender as string;
            // A string with no comma cannot hold the five fields, so it is dropped before
            // splitting.
            if (!value.Contains(","))
            {
                return;
            }
            string[] values = value.Split(new char[]
			{
				','
			});
            // Fewer than five fields, as in "a,b,c", drops the tick before any field is read.
            if (values.Length < 5)
            {
                return;
            }
            // The time text is stored in the row exactly as received.
            string getNowDateTime = values[0];
            // A price that does not parse drops the tick here. Any later exception, such as a
            // volume that does not parse, is swallowed by the empty catch below. The tick is then
            // dropped without notice.
            decimal nowPriceData;
            if (!decimal.TryParse(values[1], out nowPriceData))
            {
                return;
            }
            // Rows store the price as text with two decimals. The decimal value is kept for the
            // arrow comparison and for the per-price totals.
            string nowPrice = string.Format("{0:0.00}", nowPriceData);
            string volumn = values[2];
            string direction = values[3];
            // This local code shadows the field; the check below compares it against this.code.
            string code = values[4];
            if (code != this.code)
            {
                return;
            }
            try
            {
                // While an earlier tick page is shown, nothing is appended and dataCunt is not
                // raised; the trade goes only into the per-price totals. For example, pageCount 5
                // with nowPageCount 3 takes this path.
                if (nowPageCount < AddIns_Global_View.GlobalData.pageCount)
                {
                    this.fenJiaDataAnsy(nowPriceData, System.Convert.ToDecimal(volumn));
                    return;
                }
                int maxNum;
                // dataCunt counts appended ticks and feeds the title. Each early return below that
                // drops the tick decrements it again.
                AddIns_Global_View.GlobalData.dataCunt++;
                // Number of rows one grid column can show: the form height less 58 pixels, divided
                // by the 23-pixel row height, using integer division. With quoteHeight 624 that is
                // 566 / 23 = 24 rows, so the 25th tick in a column starts the next one.
                maxNum = (AddIns_Global_View.GlobalData.quoteHeight - 58) / 23;
                // No tick pages yet. The first table starts with an empty arrow, since there is no
                // previous price to compare with, and it is shown in dgvFirst.
                if (listDT == null)
                {
                    listDT = new System.Collections.Generic.List<DataTable>();
                    DataTable temp_dt = this.fenbi();
                    DataRow row = temp_dt.NewRow();
                    row["time"] = getNowDateTime;
                    row["price"] = nowPrice;
                    row["amount"] = volumn;
                    row["direction"] = direction;
                    row["xiaosanjiao"] = "";

                    temp_dt.Rows.Add(row);
                    listDT.Add(temp_dt);
                    // BeginInvoke needs a window handle. The handle state is checked again after
                    // RecreateHandle, and the update is skipped if there is still none.
                    if (!this.IsHandleCreated)
                    {
                        this.RecreateHandle();
                    }
                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        // The delegate runs later on the UI thread, so it checks again that the
                        // form still has a handle and has not been disposed in the meantime.
                        this.BeginInvoke(new System.Action(delegate()
                        {
                            if (this.IsHandleCreated && !this.IsDisposed)
                            {
                                dgvFirst.DataSource = temp_dt;
                                dgvFirst.Refresh();

                                // The direction column is kept for colouring but hidden, and it is
                                // hidden again after every rebind.
                                dgvFirst.Columns["direction"].Visible = false;
                            }
                        }
                       ));
                    }
                }
                else
                {
                    // Four tables already exist. The newest, at index 0, is the one dgvFourth
                    // shows, so the tick is appended there until dgvFourth holds maxNum rows.
                    if (listDT.Count >= 4)
                    {
                        // Every column is full, so the tick is dropped from the grid. The earlier
                        // return skips addCount, but the trade is still added to the per-price
                        // table first.
                        if (dgvFourth.RowCount >= maxNum)
                        {
                            AddIns_Global_View.GlobalData.dataCunt--;
                            this.fenJiaDataAnsy(nowPriceData, System.Convert.ToDecimal(volumn));
                            return;
                        }
                        else
                        {
                            // An empty newest table gives no previous price for the arrow, so the
                            // tick is dropped and dataCunt is rolled back.
                            if (listDT[0].Rows.Count <= 0)
                            {
                                AddIns_Global_View.GlobalData.dataCunt--;
                                return;
                            }
                            // The arrow compares against the last row of the newest table. After
                            // 10.45, a price of 10.50 gives "▲", 10.40 gives "▼", and an equal
                            // price leaves it empty.
                            DataRow beforRow = listDT[0].Rows[listDT[0].Rows.Count - 1];
                            decimal beforPriceData = System.Convert.ToDecimal(beforRow["price"]);
                            System.Data.DataRow row = listDT[0].NewRow();
                            row["time"] = getNowDateTime;
                            row["price"] = nowPrice;
                            row["amount"] = volumn;
                            row["direction"] = direction;
                            if (beforPriceData < nowPriceData)
                            {
                                row["xiaosanjiao"] = "▲";
                            }
                            else if (beforPriceData > nowPriceData)
                            {
                                row["xiaosanjiao"] = "▼";
                            }
                            else
                            {
                                row["xiaosanjiao"] = "";
                            }
                            listDT[0].Rows.Add(row);
                            if (!this.IsHandleCreated)
                            {
                                this.RecreateHandle();
                            }
                            if (this.IsHandleCreated && !this.IsDisposed)
                            {
                                this.BeginInvoke(new System.Action(delegate()
                                {
                                    if (this.IsHandleCreated && !this.IsDisposed)
                                    {
                                        // listDT[0] is read when the delegate runs, not when it
                                        // was queued, so the grid binds to whatever is newest at
                                        // that moment.
                                        dgvFourth.DataSource = listDT[0];
                                        dgvFourth.Refresh();

                                        dgvFourth.Columns["direction"].Visible = false;
                                    }
                                }
                               ));
                            }
                        }
                    }
                    else
                    {
                        // Three tables. While dgvThird has room, the tick goes into index 0; once
                        // it is full, a fresh table is inserted at index 0, making four, and bound
                        // to dgvFourth.
                        if (listDT.Count == 3)
                        {
                            // Fullness is judged from the grid's RowCount, the rows it actually
                            // shows, compared with maxNum.
                            if (dgvThird.RowCount >= maxNum)
                            {
                                // Clone copies the columns but no rows, so the new column starts
                                // empty. The arrow is still worked out against the last row of the
                                // table that just filled up.
                                DataTable temp_dt = listDT[0].Clone();
                                DataRow beforRow = listDT[0].Rows[listDT[0].Rows.Count - 1];
                                decimal beforPriceData = System.Convert.ToDecimal(beforRow["price"]);
                                System.Data.DataRow row = temp_dt.NewRow();
                                row["time"] = getNowDateTime;
                                row["price"] = nowPrice;
                                row["amount"] = volumn;
                                row["direction"] = direction;
                                if (beforPriceData < nowPriceData)
                                {
                                    row["xiaosanjiao"] = "▲";
                                }
                                else if (beforPriceData > nowPriceData)
                                {
                                    row["xiaosanjiao"] = "▼";
                                }
                                else
                                {
                                    row["xiaosanjiao"] = "";
                                }
                                temp_dt.Rows.Add(row);
                                // Inserting at index 0 keeps the newest-first order initDataTable
                                // relies on; with four tables, index 0 maps to dgvFourth.
                                listDT.Insert(0, temp_dt);
                                if (!this.IsHandleCreated)
                                {
                                    this.RecreateHandle();
                                }
                                if (this.IsHandleCreated && !this.IsDisposed)
                                {
                                    this.BeginInvoke(new System.Action(delegate()
                                    {
                                        if (this.IsHandleCreated && !this.IsDisposed)
                                        {
                                            dgvFourth.DataSource = temp_dt;
                                            dgvFourth.Refresh();

                                            dgvFourth.Columns["direction"].Visible = false;
                                        }
                                    }
                                   ));
                                }
                            }
                            else
                            {
                                // Same empty-table guard as above: without a previous row there is
                                // nothing to compare the arrow against.
                                if (listDT[0].Rows.Count <= 0)
                                {
                                    AddIns_Global_View.GlobalData.dataCunt--;
                                    return;
                                }
                                DataRow beforRow = listDT[0].Rows[listDT[0].Rows.Count - 1];
                                decimal beforPriceData = System.Convert.ToDecimal(beforRow["price"]);
                                System.Data.DataRow row = listDT[0].NewRow();
                                row["time"] = getNowDateTime;
                                row["price"] = nowPrice;
                                row["amount"] = volumn;
                                row["direction"] = direction;
                                if (beforPriceData < nowPriceData)
                                {
                                    row["xiaosanjiao"] = "▲";
                                }
                                else if (beforPriceData > nowPriceData)
                                {
                                    row["xiaosanjiao"] = "▼";
                                }
                                else
                                {
                                    row["xiaosanjiao"] = "";
                                }
                                listDT[0].Rows.Add(row);
                                if (!this.IsHandleCreated)
                                {
                                    this.RecreateHandle();
                                }
                                if (this.IsHandleCreated && !this.IsDisposed)
                                {
                                    this.BeginInvoke(new System.Action(delegate()
                                    {
                                        if (this.IsHandleCreated && !this.IsDisposed)
                                        {
                                            // While it still has room, dgvThird is rebound to the
                                            // newest table, which initDataTable also places there
                                            // when there are three tables.
                                            dgvThird.DataSource = listDT[0];
                                            dgvThird.Refresh();

                                            dgvThird.Columns["direction"].Visible = false;
                                        }
                                    }
                                   ));
                                }
                            }
                        }
                        else
                        {
                            // Two tables. The same rule applies one column further left: dgvSecond
                            // fills first, then the tick spills into dgvThird.
                            if (listDT.Count == 2)
                            {
                                // A full dgvSecond either stops the list at two columns or opens a
                                // third, depending on GlobalData.isFullOrNormal.
                                if (dgvSecond.RowCount >= maxNum)
                                {
                                    // When isFullOrNormal is 1, a full second column ends the live
                                    // list at two columns. Ticks stop being appended and the
                                    // return skips the count label, but the trade still goes to
                                    // the per-price table.
                                    if (AddIns_Global_View.GlobalData.isFullOrNormal == 1)
                                    {
                                        AddIns_Global_View.GlobalData.dataCunt--;
                                        this.fenJiaDataAnsy(nowPriceData, System.Convert.ToDecimal(volumn));
                                        return;
                                    }
                                    // In every mode other than 1, a full dgvSecond opens a third
                                    // table, shown in dgvThird.
                                    DataTable temp_dt = listDT[0].Clone();
                                    DataRow beforRow = listDT[0].Rows[listDT[0].Rows.Count - 1];
                                    decimal beforPriceData = System.Convert.ToDecimal(beforRow["price"]);
                                    System.Data.DataRow row = temp_dt.NewRow();
                                    row["time"] = getNowDateTime;
                                    row["price"] = nowPrice;
                                    row["amount"] = volumn;
                                    row["direction"] = direction;
                                    if (beforPriceData < nowPriceData)
                                    {
                                        row["xiaosanjiao"] = "▲";
                                    }
                                    else if (beforPriceData > nowPriceData)
                                    {
                                        row["xiaosanjiao"] = "▼";
                                    }
                                    else
                                    {
                                        row["xiaosanjiao"] = "";
                                    }
                                    temp_dt.Rows.Add(row);
                                    // With three tables after the insert, index 0 is the one
                                    // initDataTable maps to dgvThird, matching the binding below.
                                    listDT.Insert(0, temp_dt);
                                    if (!this.IsHandleCreated)
                                    {
                                        this.RecreateHandle();
                                    }
                                    if (this.IsHandleCreated && !this.IsDisposed)
                                    {
                                        this.BeginInvoke(new System.Action(delegate()
                                        {
                                            if (this.IsHandleCreated && !this.IsDisposed)
                                            {
                                                dgvThird.DataSource = temp_dt;
                                                dgvThird.Refresh();

                                                dgvThird.Columns["direction"].Visible = false;
                                            }
                                        }
                                       ));
                                    }
                                }
                                else
                                {
                                    if (listDT[0].Rows.Count <= 0)
                                    {
                                        AddIns_Global_View.GlobalData.dataCunt--;
                                        return;
                                    }
                                    DataRow beforRow = listDT[0].Rows[listDT[0].Rows.Count - 1];
                                    decimal beforPriceData = System.Convert.ToDecimal(beforRow["price"]);
                                    System.Data.DataRow row = listDT[0].NewRow();
                                    row["time"] = getNowDateTime;
                                    row["price"] = nowPrice;
                                    row["amount"] = volumn;
                                    row["direction"] = direction;
                                    if (beforPriceData < nowPriceData)
                                    {
                                        row["xiaosanjiao"] = "▲";
                                    }
                                    else if (beforPriceData > nowPriceData)
                                    {
                                        row["xiaosanjiao"] = "▼";
                                    }
                                    else
                                    {
                                        row["xiaosanjiao"] = "";
                                    }
                                    listDT[0].Rows.Add(row);
                                    if (!this.IsHandleCreated)
                                    {
                                        this.RecreateHandle();
                                    }
                                    if (this.IsHandleCreated && !this.IsDisposed)
                                    {
                                        this.BeginInvoke(new System.Action(delegate()
                                        {
                                            if (this.IsHandleCreated && !this.IsDisposed)
                                            {
                                                // While it still has room, dgvSecond is rebound to
                                                // the newest table, which with two tables is also
                                                // where initDataTable puts index 0.
                                                dgvSecond.DataSource = listDT[0];
                                                dgvSecond.Refresh();

                                                dgvSecond.Columns["direction"].Visible = false;
                                            }
                                        }
                                       ));
                                    }
                                }
                            }
                            else
                            {
                                // One table. dgvFirst fills first, and then the next tick opens a
                                // second table, shown in dgvSecond.
                                if (listDT.Count == 1)
                                {
                                    if (dgvFirst.RowCount >= maxNum)
                                    {
                                        // The new table copies the schema of the full one, and its
                                        // first arrow compares against the last tick in dgvFirst.
                                        DataTable temp_dt = listDT[0].Clone();
                                        DataRow beforRow = listDT[0].Rows[listDT[0].Rows.Count - 1];
                                        decimal beforPriceData = System.Convert.ToDecimal(beforRow["price"]);
                                        System.Data.DataRow row = temp_dt.NewRow();
                                        row["time"] = getNowDateTime;
                                        row["price"] = nowPrice;
                                        row["amount"] = volumn;
                                        row["direction"] = direction;
                                        if (beforPriceData < nowPriceData)
                                        {
                                            row["xiaosanjiao"] = "▲";
                                        }
                                        else if (beforPriceData > nowPriceData)
                                        {
                                            row["xiaosanjiao"] = "▼";
                                        }
                                        else
                                        {
                                            row["xiaosanjiao"] = "";
                                        }
                                        temp_dt.Rows.Add(row);
                                        listDT.Insert(0, temp_dt);
                                        if (!this.IsHandleCreated)
                                        {
                                            this.RecreateHandle();
                                        }
                                        if (this.IsHandleCreated && !this.IsDisposed)
                                        {
                                            this.BeginInvoke(new System.Action(delegate()
                                            {
                                                if (this.IsHandleCreated && !this.IsDisposed)
                                                {
                                                    // With two tables, index 0 is the one initDataTable
                                                    // also places in dgvSecond, so a later rebind keeps
                                                    // the same layout.
                                                    dgvSecond.DataSource = temp_dt;
                                                    dgvSecond.Refresh();

                                                    dgvSecond.Columns["direction"].Visible = false;
                                                }
                                            }
                                           ));
                                        }
                                    }
                                    else
                                    {
                                        if (listDT[0].Rows.Count <= 0)
                                        {
                                            AddIns_Global_View.GlobalData.dataCunt--;
                                            return;
                                        }
                                        DataRow beforRow = listDT[0].Rows[listDT[0].Rows.Count - 1];
                                        decimal beforPriceData = System.Convert.ToDecimal(beforRow["price"]);
                                        System.Data.DataRow row = listDT[0].NewRow();
                                        row["time"] = getNowDateTime;
                                        row["price"] = nowPrice;
                                        row["amount"] = volumn;
                                        row["direction"] = direction;
                                        if (beforPriceData < nowPriceData)
                                        {
                                            row["xiaosanjiao"] = "▲";
                                        }
                                        else if (beforPriceData > nowPriceData)
                                        {
                                            row["xiaosanjiao"] = "▼";
                                        }
                                        else
                                        {
                                            row["xiaosanjiao"] = "";
                                        }
                                        listDT[0].Rows.Add(row);
                                        if (!this.IsHandleCreated)
                                        {
                                            this.RecreateHandle();
                                        }
                                        if (this.IsHandleCreated && !this.IsDisposed)
                                        {
                                            this.BeginInvoke(new System.Action(delegate()
                                            {
                                                if (this.IsHandleCreated && !this.IsDisposed)
                                                {
                                                    // While it still has room, dgvFirst is rebound to
                                                    // the single table.
                                                    dgvFirst.DataSource = listDT[0];
                                                    dgvFirst.Refresh();

                                                    dgvFirst.Columns["direction"].Visible = false;
                                                }
                                            }
                                           ));
                                        }
                                    }
                                }
                                else
                                {
                                    // listDT exists but holds no tables. The list starts over with
                                    // a fresh table in dgvFirst, with an empty arrow.
                                    DataTable temp_dt = this.fenbi();
                                    DataRow row = temp_dt.NewRow();
                                    row["time"] = getNowDateTime;
                                    row["price"] = nowPrice;
                                    row["amount"] = volumn;
                                    row["direction"] = direction;
                                    row["xiaosanjiao"] = "";
                                    temp_dt.Rows.Add(row);
                                    // Insert at index 0 on an empty list is the same as Add, so
                                    // this table becomes both the oldest and the newest entry.
                                    listDT.Insert(0, temp_dt);
                                    if (!this.IsHandleCreated)
                                    {
                                        this.RecreateHandle();
                                    }
                                    if (this.IsHandleCreated && !this.IsDisposed)
                                    {
                                        this.BeginInvoke(new System.Action(delegate()
                                        {
                                            if (this.IsHandleCreated && !this.IsDisposed)
                                            {
                                                dgvFirst.DataSource = temp_dt;
                                                dgvFirst.Refresh();

                                                dgvFirst.Columns["direction"].Visible = false;
                                            }
                                        }
                                       ));
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached only when the tick was appended or opened a new column; the title is
                // then refreshed with the new dataCunt.
                this.addCount();

                // Appended ticks feed the per-price totals here. The paths above that skip the
                // grid but keep the trade call fenJiaDataAnsy before returning, while the
                // empty-table returns skip it.
                this.fenJiaDataAnsy(nowPriceData, System.Convert.ToDecimal(volumn));

            }
            catch
            {
            }
        }
        /// <summary>
        /// Folds one trade into GlobalData.tickDirectionFenJiaDic, keyed by price. Amount and count
        /// add up, and the balance is recomputed as price times total amount. For example, 200 at
        /// 10.50 gives amount 200, balance 2100 and count 1; a later 300 at 10.50 gives amount 500,
        /// balance 5250 and count 2. The dictionary update runs on the calling thread, and only the
        /// grid refresh is posted to the UI thread.
        /// </summary>
        private void fenJiaDataAnsy(decimal price, decimal amount)
        {
            // Running total of all volume folded in so far, kept alongside the per-price entries.
            GlobalData.allAmountAdd = GlobalData.allAmountAdd + amount;
            FenJiaData fenJiaData = null;
            // Decimal keys compare by value, so 10.5 and 10.50 land in the same entry.
            if (!GlobalData.tickDirectionFenJiaDic.ContainsKey(price))
            {
                fenJiaData = new FenJiaData();
                fenJiaData.businessPrice = price;
                fenJiaData.businessAmount = amount;
                // The first trade at a price sets the balance straight from price times amount.
                fenJiaData.businessBalance = price * amount;
                fenJiaData.businessCount = 1;
                GlobalData.tickDirectionFenJiaDic.Add(fenJiaData.businessPrice, fenJiaData);
                fenJiaData = null;
            }
            else
            {
                fenJiaData = GlobalData.tickDirectionFenJiaDic[price];
                fenJiaData.businessAmount = fenJiaData.businessAmount + amount;
                // The balance is rebuilt from the stored price and the new total amount. Because
                // every trade in an entry has the same price, this equals the running sum of price
                // times amount.
                fenJiaData.businessBalance = fenJiaData.businessPrice * fenJiaData.businessAmount;
                fenJiaData.businessCount = fenJiaData.businessCount + 1;
                GlobalData.tickDirectionFenJiaDic[price] = fenJiaData; fenJiaData = null;
            }

		//分价表刷新
            if (panelIndex == 1 && this.IsHandleCreated && !this.IsDisposed)
            {
                // The per-price grids are rebuilt only while that view is showing. The check is
                // repeated on the UI thread because the user may switch views before the delegate
                // runs.
                this.BeginInvoke(new System.Action(delegate()
                {
                    if (panelIndex == 1 && this.IsHandleCreated && !this.IsDisposed)
                    {
                        // Labels are refreshed before the page is reloaded, so a shrunken page
                        // count is clamped first and the reload uses the clamped page.
                        this.initOtherControlFenJia();
                        listDTFenJia = null;
                        listDTFenJia = AddIns_Global_View.GlobalData.getFenJiaDT(nowPageCountFenJia - 1);
                        this.initDataTableFenJia();
                    }
                }
               ));
            }
        }
        /// <summary>
        /// Builds the empty tick table schema: five string columns whose names match the
        /// DataPropertyName of the columns added in setDataTableColumn, which is how rows reach the
        /// grids. Prices and volumes are stored as text, so readers convert them back with
        /// Convert.ToDecimal.
        /// </summary>
        private System.Data.DataTable fenbi()
        {
            System.Data.DataTable resultDt = new System.Data.DataTable();
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "time";
            resultDt.Columns.Add(column);
            System.Data.DataColumn column2 = new System.Data.DataColumn();
            column2.DataType = System.Type.GetType("System.String");
            column2.ColumnName = "price";
            resultDt.Columns.Add(column2);
            System.Data.DataColumn column3 = new System.Data.DataColumn();
            column3.DataType = System.Type.GetType("System.String");
            column3.ColumnName = "xiaosanjiao";
            resultDt.Columns.Add(column3);
            System.Data.DataColumn column4 = new System.Data.DataColumn();
            column4.DataType = System.Type.GetType("System.String");
            column4.ColumnName = "direction";
            resultDt.Columns.Add(column4);
            System.Data.DataColumn column5 = new System.Data.DataColumn();
            column5.DataType = System.Type.GetType("System.String");
            column5.ColumnName = "amount";
            resultDt.Columns.Add(column5);
            return resultDt;
        }
        /// <summary>
        /// Refreshes the title with the tick count. The stock name is fetched on the calling thread
        /// and the label is set on the UI thread.
        /// </summary>
        private void addCount()
        {
            string getStockName = AddIns_Global_View.GlobalData.getStockName(this.code);
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new System.Action(delegate()
                {
                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        // dataCunt is read when the delegate runs, so several queued updates all
                        // show the latest total.
                        this.hsLabel1.Text = code + "(" + getStockName.Trim() + ")分时成交列表(" + AddIns_Global_View.GlobalData.dataCunt + "笔)";
                    }
                }
               ));
            }
        }
        /// <summary>
        /// Sets the tick view's title, page label and paging buttons. It first moves nowPageCount
        /// to the last page, so the Next test below finds pageCount &lt;= nowPageCount and Next
        /// ends up disabled.
        /// </summary>
        private void initOtherControl()
        {
            nowPageCount = AddIns_Global_View.GlobalData.pageCount;
            if (AddIns_Global_View.GlobalData.pageCount <= nowPageCount)
            {
                btnNext.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
                btnNext.Enabled = false;
            }
            else
            {
                btnNext.ForeColor = colorRed;
                btnNext.Enabled = true;
            }
            string getStockName = AddIns_Global_View.GlobalData.getStockName(code);
            // With no ticks, the title says there is no data and the page label shows "-/-".
            if (AddIns_Global_View.GlobalData.dataCunt == 0)
            {
                hsLabel1.Text = code + "(" + getStockName.Trim() + ")暂无分笔成交数据";
                lbPageCount.Text = "-/-";
            }
            else
            {
                hsLabel1.Text = code + "(" + getStockName.Trim() + ")分时成交列表(" + AddIns_Global_View.GlobalData.dataCunt + "笔)";
                // Otherwise the label reads "(current/total)", for example "(5/5)" on the last of
                // five pages.
                lbPageCount.Text = "(" + nowPageCount + "/" + AddIns_Global_View.GlobalData.pageCount + ")";
            }

            // Previous is usable only from page 2 onwards; on page 1 it is greyed out and
            // disabled.
            if (nowPageCount <= 1)
            {
                btnBefore.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
                btnBefore.Enabled = false;
            }
            else
            {
                btnBefore.ForeColor = colorRed;
                btnBefore.Enabled = true;
            }
        }
	//分价表
        private void initOtherControlFenJia()
        {

            // Sets the title, page label and paging buttons for the per-price view from the counts
            // held in GlobalData.
            string getStockName = AddIns_Global_View.GlobalData.getStockName(code);
            if (AddIns_Global_View.GlobalData.dataCuntFenJia == 0)
            {
                hsLabel1.Text = code + "(" + getStockName.Trim() + ")暂无分价表数据";
                lbPageCount.Text = "-/-";
            }
            else
            {
                // Keeps the page inside the range after the totals shrink: page 4 with
                // pageCountFenJia 3 becomes 3. With no data, the page is left as it is.
                if (nowPageCountFenJia > AddIns_Global_View.GlobalData.pageCountFenJia)
                {
                    nowPageCountFenJia = AddIns_Global_View.GlobalData.pageCountFenJia;
                }
                hsLabel1.Text = code + "(" + getStockName.Trim() + ")分价表(" + AddIns_Global_View.GlobalData.dataCuntFenJia + "条)";
                lbPageCount.Text = "(" + nowPageCountFenJia + "/" + AddIns_Global_View.GlobalData.pageCountFenJia + ")";
            }

            if (nowPageCountFenJia <= 1)
            {
                btnBefore.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
                btnBefore.Enabled = false;
            }
            else
            {
                btnBefore.ForeColor = colorRed;
                btnBefore.Enabled = true;
            }
            // Next stays usable only when more pages follow the current one. For example, page 2
            // of 3 enables it, and page 3 of 3 disables it.
            if (AddIns_Global_View.GlobalData.pageCountFenJia <= nowPageCountFenJia)
            {
                btnNext.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
                btnNext.Enabled = false;
            }
            else
            {
                btnNext.ForeColor = colorRed;
                btnNext.Enabled = true;
            }
        }
	//分价表
        private void initDataTableFenJia()
        {
            // Binds the current per-price page. A null page clears both grids; two tables go to
            // the second and first grids; one table goes to dgvFenJiaFirst and clears
            // dgvFenJiaSecond. Any other count leaves the grids as they were.
            if (listDTFenJia == null)
            {
                this.clearDataTableView(dgvFenJiaSecond);
                this.clearDataTableView(dgvFenJiaFirst);
            }
            else
            {
                if (listDTFenJia.Count == 2)
                {
                    // Of two tables, index 0 goes to dgvFenJiaSecond, the right-hand grid in the
                    // layout, and index 1 goes to dgvFenJiaFirst.
                    dgvFenJiaSecond.DataSource = listDTFenJia[listDTFenJia.Count - 2];
                    dgvFenJiaFirst.DataSource = listDTFenJia[listDTFenJia.Count - 1];
                }
                else
                {
                    if (listDTFenJia.Count == 1)
                    {
                        this.clearDataTableView(dgvFenJiaSecond);
                        dgvFenJiaFirst.DataSource = listDTFenJia[listDTFenJia.Count - 1];
                    }
                }

            }
        }
        /// <summary>
        /// Binds listDT to the four tick grids from the oldest end: listDT[Count-1] goes to
        /// dgvFirst, the next to dgvSecond and so on, and grids without a table are emptied. For
        /// example, with three tables, [2] goes to dgvFirst, [1] to dgvSecond and [0] to dgvThird,
        /// and dgvFourth is cleared.
        /// </summary>
        private void initDataTable()
        {
            // A null list empties the rows of the grids' current tables instead of unbinding them.
            if (listDT == null)
            {
                this.clearDataTable(dgvFourth);
                this.clearDataTable(dgvThird);
                this.clearDataTable(dgvSecond);
                this.clearDataTable(dgvFirst);
            }
            else
            {
                // Four or more tables fill all four grids from the last four entries. With exactly
                // four, index 0 lands in dgvFourth, as AsynTime_SendSuccess expects.
                if (listDT.Count >= 4)
                {
                    dgvFourth.DataSource = listDT[listDT.Count - 4];
                    // The Contains check skips a grid that has no direction column instead of
                    // throwing.
                    if (dgvFourth.Columns.Contains("direction"))
                    {
                        dgvFourth.Columns["direction"].Visible = false;
                    }

                    dgvThird.DataSource = listDT[listDT.Count - 3];
                    if (dgvThird.Columns.Contains("direction"))
                    {
                        dgvThird.Columns["direction"].Visible = false;
                    }

                    dgvSecond.DataSource = listDT[listDT.Count - 2];
                    if (dgvSecond.Columns.Contains("direction"))
                    {
                        dgvSecond.Columns["direction"].Visible = false;
                    }

                    dgvFirst.DataSource = listDT[listDT.Count - 1];
                    if (dgvFirst.Columns.Contains("direction"))
                    {
                        dgvFirst.Columns["direction"].Visible = false;
                    }
                }
                // This starts a separate if, so after the four-table case the chain below is
                // checked too, but it matches nothing.
                if (listDT.Count == 3)
                {
                    this.clearDataTable(dgvFourth);
                    dgvThird.DataSource = listDT[listDT.Count - 3];
                    if (dgvThird.Columns.Contains("direction"))
                    {
                        dgvThird.Columns["direction"].Visible = false;
                    }
                    dgvSecond.DataSource = listDT[listDT.Count - 2];
                    if (dgvSecond.Columns.Contains("direction"))
                    {
                        dgvSecond.Columns["direction"].Visible = false;
                    }
                    dgvFirst.DataSource = listDT[listDT.Count - 1];
                    if (dgvFirst.Columns.Contains("direction"))
                    {
                        dgvFirst.Columns["direction"].Visible = false;
                    }
                }
                else
                {
                    // Two tables fill the two left grids; the two right grids are emptied.
                    if (listDT.Count == 2)
                    {
                        this.clearDataTable(dgvFourth);
                        this.clearDataTable(dgvThird);
                        dgvSecond.DataSource = listDT[listDT.Count - 2];
                        if (dgvSecond.Columns.Contains("direction"))
                        {
                            dgvSecond.Columns["direction"].Visible = false;
                        }
                        dgvFirst.DataSource = listDT[listDT.Count - 1];
                        if (dgvFirst.Columns.Contains("direction"))
                        {
                            dgvFirst.Columns["direction"].Visible = false;
                        }
                    }
                    else
                    {
                        // One table shows in dgvFirst only. An empty list matches no case and
                        // leaves every grid as it was.
                        if (listDT.Count == 1)
                        {
                            this.clearDataTable(dgvFourth);
                            this.clearDataTable(dgvThird);
                            this.clearDataTable(dgvSecond);
                            dgvFirst.DataSource = listDT[listDT.Count - 1];
                            if (dgvFirst.Columns.Contains("direction"))
                            {
                                dgvFirst.Columns["direction"].Visible = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empties a tick grid by clearing the rows of its bound DataTable and rebinding it. The
        /// rows are removed from that table object itself, so any list still holding the table sees
        /// it empty too. An unbound grid is left alone.
        /// </summary>
        private void clearDataTable(System.Windows.Forms.DataGridView dgv)
        {
            // The cast assumes the grid is bound to a DataTable, as every binding in this form is.
            DataTable dt = (DataTable)(dgv.DataSource);
            if (dt == null)
            {
                return;
            }
            dt.Rows.Clear();
            dgv.DataSource = dt;
        }
	//分价表
        private void clearDataTableView(DevExpress.XtraGrid.GridControl dgv)
        {
            // Same as clearDataTable, but for the DevExpress grids. Their columns stay, since only
            // rows are removed.
            DataTable dt = (DataTable)(dgv.DataSource);
            if (dt == null)
            {
                return;
            }
            dt.Rows.Clear();
            dgv.DataSource = dt;
        }
        /// <summary>
        /// Adds the five tick columns in display order: time, price, arrow, direction, amount. Once
        /// the 20-pixel direction column is hidden, the visible widths are 80 + 80 + 60 + 50 = 270
        /// pixels, which fits the 280-pixel grid.
        /// </summary>
        private void setDataTableColumn(System.Windows.Forms.DataGridView dgv)
        {
            // Name and DataPropertyName are the same, so the column binds to the DataTable field
            // and the handlers can index cells by that name.
            System.Windows.Forms.DataGridViewTextBoxColumn col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col1.Name = "time";
            col1.Width = 80;
            col1.DataPropertyName = "time";
            dgv.Columns.Add(col1);
            System.Windows.Forms.DataGridViewTextBoxColumn col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col2.Name = "price";
            col2.Width = 80;
            col2.DataPropertyName = "price";
            // Prices are right-aligned so their decimal points line up down the column.
            col2.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dgv.Columns.Add(col2);
            System.Windows.Forms.DataGridViewTextBoxColumn col4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col4.Name = "xiaosanjiao";
            col4.Width = 60;
            col4.DataPropertyName = "xiaosanjiao";
            // The arrow column uses a smaller, regular font than the bold default of the grid.
            col4.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 9f);
            col4.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dgv.Columns.Add(col4);
            // Holds the direction text, "B", "S" or anything else, used only to colour the amount.
            // It is hidden after each bind.
            System.Windows.Forms.DataGridViewTextBoxColumn col5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col5.Name = "direction";
            col5.Width = 20;
            col5.DataPropertyName = "direction";
            dgv.Columns.Add(col5);
            System.Windows.Forms.DataGridViewTextBoxColumn col6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col6.Name = "amount";
            col6.Width = 50;
            col6.DataPropertyName = "amount";
            dgv.Columns.Add(col6);
        }

	//分价表
        private void setDataTableColumnFenJiaSecond(DevExpress.XtraGrid.Views.Grid.GridView dgv)
        {
            // Six text columns bound by FieldName, so the tables from getFenJiaDT need fields with
            // these exact names. Their widths add up to 50 + 80 + 80 + 50 + 100 + 80 = 440 pixels,
            // and the 120-pixel bar column brings the total to 560, the width of each price grid.
            string[] columns = new string[] { "序号", "价格", "数量", "笔数", "金额", "比例" };
            for (int i = 0; i < columns.Length; i++)
            {
                DevExpress.XtraGrid.Columns.GridColumn col = new DevExpress.XtraGrid.Columns.GridColumn();
                if (columns[i] == "序号")
                {
                    col.Width = 50;
                }
                else if (columns[i] == "价格")
                {
                    col.Width = 80;
                }
                else if (columns[i] == "数量")
                {
                    col.Width = 80;
                }
                else if (columns[i] == "笔数")
                {
                    col.Width = 50;
                }
                else if (columns[i] == "金额")
                {
                    col.Width = 100;
                }
                else if (columns[i] == "比例")
                {
                    col.Width =80;
                }
                // Name, caption and field all use the same text, which is also what
                // dgvFenJiaFirstView_RowCellStyle matches on when colouring cells.
                col.Name = columns[i];
                col.Caption = columns[i];
                col.FieldName = columns[i];
                col.Visible = true;
                col.AppearanceCell.Options.UseTextOptions = true;
                col.AppearanceHeader.Options.UseTextOptions = true;
                col.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                col.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                dgv.Columns.Add(col);
            }
            // Bar column named after GlobalData.baiFenBiColumnName. Its value is drawn by a
            // progress-bar editor, in the same red as the cell text set in
            // dgvFenJiaFirstView_RowCellStyle.
            DevExpress.XtraGrid.Columns.GridColumn colBitmap = new DevExpress.XtraGrid.Columns.GridColumn();
            colBitmap.Width = 120;
            colBitmap.Name = GlobalData.baiFenBiColumnName;
            colBitmap.FieldName = GlobalData.baiFenBiColumnName;
            colBitmap.Caption = GlobalData.baiFenBiColumnName;
            colBitmap.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(255, 84, 84);
            // This grid's bar uses repositoryItemProgressBar2, which the designer registers with
            // dgvFenJiaSecond.
            colBitmap.ColumnEdit = this.repositoryItemProgressBar2;
            colBitmap.Visible = true;
            colBitmap.AppearanceHeader.Options.UseTextOptions = true;
            colBitmap.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            dgv.Columns.Add(colBitmap);
        }
        /// <summary>
        /// Same columns as setDataTableColumnFenJiaSecond, but for the left-hand grid; only the bar
        /// editor differs.
        /// </summary>
        private void setDataTableColumnFenJia(DevExpress.XtraGrid.Views.Grid.GridView dgv)
        {
            string[] columns = new string[] { "序号", "价格", "数量", "笔数", "金额", "比例" };
            for (int i = 0; i < columns.Length; i++)
            {
                DevExpress.XtraGrid.Columns.GridColumn col = new DevExpress.XtraGrid.Columns.GridColumn();
                if (columns[i] == "序号")
                {
                    col.Width = 50;
                }
                else if (columns[i] == "价格")
                {
                    col.Width = 80;
                }
                else if (columns[i] == "数量")
                {
                    col.Width =80;
                }
                else if (columns[i] == "笔数")
                {
                    col.Width = 50;
                }
                else if (columns[i] == "金额")
                {
                    col.Width = 100;
                }
                else if (columns[i] == "比例")
                {
                    col.Width = 80;
                }
                col.Name = columns[i];
                col.Caption = columns[i];
                col.FieldName = columns[i];
                col.Visible = true;
                col.AppearanceCell.Options.UseTextOptions = true;
                col.AppearanceHeader.Options.UseTextOptions = true;
                col.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                col.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                dgv.Columns.Add(col);
            }
            DevExpress.XtraGrid.Columns.GridColumn colBitmap = new DevExpress.XtraGrid.Columns.GridColumn();
            colBitmap.Width = 120;
            colBitmap.Name = GlobalData.baiFenBiColumnName;
            colBitmap.FieldName = GlobalData.baiFenBiColumnName;
            colBitmap.Caption = GlobalData.baiFenBiColumnName;
            colBitmap.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(255, 84, 84);
            // repositoryItemProgressBar3 has the same red colours and broken style as
            // repositoryItemProgressBar2.
            colBitmap.ColumnEdit = this.repositoryItemProgressBar3;

            colBitmap.Visible = true;
            colBitmap.AppearanceHeader.Options.UseTextOptions = true;
            colBitmap.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;


            dgv.Columns.Add(colBitmap);
        }
        /// <summary>
        /// Form-wide shortcut handler; the form has KeyPreview on, so keys reach it before the
        /// focused control. F5 closes the form; Esc, F10 and the keys configured in
        /// tradeBizUnity.Pdic are passed out through SendQuickKey; PageDown or PageUp steps to the
        /// next or previous stock.
        /// </summary>
        private void TickDirecForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // F5 clears isShowFenBi before Close, and FormClosed clears it again.
            if (e.KeyCode == System.Windows.Forms.Keys.F5)
            {
                AddIns_Global_View.GlobalData.isShowFenBi = false;
                this.Close();
                // Listeners are told only after Close has been called.
                SendQuickKeyClose(null, null);
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Escape || e.KeyCode == System.Windows.Forms.Keys.F10)
            {
                // Esc while the page box has focus is left to tbPageCount_KeyPress, which cancels
                // the page entry instead of the key being forwarded.
                if (e.KeyCode == System.Windows.Forms.Keys.Escape && tbPageCount.Focused)
                {
                    return;
                }
                SendQuickKey(null, e);
            }
            else if (e.KeyCode == AddIns_Global_View.tradeBizUnity.Pdic[AddIns_Global_View.tradeBizUnity.columnName2] ||
                     e.KeyCode == AddIns_Global_View.tradeBizUnity.Pdic[AddIns_Global_View.tradeBizUnity.columnName3] ||
                     e.KeyCode == AddIns_Global_View.tradeBizUnity.Pdic[AddIns_Global_View.tradeBizUnity.columnName4] ||
                     e.KeyCode == AddIns_Global_View.tradeBizUnity.Pdic[AddIns_Global_View.tradeBizUnity.columnName6] ||
                     e.KeyCode == AddIns_Global_View.tradeBizUnity.Pdic[AddIns_Global_View.tradeBizUnity.columnName7] ||
                     e.KeyCode == AddIns_Global_View.tradeBizUnity.Pdic[AddIns_Global_View.tradeBizUnity.columnName8] ||
                     e.KeyCode == AddIns_Global_View.tradeBizUnity.Pdic[AddIns_Global_View.tradeBizUnity.columnName9])
            {
                // Keys configured in tradeBizUnity.Pdic under the listed column names are handed
                // on unchanged.
                SendQuickKey(null, e);
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Next)
            {
                // PageDown (Keys.Next) asks GlobalData for the stock after the current one and
                // records it as the keyboard selection.
                string s= AddIns_Global_View.GlobalData.getNextStockId(this.code);
                AddIns_Global_View.GlobalData.keyBoardSeleStockID = s;

                // changeCode takes the code as its sender, so passing s reloads ticks, previous
                // close and labels for the new stock.
                this.changeCode(s, null);
                // The matching quote view is then told about the switch: keyBoardSendCodeTime when
                // TimeKLineQuoteVisible is 1, keyBoardSendCodeKLine when it is 2, and neither for
                // any other value.
                if (GlobalData.TimeKLineQuoteVisible == 1)
                {
                    // 分时报价
                    if (this.keyBoardSendCodeTime != null)
                    {
                        this.keyBoardSendCodeTime(null, e);
                    }
                }
                else if (GlobalData.TimeKLineQuoteVisible == 2)
                {
                    if (this.keyBoardSendCodeKLine != null)
                    {
                        this.keyBoardSendCodeKLine(null, e);
                    }
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Prior)
            {
                // PageUp (Keys.Prior) does the same with the stock before the current one.
                string s= AddIns_Global_View.GlobalData.getBeforeStockId(this.code);
                AddIns_Global_View.GlobalData.keyBoardSeleStockID = s;
                this.changeCode(s, null);
                if (GlobalData.TimeKLineQuoteVisible == 1)
                {
                    // 分时报价
                    if (this.keyBoardSendCodeTime != null)
                    {
                        this.keyBoardSendCodeTime(null, e);
                    }
                }
                else if (GlobalData.TimeKLineQuoteVisible == 2)
                {
                    if (this.keyBoardSendCodeKLine != null)
                    {
                        this.keyBoardSendCodeKLine(null, e);
                    }
                }
            }
        }
        private void dgvFirst_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }
        private void dgvFirst_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (dgvFirst.Rows.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < dgvFirst.Rows.Count; i++)
            {
                decimal priceData;
                priceData = 0;
                string direction = string.Concat(dgvFirst.Rows[i].Cells["direction"].Value);
                string direct = string.Concat(dgvFirst.Rows[i].Cells["xiaosanjiao"].Value);
                if (!(System.Convert.ToString(dgvFirst.Rows[i].Cells["price"].Value).Equals("")))
                {
                    priceData = System.Convert.ToDecimal(dgvFirst.Rows[i].Cells["price"].Value);
                }
                if (direction.Equals("B"))
                {
                    dgvFirst.Rows[i].Cells["amount"].Style.ForeColor = colorRed;
                }
                else
                {
                    if (direction.Equals("S"))
                    {
                        dgvFirst.Rows[i].Cells["amount"].Style.ForeColor = colorGreen;
                    }
                    else
                    {
                        dgvFirst.Rows[i].Cells["amount"].Style.ForeColor = colorWhite;
                    }
                }
                if (direct.Equals("▲"))
                {
                    dgvFirst.Rows[i].Cells["xiaosanjiao"].Style.ForeColor = colorRed;
                }
                else
                {
                    if (direct.Equals("▼"))
                    {
                        dgvFirst.Rows[i].Cells["xiaosanjiao"].Style.ForeColor = colorGreen;
                    }
                }
                if (priceData > preCloseData)
                {
                    dgvFirst.Rows[i].Cells["price"].Style.ForeColor = colorRed;
                }
                else
                {
                    if (priceData < preCloseData)
                    {
                        dgvFirst.Rows[i].Cells["price"].Style.ForeColor = colorGreen;
                    }
                    else
                    {
                        dgvFirst.Rows[i].Cells["price"].Style.ForeColor = colorWhite;
                    }
                }
            }
        }
        private void dgvSecond_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (dgvSecond.Rows.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < dgvSecond.Rows.Count; i++)
            {
                decimal priceData;
                priceData = 0;
                string direction = string.Concat(dgvSecond.Rows[i].Cells["direction"].Value);
                string direct = string.Concat(dgvSecond.Rows[i].Cells["xiaosanjiao"].Value);
                if (!(System.Convert.ToString(dgvSecond.Rows[i].Cells["price"].Value).Equals("")))
                {
                    priceData = System.Convert.ToDecimal(dgvSecond.Rows[i].Cells["price"].Value);
                }
                if (direction.Equals("B"))
                {
                    dgvSecond.Rows[i].Cells["amount"].Style.ForeColor = colorRed;
                }
                else
                {
                    if (direction.Equals("S"))
                    {
                        dgvSecond.Rows[i].Cells["amount"].Style.ForeColor = colorGreen;
                    }
                    else
                    {
                        dgvSecond.Rows[i].Cells["amount"].Style.ForeColor = colorWhite;
                    }
                }
                if (direct.Equals("▲"))
                {
                    dgvSecond.Rows[i].Cells["xiaosanjiao"].Style.ForeColor = colorRed;
                }
                else
                {
                    if (direct.Equals("▼"))
                    {
                        dgvSecond.Rows[i].Cells["xiaosanjiao"].Style.ForeColor = colorGreen;
                    }
                }
                if (priceData > preCloseData)
                {
                    dgvSecond.Rows[i].Cells["price"].Style.ForeColor = colorRed;
                }
                else
                {
                    if (priceData < preCloseData)
                    {
                        dgvSecond.Rows[i].Cells["price"].Style.ForeColor = colorGreen;
                    }
                    else
                    {
                        dgvSecond.Rows[i].Cells["price"].Style.ForeColor = colorWhite;
                    }
                }
            }
        }
        private void dgvThird_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (dgvThird.Rows.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < dgvThird.Rows.Count; i++)
            {
                decimal priceData;
                priceData = 0;
                string direction = string.Concat(dgvThird.Rows[i].Cells["direction"].Value);
                string direct = string.Concat(dgvThird.Rows[i].Cells["xiaosanjiao"].Value);
                if (!(System.Convert.ToString(dgvThird.Rows[i].Cells["price"].Value).Equals("")))
                {
                    priceData = System.Convert.ToDecimal(dgvThird.Rows[i].Cells["price"].Value);
                }
                if (direction.Equals("B"))
                {
                    dgvThird.Rows[i].Cells["amount"].Style.ForeColor = colorRed;
                }
                else
                {
                    if (direction.Equals("S"))
                    {
                        dgvThird.Rows[i].Cells["amount"].Style.ForeColor = colorGreen;
                    }
                    else
                    {
                        dgvThird.Rows[i].Cells["amount"].Style.ForeColor = colorWhite;
                    }
                }
                if (direct.Equals("▲"))
                {
                    dgvThird.Rows[i].Cells["xiaosanjiao"].Style.ForeColor = colorRed;
                }
                else
                {
                    if (direct.Equals("▼"))
                    {
                        dgvThird.Rows[i].Cells["xiaosanjiao"].Style.ForeColor = colorGreen;
                    }
                }
                if (priceData > preCloseData)
                {
                    dgvThird.Rows[i].Cells["price"].Style.ForeColor = colorRed;
                }
                else
                {
                    if (priceData < preCloseData)
                    {
                        dgvThird.Rows[i].Cells["price"].Style.ForeColor = colorGreen;
                    }
                    else
                    {
                        dgvThird.Rows[i].Cells["price"].Style.ForeColor = colorWhite;
                    }
                }
            }
        }
        private void dgvSecond_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }
        private void dgvThird_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }
        private void dgvFourth_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }
        /// <summary>
        /// Recolours the whole grid, not only the rows named in e, every time rows are added. The
        /// amount is coloured by direction ("B" red, "S" green, otherwise white), the arrow by its
        /// symbol, and the price against preCloseData. For example, with preCloseData 10.00, a
        /// price of "10.05" is red, "9.98" is green and "10.00" is white.
        /// </summary>
        private void dgvFourth_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            if (dgvFourth.Rows.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < dgvFourth.Rows.Count; i++)
            {
                decimal priceData;
                priceData = 0;
                // string.Concat turns a null cell value into an empty string, which then falls
                // through to the white or uncoloured case.
                string direction = string.Concat(dgvFourth.Rows[i].Cells["direction"].Value);
                string direct = string.Concat(dgvFourth.Rows[i].Cells["xiaosanjiao"].Value);
                // An empty price counts as 0, which colours it green whenever preCloseData is
                // positive.
                if (!(System.Convert.ToString(dgvFourth.Rows[i].Cells["price"].Value).Equals("")))
                {
                    priceData = System.Convert.ToDecimal(dgvFourth.Rows[i].Cells["price"].Value);
                }
                if (direction.Equals("B"))
                {
                    dgvFourth.Rows[i].Cells["amount"].Style.ForeColor = colorRed;
                }
                else
                {
                    if (direction.Equals("S"))
                    {
                        dgvFourth.Rows[i].Cells["amount"].Style.ForeColor = colorGreen;
                    }
                    else
                    {
                        dgvFourth.Rows[i].Cells["amount"].Style.ForeColor = colorWhite;
                    }
                }
                // Only "▲" and "▼" get a colour; an empty arrow keeps the cell style's default.
                if (direct.Equals("▲"))
                {
                    dgvFourth.Rows[i].Cells["xiaosanjiao"].Style.ForeColor = colorRed;
                }
                else
                {
                    if (direct.Equals("▼"))
                    {
                        dgvFourth.Rows[i].Cells["xiaosanjiao"].Style.ForeColor = colorGreen;
                    }
                }
                if (priceData > preCloseData)
                {
                    dgvFourth.Rows[i].Cells["price"].Style.ForeColor = colorRed;
                }
                else
                {
                    if (priceData < preCloseData)
                    {
                        dgvFourth.Rows[i].Cells["price"].Style.ForeColor = colorGreen;
                    }
                    else
                    {
                        dgvFourth.Rows[i].Cells["price"].Style.ForeColor = colorWhite;
                    }
                }
            }
        }
        /// <summary>
        /// Same colouring as dgvFourth_RowsAdded, but for dgvThird. Here the direction and arrow
        /// cells are read with ToString, so rows must carry values in those fields, as the rows
        /// built in AsynTime_SendSuccess do.
        /// </summary>
        private void dgvThird_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            if (dgvThird.Rows.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < dgvThird.Rows.Count; i++)
            {
                decimal priceData;
                priceData = 0;
                string direction = dgvThird.Rows[i].Cells["direction"].Value.ToString();
                string direct = dgvThird.Rows[i].Cells["xiaosanjiao"].Value.ToString();
                if (!(System.Convert.ToString(dgvThird.Rows[i].Cells["price"].Value).Equals("")))
                {
                    priceData = System.Convert.ToDecimal(dgvThird.Rows[i].Cells["price"].Value);
                }
                if (direction.Equals("B"))
                {
                    dgvThird.Rows[i].Cells["amount"].Style.ForeColor = colorRed;
                }
                else
                {
                    if (direction.Equals("S"))
                    {
                        dgvThird.Rows[i].Cells["amount"].Style.ForeColor = colorGreen;
                    }
                    else
                    {
                        dgvThird.Rows[i].Cells["amount"].Style.ForeColor = colorWhite;
                    }
                }
                if (direct.Equals("▲"))
                {
                    dgvThird.Rows[i].Cells["xiaosanjiao"].Style.ForeColor = colorRed;
                }
                else
                {
                    if (direct.Equals("▼"))
                    {
                        dgvThird.Rows[i].Cells["xiaosanjiao"].Style.ForeColor = colorGreen;
                    }
                }
                if (priceData > preCloseData)
                {
                    dgvThird.Rows[i].Cells["price"].Style.ForeColor = colorRed;
                }
                else
                {
                    if (priceData < preCloseData)
                    {
                        dgvThird.Rows[i].Cells["price"].Style.ForeColor = colorGreen;
                    }
                    else
                    {
                        dgvThird.Rows[i].Cells["price"].Style.ForeColor = colorWhite;
                    }
                }
            }
        }
        /// <summary>
        /// Same colouring rules for dgvSecond, again reading the direction and arrow cells with
        /// ToString.
        /// </summary>
        private void dgvSecond_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            if (dgvSecond.Rows.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < dgvSecond.Rows.Count; i++)
            {
                decimal priceData;
                priceData = 0;
                string direction = dgvSecond.Rows[i].Cells["direction"].Value.ToString();
                string direct = dgvSecond.Rows[i].Cells["xiaosanjiao"].Value.ToString();
                if (!(System.Convert.ToString(dgvSecond.Rows[i].Cells["price"].Value).Equals("")))
                {
                    priceData = System.Convert.ToDecimal(dgvSecond.Rows[i].Cells["price"].Value);
                }
                if (direction.Equals("B"))
                {
                    dgvSecond.Rows[i].Cells["amount"].Style.ForeColor = colorRed;
                }
                else
                {
                    if (direction.Equals("S"))
                    {
                        dgvSecond.Rows[i].Cells["amount"].Style.ForeColor = colorGreen;
                    }
                    else
                    {
                        dgvSecond.Rows[i].Cells["amount"].Style.ForeColor = colorWhite;
                    }
                }
                if (direct.Equals("▲"))
                {
                    dgvSecond.Rows[i].Cells["xiaosanjiao"].Style.ForeColor = colorRed;
                }
                else
                {
                    if (direct.Equals("▼"))
                    {
                        dgvSecond.Rows[i].Cells["xiaosanjiao"].Style.ForeColor = colorGreen;
                    }
                }
                if (priceData > preCloseData)
                {
                    dgvSecond.Rows[i].Cells["price"].Style.ForeColor = colorRed;
                }
                else
                {
                    if (priceData < preCloseData)
                    {
                        dgvSecond.Rows[i].Cells["price"].Style.ForeColor = colorGreen;
                    }
                    else
                    {
                        dgvSecond.Rows[i].Cells["price"].Style.ForeColor = colorWhite;
                    }
                }
            }
        }
        /// <summary>
        /// Same colouring rules for dgvFirst. It runs on every bind as well as on live appends,
        /// because binding a table adds its rows.
        /// </summary>
        private void dgvFirst_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            if (dgvFirst.Rows.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < dgvFirst.Rows.Count; i++)
            {
                decimal priceData;
                priceData = 0;
                string direction = dgvFirst.Rows[i].Cells["direction"].Value.ToString();
                string direct = dgvFirst.Rows[i].Cells["xiaosanjiao"].Value.ToString();
                if (!(System.Convert.ToString(dgvFirst.Rows[i].Cells["price"].Value).Equals("")))
                {
                    priceData = System.Convert.ToDecimal(dgvFirst.Rows[i].Cells["price"].Value);
                }
                if (direction.Equals("B"))
                {
                    dgvFirst.Rows[i].Cells["amount"].Style.ForeColor = colorRed;
                }
                else
                {
                    if (direction.Equals("S"))
                    {
                        dgvFirst.Rows[i].Cells["amount"].Style.ForeColor = colorGreen;
                    }
                    else
                    {
                        dgvFirst.Rows[i].Cells["amount"].Style.ForeColor = colorWhite;
                    }
                }
                if (direct.Equals("▲"))
                {
                    dgvFirst.Rows[i].Cells["xiaosanjiao"].Style.ForeColor = colorRed;
                }
                else
                {
                    if (direct.Equals("▼"))
                    {
                        dgvFirst.Rows[i].Cells["xiaosanjiao"].Style.ForeColor = colorGreen;
                    }
                }
                if (priceData > preCloseData)
                {
                    dgvFirst.Rows[i].Cells["price"].Style.ForeColor = colorRed;
                }
                else
                {
                    if (priceData < preCloseData)
                    {
                        dgvFirst.Rows[i].Cells["price"].Style.ForeColor = colorGreen;
                    }
                    else
                    {
                        dgvFirst.Rows[i].Cells["price"].Style.ForeColor = colorWhite;
                    }
                }
            }
        }
        /// <summary>
        /// Previous-page button for whichever view panelIndex selects. It steps down one page if
        /// possible, updates the label and buttons, then reloads that page from GlobalData using a
        /// zero-based index. For example, from page 3 of 5 on the tick view it shows "(2/5)" and
        /// fetches getFenBiDT(code, 1).
        /// </summary>
        private void btnBefore_Click(object sender, System.EventArgs e)
        {
            if (panelIndex == 0)
            {
                if (nowPageCount > 1)
                {
                    nowPageCount--;
                    lbPageCount.Text = "(" + nowPageCount + "/" + AddIns_Global_View.GlobalData.pageCount + ")";
                    btnNext.ForeColor = colorRed;
                    btnNext.Enabled = true;
                }
                if (nowPageCount <= 1)
                {
                    btnBefore.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
                    btnBefore.Enabled = false;
                }
                // Leaving the last tick page also stops live appends, since AsynTime_SendSuccess
                // appends only while nowPageCount is at least pageCount.
                listDT = null;
                listDT = AddIns_Global_View.GlobalData.getFenBiDT(code, nowPageCount - 1);
                initDataTable();
            }
            else if (panelIndex == 1)
            {
                // The per-price branch mirrors the tick branch, using its own page counter and
                // total.
                if (nowPageCountFenJia > 1)
                {
                    nowPageCountFenJia--;
                    lbPageCount.Text = "(" + nowPageCountFenJia + "/" + AddIns_Global_View.GlobalData.pageCountFenJia + ")";
                    btnNext.ForeColor = colorRed;
                    btnNext.Enabled = true;
                }
                if (nowPageCountFenJia <= 1)
                {
                    btnBefore.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
                    btnBefore.Enabled = false;
                }
                listDTFenJia = null;
                listDTFenJia = AddIns_Global_View.GlobalData.getFenJiaDT(nowPageCountFenJia - 1);
                initDataTableFenJia();
            }
        }
        /// <summary>
        /// Jumps the tick view to a page typed into tbPageCount. A page above pageCount leaves
        /// nowPageCount unchanged, but the buttons are still recomputed and the current page is
        /// reloaded. For example, pageCount 5 with input 5 gives "(5/5)", Previous on, Next off,
        /// and getFenBiDT(code, 4).
        /// </summary>
        private void getToPageCount(int pageCount)
        {
            if (pageCount <= AddIns_Global_View.GlobalData.pageCount)
            {
                nowPageCount = pageCount;
                lbPageCount.Text = "(" + nowPageCount + "/" + AddIns_Global_View.GlobalData.pageCount + ")";
                if (pageCount > 1)
                {
                    btnBefore.ForeColor = colorRed;
                    btnBefore.Enabled = true;
                }
                else
                {
                    btnBefore.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
                    btnBefore.Enabled = false;
                }
            }
            // Next is judged after the jump, so reaching the last page disables it and live
            // appends resume.
            if (nowPageCount >= AddIns_Global_View.GlobalData.pageCount)
            {
                btnNext.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
                btnNext.Enabled = false;
            }
            else
            {
                btnNext.ForeColor = colorRed;
                btnNext.Enabled = true;
            }
            listDT = null;
            listDT = AddIns_Global_View.GlobalData.getFenBiDT(code, nowPageCount - 1);
            this.initDataTable();
        }
        /// <summary>
        /// Per-price counterpart of getToPageCount, using nowPageCountFenJia and pageCountFenJia.
        /// </summary>
        private void getToPageFenJiaCount(int pageCount)
        {
            if (pageCount <= AddIns_Global_View.GlobalData.pageCountFenJia)
            {
                nowPageCountFenJia = pageCount;
                lbPageCount.Text = "(" + nowPageCountFenJia + "/" + AddIns_Global_View.GlobalData.pageCountFenJia + ")";
                if (pageCount > 1)
                {
                    btnBefore.ForeColor = colorRed;
                    btnBefore.Enabled = true;
                }
                else
                {
                    btnBefore.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
                    btnBefore.Enabled = false;
                }
            }
            if (nowPageCountFenJia >= AddIns_Global_View.GlobalData.pageCountFenJia)
            {
                btnNext.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
                btnNext.Enabled = false;
            }
            else
            {
                btnNext.ForeColor = colorRed;
                btnNext.Enabled = true;
            }
            listDTFenJia = null;
            listDTFenJia = AddIns_Global_View.GlobalData.getFenJiaDT(nowPageCountFenJia - 1);
            this.initDataTableFenJia();
        }
        /// <summary>
        /// Next-page button; it mirrors btnBefore_Click. Moving onto the last tick page brings the
        /// form back to the state in which new ticks are appended.
        /// </summary>
        private void btnNext_Click(object sender, System.EventArgs e)
        {
            if (panelIndex == 0)
            {
                if (nowPageCount < AddIns_Global_View.GlobalData.pageCount)
                {
                    nowPageCount++;
                    lbPageCount.Text = "(" + nowPageCount + "/" + AddIns_Global_View.GlobalData.pageCount + ")";
                    btnBefore.ForeColor = colorRed;
                    btnBefore.Enabled = true;
                }
                // This is checked separately, so a click on the last page just leaves Next
                // disabled and reloads the same page.
                if (nowPageCount >= AddIns_Global_View.GlobalData.pageCount)
                {
                    btnNext.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
                    btnNext.Enabled = false;
                }
                listDT = null;
                listDT = AddIns_Global_View.GlobalData.getFenBiDT(code, nowPageCount - 1);
                initDataTable();
            }
            else
            {
                if (panelIndex == 1)
                {
                    if (nowPageCountFenJia < AddIns_Global_View.GlobalData.pageCountFenJia)
                    {
                        nowPageCountFenJia++;
                        lbPageCount.Text = "(" + nowPageCountFenJia + "/" + AddIns_Global_View.GlobalData.pageCountFenJia + ")";
                        btnBefore.ForeColor = colorRed;
                        btnBefore.Enabled = true;
                    }
                    if (nowPageCountFenJia >= AddIns_Global_View.GlobalData.pageCountFenJia)
                    {
                        btnNext.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
                        btnNext.Enabled = false;
                    }
                    listDTFenJia = null;
                    listDTFenJia = AddIns_Global_View.GlobalData.getFenJiaDT(nowPageCountFenJia - 1);
                    initDataTableFenJia();
                }
            }

        }
        private void btnBefore_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void btnNext_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// The close button goes through the F5 path, so closing this way clears isShowFenBi and
        /// raises SendQuickKeyClose.
        /// </summary>
        private void hsButton3_Click(object sender, System.EventArgs e)
        {
            TickDirecForm_KeyDown(null, new KeyEventArgs(Keys.F5));
        }
        /// <summary>
        /// Hover and leave swap between the two close images in the add-in resources.
        /// </summary>
        private void hsButton3_MouseHover(object sender, System.EventArgs e)
        {
            hsButton3.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.zx_close_1;
        }
        private void hsButton3_MouseLeave(object sender, System.EventArgs e)
        {
            hsButton3.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.zx_close;
        }
        /// <summary>
        /// Runs however the form closes, so isShowFenBi ends up false even when the form is closed
        /// without F5 or closeForm.
        /// </summary>
        private void TickDirecForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            AddIns_Global_View.GlobalData.isShowFenBi = false;

        }
        /// <summary>
        /// Close entry point for outside code, wired as an event handler. Unlike F5, it does not
        /// raise SendQuickKeyClose.
        /// </summary>
        public void closeForm(object sender, System.EventArgs e)
        {
            AddIns_Global_View.GlobalData.isShowFenBi = false;
            this.Close();
        }

        /// <summary>
        /// Draws a 1-pixel boardColor line on all four edges of the form, since the form is
        /// borderless.
        /// </summary>
        private void TickDirecForm_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rectAll = new Rectangle(0, 0, this.Width, this.Height);
            //只显示外边框
            ControlPaint.DrawBorder(e.Graphics, rectAll, boardColor, 1, ButtonBorderStyle.Solid, boardColor, 1, ButtonBorderStyle.Solid, boardColor, 1, ButtonBorderStyle.Solid, boardColor, 1, ButtonBorderStyle.Solid);
        }
        /// <summary>
        /// Shows the tick view. It sets panelIndex to 0 so that paging and the page box work on
        /// tick pages, refreshes the labels (which also moves to the last tick page), and swaps the
        /// visible panel. The active button gets the darker background.
        /// </summary>
        private void btnFenBi_Click(object sender, EventArgs e)
        {
            panelIndex =0;
            initOtherControl();
            this.hsPanel10.Visible = false;
            this.hsPanel2.Visible = true;
        
            btnFenBi.BackColor= Color.FromArgb(17, 17, 17);
            btnFenJia.BackColor= Color.FromArgb(30, 31, 32);
            

        }
	//分价表
        private void btnFenJia_Click(object sender, EventArgs e)
        {
            // Shows the per-price view. panelIndex 1 routes paging and the live refreshes from
            // fenJiaDataAnsy to this view; the current per-price page is then fetched, and the
            // labels are set before the grids are bound.
            panelIndex = 1;
           
                this.hsPanel10.Visible = true;
                this.hsPanel2.Visible = false;
             
           
            btnFenJia.BackColor = Color.FromArgb(17, 17, 17);
            btnFenBi.BackColor =Color.FromArgb(30, 31, 32);
            listDTFenJia = null;
            listDTFenJia = AddIns_Global_View.GlobalData.getFenJiaDT(nowPageCountFenJia - 1);  
            this.initOtherControlFenJia();
            this.initDataTableFenJia();

        }
        /// <summary>
        /// Minimises or restores the form on request from outside. A string sender of "min", a null
        /// sender or a non-string sender minimises the form; any other string restores it. Activate
        /// is called in both cases.
        /// </summary>
        public void minForm(object sender, System.EventArgs e)
        {
            string value = "min";
            if (sender != null && sender is string)
            {
                value = sender as string;
            }
            if (value == "min")
            {
                WindowState = FormWindowState.Minimized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
            }

            Activate();
        }
	//分价表
        private void dgvFenJiaFirstView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // Shared by both per-price views. The price column is parsed from its display text and
            // coloured against preCloseData, as in the tick grids, while the other known columns
            // get fixed colours. For example, with preCloseData 10.00, a price shown as "9.90" is
            // green.
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Negative row handles are not data rows, so only real rows are styled.
            if (e.RowHandle >= 0)
            {
                if (e.Column.FieldName == "价格")
                {
                    string price = view.GetRowCellDisplayText(e.RowHandle, view.Columns["价格"]);
                    decimal priceData;
                    priceData = 0;
                    // An empty price counts as 0 and is compared like any other value.
                    if (price != "")
                    {
                        priceData = System.Convert.ToDecimal(price);
                    }
                    if (priceData > preCloseData)
                    {
                        e.Appearance.ForeColor = colorRed;
                    }
                    else
                    {
                        if (priceData < preCloseData)
                        {
                            e.Appearance.ForeColor = colorGreen;
                        }
                        else
                        {
                            e.Appearance.ForeColor = colorWhite;
                        }
                    }
                }
                else
                {
                    // Columns not named here and not matching baiFenBiColumnName keep their
                    // default appearance.
                    if (e.Column.FieldName == "序号")
                    {
                        e.Appearance.ForeColor = colorWhite;
                    }
                    else
                    {
                        if (e.Column.FieldName == "笔数")
                        {
                            e.Appearance.ForeColor = System.Drawing.Color.FromArgb(192, 192, 192);
                        }
                        else
                        {
                            if (e.Column.FieldName == "金额")
                            {
                                e.Appearance.ForeColor = System.Drawing.Color.FromArgb(252, 218, 78);
                            }
                            else
                            {
                                if (e.Column.FieldName == "数量")
                                {
                                    e.Appearance.ForeColor = System.Drawing.Color.FromArgb(2, 227, 245);
                                }
                                else
                                {
                                    if (e.Column.FieldName == "比例")
                                    {
                                        e.Appearance.ForeColor = colorRed;
                                    }
                                    else
                                    {
                                        if (e.Column.FieldName == GlobalData.baiFenBiColumnName)
                                        {
                                            e.Appearance.ForeColor = System.Drawing.Color.FromArgb(255, 84, 84);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Swaps the page label for an edit box preloaded with the current page of the active view,
        /// and focuses it so typing starts at once. tbPageCount_KeyPress finishes or cancels the
        /// entry.
        /// </summary>
        private void lbPageCount_Click(object sender, EventArgs e)
        {
            this.lbPageCount.Visible = false;
                this.tbPageCount.Visible = true;
             if (panelIndex==0)
                {
                  this.tbPageCount.Text = nowPageCount.ToString();
                }
                else
                {
                    if (panelIndex == 1)
                    {
                        this.tbPageCount.Text = nowPageCountFenJia.ToString();
                    }
                }
           
            this.tbPageCount.Focus();
        }
        private void tbPageCount_KeyDown(object sender, KeyEventArgs e)
        {
        }
        void  tbPageCount_Enter(object sender, System.EventArgs e)
    {
        // Entering the box selects its text from the start, so typing replaces the page number
        // shown.
        this.tbPageCount.Select(0, 6);
    }
    void  tbPageCount_Leave(object sender, System.EventArgs e)
    {
        this.tbPageCount_KeyDown(null, new KeyEventArgs(Keys.Enter));
    }

        private void tbPageCount_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();
            toolTip1.SetToolTip(this.tbPageCount, "Esc取消,Enter确认");
        }
        /// <summary>
        /// Keeps the text colour of a selected cell equal to its normal colour, so the red or green
        /// set by the RowsAdded handlers does not change on selection. It is wired to all four tick
        /// grids.
        /// </summary>
        private void dgvFirst_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
        }
        /// <summary>
        /// Handles typing in the page box. Esc (27) hides the box and restores the label, Enter
        /// (13) validates the entry and jumps, and any other key except digits, Backspace (8) and
        /// '.' (46) is swallowed.
        /// </summary>
        private void tbPageCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            int inputKey = e.KeyChar;
            if (inputKey == 27)
            {
                this.lbPageCount.Visible = true;
                this.tbPageCount.Visible = false;
                this.tbPageCount.Text = "";
                
            }
            else
            {if (inputKey == 13)
                {
                    // An empty box on Enter does nothing, and the box stays open.
                    string value = this.tbPageCount.Text;
                        if (value != "")
                    {
                        int num;
                        // Text that is not a whole number becomes 0 and fails the range check. For
                        // example, "2.5" is refused with a message, since '.' can be typed but
                        // never parses as an int.
                        if (!int.TryParse(value, out num))
                        {
                            num = 0;
                        }
                        if (panelIndex == 0)
                        {
                            // Only 1 to pageCount is accepted. Typing the current page closes the
                            // box without reloading.
                            if (num <= AddIns_Global_View.GlobalData.pageCount && num >0)
                            {
                                if (num != nowPageCount)
                                {
                                    this.lbPageCount.Visible = true;
                                    this.tbPageCount.Visible = false;
                                    getToPageCount(num);
                                }
                                else
                                {
                                    this.lbPageCount.Visible = true;
                                    this.tbPageCount.Visible = false;
                                    this.tbPageCount.Text = "";
                                }
                            }
                            else
                            {
                                // After a bad entry the box keeps focus so the user can correct
                                // it, or press Esc to cancel.
                                MessageBox.Show("输入的页数有误，请重新输入！");
                               this.tbPageCount.Focus();
                            }
                        }
                        else
                        {
                            if (panelIndex == 1)
                            {
                                // The per-price view checks against pageCountFenJia and jumps
                                // through getToPageFenJiaCount.
                                if (num <= AddIns_Global_View.GlobalData.pageCountFenJia && num >0)
                                {
                                    if (num != nowPageCountFenJia)
                                    {
                                        this.lbPageCount.Visible = true;
                                        this.tbPageCount.Visible = false;
                                        getToPageFenJiaCount(num);
                                    }
                                  }
                                else
                                {
                                    MessageBox.Show("输入的页数有误，请重新输入！");
                                    this.tbPageCount.Focus();
                                }

                            }
                        }

                        }
                }
                else
                {
                    // Digits pass, as do Backspace and '.'; every other key is marked handled so
                    // it never reaches the box.
                    if ((inputKey < 48 || inputKey > 57) && inputKey != 8 && inputKey != 46)
                    {

                        e.Handled = true;
                    }
                }

            }
        }
    }
}
