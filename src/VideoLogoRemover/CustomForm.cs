using System.Windows.Forms;

namespace VideoLogoRemover
{
    /// <summary>
    /// The base class of every form of the program.
    /// </summary>
    public class CustomForm : Form
    {
    }
}
