/*
 * User control declared by DefaultA's field stopdetailed_enable; its load handler is empty.
 */
using System;
using System.Web;

namespace BusMapProject.BUS.GUI.AdminPackage
{
    public class WC_BusStopEditUI : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
