/*
 * Drives MainFr and OutputFr as a user would, through the helpers in FormTests. The helpers find a
 * control by name, click a button, and take the newest OutputFr's text box. Parallel runs are
 * turned off because the tests share Application.OpenForms and DownloadForm's static listAdres.
 * The generator tests read Dialog.rc from the test output folder. They check which source each
 * button produces, its highlighting, logging to richLog, and what a reused DialogClass produces.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyneMex.Tests
{
    /// <summary>
    /// Opens windows as the program does, clicks their buttons and reads the OutputFr they show.
    /// </summary>
    public abstract class FormTests : IDisposable
    {
        protected static T Find<T>(Control parent, string name) where T : Control
        {
            // The search includes nested controls. Indexing [0] throws if no control has that
            // name.
            return (T)parent.Controls.Find(name, true)[0];
        }

        protected static CppRichTextBox ClickForOutput(Form form, string button)
        {
            // PerformClick runs the handler at once, so its OutputFr is already open and is the
            // last one in OpenForms.
            Find<Button>(form, button).PerformClick();
            return Application.OpenForms.OfType<OutputFr>().Last().Controls.OfType<CppRichTextBox>().Single();
        }

        public void Dispose()
        {
            // OpenForms is copied first, because disposing a form removes it from that collection
            // while it is being looped over.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
        }
    }

    public class MainFrTests : FormTests
    {
        /// <summary>
        /// Read once and shared by all tests in the class.
        /// </summary>
        static readonly string stScript = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dialog.rc"));
        readonly MainFr main = new MainFr();

        public MainFrTests()
        {
            main.Show();
        }

        CppRichTextBox Generate(string script, string button)
        {
            Find<RichTextBox>(main, "richResource").Text = script;
            return ClickForOutput(main, button);
        }

        [Theory]
        [InlineData("btnWinApi", "LRESULT CALLBACK WndProcIDD_MAIN(", "hButton1 = CreateWindowEx(0,", "DialogBox(")]
        [InlineData("btnDialogBox", "int APIENTRY _tWinMain(", "DialogBox(hInstance, MAKEINTRESOURCE(IDD_MAIN)", "hButton1 = CreateWindowEx(")]
        [InlineData("btnOnlyDialogBox", "LRESULT CALLBACK DlgProcIDD_MAIN(", "hButton1 = GetDlgItem(hMain,IDC_BUTTON1);", "_tWinMain")]
        [InlineData("btnCreateDialog", "BOOL CALLBACK DlgProcIDD_MAIN(", "g_hMain = CreateDialog (hInstance, MAKEINTRESOURCE (IDD_MAIN)", "_tWinMain")]
        [InlineData("btnConstructor", "Controller::Controller (HWND hwnd)", "oButton1         \t(hwnd, IDC_BUTTON1),", "switch (message)")]
        public void EachButtonShowsItsSource(string button, string stHead, string stControl, string stAbsent)
        {
            // stAbsent is a line that belongs to another generator. For example, the DialogBox
            // source must not create the button with CreateWindowEx.
            string src = Generate(stScript, button).Text;

            Assert.Contains(stHead, src);
            Assert.Contains(stControl, src);
            Assert.DoesNotContain(stAbsent, src);
        }

        [Fact]
        public void OutputShowsTheSourceHighlighted()
        {
            CppRichTextBox box = Generate(stScript, "btnWinApi");

            // Offsets pick a character inside each token. Offset 1 skips the space before "break"
            // and the opening quote of "resource.h", and lands on "i" of "#include".
            Assert.Equal(Color.Green.ToArgb(), ColourAt(box, "// include files", 3));
            Assert.Equal(Color.Blue.ToArgb(), ColourAt(box, " break;", 1));
            Assert.Equal(Color.Red.ToArgb(), ColourAt(box, "\"resource.h\"", 1));
            Assert.Equal(Color.FromArgb(255, 128, 0).ToArgb(), ColourAt(box, "#include <windows.h>", 1));
            Assert.True(box.Enabled);
        }

        [Fact]
        public void BlockCommentRunsFromItsOpener()
        {
            // Show raises Load, which is when the text is set and coloured.
            OutputFr output = new OutputFr("x */ y\n/* open");
            output.Show();
            CppRichTextBox box = output.Controls.OfType<CppRichTextBox>().Single();

            // A closing marker with no opener before it leaves "y" uncoloured, while the unclosed
            // opener is expected to colour to the end of the text.
            Assert.Equal(Color.Black.ToArgb(), ColourAt(box, "y", 0));
            Assert.Equal(Color.Green.ToArgb(), ColourAt(box, "open", 0));
        }

        static int ColourAt(CppRichTextBox box, string stFind, int nOffset)
        {
            // Selects one character at the first match plus the offset and reads its colour.
            box.Select(box.Text.IndexOf(stFind) + nOffset, 1);
            return box.SelectionColor.ToArgb();
        }

        [Fact]
        public void UpDownWrapsAtBothEnds()
        {
            MyUpDownControl upDown = Find<MyUpDownControl>(main, "myUpDownControl1");

            // The test expects the up button to give "8001" from the value the form starts with,
            // and then the down button to give "1001".
            upDown.UpButton();
            Assert.Equal("8001", upDown.Text);
            upDown.DownButton();
            Assert.Equal("1001", upDown.Text);
        }

        [Fact]
        public void MissingBlocksAreLoggedAfterEarlierLines()
        {
            RichTextBox log = Find<RichTextBox>(main, "richLog");
            log.Text = "earlier line";
            // With the caret at 0, the test expects the new lines to follow the earlier text
            // rather than go in at the caret.
            log.SelectionStart = 0;

            // The script has only a menu, so the missing dialog and icons should each be logged.
            Generate("IDR_MENU1 MENU\nBEGIN\nEND\n", "btnWinApi");

            Assert.StartsWith("earlier line", log.Text);
            Assert.Contains("Varning: Resource code without IDI_MAIN or IDI_ICON_MAIN icon", log.Text);
            Assert.Contains("Error: Resource code without DIALOG or DIALOGEX", log.Text);
            Assert.Contains("Error: Resource without ICON IDI_MAIN or IDI_SMALL", log.Text);
        }

        [Fact]
        public void WindowSourceFollowsTheScript()
        {
            string src = new DialogClass().WinApiSource(stScript, new RichTextBox());

            // LTEXT at 7,77,174,8 in dialog units, and the dialog at 0, 0, 300, 200
            Assert.Contains("10,125,265,13,", src);
            Assert.Contains("0,0,456,325,", src);
            // The toolbar is expected to list a separator row and then the ID_FILE_OPEN button
            // row.
            Assert.Contains("{1, 0, TBSTATE_ENABLED, TBSTYLE_SEP, 0, 0}", src);
            Assert.Contains("{1, ID_FILE_OPEN, TBSTATE_ENABLED, TBSTYLE_BUTTON, 0, 0}", src);
            Assert.Contains("ID_TOOLBAR, //ID\n                2, //", src);
            Assert.Contains("tb, //TBBUTTON\n                3, //", src);
            // Spin notifications are expected to be matched by the spin's handle, and then to
            // write its text into the buddy edit.
            Assert.Contains("if ((HWND)lParam == g_hSpinforedit1)", src);
            Assert.Contains("SetWindowText(g_hEditforspin1, tchSpinforedit1);", src);
            // The window handle is named after the dialog, IDD_MAIN, with only its first letter in
            // capitals.
            Assert.Contains("g_hIdd_main = CreateWindowEx(", src);
            Assert.Contains("if (g_hIdd_main == NULL)", src);
        }

        [Fact]
        public void DialogSourceSetsTheIconOfTheDialogWindow()
        {
            string src = new DialogClass().DialogBoxApplicationSource(stScript, new RichTextBox());

            Assert.Contains("SetClassLongPtr(hMain, GCLP_HICONSM,", src);
        }

        [Fact]
        public void ControlCodeHasItsVariablesDeclared()
        {
            // A tab control alone is enough to need a TCITEM variable, and this checks that it is
            // both declared and cleared.
            string src = new DialogClass().WinApiSource("IDD_TABS DIALOGEX 0, 0, 200, 150\nBEGIN\n    CONTROL \"\",IDC_TAB1,\"SysTabControl32\",0x0,7,7,100,50\nEND\n", new RichTextBox());

            Assert.Contains("memset(&tiTab1,", src);
            Assert.Contains("TCITEM tiTab1 ;", src);
        }

        [Fact]
        public void SecondRunDeclaresNoControlTwice()
        {
            // The same DialogClass is reused, so the second run must not add the controls gathered
            // by the first again.
            DialogClass dialog = new DialogClass();
            dialog.WinApiSource(stScript, new RichTextBox());
            string src = dialog.WinApiSource(stScript, new RichTextBox());

            Assert.Single(Regex.Matches(src, "hButton1 = CreateWindowEx"));
            // The handles are expected once each, in alphabetical order, in one declaration.
            Assert.Contains("\nHWND hButton1, hCombo1, hEditforspin1, hIdd_main, hSpinforedit1, hStatic ;\n", src);
        }
    }
}
