/*
 * Backs a login page whose load handler is empty, adding no server logic.
 */
using System;
using System.Web;

namespace BusMapProject.BUS.GUI.AdminPackage
{
    public class LoginUI : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }  
 }
