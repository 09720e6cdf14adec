/*
 * Holds seven strings describing one interface variable: control name, label, value, default,
 * type, control and selection. InitVariables either blanks them all or copies seven given strings,
 * and each property reads and writes its field directly.
 */
namespace ModelAvg
{
    public class CVars
    {
        //vars
        private string msControlName;
        private string msLabel;
        private string msValue;
        private string msDefault;
        private string msType;
        private string msControl;
        private string msSelection;
        //methods
        public bool InitVariables()
        {
            // The constructor leaves every field null, so this overload sets each one to an empty
            // string; it always returns true.
            msControlName = "";
            msLabel = "";
            msValue = "";
            msDefault = "";
            msType = "";
            msControl = "";
            msSelection = "";
            return true;
        }
        public bool InitVariables(string spControlName, string spLabel, string spValue,
            string spDefault, string spType, string spControl, string spSelection)
        {
            // Each argument is copied into a new string; a null argument throws at ToCharArray.
            // Always returns true.
            msControlName = new string(spControlName.ToCharArray()); 
            msLabel = new string(spLabel.ToCharArray());
            msValue = new string(spValue.ToCharArray());
            msDefault = new string(spDefault.ToCharArray());
            msType = new string(spType.ToCharArray());
            msControl = new string(spControl.ToCharArray());
            msSelection = new string(spSelection.ToCharArray());
            return true;
        }

        //properties
        public string sControlName
        {
            get { return msControlName; }
            set { msControlName = value; }
        }
        public string sLabel
        {
            get { return msLabel; }
            set { msLabel = value; }
        }
        public string sValue
        {
            get { return msValue; }
            set { msValue = value; }
        }
        public string sDefault
        {
            get { return msDefault; }
            set { msDefault = value; }
        }
        public string sType
        {
            get { return msType; }
            set { msType = value; }
        }
        public string sControl
        {
            get { return msControl; }
            set { msControl = value; }
        }
        public string sSelection
        {
            get { return msSelection; }
            set { msSelection = value; }
        }

        //constructors
        public CVars()
        {
        }
    }
}
