/*
 * Holds one session entry: a model group, model name, dataset and option file. The constructor
 * always starts the option file empty, so callers set Optionfile afterwards, as optionBaseFrm does
 * before passing the item on.
 */
namespace ModelAvg
{
    public class CsessionItem
    {
        private string group = "";
        private string model = "";
        private string dataset = "";
        private string optionfile = "";

        public string Group
        {
            get { return group; }
            set { group = value; }
        }
        public string Model
        {
            get { return model; }
            set { model = value; }
        }
        public string Dataset
        {
            get { return dataset; }
            set { dataset = value; }
        } 
        public string Optionfile
        {
            get { return optionfile; }
            set { optionfile = value; }
        }

        public CsessionItem( string sGrp, string sMod, string sData)
        {
            group = sGrp;
            model = sMod;
            dataset = sData;
            optionfile = "";
        }
    }
}
