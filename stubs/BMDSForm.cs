// Stand-in for BMDS.BMDSForm, the base form of the host suite's dialogs, which can't be had
// here: a plain Form, so that optionBaseFrm and its dialogs run.
namespace BMDS
{
    public class BMDSForm : System.Windows.Forms.Form
    {
    }
}
