/*
 * A status-bar label that shows the logged-in operator. When the communication object is injected,
 * the label appends the operator code and name from the database identity to its resource text.
 * The add-in container is also injected and kept in a field.
 */
using System;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.Communication;
using Alnonex.Framework.IoC;

namespace Alnonex.Framework.AddIns
{
    [AddInToolStripItem("UserInfo")]
    public partial class UserInfoToolStripItem : ToolStripStatusLabel
    {
        private ICommunication communication;
        private IAddInContainer addInContainer;
        private PopForm popForm;

        [Dependency]
        public ICommunication Communication
        {
            set
            {
                this.communication = value;
                // With no identity the text is left unchanged. Otherwise the code and name are
                // appended to the current Text, so the resource text stays as the prefix.
                if (this.communication.DBFactory.Identity != null)
                {
                    this.Text = string.Format(this.Text + "{0} - {1}"
                        , this.communication.DBFactory.Identity.OperCode
                        , this.communication.DBFactory.Identity.OperName);
                }
            }
        }

        [Dependency]
        public IAddInContainer AddInContainer
        {
            set { this.addInContainer = value; }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
        }
    }
}
