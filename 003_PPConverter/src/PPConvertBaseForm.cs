/*
 * Builds the form's picture list, conversion settings, progress bar and buttons via the designer
 * layout method.
 */
using System.Windows.Forms;
namespace NordaTor.PPConverter
{
    public partial class PPConvertBaseForm : Form
    {
        public PPConvertBaseForm()
        {
            // Runs first, since every control field stays null until this call.
            InitializeComponent();
        }
    }
}
