/*
 * Runs the main form end to end. It opens a summary data file, adds models from the shipped option
 * file, runs the session, and then checks the file that each of the five models wrote beside the
 * data.
 */
using System.IO;
using Xunit;

namespace ModelAvg.Tests
{
    public class ModelAvgFormTests
    {
        private readonly TestFiles files = new TestFiles();

        [Fact]
        public void AddsShippedModelsAndRunWritesEachModelFile()
        {
            string dax = files.Summary();
            using (ModelAvgForm form = new ModelAvgForm())
            {
                form.openData(dax);
                form.addModels(TestFiles.ShippedOptions);
                Assert.Equal(5, form.SessionItems.Count);
                form.runSession();
            }
            foreach (string model in new[] { "Linear", "Polynomial", "Power", "Hill", "Exponential" })
            {
                string[] lines = File.ReadAllLines(Path.Combine(files.Dir, "summary_" + model + ".(d)"));
                Assert.Equal(model, lines[0]);
                Assert.Equal(dax, lines[2]);
                // Every file ends with the third summary row, rewritten with two decimals: 150
                // becomes 150.00.
                Assert.Equal("150.00 10.00 9.50 1.60", lines[lines.Length - 1]);
            }
        }
    }
}
