using System;
using System.IO;
using System.Linq;
using Bralatix;
using Common;
using DaliCommunication;
using Xunit;

namespace DaliProfessional.Tests
{
    /// <summary>The Bralatix compiler as the upload calls it (BralatixData.Compile with the unit's limits):
    /// known script lines give their step records, a misspelt command is reported with its line.</summary>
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
        [InlineData("Delay( 500 )", "01-00-F4-01-00-00-00-00")]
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
    }
}
