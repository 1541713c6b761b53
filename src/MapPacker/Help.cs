using System;
using System.Windows.Forms;

namespace MapPacker
{
    public partial class Help : Form
    {
        public Help()
        {
            InitializeComponent();
        }
    }
}
