/*
 * Checks, line by line, the model files that the continuous models write from a data file and an
 * option file. It covers summary and individual data, the Polynomial and Exponential variants,
 * column validation, loading data into an array, and an empty data set. Each test builds its files
 * in a fresh folder. DoDFile runs through TestFiles.DFile, which also fixes the output path beside
 * the data.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace ModelAvg.Tests
{
    public class ModelFileTests
    {
        private readonly TestFiles files = new TestFiles();

        [Fact]
        public void SummaryDataWithShippedOptionsWritesWholeModelFile()
        {
            string dax = files.Summary();
            string[] lines = files.DFile(new CLinear(dax, TestFiles.ShippedOptions));
            // The layout is the model name, a blank line, the data path and the output path, then
            // option lines, the column header and the rows with two decimals, so "5.2" comes out
            // as "5.20". Each parameter slot with no value given holds -9999.
            Assert.Equal(new[] {
                "Linear", "", dax, Path.Combine(files.Dir, "Linear.out"), "1",
                "1 3 0",
                "500 1.0E-08 1.0E-08 1 0 1 0 0",
                "1 1 1 0.95",
                "-9999 0 -9999 -9999", "0", "-9999 -9999 -9999 -9999",
                "Dose N Mean SD",
                "0.00 10.00 5.20 1.10", "50.00 9.00 7.90 1.20", "150.00 10.00 9.50 1.60" }, lines);
        }

        [Fact]
        public void IndividualResponsesWriteTwoColumnsAndSpecifiedParameters()
        {
            string dax = files.Data("indiv.dax", new[] { "Dose", "Resp" },
                new[] { "0", "4.5" }, new[] { "0", "5" }, new[] { "25", "6.25" });
            string opt = files.Options("power.xml",
                "<ADVD DT=\"string\">Up</ADVD><CVAR DT=\"int\">0</CVAR><PWREST DT=\"int\">0</PWREST>" +
                "<SLOPE DT=\"string\">Specified:0.5</SLOPE><POWER DT=\"string\">Initialized:1.2</POWER>",
                "<DOSE>Dose</DOSE><RESP>Resp</RESP>");
            string[] lines = files.DFile(new CPower(dax, opt));
            // Individual data keep only the Dose and Resp columns. Specified:0.5 lands in the
            // slope slot of the first parameter line, and Initialized:1.2 in the power slot of the
            // last. The line between them is 1 here, where an initial value is given, and 0 in the
            // summary test, where none is.
            Assert.Equal(new[] {
                "0 3 1",
                "500 1.0E-08 1.0E-08 1 0 1 0 0",
                "1 1 0 0.95",
                "-9999 -9999 -9999 0.5 -9999", "1", "-9999 -9999 -9999 -9999 1.2",
                "Dose Resp",
                "0.00 4.50", "0.00 5.00", "25.00 6.25" }, lines.Skip(4));
        }

        [Fact]
        public void PolynomialWritesDegreePlusThreeParameters()
        {
            string opt = files.Options("poly.xml",
                "<DEGP DT=\"int\">3</DEGP><REST DT=\"string\">Non-positive</REST><BETA4 DT=\"string\">Specified:7</BETA4>",
                TestFiles.SummaryCols);
            string[] lines = files.DFile(new CPolynomial(files.Summary(), opt));
            // lines[4] holds the degree, which Linear writes as 1.
            Assert.Equal("3", lines[4]);
            // REST set to Non-positive turns the fifth value of the option line from 0 to -1.
            Assert.Equal("500 1.0E-08 1.0E-08 1 -1 1 0 0", lines[6]);
            // A degree of 3 gives 3 + 3 = 6 parameter slots, where Linear, of degree 1, has 4.
            Assert.Equal("-9999 0 -9999 -9999 -9999 -9999", lines[8]);
        }

        [Fact]
        public void ExponentialWritesChosenVariantsAndABlockForEach()
        {
            string opt = files.Options("exp.xml",
                "<MOD2 DT=\"int\">0</MOD2><MOD3 DT=\"int\">1</MOD3><MOD4 DT=\"int\">0</MOD4><MOD5 DT=\"int\">1</MOD5>" +
                "<GRPD DT=\"int\">1</GRPD><LOGNORM DT=\"string\">Log-normal</LOGNORM><CPAR4 DT=\"string\">Initialized:2</CPAR4>",
                TestFiles.SummaryCols);
            string[] lines = files.DFile(new CExponential(files.Summary(), opt));
            Assert.Equal("Exponential", lines[0]);
            // The four include flags MOD2 to MOD5, set to 0, 1, 0, 1, appear together as "0101".
            Assert.Equal("1 3 1 0101 24g 1 1", lines[4]);
            Assert.Equal("500 1.0E-08 1.0E-08 1 1 1 0", lines[5]);
            // exp-4's block: fargs, its flag, dargs
            Assert.Equal(new[] { "1", "-9999 -9999 -9999 -9999 2 -9999" }, lines.Skip(14).Take(2));
            // The count is 7 lines before the blocks, three lines for each of the four variants,
            // the column header and three data rows: 23 lines in all.
            Assert.Equal(7 + 4 * 3 + 1 + 3, lines.Length);
        }

        [Fact]
        public void ValidationReportsRowsThatAreNotNumbersAndMissingColumns()
        {
            string dax = files.Data("bad.dax", new[] { "Dose", "N", "Mean" },
                new[] { "0", "10", "5.2" }, new[] { "50", "9", "abc" });
            CLinear model = new CLinear(dax, files.Options("opt.xml", "", TestFiles.SummaryCols));
            // Rows are counted from 1, so the bad cell in the second row is reported as Row 2. The
            // first row is valid and is not reported. The SD column is assigned but absent from
            // the data, so it is reported too.
            string errors = model.validateDMap().ToString();
            Assert.Contains("Row 2: \"abc\" in column Mean is not a number.", errors);
            Assert.Contains("Column \"SD\" is not in the data set.", errors);
            Assert.DoesNotContain("Row 1:", errors);

            // An option file with MEAN left empty is read through loadXmlOptionDoc before
            // validating again, and the report then opens with the incomplete-assignment message.
            model.SettingFile = files.Options("incomplete.xml", "", "<DOSE>Dose</DOSE><NSUB>N</NSUB><MEAN></MEAN><SDEV>SD</SDEV>");
            model.loadXmlOptionDoc();
            Assert.StartsWith("Incomplete column assignment", model.validateDMap().ToString());
        }

        [Fact]
        public void PopArrayFromDataOrdersColumnsByAssignment()
        {
            string dax = files.Data("order.dax", new[] { "SD", "Mean", "Dose", "N" },
                new[] { "1.1", "5.2", "0", "10" }, new[] { "1.2", "", "50", "9" });
            CHill model = new CHill(dax, TestFiles.ShippedOptions);
            double[,] values = new double[2, 4];
            // The file stores the columns as SD, Mean, Dose, N. The array comes out in assignment
            // order instead: Dose, N, Mean, SD. The empty Mean cell of the second row becomes
            // -9999.
            model.popArrayFromData(values);
            Assert.Equal(new double[,] { { 0, 10, 5.2, 1.1 }, { 50, 9, -9999, 1.2 } }, values);

            // a model built from a data map loads its data file here
            CHill fromMap = new CHill(new Dictionary<string, List<string>>()) { DataFile = dax, SettingFile = TestFiles.ShippedOptions };
            double[,] mapValues = new double[2, 4];
            // This model was built from an empty map, yet it reads DataFile here and fills the
            // same values.
            fromMap.popArrayFromData(mapValues);
            Assert.Equal(values, mapValues);
        }

        [Fact]
        public void EmptyDataSetIsReportedAsAnIssue()
        {
            CLinear model = new CLinear(files.Write("empty.dax", "<Dataset></Dataset>"), TestFiles.ShippedOptions);
            model.popArrayFromData();
            model.OutFile = Path.Combine(files.Dir, "Linear.out");
            // The boxes helper answers the report box that DoDFile shows, so the test does not
            // block. Its single caption is checked.
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Assert.False(model.DoDFile());
                Assert.Equal(new[] { "Issue(s) Encountered" }, boxes.Captions);
            }
        }
    }
}
