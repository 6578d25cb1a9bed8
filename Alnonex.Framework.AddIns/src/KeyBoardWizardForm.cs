/*
 * A topmost keyboard-wizard popup that filters a cached table of securities as the user types and
 * opens the chosen one in a chart document. OnLoad pins the form to the bottom-right corner of the
 * container form and loads the SecurityCollection table into MemoryCache.Default once, so later
 * instances reuse it. txtMatch_TextChanged filters the rows by code or name into SecurityItem
 * objects bound to the list box. Enter and double-click route to LoadTargetDocument, which loads a
 * document for the selected code, gives focus back to ParentKBWI and closes the form; clearing the
 * text box also gives focus back and closes the form.
 */
using System;
using System.Data;
using System.Linq;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.Communication;
using Alnonex.Framework.HSControls.Skin;
using Alnonex.Framework.IoC;
using Alnonex.Framework.MVP.SmartParts;
using System.Windows.Forms;
using System.Runtime.Caching;
using Alnonex.Framework.Entity;

namespace Alnonex.Framework.AddIns
{
    [SmartPart]
    public partial class KeyBoardWizardForm : SkinForm
    {
        #region 变量
        /// <summary>
        /// Cached table of StockID, StockName and MarketType rows, assigned in OnLoad and searched
        /// on every text change.
        /// </summary>
        private DataTable securityStockTable;
        /// <summary>
        /// The wizard item that owns this popup; it gets focus back whenever the form closes, so it
        /// must be set before the text is cleared or a selection is confirmed.
        /// </summary>
        private KeyBoardWizardItem parentKBWI; 
        #endregion

        #region 构造函数        
        public KeyBoardWizardForm()
        {
            InitializeComponent();
        } 
        #endregion

        #region 属性
        public KeyBoardWizardItem ParentKBWI
        {
            get
            {
                return parentKBWI;
            }
            set
            {
                parentKBWI = value;
            }
        }


        /// <summary>
        /// Injected by the IoC container; OnLoad casts it to Form to place the popup, and
        /// LoadTargetDocument reads its active document name and loads documents through it.
        /// </summary>
        private IAddInContainer addInContainer;

        [Dependency]
        public IAddInContainer AddInContainer
        {
            get
            {
                return addInContainer;
            }
            set
            {
                addInContainer = value;
            }
        } 

        /// <summary>
        /// Gives other types in this assembly direct access to the match text box.
        /// </summary>
        internal TextBox TxtMatch
        {
            get
            {
                return txtMatch;
            }
            set
            {
                txtMatch = value;
            }
        }
        #endregion

        #region 事件处理
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // TopMost keeps the popup above the main window while the user types.
            this.TopMost = true;
            Form parentForm = this.addInContainer as Form;
            // Aligns the right edges: with a container at X=100 and width 800, and this form 218
            // wide, Left = 100 + 800 - 218 = 682; Top works the same way from Y and the heights.
            // The container must be a Form for this to work.
            this.Left = parentForm.Location.X + parentForm.Width - this.Width;
            this.Top = parentForm.Location.Y + parentForm.Height - this.Height;

            // The query runs only when the cache lacks the SecurityStock key; the default
            // CacheItemPolicy sets no expiration, so the table is shared by later instances in the
            // process.
            if (!MemoryCache.Default.Contains("SecurityStock"))
            {
                SQLiteDataHandler sqlHandler = new SQLiteDataHandler("Quotation.db3", "YOUR_DB_PASSWORD");
                var sql = "Select StockID, StockName, MarketType From SecurityCollection";
                var stockTable = sqlHandler.ExecuteDataTable(sql);
                MemoryCache.Default.Add("SecurityStock", stockTable, new CacheItemPolicy());
            }
            // Read back from the cache, so the form uses the same table whether it was just loaded
            // or cached earlier.
            this.securityStockTable = MemoryCache.Default.Get("SecurityStock") as DataTable;
        }

        private void txtMatch_TextChanged(object sender, EventArgs e)
        {
            // Deleting all the text hands focus back to the owning item and closes the popup
            // without filtering.
            if (txtMatch.Text == string.Empty)
            {
                this.parentKBWI.Focus();
                this.Close();
                return;
            }
            // Upper-casing lets lowercase input match upper-case letters in codes and names,
            // because Contains compares case-sensitively.
            var matchString = this.txtMatch.Text.ToUpper();
            // Keeps rows whose StockID or StockName contains the input anywhere; for example "600"
            // matches both 600000 and 160060. Each match becomes a SecurityItem that carries its
            // market type.
            var matchItems = securityStockTable.AsEnumerable().Where(temp =>
                temp["StockID"].ToString().Contains(matchString)
                ||temp["StockName"].ToString().Contains(matchString)).Select(temp=>new SecurityItem(){SecurityCode=temp["StockID"].ToString(), SecurityName=temp["StockName"].ToString(), MarketType=Convert.ToInt32(temp["MarketType"])}).ToList();           

            // Assigning a new list replaces the previous matches; with no DisplayMember set, the
            // list box shows each item through SecurityItem.ToString.
            this.lbxKeyWizard.DataSource = matchItems;
        }

        private void txtMatch_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down move focus into the list and replay the key with SendKeys, so the list
            // box moves its own selection. Right does nothing, and other keys keep normal typing.
            switch (e.KeyCode)
            {
                case Keys.Up:
                    this.lbxKeyWizard.Focus();
                    SendKeys.Send("{UP}");
                    break;
                case Keys.Down:                                        
                    this.lbxKeyWizard.Focus();
                    SendKeys.Send("{DOWN}");
                    break;
                case Keys.Enter:
                    // Enter opens the selection only when there is one; otherwise only focus moves
                    // to the list.
                    this.lbxKeyWizard.Focus();
                    if (this.lbxKeyWizard.SelectedItem!=null)
                    {
                        LoadTargetDocument();                        
                    }
                    break;
                case Keys.Right:
                    break;            
            }
        }
      

        private void lbxKeyWizard_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter with a selected item confirms; other keys keep the list box's default
            // handling.
            if (e.KeyCode != Keys.Enter || this.lbxKeyWizard.SelectedItem == null)
            {
                return;
            }
            LoadTargetDocument();
        }
 
        private void lbxKeyWizard_DoubleClick(object sender, EventArgs e)
        {            
            // With no selection the double-click is ignored.
            if (this.lbxKeyWizard.SelectedItem == null)
            {
                return;
            }
            LoadTargetDocument();
        }

        private void LoadTargetDocument()
        {   
            // The cast relies on the list being bound to SecurityItem objects by
            // txtMatch_TextChanged.
            var selectedItem = this.lbxKeyWizard.SelectedItem as SecurityItem;
            // An active 分时 or K线 document is reloaded for the new code; any other active document
            // falls back to 分时. The config names the document and sets StockCode on parts 0 and 1,
            // so code 600000 gives "分时 0.StockCode=600000;1.StockCode=600000", while Args carries
            // the bare code.
            if (addInContainer.ActiveDocumentName=="分时")
            {
                string config = string.Format("分时 0.StockCode={0};1.StockCode={0}", selectedItem.SecurityCode);
                this.AddInContainer.Args = selectedItem.SecurityCode;
                this.AddInContainer.LoadDocument(config);               
            }
            else if (addInContainer.ActiveDocumentName == "K线")
            {
                string config = string.Format("K线 0.StockCode={0};1.StockCode={0}", selectedItem.SecurityCode);
                this.AddInContainer.Args = selectedItem.SecurityCode;
                this.AddInContainer.LoadDocument(config);
            }
            else
            {
                string config = string.Format("分时 0.StockCode={0};1.StockCode={0}", selectedItem.SecurityCode);
                this.AddInContainer.Args = selectedItem.SecurityCode;
                this.AddInContainer.LoadDocument(config);
            }
            
            // Focus returns to the owning item before the form closes, as in the empty-text path.
            this.parentKBWI.Focus();
            this.Close();
        } 
        #endregion       

        #region 内部类
        /// <summary>
        /// One matched security; it serves as the list box entry and is the source of the code used
        /// by LoadTargetDocument.
        /// </summary>
        class SecurityItem
        {
            int marketType;
            string securityCode = string.Empty;
            string securityName = string.Empty;     
  
            public SecurityItem()
            {
            }

            public SecurityItem(string _securityCode, string _securityName)
            {
                securityCode = _securityCode;
                securityName = _securityName;
            }

            public SecurityItem(string _securityCode, string _securityName, int _marketType)
            {
                securityCode = _securityCode;
                securityName = _securityName;
                marketType = _marketType;
            }

            public string SecurityCode
            {
                get { return securityCode; }
                set { securityCode = value; }
            }

            public string SecurityName
            {
                get { return securityName; }
                set { securityName = value; }
            }

            public int MarketType
            {
                get { return marketType; }
                set { marketType = value; }
            }

            /// <summary>
            /// Two items are equal when both code and market type match; the name is ignored, so
            /// the same code in two markets stays distinct.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is SecurityItem)
                {
                    return (obj as SecurityItem).SecurityCode == this.securityCode && (obj as SecurityItem).MarketType == this.marketType;
                }
                return base.Equals(obj);
            }

            public override int GetHashCode()
            {
            	return base.GetHashCode();
            }

            /// <summary>
            /// Builds a fixed-width row with six spaces between the code and name columns.
            /// </summary>
            public override string ToString()
            {
                string numberString = this.securityCode;
                string nameString = this.securityName;
                // Codes longer than six characters are cut to four plus "..", e.g. 1234567 becomes
                // "1234.."; shorter codes are padded with spaces, so 12345 becomes "12345 ".
                if (this.securityCode.Length > 6)
                {
                    numberString = numberString.Substring(0, 4) + "..";
                }
                else
                {
                    int addlLength = 6 - this.securityCode.Length;
                    for (int i = 0; i < addlLength; i++)
                    {
                        numberString += ' ';
                    }
                }
                // Names longer than nine characters are cut to seven plus ".."; shorter names are
                // padded to nine, so "ABC" gains six trailing spaces.
                if (this.securityName.Length > 9)
                {
                    nameString = nameString.Substring(0, 7) + "..";
                }
                else
                {
                    int addlLength = 9 - this.securityName.Length;
                    for (int i = 0; i < addlLength; i++)
                    {
                        nameString += ' ';
                    }
                }
                return string.Format("{0}      {1}", numberString, nameString);
            }
        } 
        #endregion
    }
}
