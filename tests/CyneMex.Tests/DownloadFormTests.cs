/*
 * Tests DownloadForm by filling its boxes and clicking its buttons, and by calling its private
 * methods through reflection. xUnit makes a new instance for each test, so each test gets its own
 * shown form. FormTests.Dispose closes that form afterwards. The static listAdres field is shared
 * by every instance, so the rewrite test clears it before and after it runs.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace CyneMex.Tests
{
    public class DownloadFormTests : FormTests
    {
        readonly DownloadForm download = new DownloadForm("Enter names and addresses");

        public DownloadFormTests()
        {
            download.Show();
        }

        string ListFor(string stNames, string button)
        {
            // richName holds the page names, one per line.
            Find<RichTextBox>(download, "richName").Text = stNames;
            return ClickForOutput(download, button).Text;
        }

        [Fact]
        public void ContentsListHasAnEntryForEveryName()
        {
            // The test expects spaces and dots to be dropped from the name. "My page.." gives Name
            // "Mypage" and Local "Mypage.html". "a.b" gives Name "a", but its Local keeps the dot:
            // "a.b.html".
            string list = ListFor("My page..\na.b", "btnListCreate_html");

            Assert.Contains("<param name=\"Name\" value=\"Mypage\">\n\t\t<param name=\"Local\" value=\"Mypage.html\">", list);
            Assert.Contains("<param name=\"Name\" value=\"a\">\n\t\t<param name=\"Local\" value=\"a.b.html\">", list);
        }

        [Fact]
        public void IndexHasLongWordsAndTheLastWordOfEveryLine()
        {
            // The test expects the two-letter words "go" and "to" to be left out, while "it" is
            // kept because it ends its line. Each entry's Local is its whole line with the spaces
            // removed, and Name is empty.
            string list = ListFor("go to it\nWindow procedure", "btnIndex");

            Assert.Contains("value=\"it\">\n\t\t<param name=\"Name\" value=\"\">\n\t\t<param name=\"Local\" value=\"gotoit.html\">", list);
            Assert.Contains("value=\"Window\">\n\t\t<param name=\"Name\" value=\"\">\n\t\t<param name=\"Local\" value=\"Windowprocedure.html\">", list);
            Assert.Contains("value=\"procedure\">\n\t\t<param name=\"Name\" value=\"\">\n\t\t<param name=\"Local\" value=\"Windowprocedure.html\">", list);
            Assert.DoesNotContain("value=\"go\"", list);
            Assert.DoesNotContain("value=\"to\"", list);
        }

        static object Call(string stMethod, params object[] args)
        {
            // Invoke gets a null target because the method is static. If no non-public static
            // method has that name, GetMethod returns null and the call throws.
            return typeof(DownloadForm).GetMethod(stMethod, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }

        /// <summary>
        /// The rewrite passes of btOK_Click, in its order, for a page of http://127.0.0.1:8000/.
        /// </summary>
        [Theory]
        [InlineData("<head><link href=\"css/style.css\" rel=\"stylesheet\"></head><img src=\"img/a.png\"><a href=\"img/big.jpg\">big</a>",
            "<head><link href=\"My_page/style.css\" rel=\"stylesheet\"></head><img src=\"My_page/a.png\"><a href=\"My_page/big.jpg\">big</a>",
            "css/style.css img/a.png img/big.jpg")]
        [InlineData("<img src=\"../img/a.png\"><script src=\"js/app.js\"></script><a href=\"photo/b.JPG\">b</a><a href=\"photo/c.jpeg\">c</a>",
            "<img src=\"My_page/a.png\"><script src=\"My_page/app.js\"></script><a href=\"My_page/b.JPG\">b</a><a href=\"My_page/c.jpeg\">c</a>",
            "img/a.png js/app.js photo/b.JPG photo/c.jpeg")]
        [InlineData("<img src=\"img/a.png\"><img src='img/b.png' alt=\"b\">",
            "<img src=\"My_page/a.png\"><img src='img/b.png' alt=\"b\">",
            "img/a.png")]
        [InlineData("<link href=\"style.css\" rel=\"stylesheet\"><a href=\"big.jpg\">big</a>",
            "<link href=\"My_page/style.css\" rel=\"stylesheet\"><a href=\"My_page/big.jpg\">big</a>",
            "style.css big.jpg")]
        [InlineData("<p>\"x.css\"</p><link href=\"css/style.css\">",
            "<p>\"x.css\"</p><link href=\"My_page/style.css\">",
            "css/style.css")]
        public void PageLinksPointIntoThePageFolder(string stPage, string stRewritten, string stQueued)
        {
            // The field is static, so addresses queued by earlier calls would stay in it, which is
            // why it is cleared here.
            List<string> listAdres = (List<string>)typeof(DownloadForm).GetField("listAdres", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            listAdres.Clear();
            string stHTTP = "http://127.0.0.1:8000/";

            string sCode = "";
            // The passes run on a worker task so that a pass that never ends fails the test after
            // ten seconds instead of hanging the run.
            Task passes = Task.Run(() =>
            {
                sCode = (string)Call("GetfromStringAreturnNewString", stPage, stHTTP, " src", "src=\"", "My_page/");
                sCode = (string)Call("getLink", sCode, stHTTP, "My_page/");
                // getJPGaHref matches one extension per call, so each spelling gets its own pass.
                foreach (string stExtension in new[] { ".jpg", ".JPG", ".jpeg" })
                    sCode = (string)Call("getJPGaHref", sCode, stHTTP, stExtension, "My_page/");
            });
            Assert.True(passes.Wait(10000), "the rewrite passes never ended");

            Assert.Equal(stRewritten, sCode);
            // Only which addresses were queued is checked, not their order, so both lists are
            // sorted.
            listAdres.Sort();
            List<string> listExpected = new List<string>();
            // Each relative path is joined to the base. In the second row, "../img/a.png" is
            // expected to be queued as img/a.png.
            foreach (string stFile in stQueued.Split(' ')) listExpected.Add(stHTTP + stFile);
            listExpected.Sort();
            Assert.Equal(listExpected, listAdres);
            listAdres.Clear();
        }

        [Fact]
        public void EveryLineOfABoxIsOneEntry()
        {
            List<string> listLines = new List<string>();
            object[] args = { listLines, "Intro\n\nPlain" };
            // args[0] is read back after the call, so the list the method filled is the one
            // checked.
            typeof(DownloadForm).GetMethod("VyberEditPoRadcichDoListu", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(download, args);

            // The blank middle line is expected to stay as an empty entry.
            Assert.Equal(new[] { "Intro", "", "Plain" }, (List<string>)args[0]);
        }
    }
}
