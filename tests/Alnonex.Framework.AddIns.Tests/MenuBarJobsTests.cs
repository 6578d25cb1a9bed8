using System.Windows.Forms;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.Communication;
using Xunit;

namespace Alnonex.Framework.AddIns.Tests
{
    [Collection("MainWindow")]
    public class MenuBarJobsTests
    {
        [Fact]
        public void TheUserItemShowsTheLoggedInAccountAndFollowsTheNextLogin()
        {
            var form = MainWindow.Form;
            DBFactory factory = new DBFactory();
            // as Program.Main wires it; ReFormLogin sets the identity on each login
            factory.IdentityChanged += (s, e) => form.ReloadToolStripItem("UserInfo");
            AddInController.AddInWorkItem.Services.Add<ICommunication>(new CommunicationService(factory));
            try
            {
                factory.Identity = new Identity(0, "10001", "张三");
                Assert.Equal("用户：10001 - 张三", MainWindow.Item<UserInfoToolStripItem>().Text);
                factory.Identity = new Identity(0, "10002", "李四");
                Assert.Equal("用户：10002 - 李四", MainWindow.Item<UserInfoToolStripItem>().Text);
            }
            finally
            {
                AddInController.AddInWorkItem.Services.Remove<ICommunication>();
            }
        }
    }
}
