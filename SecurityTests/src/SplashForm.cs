/*
 * Startup window showing a background image, with no control box.
 */
using System.Windows.Forms;

using SecurityEngine;

namespace SecurityTests
{
    public partial class SplashForm : Form
    {
        public SplashForm()
        {
            InitializeComponent();
        }
    }
}
