/*
 * Integration tests that drive the business classes directly and the running site over HTTP, all
 * against the same database. The constructor reseeds the test stops before each test and Dispose
 * removes them, so each test starts from the same rows. The static state in BusStopBL, BusStopDA
 * and UpdateMapBL outlives a test, so the tests restore what they change.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using BusMapProject.BUS.BusinessLogic;
using BusMapProject.BUS.DataAccess;
using MySqlConnector;
using Xunit;

// Runs against the MariaDB and the site that busmap.sh starts, on stops of its own (TEST1 ... TEST4) far from
// any other: TEST2 is near TEST1 with no shared line, TEST3 near TEST1 on line TESTL, TEST4 far from both.
public class BusMapTests : IDisposable
{
    const string Site = "http://127.0.0.1:8080/";
    static readonly HttpClient http = new HttpClient();

    /// <summary>
    /// Run both before seeding, to clear rows left by an aborted run, and after each test.
    /// </summary>
    const string Cleanup = "DELETE FROM VIRTUALROUTE WHERE BS_STARTED_ID LIKE 'TEST%'; DELETE FROM BUSROUTE WHERE LINE_ID = 'TESTL';"
        + "DELETE FROM BUSSTOP WHERE BS_ID LIKE 'TEST%';";

    public BusMapTests()
    {
        // TEST2 and TEST3 sit 0.008 degrees north and south of TEST1, inside the 0.0144577 radius.
        // They are 0.016 apart from each other, and TEST4 is 0.05 away, outside it.
        Sql(Cleanup
            + "INSERT INTO BUSSTOP VALUES ('TEST1', 'A', 21.0, 105.8), ('TEST2', 'B', 21.008, 105.8), ('TEST3', 'C', 20.992, 105.8), ('TEST4', 'D', 21.05, 105.8);"
            + "INSERT INTO BUSROUTE VALUES ('TESTL', 'TEST3', 'TEST1');");
    }

    public void Dispose()
    {
        Sql(Cleanup);
    }

    /// <summary>
    /// Opens a new connection per call and returns the first column of the first row, which the
    /// SELECT checks read.
    /// </summary>
    static object Sql(string sql)
    {
        using (var conn = new MySqlConnection(ConfigurationManager.ConnectionStrings["BUS_demo"].ConnectionString))
        {
            conn.Open();
            return new MySqlCommand(sql, conn).ExecuteScalar();
        }
    }

    static string Get(string page)
    {
        return http.GetStringAsync(Site + page).Result;
    }

    static string Ajax(string type, string method, string args)
    {
        // Addresses the handler in the same way as the script the stub writes; args is a JSON
        // array matched to parameters by position.
        var response = http.PostAsync(Site + "ajax.axd?type=BusMapProject.BUS.GUI." + type + ",BusMapProject&method=" + method, new StringContent(args)).Result;
        return response.Content.ReadAsStringAsync().Result;
    }

    [Fact]
    public void VirtualRoutesJoinNearStopsThatNoLineJoins()
    {
        string strMessage = "";
        BusStopBL.LoadBusStopBL(ref strMessage);
        Assert.Equal("", strMessage);
        Assert.Contains("21.008", BusStopBL.arrCoorX.Cast<string>());
        List<string> pairs = null;
        // The full pass runs twice to show that the static list gains no duplicates on the second
        // run.
        for (int run = 0; run < 2; run++)
        {
            foreach (DataRow row in BusStopBL.loadBusStopListBL().Rows)
            {
                UpdateMapBL.UpdateVirtualRouteBL(ref strMessage, row);
            }
            pairs = UpdateMapBL.arrVirtualRoute.Cast<cVirtualRoute>().Where(vr => vr.BusStop_Begin.StartsWith("TEST"))
                .Select(vr => vr.BusStop_Begin + "-" + vr.BusStop_End + " " + vr.BusStop_End_CoorX).ToList();
        }
        // TEST3 is absent because a line joins it to TEST1, and TEST4 is absent because it lies
        // outside the radius.
        Assert.Equal(new[] { "TEST1-TEST2 21.008", "TEST2-TEST1 21" }, pairs.OrderBy(p => p));
    }

    [Fact]
    public void UnreachableDatabaseGivesMessageAndNoStops()
    {
        // The private static connection string is replaced with port 1, so the fill fails. The
        // finally block restores it because every later caller shares it.
        FieldInfo strConn = typeof(BusStopDA).GetField("strConn", BindingFlags.NonPublic | BindingFlags.Static);
        object saved = strConn.GetValue(null);
        strConn.SetValue(null, "Server=127.0.0.1;Port=1;Database=BUS_demo;User ID=root");
        string strMessage = "";
        try
        {
            BusStopBL.LoadBusStopBL(ref strMessage);
        }
        finally
        {
            strConn.SetValue(null, saved);
        }
        Assert.NotEqual("", strMessage);
        Assert.Equal(0, BusStopBL.iIndex);
    }

    [Fact]
    public void WalkingRouteIsStoredReplacedAndDatabaseErrorsComeBack()
    {
        Assert.Equal("", UpdateMapBL.CreateWalkingRouteBL("TEST1", "TEST2", "0.5", "6"));
        // The second call replaces the first; the SELECT below finds only the newer values.
        Assert.Equal("", UpdateMapBL.CreateWalkingRouteBL("TEST1", "TEST2", "0.56", "6.7"));
        Assert.Equal("0.56 6.7", Sql("SELECT CONCAT(DISTANCE, ' ', TIME) FROM VIRTUALROUTE WHERE BS_STARTED_ID = 'TEST1'"));
        // A distance that is not a number makes the database fail, and the message comes back
        // instead of an exception.
        Assert.NotEqual("", UpdateMapBL.CreateWalkingRouteBL("TEST1", "TEST2", "not a number", "6"));
    }

    [Fact]
    public void MapPageWritesMapScriptAjaxObjectAndTabs()
    {
        string page = Get("DefaultU.aspx");
        Assert.Contains("<script src=\"/maps/maps.js\">", page);
        Assert.Contains("var DefaultU = {", page);
        Assert.Contains("function fnlookup()", page);
        Assert.Contains("<body onload=\"initialize()\">", page);
        Assert.Contains("id=\"lbtnHuongDan2\" onclick=\"return showTab(&#39;huongdan&#39;);\"", page);
        Assert.Contains("<h3>Hướng dẫn</h3>", page);
    }

    [Fact]
    public void LookupAjaxCallsAnswerTheStops()
    {
        Get("DefaultU.aspx");
        // The count arrives as a JSON string, so the quotes are trimmed; it is compared with all
        // stops, not only the test stops.
        int count = int.Parse(Ajax("PCWebPackage.DefaultU", "pointIndex", "[]").Trim('"'));
        Assert.Equal(count, (long)Sql("SELECT COUNT(*) FROM BUSSTOP"));
        Assert.Contains("\"21.05\"", Ajax("PCWebPackage.DefaultU", "loadPointX", "[]"));
        Assert.Contains("\"105.8\"", Ajax("PCWebPackage.DefaultU", "loadPointY", "[]"));
        // A method that returns nothing is serialized as null.
        Assert.Equal("null", Ajax("PCWebPackage.DefaultU", "switchType", "[1]"));
    }

    [Fact]
    public void UpdatePageRequestsWalkingRoutesAndAjaxStoresThem()
    {
        string page = Get("UpdateVirtualRouteUI.aspx");
        Assert.Contains("new google.maps.LatLng(21.008,105.8)", page);
        Assert.Contains("UpdateVirtualRouteUI.GetDistanceAndTimeTravel('TEST1','TEST2',distance,time);", page);
        // No request is written for TEST1 and TEST3, because a line joins them.
        Assert.DoesNotContain("'TEST1','TEST3'", page);
        // The numbers are sent as JSON numbers; the handler converts each one to its parameter's
        // type.
        Ajax("AdminPackage.UpdateVirtualRouteUI", "GetDistanceAndTimeTravel", "[\"TEST1\", \"TEST2\", 0.556, 6.67]");
        Assert.Equal("0.556 6.67", Sql("SELECT CONCAT(DISTANCE, ' ', TIME) FROM VIRTUALROUTE WHERE BS_STARTED_ID = 'TEST1'"));
    }

    [Fact]
    public void AdminAndLoginPagesOpen()
    {
        string page = Get("DefaultA.aspx");
        // Splitting on the tag gives one more piece than its occurrences, so this counts ten
        // headings.
        Assert.Equal(10, page.Split(new[] { "<h3>" }, 0).Length - 1);
        Assert.Contains("<h1>Đăng nhập</h1>", Get("LoginUI.aspx"));
    }
}
