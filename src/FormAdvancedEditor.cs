using System.Windows.Forms;

namespace windowinvert
{
    public class FormAdvancedEditor : Form
    {
    }
}
