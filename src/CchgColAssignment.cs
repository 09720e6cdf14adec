/*
 * Pushes column-assignment changes into the option files of other session items. For every item
 * except the current one, the item's option XML is loaded and each changed key's element text is
 * replaced. The file is then rewritten with tab indentation. The option file paths that failed are
 * returned, and each failure is also shown in a message box.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.IO;

namespace ModelAvg
{
    public class CchgColAssignment
    {
        //vars
        private CcolAssignment colAssChanges = null; 
        private List<CsessionItem>ssnItems = null;
        private CsessionItem currSsnItem = null;
        //constructor
        public CchgColAssignment (CcolAssignment colA, List<CsessionItem> ssnIs, 
            CsessionItem snItem)
        {
            // Null arguments are replaced by empty collections, so the loop and key lookup still
            // run; the current item is stored as given.
            colAssChanges = colA;
            if (colAssChanges == null) colAssChanges = new CcolAssignment();
            ssnItems = ssnIs;
            if (ssnItems == null) ssnItems = new List<CsessionItem>();
            currSsnItem = snItem;
        }
        //methods
        public List<string> implementChanges2OptionFiles() 
        {
            // don't do changes to the file of the current session item
            CsessionItem itemI = null;
            List<string> sFailed = new List<string>();

            for (int i = 0; i < ssnItems.Count; i++)
            {
                itemI = ssnItems[i];
                // An item is skipped only when group, model, dataset and option file all match the
                // current item.
                if (itemI.Group == currSsnItem.Group && itemI.Model == currSsnItem.Model && 
                    itemI.Dataset == currSsnItem.Dataset && itemI.Optionfile == currSsnItem.Optionfile)
                    continue;
                if (doChanges2Option(itemI) == false) sFailed.Add(itemI.Optionfile);
            }
            return sFailed;
        }
        
        private bool doChanges2Option(CsessionItem sI)
        {
            bool done = true;
            try 
	        {	        
                Dictionary<string, string>.KeyCollection dkeys = colAssChanges.getKeys();
                XmlDocument mdlOptionDoc = new XmlDocument();

                mdlOptionDoc.Load(sI.Optionfile); //load the option file
                // create an  XPathNavigator based on the optionDoc
                XPathNavigator optionNav;
                XPathNavigator docNav = mdlOptionDoc.CreateNavigator();
                foreach (string sKey in dkeys)
                {
                    // Selects the first element anywhere in the document whose name is the key and
                    // replaces its text; keys with no such element are skipped.
                    optionNav = docNav.SelectSingleNode("//" + sKey);
                    if (optionNav != null) optionNav.SetValue(colAssChanges.getColAss(sKey));
                }
                mdlOptionDoc.PreserveWhitespace = true;
                // Overwrites the option file in place with tab-indented XML; an XPath or other
                // exception is shown to the user and returns false.
                using (XmlTextWriter writer = new XmlTextWriter(sI.Optionfile, null))
                {
                    writer.Formatting = Formatting.Indented;
                    writer.Indentation = 1;
                    writer.IndentChar = '\x0009';
                    mdlOptionDoc.Save(writer);
                }
            }
            catch (XPathException ex) 
            {
                MessageBox.Show(string.Format("XPathException Handler: {0}", ex), string.Format("Error processing {0}", Path.GetFileName(sI.Optionfile)));
                return false;
            }
            catch (Exception ex) 
            {
                MessageBox.Show(string.Format("Generic Error Handler: {0}", ex), string.Format("Error processing {0}", Path.GetFileName(sI.Optionfile)));
                return false;
            }            
            return done;
        }
    }
}
