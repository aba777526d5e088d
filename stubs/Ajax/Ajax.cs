// Stand-in for the Ajax.NET library (Ajax.dll), which no registry here serves: the [AjaxMethod] attribute,
// Utility.RegisterTypeForAjax, which writes on the page a client object with one function per [AjaxMethod]
// method, and AjaxHandler (mapped to ajax.axd in Web.config), which calls the method and answers in JSON.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.UI;

namespace Ajax
{
    [AttributeUsage(AttributeTargets.Method)]
    public class AjaxMethodAttribute : Attribute
    {
    }

    public class Utility
    {
        public static void RegisterTypeForAjax(Type type)
        {
            Page page = (Page)HttpContext.Current.Handler;
            string url = page.ResolveUrl("~/ajax.axd") + "?type=" + HttpUtility.UrlEncode(type.FullName + "," + type.Assembly.GetName().Name) + "&method=";
            // Every call here is synchronous and returns an object with only a value field.
            // Ajax.NET's generated functions also accept a callback for asynchronous calls and
            // report a server error in an error field.
            StringBuilder script = new StringBuilder("<script>function ajaxCall(url, args) { var x = new XMLHttpRequest(); x.open('POST', url, false); "
                + "x.send(JSON.stringify(Array.prototype.slice.call(args))); return { value: JSON.parse(x.responseText) }; }\nvar " + type.Name + " = {");
            foreach (MethodInfo method in AjaxMethods(type))
            {
                script.Append("\n" + method.Name + ": function () { return ajaxCall('" + url + method.Name + "', arguments); },");
            }
            page.ClientScript.RegisterClientScriptBlock(typeof(Utility), type.FullName, script.Append("};</script>").ToString());
        }

        internal static IEnumerable<MethodInfo> AjaxMethods(Type type)
        {
            return type.GetMethods().Where(m => m.IsDefined(typeof(AjaxMethodAttribute), false));
        }
    }

    public class AjaxHandler : IHttpHandler
    {
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            Type type = Type.GetType(context.Request.QueryString["type"], true);
            MethodInfo method = Utility.AjaxMethods(type).First(m => m.Name == context.Request.QueryString["method"]);
            JavaScriptSerializer json = new JavaScriptSerializer();
            object[] args = json.Deserialize<object[]>(new StreamReader(context.Request.InputStream).ReadToEnd());
            ParameterInfo[] parameters = method.GetParameters();
            object[] values = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                values[i] = Convert.ChangeType(args[i], parameters[i].ParameterType, CultureInfo.InvariantCulture);
            }
            object result = method.Invoke(method.IsStatic ? null : Activator.CreateInstance(type), values);
            context.Response.ContentType = "application/json";
            context.Response.Write(json.Serialize(result));
        }
    }
}
