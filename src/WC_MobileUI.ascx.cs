/*
 * User control declared by DefaultU's field tabdidong; its load handler is empty.
 */
using System;
using System.Web;

namespace BusMapProject.BUS.GUI.PCWebPackage
{
    public class WC_MobileUI : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
