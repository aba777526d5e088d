/*
 * User control declared by DefaultU's field tablienhe; its load handler is empty.
 */
using System;
using System.Web;

namespace BusMapProject.BUS.GUI.PCWebPackage
{
    public class WC_ContactUI : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
