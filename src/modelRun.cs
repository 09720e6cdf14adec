/*
 * Holds one model's entry from the Models section: its name, whether it is restricted, whether it
 * is included and its prior weight. modelVars creates these while reading and writes them back.
 * Values are stored exactly as given.
 */
using System;

namespace ModelAvg
{
    public class modelRun
    {
        private string model;
        private bool restricted;
        private bool included;
        private double priorWeight;

        public Double PriorWeight
        {
            get { return priorWeight; }
            set { priorWeight = value; }
        }
        public String Model
        {
            get { return model; }
            set { model = value; }
        }
        public bool Restricted
        {
            get { return restricted; }
            set { restricted = value; }
        }
        public bool Included
        {
            get { return included; }
            set { included = value; }
        }
        public modelRun( string m, bool r, bool i, double d)
        {
            model = m;
            restricted = r;
            included = i;
            priorWeight = d;
        }        
    }
}
