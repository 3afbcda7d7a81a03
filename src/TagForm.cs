/*
 * Code half of the Tag Editor window, whose layout and controls come from its designer file.
 */
using System.Windows.Forms;

namespace DiskOptimise
{
    public partial class TagForm : Form
    {
        public TagForm()
        {
            // Creates every designer control field, so nothing may touch them before this call.
            InitializeComponent();
        }
    }
}
