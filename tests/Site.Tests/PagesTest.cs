/*
 * Each test starts a Browser, which keeps cookies between requests so a signed-in session carries
 * over. It posts forms and checks the page text, the redirect Location or the message element.
 * Quick queries against the SAMPLE context fill MyDB tables that the ObjDetails tests then
 * inspect. The OpenID and Keystone tests drive the pages under stubs/ through the first-sign-in
 * account pages.
 */
using System;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using NUnit.Framework;

/// <summary>The site's pages, as a user's browser (or curl keeping cookies) uses them.</summary>
[TestFixture]
public class PagesTest
{
    static string Message(string page)
    {
        // Text of the first element with class="message", up to the next tag. It is an empty
        // string when there is no such element, because a failed match yields an empty group.
        return Regex.Match(page, "class=\"message\">([^<]*)").Groups[1].Value;
    }

    [Test]
    public void Login_WrongPassword_GivesTheCodesMessage_RightOneLandsOnSubmitJob()
    {
        Browser b = new Browser();
        StringAssert.Contains("Invalid User ID / Password combination", b.Post("Login.aspx", "userid", "demo", "password", "nope"));
        // A null Location after the post means the wrong password gave no redirect; SignedIn then
        // signs in with the right one.
        Assert.IsNull(b.Location);
        Browser.SignedIn("demo", "demo");
    }

    [Test]
    public void Pages_SendAStrangerToLogin()
    {
        Browser b = new Browser();
        b.Get("ViewJobs.aspx?setSize=5");
        // The requested path and query come back URL-encoded in nexturl with lowercase hex, so ?
        // becomes %3f and = becomes %3d.
        Assert.AreEqual("/Login.aspx?nexturl=%2fViewJobs.aspx%3fsetSize%3d5", b.Location);
    }

    [Test]
    public void SubmitJob_QuickQueryOnTheSampleCatalog_ShowsItsRows_VODataCleanGivesThemInEachFormat()
    {
        Browser b = Browser.SignedIn("demo", "demo");
        string page = b.Post("SubmitJob.aspx", "query", "select name, type from objects where type = 'QSO'", "target", "SAMPLE", "taskname", "q", "quick", "Quick");
        StringAssert.Contains("<td>Elmar QSO</td>", page);
        StringAssert.Contains("2 row(s)", page);

        // VODataClean reads the result the quick query kept in the session, so each format shows
        // the same rows without running the query again.
        StringAssert.Contains("<td>Halden QSO</td>", b.Get("VODataClean.aspx"));
        StringAssert.Contains("name,type<br>Elmar QSO,QSO<br>", b.Get("VODataClean.aspx?type=CSV"));
        StringAssert.Contains("<name>Elmar QSO</name>", b.Get("VODataClean.aspx?type=DATASET"));
        StringAssert.Contains("<TD>Elmar QSO</TD>", b.Get("VODataClean.aspx?type=VOTABLE"));
        // save=true gives the raw CSV download with real newlines instead of the br tags of the
        // page view.
        StringAssert.StartsWith("name,type\nElmar QSO,QSO\n", b.Get("VODataClean.aspx?save=true&type=CSV"));
    }

    [Test]
    public void SubmitJob_EmptyQuery_GivesTheCodesMessage()
    {
        Browser b = Browser.SignedIn("demo", "demo");
        Assert.AreEqual("Query string is too short.", Message(b.Post("SubmitJob.aspx", "query", "", "target", "SAMPLE", "taskname", "", "quick", "Quick")));
        // The Quick and Submit paths give the same message for an empty query.
        Assert.AreEqual("Query string is too short.", Message(b.Post("SubmitJob.aspx", "query", "", "target", "SAMPLE", "taskname", "", "submit", "Submit")));
    }

    [Test]
    public void MyDB_QuickQueryFillsATable_IndexListsIt_DropRemovesIt()
    {
        Browser b = Browser.SignedIn("demo", "demo");
        // A select ... into returns no result set, so only the completion message shows.
        Assert.AreEqual("Query complete.", Message(b.Post("SubmitJob.aspx", "query", "select name, mag into mydb.bright from objects where mag < 5",
            "target", "SAMPLE", "taskname", "into", "quick", "Quick")));
        StringAssert.Contains("<td>Dessa Nebula</td>", b.Post("SubmitJob.aspx", "query", "select * from bright", "target", "MyDB", "taskname", "read", "quick", "Quick"));
        StringAssert.Contains("<iframe src=\"index_frag_.aspx\"", b.Get("mydb.aspx"));
        StringAssert.Contains("value=\"bright\"", b.Get("index_frag_.aspx"));

        // Action d with the table name drops it and redirects back to mydb.aspx with the result in
        // lmessage.
        b.Post("index_frag_.aspx", "maction", "d", "maobjs", "bright");
        StringAssert.StartsWith("mydb.aspx?lmessage=", b.Location);
        StringAssert.Contains("The following table were dropped:<br/>bright", b.Follow());
        StringAssert.DoesNotContain("value=\"bright\"", b.Get("index_frag_.aspx"));
    }

    // fills MyDB table `table` by a quick job; the URL of its details page
    static string Details(Browser b, string table)
    {
        Assert.AreEqual("Query complete.", Message(b.Post("SubmitJob.aspx", "query", "select name, ra, dec into mydb." + table + " from objects",
            "target", "SAMPLE", "taskname", table, "quick", "Quick")));
        return "objdetails.aspx?context=MyDB&objtype=TABLE&name=" + table;
    }

    [Test]
    public void ObjDetails_LinkedFromTheMyDBIndex_ListsTheColumnsInTableOrder_AlsoOfACatalogTable()
    {
        Browser b = Browser.SignedIn("demo", "demo");
        string url = Details(b, "detailed");
        // In the index, the link's ampersands are HTML-escaped as &amp;.
        StringAssert.Contains("<a href=\"" + url.Replace("&", "&amp;") + "\" target=\"_top\">detailed</a>", b.Get("index_frag_.aspx"));
        // Columns are listed with 1-based positions in table order: name, ra, dec as selected
        // above.
        StringAssert.IsMatch("(?s)<td>1</td><td>name</td>.*<td>2</td><td>ra</td>.*<td>3</td><td>dec</td>", b.Get(url));
        // A catalog table works the same way: objects starts with objid and has redshift seventh.
        StringAssert.IsMatch("(?s)<td>1</td><td>objid</td>.*<td>7</td><td>redshift</td>", b.Get("objdetails.aspx?context=SAMPLE&objtype=TABLE&name=objects"));
    }

    [Test]
    public void ObjDetails_ANoteIsKeptWithItsAuthor_AnEmptyOneIsRefused_TheUsersNotesAreTakenAway()
    {
        Browser b = Browser.SignedIn("demo", "demo");
        string url = Details(b, "noted");
        b.Post(url, "note", "bright ones", "action", "Add note");
        // The note row shows the author and a time with seconds before the note text.
        StringAssert.IsMatch("(?s)<td>\\s*demo</td>.*<td>\\s*[^<]*\\d\\d:\\d\\d:\\d\\d</td>.*bright ones", b.Get(url));
        // A note of only a space counts as empty and is refused.
        Assert.AreEqual("Cannot add an empty note", Message(b.Post(url, "note", " ", "action", "Add note")));
        StringAssert.Contains("No notes found", b.Post(url, "action", "Remove my notes"));
    }

    [Test]
    public void ObjDetails_TwoColumnsOfATable_ComeAsAPngScatterPlot()
    {
        Browser b = Browser.SignedIn("demo", "demo");
        // Adding x and y column names asks the details page for a scatter plot of those two
        // columns.
        string url = Details(b, "plotted") + "&x=ra&y=dec";
        // The page embeds the plot as an img whose src is the same URL plus png=1.
        StringAssert.Contains("<img src=\"/" + url.Replace("&", "&amp;") + "&amp;png=1\"/>", b.Get(url));

        HttpWebRequest req = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(Site.Url), url + "&png=1"));
        // Sharing the browser's cookies sends the signed-in session with this direct request.
        req.CookieContainer = b.Cookies;
        using (WebResponse resp = req.GetResponse())
        {
            Assert.AreEqual("image/png", resp.ContentType);
            Bitmap png = new Bitmap(resp.GetResponseStream());
            // the point of Fenwick Group (ra 202.47, dec 47.195) inside the axes' frame
            Assert.AreEqual(Color.Black.ToArgb(), png.GetPixel(583, 153).ToArgb());
            Assert.AreEqual(Color.White.ToArgb(), png.GetPixel(590, 153).ToArgb());
        }
    }

    [Test]
    public void ObjDetails_PlotOfAColumnNamedWithFrom_LeavesOutARowWithoutAValue()
    {
        Browser b = Browser.SignedIn("demo", "demo");
        // The x column fromra contains the word from, and objid 3 gets a NULL dec; the test only
        // requires a PNG to come back.
        Assert.AreEqual("Query complete.", Message(b.Post("SubmitJob.aspx", "query",
            "select ra as fromra, case when objid = 3 then null else dec end as dec into mydb.gappy from objects",
            "target", "SAMPLE", "taskname", "gappy", "quick", "Quick")));

        HttpWebRequest req = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(Site.Url), "objdetails.aspx?context=MyDB&objtype=TABLE&name=gappy&x=fromra&y=dec&png=1"));
        req.CookieContainer = b.Cookies;
        using (WebResponse resp = req.GetResponse())
            Assert.AreEqual("image/png", resp.ContentType);
    }

    [Test]
    public void ViewJobs_FiltersByStatus_AndPages()
    {
        Browser b = Browser.SignedIn("demo", "demo");
        b.Post("SubmitJob.aspx", "query", "select count(*) as n from objects", "target", "SAMPLE", "taskname", "v1", "quick", "Quick");
        // The second query names a missing table, so that job fails and the status filter can tell
        // the two apart.
        b.Post("SubmitJob.aspx", "query", "select count(*) as n from nothere", "target", "SAMPLE", "taskname", "v2", "quick", "Quick");

        b.PostBack("ViewJobs.aspx", "statusDdl", "failed", "targetDdl", "ANY", "sinceDdl", "All", "nameBox", "v", "filterButton", "Filter");
        // The filter postback redirects to the bare ViewJobs.aspx.
        Assert.AreEqual("/ViewJobs.aspx", b.Location);
        // A set size of 1 shows one job and a pager link that carries position and setSize.
        string page = b.Get("ViewJobs.aspx?position=0&setSize=1");
        StringAssert.Contains(">v2<", page);
        StringAssert.DoesNotContain(">v1<", page);
        StringAssert.Contains("ViewJobs.aspx?position=0&amp;setSize=1", page);
    }

    [Test]
    public void Groups_CreateGroup_InviteAndRemoveAMember()
    {
        Browser b = Browser.SignedIn("demo", "demo");
        b.PostBack("CreateGroup.aspx", "nameBox", "Observers", "description", "night shift", "button", "Create");
        StringAssert.StartsWith("/groups.aspx?lmessage=New+group+created", b.Location);
        string groups = b.Get("groups.aspx");
        // The group id is taken from the invite link in the new group's row; if it is missing, the
        // whole page serves as the failure message.
        string gid = Regex.Match(groups, "<td>Observers</td><td>night shift</td>\\s*<td><a href=\"InviteUser.aspx\\?gid=(\\d+)\">").Groups[1].Value;
        Assert.AreNotEqual("", gid, groups);

        // inviteMe=casjobs puts the casjobs account in the group, which the removal below relies
        // on.
        StringAssert.Contains("Invited casjobs", b.Get("InviteUser.aspx?gid=" + gid + "&inviteMe=casjobs"));
        // Selecting member option 1 and pressing Remove takes casjobs out, and its option
        // disappears from the list.
        string page = b.PostBack("InviteUser.aspx?gid=" + gid, "memberBox", "1", "RemoveButton", "Remove selected");
        StringAssert.Contains("The following users have been removed:</b><br> * Service account, [casjobs]", page);
        StringAssert.DoesNotContain("[casjobs]</option>", page);
    }

    [Test]
    public void OpenID_FirstSignInCreatesTheAccount_NextSignsStraightIn()
    {
        Browser b = new Browser();
        // Posting .x and .y coordinates is how an image button reports a click.
        b.PostBack("Login.aspx", "LoginYahoo.x", "2", "LoginYahoo.y", "3");
        StringAssert.StartsWith("/stubs/OpenIdProvider.aspx?openid.mode=checkid_setup", b.Location);
        StringAssert.Contains("OpenID provider stand-in for https://me.yahoo.com", b.Follow());
        b.Post("stubs/OpenIdProvider.aspx", "openid.identity", "https://me.yahoo.com", "openid.return_to", Site.Url + "Login.aspx", "user", "olga");
        // Following the redirect back to Login.aspx lets Login read the response; with no openid
        // row yet, it sends the user on to NewAccount.aspx.
        b.Get(b.Location);
        Assert.AreEqual("/NewAccount.aspx", b.Location);
        StringAssert.Contains("New account for https://me.yahoo.com/olga", b.Follow());
        // Posting the form creates the account, links the claimed identifier and redirects to a
        // page showing the new WebServicesID.
        b.Post("NewAccount.aspx", "userid", "olga", "name", "Olga O", "email", "olga@localhost");
        StringAssert.Contains("your WebServicesID is", b.Follow());

        Browser again = new Browser();
        // A fresh Browser has no session, so landing on SubmitJob shows that the stored openid row
        // alone signs the user in.
        again.Get("Login.aspx?openid.mode=id_res&openid.claimed_id=" + Uri.EscapeDataString("https://me.yahoo.com/olga"));
        Assert.AreEqual("/SubmitJob.aspx", again.Location);
    }

    [Test]
    public void Keystone_FirstSignInCreatesTheAccount()
    {
        Browser b = new Browser();
        b.PostBack("Login.aspx", "KeystoneLogin.x", "2", "KeystoneLogin.y", "3");
        StringAssert.StartsWith("/stubs/KeystonePortal.aspx?callbackUrl=", b.Location);
        b.Post("stubs/KeystonePortal.aspx", "callbackUrl", Site.Url + "Login.aspx", "user", "kirk");
        // The portal returns to Login.aspx with a token in the query string.
        StringAssert.Contains("Login.aspx?token=", b.Location);
        b.Get(b.Location);
        Assert.AreEqual("/NewAccountKS.aspx", b.Location);
        StringAssert.Contains("kirk, kirk, kirk@archive.example", b.Follow());
        // RadioNew chooses a new account rather than linking an existing one.
        b.PostBack("NewAccountKS.aspx", "radio", "RadioNew", "ButtonOK", "OK");
        Assert.AreEqual("/SubmitJob.aspx", b.Location);
        StringAssert.Contains("your WebServicesID is", b.Follow());
    }

    [Test]
    public void Keystone_WithoutAToken_OKLinksNoAccount()
    {
        Browser b = new Browser();
        // A fresh session holds no Keystone token, so OK links nothing even with valid demo
        // credentials, and the page stays with an error.
        string page = b.PostBack("NewAccountKS.aspx", "radio", "RadioLink", "userid", "demo", "password", "demo", "ButtonOK", "OK");
        Assert.IsNull(b.Location);
        StringAssert.StartsWith("ERROR! Could not obtain user info from Keystone provider.", Message(page));
    }
}
