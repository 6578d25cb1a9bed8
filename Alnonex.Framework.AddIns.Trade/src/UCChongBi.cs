/*
 * Shows a read-only grid of coins; a single left click in a qualifying row cell stores that row's
 * trade_coin_code in coin_code and passes it to the host through sendChongBiAddress.
 * showChongBiForm then opens a modal dialog for the stored coin with a given address and forwards
 * sendReflashWallet to it, so getAddress must run first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Alnonex.Framework.IoC;
using Alnonex.Framework.AddIns;
using Alnonex.Framework.Communication;
using Alnonex.Framework.Entity;
using Alnonex.Framework.Quote;
using Alnonex.Framework.UIFrame;
using AddIns_Global_View;


namespace Alnonex.Framework.AddIns
{
    public partial class UCChongBi : UserControl
    {
        public sendChongBiAddressDelegate sendChongBiAddress;
        public sendReflashWalletDelegate sendReflashWallet;
        public String coin_code;
        public UCChongBi()
        {
            InitializeComponent();
            
        }
        /// <summary>
        /// Acts only on a single left click whose hit point is in a row cell of a column with
        /// handle -1; negative row handles are skipped.
        /// </summary>
        private void dgvChongBiView_MouseDown(object sender, MouseEventArgs e)
        {
            GridHitInfo info;
            info = this.dgvChongBiView.CalcHitInfo(new Point(e.X, e.Y));
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                if (info.Column != null)
                {
                    if (info.Column.ColumnHandle == -1 && info.InRowCell)
                    {
                        if (info.RowHandle >= 0)
                        {      
                            getAddress(info.RowHandle);                        
                        }
                    }
                }
            }            
        }
        public void getAddress(int rowHand)
        {
            if (dgvChongBiView.RowCount > 0)
            {
                DataRow focusedRow = dgvChongBiView.GetDataRow(rowHand);
                // Returns quietly when no DataRow backs the handle, leaving coin_code and the
                // callback untouched.
                if (focusedRow == null)
                {
                    return;
                }
                String coinCode = focusedRow["trade_coin_code"].ToString();
                // Stored before the callback so a later showChongBiForm opens the dialog for this
                // coin.
                this.coin_code = coinCode;
                if (sendChongBiAddress != null)
                {
                    sendChongBiAddress(coinCode);
                }
            }
        }

        public void showChongBiForm(String address)
        {
            ChongBiForm chongbiDlg = new ChongBiForm(coin_code,address);
            // Removing before adding keeps the handler attached only once.
            chongbiDlg.sendReflashWallet -= sendReflashWallet;
            chongbiDlg.sendReflashWallet += sendReflashWallet;
            chongbiDlg.ShowDialog(this);
        }
    }
}
