using System;
using System.IO;
using Xunit;

// Windows Forms under Mono is not safe across threads: run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ModelAvg.Tests
{
    /// <summary>
    /// A fresh folder for each test, with the data and option files it writes.
    /// </summary>
    public class TestFiles
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "ModelAvgTests", Guid.NewGuid().ToString("N"));
        public static readonly string ShippedOptions = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ModelAvg.xml");

        public TestFiles()
        {
            Directory.CreateDirectory(Dir);
        }

        /// <summary>
        /// A data file: columns, then each row's cells.
        /// </summary>
        public string Data(string name, string[] cols, params string[][] rows)
        {
            string s = "<Dataset>";
            foreach (string[] row in rows)
            {
                s += "<Datarows>";
                for (int i = 0; i < cols.Length; i++) s += String.Format("<{0}>{1}</{0}>", cols[i], row[i]);
                s += "</Datarows>";
            }
            return Write(name, s + "</Dataset>");
        }

        public string Summary()
        {
            return Data("summary.dax", new[] { "Dose", "N", "Mean", "SD" },
                new[] { "0", "10", "5.2", "1.1" }, new[] { "50", "9", "7.9", "1.2" }, new[] { "150", "10", "9.5", "1.6" });
        }

        /// <summary>
        /// An option file in the layout modelVars writes; vars and cols are its elements.
        /// </summary>
        public string Options(string name, string vars, string cols)
        {
            return Write(name, "<ModelAvg><Vars>" + vars + "</Vars><Columns>" + cols + "</Columns><Models>" +
                "<Model Include=\"True\" Restriction=\"False\" PriorWeight=\"0.5\">Linear</Model>" +
                "<Model Include=\"False\" Restriction=\"False\" PriorWeight=\"0.5\">Hill</Model></Models></ModelAvg>");
        }

        public const string SummaryCols = "<DOSE>Dose</DOSE><RESP></RESP><NSUB>N</NSUB><MEAN>Mean</MEAN><SDEV>SD</SDEV>";

        public string Write(string name, string text)
        {
            string path = Path.Combine(Dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Runs the model's DoDFile with its output beside the data, and returns the model file's lines.
        /// </summary>
        public string[] DFile(CContinuous model)
        {
            model.OutFile = Path.Combine(Dir, model.ModelName + ".out");
            Assert.True(model.DoDFile());
            return File.ReadAllLines(model.DFilePath);
        }
    }
}
