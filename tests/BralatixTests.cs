using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Bralatix;
using Common;
using DaliApplication;
using DaliCommunication;
using Xunit;

namespace DaliProfessional.Tests
{
    /// <summary>The Bralatix compiler as the upload calls it (BralatixData.Compile with the unit's limits):
    /// known script lines give their step records, a misspelt command is reported with its line, and the
    /// script generated from a project made in the running program compiles into the binary's event lists.</summary>
    public class BralatixTests
    {
        static BralatixData Compile(ErrorContainer err, params string[] lines)
        {
            BralatixData data = new BralatixData();
            data.AddBralatixSourceEventListe("T", null);
            foreach (string l in lines) data.AddBralatixSourceLine(2, l);
            data.AddBralatixSourceLine("EndList");
            data.Compile(new DaliUnitProperties("4008321710871", 3, 86), err);
            return data;
        }

        static string StepBytes(Bralatix_Step step)
        {
            MemoryStream ms = new MemoryStream();
            step.WriteStepToMemoryStream(ms);
            return BitConverter.ToString(ms.ToArray());
        }

        [Theory]
        [InlineData("Delay( 500 )", "01-00-00-00-F4-01-00-00")]
        [InlineData("Delay( 300000 )", "01-00-00-00-E0-93-04-00")]
        [InlineData("RelayOn( 2 )", "6E-00-02-00-00-00-00-00")]
        [InlineData("Send2Byte( Port_A, 0xA3, 0x01 , 4 )", "17-00-00-00-A3-00-01-04")]
        [InlineData("Send3Byte( Port_B, 0x03, 0xC3, 0x01 , 1 )", "21-00-01-00-03-C3-01-01")]
        [InlineData("SetProperty( 30, 26003 )", "90-01-1E-00-93-65-00-00")]
        public void KnownLinesGiveTheirSteps(string line, string bytes)
        {
            ErrorContainer err = new ErrorContainer();
            BralatixData data = Compile(err, line);
            Assert.Null(err.daten);
            Bralatix_EventList list = data.eventListContainer.container.Single(l => l.eventListName == "T");
            Assert.Equal(bytes, StepBytes(list.steps[0]));
        }

        [Fact]
        public void MisspeltCommandIsReportedWithItsLine()
        {
            ErrorContainer err = new ErrorContainer();
            Compile(err, "Delay( 500 )", "RelayOnn( 2 )");
            ErrorItem e = Assert.Single(err.daten.Cast<ErrorItem>());
            // the source: comment and EventList header, then the two lines: the misspelt one is line 4
            Assert.StartsWith("Line(4):", e.GetErrorText());
        }

        // A LAN output sends to a LAN input (its Generate adds the input's filter as a UDP send entry): the binary holds
        // each block once, as the controller walks them (type, length u32, count u16, record size u16, length bytes; 0xFF ends).
        [Fact]
        public void BinaryWithAUdpSendEntryHoldsEachBlockOnce()
        {
            BralatixData data = Compile(new ErrorContainer(), "Delay( 500 )");
            data.udpSendConfigContainer.MakeNewItem("Door");
            data.ToBinary(null);
            byte[] bin = data.stream.ToArray();
            List<byte> types = new List<byte>();
            for (int i = 0; bin[i] != 0xFF; i += 9 + (int)BitConverter.ToUInt32(bin, i + 1)) types.Add(bin[i]);
            Assert.Contains(BralatixConst.HeaderType_UdpSend, types);
            Assert.Equal(types.Distinct(), types);
        }

        /// <summary>Data/GuiProject.osrdpc2 was made in the running program against the controller stand-in:
        /// device search (4 gear, 2 DALI-2 input devices), zone 1 with a button toggling group 1 and going to
        /// scene 1 on double push, zone 2 with a motion sensor on group 2 and the colour sequence effect on
        /// an RGB mix.</summary>
        [Fact]
        public void ProjectMadeInTheProgramCompilesToItsEventLists()
        {
            WithGuiProject(app =>
            {
                ErrorContainer err = new ErrorContainer();
                Assert.True(app.Generate(err, true, null, false));
                Assert.True(app.bralatixData.Compile(app.daliUnit.daliUnitProperties, err));
                app.bralatixData.ToBinary(app.daliUnit);

                var lists = app.bralatixData.eventListContainer.container;
                Assert.Equal(new[] { "init", "ev_ActMixButton_1", "ev_ActEffect_1", "ev_ActPir_1", "ev_B_QueryLampFailure" }, lists.Select(l => l.eventListName));
                Assert.Contains(app.bralatixData.bralatixSourceText, l => l.Trim() == "LightControlListLightOn( $global_LCL_0[], 4, 1, 0, 0, 0, 0 )");   // the scene
                // the motion sensor's list: switch on, "Delay( 30000 )", activate, "Delay( 270000 )", switch off
                string[] pir = lists.Single(l => l.eventListName == "ev_ActPir_1").steps.Select(StepBytes).ToArray();
                Assert.Equal("01-00-00-00-30-75-00-00", pir[4]);
                Assert.Equal("01-00-00-00-B0-1E-04-00", pir[6]);

                // the binary: event list section, step section holding every list's steps, ..., GUID, end
                byte[] bin = app.bralatixData.stream.ToArray();
                Assert.Equal(new object[] { BralatixConst.HeaderType_EventList, 5, 5 }, new object[] { bin[0], (int)BitConverter.ToUInt16(bin, 5), (int)BitConverter.ToUInt16(bin, 7) });
                int steps = 9 + (int)BitConverter.ToUInt32(bin, 1);
                Assert.Equal(BralatixConst.HeaderType_Step, bin[steps]);
                Assert.Equal(lists.Sum(l => l.steps.Count), BitConverter.ToUInt16(bin, steps + 5));
                Assert.Contains(string.Join("-", pir), BitConverter.ToString(bin, steps + 9, (int)BitConverter.ToUInt32(bin, steps + 1)));
                Assert.Equal(BralatixConst.HeaderType_Guid, bin[bin.Length - 46]);
                Assert.Equal(0xFF, bin[bin.Length - 1]);

                // the report (Panels > Report) shows the zones and, once generated, the light control lists
                ReportSection report = new ReportSection(false, true);
                app.FillReport(report, null);
                Func<ReportSection, IEnumerable<string>> titles = null;
                titles = r => new[] { r.Title }.Concat(r.SubSectionList.SelectMany(titles));
                Assert.Contains("LightControlList[0]", titles(report));
                Assert.Contains(Resource.GetString("IDS_L_FunctionsAndZones"), titles(report));
            });
        }

        /// <summary>The project's button set to start the regulation on double push: the call carries the
        /// value 0 before effect and presence flags, as LightControlListLightOn takes them.</summary>
        [Fact]
        public void DoublePushStartRegulationGivesTheLightOnArguments()
        {
            WithGuiProject(app =>
            {
                AppAction_Button_LightList button = (AppAction_Button_LightList)app.actionContainer.GetElementByXmlName("AppAction_Button_LightList");
                button.doubleAction.ValidText = "startRegulation";
                ErrorContainer err = new ErrorContainer();
                Assert.True(app.Generate(err, true, null, false));
                Assert.True(app.bralatixData.Compile(app.daliUnit.daliUnitProperties, err));
                Assert.Contains(app.bralatixData.bralatixSourceText, l => l.Trim() == "LightControlListLightOn( $global_LCL_0[], 2, 1, 0, 0, 0, 0 )");
            });
        }

        /// <summary>Runs check on Data/GuiProject.osrdpc2, opened as Program.Main and the main window join the
        /// program, then Open and the upload dialog (MakeForm); closes it afterwards.</summary>
        static void WithGuiProject(Action<AppApplication> check)
        {
            InitOnLoad.Initialise();
            Resource.Connect("", "DaliProfessional_v3.Resource.Dali_Text", "ResText");
            Resource.Connect("", "Submodules.dalipro_LibraryDaliUnit_WinForm.Resource.LibrarySyrovio", "LibrarySyrovio");
            DaliItemDescriptionCenter.InitClass();
            BroadcastMessageCenter.Init();
            AppApplicationContainer container = AppApplicationCenter.applicationContainer;
            container.Init();
            Assert.True(container.ReadXmlFile(Path.Combine(Here(), "Data", "GuiProject.osrdpc2"), false, true, false));
            AppApplication app = container.GetActualApplication();
            try
            {
                check(app);
            }
            finally
            {
                app.changed.ValidWert = false;
                string closed = null;
                container.HandlingClose(ref closed);
            }
        }

        static string Here([CallerFilePath] string file = "") { return Path.GetDirectoryName(file); }
    }
}
