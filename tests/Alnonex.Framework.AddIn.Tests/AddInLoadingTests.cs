/*
 * Copies the test assembly into an AddIns folder beside the running program as Sample.AddIn.dll.
 * It then checks that Utilities.IO.LoadAddInObjects indexes the types in that file by their
 * attributes: SamplePart by its group, and SampleItem by its tool-strip item name. Each entry
 * records the file name it came from, and looking up a type name the file does not hold returns
 * null.
 */
using System;
using System.IO;
using System.Linq;
using Alnonex.Framework.AddIn;
using Xunit;

namespace Alnonex.Framework.AddIn.Tests
{
    [AddInPart("SamplePart", "SampleGroup", "tests", "1.0", "a part found in AddIns")]
    public class SamplePart { }

    [AddInToolStripItem("SampleItem")]
    public class SampleItem { }

    public class AddInLoadingTests
    {
        [Fact]
        public void LoadAddInObjectsIndexesPartsAndToolStripItemsOfTheAddInsFolder()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AddIns");
            Directory.CreateDirectory(folder);
            // Overwrite is true so a rerun can replace the copy an earlier run left in the folder.
            File.Copy(typeof(SamplePart).Assembly.Location, Path.Combine(folder, "Sample.AddIn.dll"), true);

            Utilities.IO.LoadAddInObjects();

            Assert.True(Utilities.IO.LoadAddInObjectsCompleted);
            var part = Utilities.IO.GetLoadedAddInObjectInfoListByGroup("SampleGroup").Single();
            Assert.Equal(typeof(SamplePart).FullName, part.Type.FullName);
            Assert.Equal("Sample.AddIn.dll", part.FileName);
            var item = Utilities.IO.GetLoadedAddInObjectInfoList<AddInToolStripItemAttribute>().Single(i => i.Attribute.Name == "SampleItem");
            Assert.Equal(typeof(SampleItem).FullName, item.Type.FullName);
            Assert.Null(Utilities.IO.GetAddInObjectInfo<AddInPartAttribute>("Sample.AddIn.dll", "No.Such.Type"));
        }
    }
}
