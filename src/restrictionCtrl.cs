/*
 * Hosts the restriction caption and drop-down built by InitializeComponent.
 */
using System.Windows.Forms;

namespace ModelAvg
{
    public partial class restrictionCtrl : UserControl
    {
        public restrictionCtrl()
        {
            InitializeComponent();
        }
    }
}
