/*
 * Collects error messages in an in-memory StringWriter. When ProcessCount is not -1, each message
 * gets a row prefix, and the first one gets a one-time time-and-date header. clearFields closes
 * the writer, starts a new one, and resets the header flag and ProcessCount to -1.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace ModelAvg
{
    public class ErrorLogStringWriter 
    {
        private StringWriter sw;

        private int nProcessCount; // keeps track of greater loop calling it
        private bool bLogDatedTimed;


        public ErrorLogStringWriter()
        {
            sw = new StringWriter();
            bLogDatedTimed = false;
            nProcessCount = -1;
        }
        /// <summary>
        /// This constructor leaves nProcessCount at 0, not -1, so the first message gets the header
        /// and a "Row 0" prefix.
        /// </summary>
        public ErrorLogStringWriter(StringWriter sWriter)
        {
            sw = sWriter;
        }

        public StringWriter StrWriter { get { return sw; } set { sw = value; } }
        public int ProcessCount { get { return nProcessCount; } set { nProcessCount = value; } }

        public void WriteString(string str)
        {
            if (!bLogDatedTimed && ProcessCount != -1)
            {
                bLogDatedTimed = true;
                sw.Write("\r\nError Log Entry: ");
                sw.WriteLine("{0} {1}", DateTime.Now.ToLongTimeString(), DateTime.Now.ToLongDateString());
               
            }
            if (ProcessCount == -1)
                sw.WriteLine(str);
            else
                sw.WriteLine("\nRow {0}: {1}", ProcessCount, str);

        }



        public void clearFields()
        {
            sw.Flush();
            sw.Close();
            sw = new StringWriter();
            bLogDatedTimed = false;
            nProcessCount = -1;

        }
    }
}
