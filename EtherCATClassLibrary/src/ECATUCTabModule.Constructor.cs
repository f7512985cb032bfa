/*
 * Constructs the tab module control, with each instance owning one AI and one AO calibration form.
 */
using System.Windows.Forms;

namespace EtherCATClassLibrary
{
    partial class ECATUCTabModule : UserControl
    {
        ECATformCaliAI m_formCaliAI = new ECATformCaliAI();
        ECATformCaliAO m_formCaliAO = new ECATformCaliAO();

        public ECATUCTabModule()
        {
            // Both calibration forms already exist here, since field initializers run before the
            // constructor body.
            InitializeComponent();
        }
    }
}
