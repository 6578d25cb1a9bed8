/*
 * Add-in form for trading settings; its top picture box, prompt label and main panel all come from
 * InitializeComponent.
 */
using Alnonex.Framework.HSControls;
using Alnonex.Framework.IoC;
using Alnonex.Framework.UIFrame;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 交易设置表单
    /// </summary>
    internal partial class FormChargeSettings : AddInFormBase
    {
        public FormChargeSettings()
        {
            InitializeComponent();
        }


    }
}
