/*
 * Writes a legacy v1 configuration with one room, one group and one ballast to a temporary file,
 * then feeds the file's bytes to the shared application container's v1 import and checks that
 * exactly one new project appears. The test checks that the new project holds a region titled
 * after the room and outputs titled after the group and the ballast. Dispose clears the changed
 * flag of every open project, closes them all through HandlingClose and deletes the temporary
 * file.
 */
using System;
using System.IO;
using Common;
using DaliApplication;
using Xunit;

namespace DaliProfessional.Tests
{
    /// <summary>Import of a legacy (v1) project file as opening an .osrdpc file imports it: the legacy
    /// configuration (Professional.Configuration) captured into a new project.</summary>
    public class LegacyImportTests : IDisposable
    {
        /// <summary>
        /// The container comes from a static member, so projects the import adds stay open until
        /// Dispose closes them.
        /// </summary>
        readonly AppApplicationContainer c = AppApplicationCenter.applicationContainer;
        /// <summary>
        /// A Guid in the name keeps concurrent runs from sharing one temporary file.
        /// </summary>
        readonly string file = Path.Combine(Path.GetTempPath(), "legacy" + Guid.NewGuid().ToString("N") + ".osrdpc");

        public void Dispose()
        {
            string name = null;
            // Each project's changed flag is set to false before HandlingClose so that the
            // projects are closed as unchanged.
            for (int i = c.Count - 1; i >= 0; i--) if (c.GetElement(i) is AppApplication a) a.changed.ValidWert = false;
            c.HandlingClose(ref name);
            File.Delete(file);
        }

        [Fact]
        public void LegacyFileImportsRoomAndGroupWithItsBallastIntoANewProject()
        {
            Professional.Configuration legacy = new Professional.Configuration();
            Professional.Room room = new Professional.Room { Name = "Hall" };
            Professional.Unit ballast = new Professional.Unit { Name = "Ceiling", Port = 1, Address = 5 };
            Professional.Group group = new Professional.Group { Name = "Lights", room = room };
            group.Ballasts.Add(ballast);
            // The group is given the ballast both as an object and by its id, so both of its lists
            // stay consistent.
            group.BallastIds.Add(ballast.id);
            legacy.RoomList.Add(room);
            legacy.GroupList.Add(group);
            legacy.UnitList.Add(ballast);
            byte[] data = null;
            // In ByteArray mode the saved configuration is also returned through data, and the
            // next line writes those bytes over the file.
            Assert.True(legacy.SaveConfiguration_Professional_v1(file, ref data, XmlMode.FastCompactedDecrypt | XmlMode.ByteArray, "LEGACY_PASSWORD_PLACEHOLDER", Const.xmlFileVersionRequired));
            File.WriteAllBytes(file, data);

            // The count is taken before the import so the test can prove that exactly one project
            // was added.
            int before = c.Count;
            Assert.True(c.ReadAndImportXmlByteStream_v1(File.ReadAllBytes(file)));   // as the open dialog's .osrdpc fallback
            Assert.Equal(before + 1, c.Count);
            // The imported project is taken as the last element of the container.
            AppApplication app = (AppApplication)c.GetElement(c.Count - 1);
            Assert.Equal(1, app.viewBoxRegionContainer.Count);
            Assert.Equal("Hall", ((ViewBoxes.ViewBoxRegion)app.viewBoxRegionContainer.GetElement(0)).Titel.Text);
            AppOutput_BLGroup lights = null;
            AppOutput_BLGear ceiling = null;
            for (int i = 0; i < app.outputContainer.Count; i++)
            {
                if (app.outputContainer.GetElement(i) is AppOutput_BLGroup g) lights = g;
                if (app.outputContainer.GetElement(i) is AppOutput_BLGear b) ceiling = b;
            }
            Assert.Equal("Lights", lights?.Titel.Text);
            Assert.Equal("Ceiling", ceiling?.Titel.Text);
        }
    }
}
