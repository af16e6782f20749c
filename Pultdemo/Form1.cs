/*
 * Plain window that only runs the designer-built setup when constructed.
 */
using System.Windows.Forms;

namespace Pultdemo
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
    }
}
