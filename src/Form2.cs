/*
 * Creates the borderless, topmost form; InitializeComponent sets up its label and styling.
 */
using System.Windows.Forms;

namespace countdown
{
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
        }
    }
}
