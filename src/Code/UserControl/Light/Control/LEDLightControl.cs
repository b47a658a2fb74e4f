/*
 * Hosts a single OpticLifeTimeControl placed by the designer layout.
 */
using System.Windows.Forms;
using CommonLibrary;

namespace Light
{
    public partial class LEDLightControl : BaseUserControl
    {
        public LEDLightControl()
        {
            InitializeComponent();
        }
    }
}
