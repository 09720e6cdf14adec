/*
 * Exercises the continuous option dialog against per-test copies of the shipped option file. It
 * covers saving restriction, degree and column choices, refusing a bad degree without touching the
 * file, and carrying a changed column assignment into the other session items' option files.
 * OpenDialog builds run parameters and a session item for the model. It gets the model from a
 * short-lived main form's createModel and opens the dialog on the given option file. MessageBoxes
 * answers the dialog's boxes and keeps their captions for the asserts.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ModelAvg.Tests
{
    public class OptionDialogTests
    {
        private readonly TestFiles files = new TestFiles();

        /// <summary>
        /// The main form only serves to create the model and is disposed before the dialog is
        /// returned. SettingFile is set on the dialog so that saveOptions writes to optionFile.
        /// </summary>
        private continuousOptionFrm OpenDialog(string model, string dax, string optionFile)
        {
            CRunParams rp = new CRunParams();
            rp.ModelName = model;
            rp.DaxFile = dax;
            rp.MAFile = optionFile;
            CsessionItem item = new CsessionItem("Continuous", model, dax);
            item.Optionfile = optionFile;
            using (ModelAvgForm main = new ModelAvgForm())
            {
                continuousOptionFrm dlg = new continuousOptionFrm(rp, main.createModel(item));
                dlg.SettingFile = optionFile;
                return dlg;
            }
        }

        [Fact]
        public void SavesRestrictionDegreeAndColumnIntoTheOptionFile()
        {
            string dax = files.Data("d.dax", new[] { "Dose", "Dose2", "N", "Mean", "SD" }, new[] { "0", "0", "10", "5.2", "1.1" });
            string copy = files.Write("copy.xml", File.ReadAllText(TestFiles.ShippedOptions));
            using (continuousOptionFrm dlg = OpenDialog("Polynomial", dax, copy))
            {
                // These values come from the shipped file, so they show the dialog loaded it: DOSE
                // assigned to Dose and a degree of 2.
                Assert.Equal("Dose", dlg.aColCtrl["DOSE"].Text);
                Assert.Equal("2", dlg.lblTBoxCtrl1.textBox.Text);
                dlg.restrictionCtrl1.cbo.SelectedItem = "Non-positive";
                dlg.lblTBoxCtrl1.textBox.Text = "3";
                dlg.aColCtrl["DOSE"].Text = "Dose2";
                Assert.True(dlg.saveOptions());
            }
            // A fresh model reads the saved copy. The three changed entries come back. RESP stays
            // empty and MEAN keeps Mean, so entries left alone survive the save.
            CPolynomial model = new CPolynomial(dax, copy);
            Assert.Equal("Non-positive", model.getVarValue("REST"));
            Assert.Equal("3", model.getVarValue("DEGP"));
            Assert.Equal("Dose2", model.getVarValue("DOSE"));
            Assert.Equal("", model.getVarValue("RESP"));
            Assert.Equal("Mean", model.getVarValue("MEAN"));
        }

        [Fact]
        public void RefusesADegreeThatIsNotAWholeNumber()
        {
            string copy = files.Write("copy.xml", File.ReadAllText(TestFiles.ShippedOptions));
            using (MessageBoxes boxes = new MessageBoxes())
            using (continuousOptionFrm dlg = OpenDialog("Polynomial", files.Summary(), copy))
            {
                dlg.lblTBoxCtrl1.textBox.Text = "two";
                // saveOptions returns false for a degree that is not a whole number and shows one
                // "Option Error" box.
                Assert.False(dlg.saveOptions());
                Assert.Equal(new[] { "Option Error" }, boxes.Captions);
            }
            // The copy is byte for byte the shipped file, so nothing was written after the
            // refusal.
            Assert.Equal(File.ReadAllText(TestFiles.ShippedOptions), File.ReadAllText(copy));
        }

        [Fact]
        public void ChangedColumnIsOfferedToAndWrittenIntoTheSessionsOtherOptionFile()
        {
            string dax = files.Summary();
            string current = files.Write("current.xml", File.ReadAllText(TestFiles.ShippedOptions));
            string other = files.Write("other.xml", File.ReadAllText(TestFiles.ShippedOptions));
            CsessionItem currentItem = new CsessionItem("Continuous", "Linear", dax);
            currentItem.Optionfile = current;
            CsessionItem otherItem = new CsessionItem("Continuous", "Hill", dax);
            otherItem.Optionfile = other;
            // Answering Yes to the warning lets the dialog write the new MEAN column into the
            // other item's option file as well as the current one.
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            using (continuousOptionFrm dlg = OpenDialog("Linear", dax, current))
            {
                // The current item is listed among the session items, like the other one, and its
                // file still ends up with the change.
                dlg.SessionItems = new List<CsessionItem> { currentItem, otherItem };
                dlg.aColCtrl["MEAN"].Text = "SD";
                Assert.True(dlg.saveOptions());
                Assert.Equal(new[] { "Warning: in changing option files" }, boxes.Captions);
            }
            Assert.Equal("SD", new CHill(dax, other).getVarValue("MEAN"));
            Assert.Equal("SD", new CLinear(dax, current).getVarValue("MEAN"));
        }

        [Fact]
        public void ColumnChangeRewritesOtherItemsFilesAndReportsThoseItCannotOpen()
        {
            string dax = files.Summary();
            string shipped = File.ReadAllText(TestFiles.ShippedOptions);
            List<CsessionItem> items = new List<CsessionItem>();
            // The third item points into a folder that does not exist, so its option file cannot
            // be opened.
            foreach (string name in new[] { "current.xml", "other.xml", "missing/none.xml" })
            {
                CsessionItem item = new CsessionItem("Continuous", "Hill", dax);
                item.Optionfile = Path.Combine(files.Dir, name);
                items.Add(item);
            }
            files.Write("current.xml", shipped);
            files.Write("other.xml", shipped);
            CcolAssignment changes = new CcolAssignment();
            changes.addColAss("MEAN", "SD");

            List<string> failed;
            // items[0] is passed as the current item. The boxes helper answers any box shown
            // during the change, and its captions are not checked here.
            using (MessageBoxes boxes = new MessageBoxes())
                failed = new CchgColAssignment(changes, items, items[0]).implementChanges2OptionFiles();

            // Only the file that could not be opened comes back as failed.
            Assert.Equal(new[] { items[2].Optionfile }, failed);
            // The current item's file is left exactly as shipped.
            Assert.Equal(shipped, File.ReadAllText(items[0].Optionfile));
            CHill other = new CHill(dax, items[1].Optionfile);
            Assert.Equal("SD", other.getVarValue("MEAN"));
            // In the other file only MEAN changes, and DOSE keeps its shipped column.
            Assert.Equal("Dose", other.getVarValue("DOSE"));
        }
    }
}
