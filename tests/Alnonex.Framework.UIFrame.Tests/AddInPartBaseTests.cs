/*
 * Tests AddInPartBase and AddInFormBase. Parts built by a WorkItem, or filled in by BuildUp, take
 * their T2 handler, H5 data, identity and log utilities from the ICommunication service that the
 * constructor registers. The tests also check that parts validate required text boxes, scale their
 * controls and hide buttons by menu rights. The constructor points the T2 config at a loopback
 * port nobody listens on, so every test runs with a disconnected T2 handler. Each test instance
 * gets its own temp directory and factory, both released in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Alnonex.Framework.Communication;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.MVP;
using Alnonex.Framework.UIFrame;
using Alnonex.H5.SDKAdapter;
using Xunit;

namespace Alnonex.Framework.UIFrame.Tests
{
    /// <summary>
    /// A plain add-in part: one required text box and one button, as a designer would lay them out.
    /// </summary>
    public class SamplePart : AddInPartBase
    {
        /// <summary>
        /// A designed width of 100 is what lets the scaling test expect 150 at a factor of 1.5.
        /// </summary>
        public readonly TextBox Code = new TextBox { Name = "Code", Location = new Point(10, 10), Size = new Size(100, 20) };
        /// <summary>
        /// Its FunctionID is in the list GetFunctions returns for every menu but M1, which decides
        /// its visibility in the rights test. Its 80×30 size at (50,47) is the base of the scaling
        /// asserts.
        /// </summary>
        public readonly hsFunctionButton Buy = new hsFunctionButton { Name = "Buy", Location = new Point(50, 47), Size = new Size(80, 30), FunctionID = "25100305" };

        public SamplePart()
        {
            Size = new Size(200, 188);
            Controls.Add(Code);
            Controls.Add(Buy);
        }

        public override List<string> GetFunctions(string menuID)
        {
            return menuID == "M1" ? new List<string> { "19910307" } : new List<string> { "25100305" };
        }
    }

    public class AddInPartBaseTests : IDisposable
    {
        /// <summary>
        /// A unique directory per test instance keeps each written T2Config.ini apart from the
        /// others.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "uiframe_" + Guid.NewGuid().ToString("N"));
        private readonly DBFactory factory;
        private readonly WorkItem workItem = new WorkItem();

        public AddInPartBaseTests()
        {
            Directory.CreateDirectory(dir);
            // A port nobody listens on: the T2 handler is built from the file but stays disconnected.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            // The listener is stopped before the port goes into the ini, so the port is free and
            // nothing answers on it.
            l.Stop();
            string ini = Path.Combine(dir, "T2Config.ini");
            File.WriteAllText(ini, "[t2sdk]\nservers=127.0.0.1:" + port + "\nconnect_timeout=500\nclient_name=Test\n");
            // Identity and the H5 adapter are set on the factory before the CommunicationService
            // is registered, and parts read them back through that service.
            factory = new DBFactory(ini);
            factory.Identity = new Identity(7, "oper7", "Operator Seven");
            factory.H5Adapter = new H5Adapter(new H5Session());
            workItem.Services.Add<ICommunication>(new CommunicationService(factory));
        }

        public void Dispose()
        {
            factory.Dispose();
            // Deletion errors are swallowed so that cleanup never fails a test.
            try { Directory.Delete(dir, true); } catch { }
        }

        [Fact]
        public void PartCreatedByWorkItem_GetsT2H5AndIdentityFromCommunication()
        {
            // AddNew builds the part through the WorkItem, which fills its communication members
            // as part of creating it.
            SamplePart part = workItem.Items.AddNew<SamplePart>();

            Assert.NotNull(part.T2);
            Assert.Same(factory.GetT2Data(), part.T2);
            Assert.False(part.T2.Connected);
            Assert.Same(factory.GetH5Data(), part.H5);
            Assert.Equal(7, part.Identity.OperId);
            Assert.Equal("oper7", part.Identity.OperCode);
            // No T2 connection: no shared MC2 publisher yet.
            Assert.Null(part.MC2Publisher);
            // The log utility is the factory's own instance, not a copy made per part.
            Assert.Same(factory.GetLogUtility(HSLogType.Error), part.GetLogUtility(HSLogType.Error));
        }

        [Fact]
        public void BuildUp_FillsCommunicationOfAnExistingPart()
        {
            SamplePart part = new SamplePart();
            Assert.Null(part.T2);
            // BuildUp gives an object made with new the same members that AddNew would give it.
            workItem.BuildUp(part);
            Assert.Same(factory.GetT2Data(), part.T2);
            Assert.Equal("Operator Seven", part.Identity.OperName);
        }

        [Fact]
        public void Validation_StopsAnEmptyRequiredField()
        {
            SamplePart part = new SamplePart();
            using (Form host = new Form())
            {
                host.Controls.Add(part);
                part.AddRequiredTextItem(part.Code, "请输入代码");
                part.Code.Text = "";
                // An empty required box fails validation, and any text, such as 600570, passes.
                Assert.False(part.DoValidate());
                part.Code.Text = "600570";
                Assert.True(part.DoValidate());
            }
        }

        [Fact]
        public void ScaleAddInBase_ResizesThePartsControls()
        {
            SamplePart part = new SamplePart();
            using (Form host = new Form { ClientSize = new Size(400, 400) })
            {
                host.Controls.Add(part);
                part.Location = Point.Empty;
                part.Size = new Size(200, 188);
                Font designed = part.Buy.Font;

                // Every control scales by 1.5: Buy's 80×30 at x 50 becomes 120×45 at x 75, and
                // Code's width of 100 becomes 150. The font size grows by the same factor and is
                // compared to two decimals.
                part.ScaleAddInBase(new SizeF(1.5f, 1.5f));

                Assert.Equal(120, part.Buy.Width);
                Assert.Equal(45, part.Buy.Height);
                Assert.Equal(75, part.Buy.Left);
                Assert.Equal(150, part.Code.Width);
                Assert.Equal(designed.Size * 1.5f, part.Buy.Font.Size, 2);
            }
        }

        [Fact]
        public void ScaleAddInBase_PlacesAControlThatFollowsALabelTextBox()
        {
            SamplePart part = new SamplePart();
            hsLabelTextBox box = new hsLabelTextBox { Location = new Point(100, 120), Size = new Size(90, 20) };
            part.Controls.Add(box);
            // SetChildIndex 0 puts the label text box first in the Controls order, so scaling
            // reaches it before Buy.
            part.Controls.SetChildIndex(box, 0);
            using (Form host = new Form { ClientSize = new Size(400, 400) })
            {
                host.Controls.Add(part);
                part.Location = Point.Empty;
                part.Size = new Size(200, 188);

                // Buy must land where plain scaling puts it: (50,47) × 1.5 gives (75, 70.5),
                // truncated to (75, 70). The label text box therefore must not shift it.
                part.ScaleAddInBase(new SizeF(1.5f, 1.5f));

                Assert.Equal(new Point(75, 70), part.Buy.Location);
            }
        }

        [Fact]
        public void AddInFormScale_PlacesAControlThatFollowsALabelTextBox()
        {
            using (AddInFormBase form = new AddInFormBase { ClientSize = new Size(300, 200) })
            {
                hsLabelTextBox box = new hsLabelTextBox { Location = new Point(100, 120), Size = new Size(90, 20) };
                TextBox code = new TextBox { Location = new Point(30, 40), Size = new Size(100, 20) };
                form.Controls.Add(box);
                form.Controls.Add(code);
                form.Show();
                Size size = form.Size;
                Point at = code.Location;
                // InitFactor is non-public, so it is reached by reflection and called with the
                // form as its argument, after Show and before scaling.
                typeof(AddInFormBase).GetMethod("InitFactor", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { form });

                form.ScaleAddInBase(new SizeF(1.5f, 1.5f));

                // Top also moves with the skin's taller caption, so only Left is compared.
                Assert.Equal((int)(size.Width * 1.5f * ((float)at.X / size.Width)), code.Left);
            }
        }

        [Fact]
        public void FunctionRights_HideButtonsOutsideTheMenusFunctions()
        {
            SamplePart part = new SamplePart();
            // M1 makes Functions just 19910307, so Buy with 25100305 is hidden. Under M2 the list
            // is 25100305 and Buy shows again.
            part.MenuID = "M1";
            Assert.Equal(new List<string> { "19910307" }, part.Functions);
            // Visibility is asserted only after InitFunctions has run for the current MenuID,
            // which is why it is called again after each change.
            part.InitFunctions(part.Buy);
            Assert.False(part.Buy.Visible);

            part.MenuID = "M2";
            part.InitFunctions(part.Buy);
            Assert.True(part.Buy.Visible);
        }

        [Fact]
        public void AddInForm_GetsT2H5AndIdentityFromCommunication_AndValidates()
        {
            ICommunication communication = workItem.Services.Get<ICommunication>();
            // The form takes the service in its constructor instead of through a WorkItem, and it
            // exposes the same T2, H5 and identity objects.
            using (AddInFormBase form = new AddInFormBase(communication))
            {
                Assert.Same(communication, form.Communication);
                Assert.Same(factory.GetT2Data(), form.T2);
                Assert.Same(factory.GetH5Data(), form.H5);
                Assert.Equal(7, form.Identity.OperId);

                TextBox name = new TextBox();
                form.Controls.Add(name);
                form.AddRequiredTextItem(name, "请输入名称");
                // A new TextBox starts empty, so validation fails until some text is set.
                Assert.False(form.DoValidate());
                name.Text = "x";
                Assert.True(form.DoValidate());
            }
        }
    }
}
