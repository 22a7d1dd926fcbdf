using System.Windows.Forms;

namespace MinoZo
{
    internal partial class SendOptionsFull : Form
    {
    }
}
