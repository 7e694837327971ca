using System;
using System.IO;
using Common;
using DaliApplication;
using DaliCommunication;
using Xunit;

namespace DaliProfessional.Tests
{
    /// <summary>
    /// The Scene Reservation event (Controller > Events) is listed only while the valuable-data view is on,
    /// which a new IoT project sets from its type; the flag is not kept in the file, so the open sets it again.
    /// </summary>
    public class SceneReservationTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "scenres_" + Guid.NewGuid().ToString("N"));
        readonly AppApplicationContainer container = AppApplicationCenter.applicationContainer;

        public SceneReservationTests()
        {
            Directory.CreateDirectory(folder);
            InitOnLoad.Initialise();
            Resource.Connect("", "DaliProfessional_v3.Resource.Dali_Text", "ResText");
            Resource.Connect("", "Submodules.dalipro_LibraryDaliUnit_WinForm.Resource.LibrarySyrovio", "LibrarySyrovio");
            DaliItemDescriptionCenter.InitClass();
            BroadcastMessageCenter.Init();
            container.Init();
        }

        public void Dispose()
        {
            string closed = null;
            container.HandlingClose(ref closed);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ReopenedIotProjectStillShowsSceneReservation()
        {
            container.HandlingNew(false, false, true);
            AppApplication app = container.GetActualApplication();
            Assert.True(app.applicationOptions.visibleValuableData.Wert);
            app.fileName.ValidText = Path.Combine(folder, "iot.osrdpc2");
            container.HandlingSave();
            string closed = null;
            Assert.True(container.HandlingClose(ref closed));

            Assert.True(container.ReadXmlFile(closed, false, false, false));
            AppApplication read = container.GetActualApplication();
            Assert.Equal(1, read.inputContainer.CountOfXmlName("AppInput_SceneReservation"));
            Assert.True(read.applicationOptions.visibleValuableData.Wert);
        }
    }
}
