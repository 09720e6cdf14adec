/*
 * Checks how modelVars reads and writes option files and reads data files, and how CRunParams
 * writes data and reads it back. readMAX signals success with an empty string and a problem with a
 * message. writeMAX returns false for an empty path.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using Xunit;

namespace ModelAvg.Tests
{
    public class OptionFileTests
    {
        private readonly TestFiles files = new TestFiles();

        [Fact]
        public void WriteMaxRoundTripKeepsEmptyResponseColumn()
        {
            modelVars mv = new modelVars();
            Assert.Equal("", mv.readMAX(TestFiles.ShippedOptions));
            Assert.False(mv.writeMAX(""));      // the shipped file is not overwritten
            mv.addVar("DEGP", "int", "3");
            string copy = Path.Combine(files.Dir, "copy.xml");
            Assert.True(mv.writeMAX(copy));

            // The copy keeps the shipped columns, including the empty RESP, and the model list
            // with Exponential included and Hill's prior weight of 0.2, alongside the added DEGP.
            modelVars back = new modelVars();
            Assert.Equal("", back.readMAX(copy));
            Assert.Equal("", back.maCols["RESP"].Value);
            Assert.Equal("N", back.maCols["NSUB"].Value);
            Assert.Equal("3", back.getVarValue("DEGP"));
            Assert.True(back.IsModelIncluded("Exponential"));
            Assert.Equal(0.2, back.GetModelPriorWeight("Hill"));
        }

        [Fact]
        public void ReadMaxReportsMissingModelAttributesAndWeightsKeepTheirPointInAnyCulture()
        {
            // A Model element lacking the Restriction and PriorWeight attributes makes readMAX
            // return a message.
            Assert.NotEqual("", new modelVars().readMAX(files.Write("noattr.xml",
                "<ModelAvg><Models><Model Include=\"True\">Linear</Model></Models></ModelAvg>")));

            modelVars mv = new modelVars();
            string copy = Path.Combine(files.Dir, "copy.xml");
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // de-DE writes decimals with a comma. The test checks that the prior weight 0.5 is
                // still read and written back with a point. The culture is restored in finally so
                // that later tests are unaffected.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Assert.Equal("", mv.readMAX(files.Options("opt.xml", "", TestFiles.SummaryCols)));
                Assert.Equal(0.5, mv.GetModelPriorWeight("Linear"));
                mv.writeMAX(copy);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            modelVars back = new modelVars();
            back.readMAX(copy);
            Assert.Equal(0.5, back.GetModelPriorWeight("Linear"));
        }

        [Fact]
        public void ReadDaxDataGivesHeaderAndRows()
        {
            modelVars mv = new modelVars();
            Assert.True(mv.readDaxData(files.Summary()));
            Assert.Equal(new[] { "Dose", "N", "Mean", "SD" }, mv.headerLst);
            // dataMap holds one list per row in header order. Index 1 is the second row.
            Assert.Equal(3, mv.dataMap.Count);
            Assert.Equal(new[] { "50", "9", "7.9", "1.2" }, mv.dataMap[1]);
        }

        [Fact]
        public void RunParamsDataRoundTrip()
        {
            CRunParams rp = new CRunParams();
            rp.pushHeader(new List<string> { "Dose", "Response" });
            rp.pushData(new List<List<string>> { new List<string> { "0", "1.5" }, new List<string> { "10", "" } });
            string file = Path.Combine(files.Dir, "written.dax");
            rp.writeXmlData(file);

            CRunParams back = new CRunParams();
            back.readXmlData(file);
            // Rows are keyed by strings. The row under "1" reads back unchanged, its empty cell
            // included.
            Assert.Equal(2, back.DMCount());
            Assert.Equal(rp.Datamap["1"], back.Datamap["1"]);
            modelVars mv = new modelVars();
            // The file CRunParams writes can also be read by modelVars, which recovers the header.
            mv.readDaxData(file);
            Assert.Equal(new[] { "Dose", "Response" }, mv.headerLst);
        }
    }
}
