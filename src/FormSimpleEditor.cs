using System.Windows.Forms;

namespace windowinvert
{
    public class FormSimpleEditor : Form
    {
    }
}
