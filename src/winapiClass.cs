/*
 * Turns the text of a Windows resource script into the C++ source of a Win32 program whose main
 * window is built from the script's first dialog. winapiSource stores the script and an output
 * RichTextBox, then calls ZiskejNazev for the DIALOG, TOOLBAR, STRINGTABLE and ACCELERATORS
 * blocks. The block scanners fill static lists with identifiers and with ready CreateWindowEx text
 * for each dialog row. ZacatekFC, WndProcFC, WndclassFC, InitInstanceFC and MainFC then read those
 * lists to emit globals, the window procedure, class registration, window creation and _tWinMain,
 * and winapiSource joins their results in that order. Problems are written to the RichTextBox as
 * colored lines rather than thrown, and the lists are emptied only after the last section is
 * built.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic; // List<string>
using System.Text.RegularExpressions; // for Regex.Matches
namespace CyneMex
{
    /// <summary>
    /// Parsing state lives in two places: instance string fields, and static lists that every
    /// instance shares. The static lists keep their entries until winapiSource clears them at its
    /// end.
    /// </summary>
    public class winapiClass : SubclassFr // CodeClass
    {
        /// <summary>
        /// stKey and stValue are never assigned in this class; their only use is to seed the first
        /// value of addIDfrom.
        /// </summary>
        private static string stKey;
        private static string stValue;
        /// <summary>
        /// Shared output buffer. ZacatekFC, WndProcFC, WndclassFC, InitInstanceFC and MainFC each
        /// start it afresh and return it, so each result must be taken before the next of them
        /// runs; winapiSource appends each one at once.
        /// </summary>
        private string stS = "";
        /// <summary>
        /// The whole resource script passed to winapiSource. Every search in this class reads it
        /// and none of them changes it.
        /// </summary>
        private string stRes = "";
        /// <summary>
        /// Identifier written before the DIALOG keyword, such as IDD_DIALOG1.
        /// VyhledejIDzBlokuDialog uses it as the identifier of the main window's row, and CislaFC
        /// and the parent choice compare handle names against it.
        /// </summary>
        private string stIDD_dialogu = "";
        /// <summary>
        /// Name found before the TOOLBAR keyword; when it is empty, ZacatekFC writes no TBBUTTON
        /// array.
        /// </summary>
        private string stToolbarGl = "";
        /// <summary>
        /// Quoted caption from the dialog header, used as the main window's title in its
        /// CreateWindowEx text.
        /// </summary>
        private string stCaptionDialog = "";
        /// <summary>
        /// First IDR word of the dialog header; GetMenuItemsFC looks up the MENU block of this
        /// name.
        /// </summary>
        private string stMenu = "";
        /// <summary>
        /// Name found before the ACCELERATORS keyword; MainFC emits a LoadAccelerators call only
        /// when it is not empty.
        /// </summary>
        private string szACCELERATORS= "";
        /// <summary>
        /// Text box that receives error and warning lines; winapiSource sets it before any helper
        /// can write to it.
        /// </summary>
        private RichTextBox richWinapi;
        /// <summary>
        /// Deletes the last occurrence of ch from sS and appends stDelim when stDelim is not empty.
        /// With sS "HWND a, b, ", ch ',' and stDelim ";\n", the result is "HWND a, b ;\n", and the
        /// space before the removed comma stays. ch must occur in sS, because LastIndexOf returns
        /// -1 otherwise and Remove(-1, 1) throws ArgumentOutOfRangeException.
        /// </summary>
        string RemoveLastCharFC(string sS, char ch, string stDelim)
        {
            int nIndex;
            // nadname posledni pozici znaku ; nebo ,
            nIndex = sS.LastIndexOf(ch);
            // smaz posledni znak 
            sS = sS.Remove(nIndex, 1);
            // pridej delimeter
            if(stDelim.Length > 0)
                sS += stDelim;
            return sS;
        }
        void SortResourceFC()
        {
        }
        /// <summary>
        /// Returns the first double-quoted text of stRow with its quotes removed, which becomes the
        /// main window title. '.' does not cross a line break, so the greedy pattern spans from the
        /// first quote to the last quote of a single line; a header whose first quoted line is
        /// CAPTION "Dialog" yields Dialog. The search runs only when the whole resource text, not
        /// just stRow, holds CAPTION with a line break somewhere after it. In every other case, and
        /// when nothing is quoted, the result is empty.
        /// </summary>
        string GetNameFC(string stRow)
        {
            string regExprN = @"[\""].*[\""]";
            string sName = "";
            int nDialog = 0, nDEnd = 0;
            nDialog = stRes.IndexOf("CAPTION");
            if(nDialog != -1)
                nDEnd = stRes.IndexOf("\n", nDialog);
            if(nDialog != -1 && nDEnd != -1)
            {
                // vyhleda text v uvozovkach
                MatchCollection matchList = Regex.Matches(stRow, regExprN, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
                foreach(Match m in matchList)
                {
                    // into sName store name procedure 
                    sName += m.ToString();
                    break;
                }
            }
            sName = sName.Replace("\"", ""); // Delete "
            return sName;
        }
        /// <summary>
        /// Returns the first word in stRow that starts with IDR, matched case-insensitively, such
        /// as IDR_MENU1 from a MENU IDR_MENU1 line, or an empty string. As in GetNameFC, the gate
        /// looks at the whole resource text: the text MENU must appear anywhere in stRes with a
        /// line break after it.
        /// </summary>
        string GetMenuNameFC(string stRow)
        {
            string regExprN = @"IDR\w+";
            string sName = "";
            int nDialog = 0, nDEnd = 0;
            nDialog = stRes.IndexOf("MENU");
            if(nDialog != -1)
                nDEnd = stRes.IndexOf("\n", nDialog);
            if(nDialog != -1 && nDEnd != -1)
            {
                // najde vsecky krazky Identigicators
                MatchCollection matchList = Regex.Matches(stRow, regExprN, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
                foreach(Match m in matchList)
                {
                    // do sName uklada menu name
                    sName += m.ToString();
                    break;
                }
            }
            sName = sName.Replace("\"", ""); // Delete "
            return sName;
        }
        /// <summary>
        /// Finds the MENU block named stMenuF and adds its IDM identifiers to listIDM. It
        /// returns the whole resource text and does not return the menu items.
        /// </summary>
        string GetMenuItemsFC(string stMenuF)
        {
            string stAllID = stRes; // all string from *.rc file
            string stRestOfRow = "";
            string stMenuRows = "";// all rows with IDM...
            int nStrLenght = stMenuF.Length;
            // IndexOf with an empty stMenuF returns 0, so it is the length test below that skips
            // the block when the dialog header names no menu.
            int nDialog = stAllID.IndexOf(stMenuF);
            int nDEnd = stAllID.IndexOf("\n", nDialog);

            if(nStrLenght > 0 && nDialog != -1 && nDEnd != -1)
            {
                // stRestOfRow is the rest of the line after the name. For the line "IDR_MENU1
                // MENU" it is " MENU", which ends the loop at once.
                stRestOfRow = stAllID.Substring(nDialog + nStrLenght, nDEnd - (nDialog + nStrLenght));
                // The first occurrence of the name may be the dialog's own MENU line or a #define.
                // The search moves forward until an occurrence is followed by " MENU" on the same
                // line, and stops at the last occurrence when no such line exists.
                while(!stRestOfRow.Contains(" MENU"))
                {
                    nDialog = stAllID.IndexOf(stMenuF, nDialog + nStrLenght);
                    if(nDialog == -1)
                        break;
                    nDEnd = stAllID.IndexOf("\n", nDialog);
                    stRestOfRow = stAllID.Substring(nDialog + nStrLenght,
                                nDEnd - (nDialog + nStrLenght));
                }
                // The END search starts at the line break that closes the header line found above.
                // The IDM words are taken only from the text between that break and the first END
                // after it.
                nDialog = stAllID.IndexOf("END", nDEnd);
                if(nDialog != -1)
                {
                    stMenuRows = stAllID.Substring(nDEnd, nDialog - nDEnd);
                    string regExprN = @"IDM\w+";
                    // vyhleda vsechny slova zacinajci na IDM
                    MatchCollection matchList = Regex.Matches(stMenuRows, regExprN,
                             RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
                    foreach(Match m in matchList)
                    {
                        // ulozi identifikator polozky menu
                        listIDM.Add(m.ToString());
                    }
                }
                else
                {
                    // Placing the caret at the end and then setting SelectionColor and
                    // SelectedText appends a colored line without touching earlier output. Every
                    // message in this class is written with the same three steps.
                    richWinapi.SelectionStart = richWinapi.Text.Length;
                    richWinapi.SelectionColor = Color.Red;
                    richWinapi.SelectedText = "\nError:" + stMenuF + " MENU blok without END";
                }
            }
            return stAllID;
        }
        /// <summary>
        /// The loop stops at the first space or tab, or at the end of stRow.
        /// </summary>
        string GetNextWordFC(string stRow)
        {
            int k = 0;
            while(k < stRow.Length && stRow[k] != ' ' && stRow[k] != '\t')
            {
                k++;
            }
            return stRow;
        }
        /// <summary>
        /// Builds the display form of an identifier. Every IDC_, IDS_, IDM_, IDR_ and ID_ substring
        /// is removed wherever it occurs, then the first character is kept and the rest is
        /// lowercased. IDS_APP_TITLE becomes APP_TITLE and then App_title; IDD_DIALOG1 contains
        /// none of these substrings and becomes Idd_dialog1. An input that is empty, or made only
        /// of these substrings, returns an empty string.
        /// </summary>
        string PrvniVelke(string stIDC)
        {
            string stS1;
            string stS2 = stIDC.Replace("IDC_", "");
            stS2 = stS2.Replace("IDS_", "");
            stS2 = stS2.Replace("IDM_", "");
            stS2 = stS2.Replace("IDR_", "");
            stS2 = stS2.Replace("ID_", "");
            if(stS2.Length > 0)
            {
                stS1 = stS2.Remove(0, 1);
                return stIDC = stS2[0] + stS1.ToLower();
            }
            else
                return stS2;
        }
        /// <summary>
        /// Returns extra WM_CREATE code for the control types that need it after they are created.
        /// The pieces depend on both the resource keyword in stRow and the name of the identifier,
        /// so one control can get more than one piece. Each piece declares the variables named
        /// after its control, such as tiTab2 or lvcolReport, inside the WM_CREATE block.
        /// </summary>
        string CreateWindowPridejZaFC(string sFnic, string stIDC, string stRow)
        {
            string stS2 = stIDC.Replace("IDC_", "");
            string stS1 = stS2.Remove(0, 1);
            string stU = stS2.ToLower();
            string stNewValue = "";

            stS2 = stIDC.Replace("IDC_", "");
            stS1 = stS2.Remove(0, 1);
            // stU must equal the name part of the g_h handle that VyhledejIDzBlokuDialog builds
            // from the same identifier. IDC_COMBO1 gives COMBO1 and then Combo1, so the emitted
            // text sends messages to g_hCombo1. At least one character must remain after IDC_ is
            // removed, or Remove(0, 1) throws.
            stU = stS2[0] + stS1.ToLower();

            // The first four tests look at the resource keyword of the row, and the later ones
            // look at the identifier. No test excludes another, so one row can collect several
            // pieces. Contains is case-sensitive, and the RADIOBUTTON test also matches
            // AUTORADIOBUTTON rows.
            if(stRow.Contains("COMBOBOX"))
                stNewValue +=
                 "\n    // " + stIDC + "   case WM_CREATE \n" +
                 "\tSendMessage(g_h" + stU + ", CB_ADDSTRING, 0, (LPARAM)_T(\"1. radek\"));\n";

            if(stRow.Contains("LISTBOX"))
                stNewValue +=
                    "\n    // " + stIDC + "   case WM_CREATE \n" +
                    "\tSendMessage(g_h" + stU + ", LB_ADDSTRING, 0, (LPARAM)_T(\"1. radek\"));\n";
            if(stRow.Contains("RADIOBUTTON"))
                stNewValue +=
                "\n    // " + stIDC + "   case WM_CREATE \n" +
                            "\tSendMessage(g_h" + stU + ", BM_SETCHECK, (WPARAM)0, 0L);\n";
            if(stRow.Contains("AUTOCHECKBOX"))
                stNewValue +=
                "\n    // " + stIDC + "   case WM_CREATE \n" +
                            "\tSendMessage(g_h" + stU + ", BM_SETCHECK, (WPARAM)0, 0L);\n";
            // The TCITEM variable is named ti plus stU, so IDC_TAB2 declares tiTab2 inside the
            // emitted WM_CREATE block, followed by two inserted tabs at positions 0 and 1.
            if(stIDC.Contains("IDC_TAB"))
                stNewValue +=
                "\n    // " + stIDC + "   case WM_CREATE \n" +
                "         TCITEM ti" + stU + ";\n" +
                "         memset(&ti" + stU + ", 0, sizeof(TCITEM));\n" +
                      "         ti" + stU + ".mask = TCIF_TEXT;\n" +
                      "         ti" + stU + ".pszText = _T(\"text 1\");\n" +
                      "         TabCtrl_InsertItem(g_h" + stU + ", 0, &ti" + stU + ");\n" +
                      "         ti" + stU + ".pszText = _T(\"text 2\");\n" +
                      "         TabCtrl_InsertItem(g_h" + stU + ", 1, &ti" + stU + ");\n";
            // This piece reads byVal, which is declared as a static BYTE array at the top of the
            // WndProc that WndProcFC emits; the piece therefore belongs inside that function.
            if(stIDC.Contains("IDC_IPAD"))
                stNewValue +=
                "\n    // " + stIDC + "   case WM_CREATE \n" +
                      "            LPARAM " + stU + " = MAKEIPADDRESS(byVal[0], byVal[1], byVal[2], byVal[3]);\n" +
                      "            SendMessage(g_h" + stU + ", IPM_SETADDRESS, 0, " + stU + ");\n";
            if(stIDC.Contains("IDC_HOTK"))
                stNewValue +=
                "\n    // " + stIDC + "   case WM_CREATE \n" +
                      "            SendMessage(g_h" + stU + ", HKM_SETRULES,\n" +
                      "                (WPARAM)HKCOMB_NONE, MAKELPARAM(HOTKEYF_ALT, 0));\n" +
                      "            WORD w" + stU + " = (WORD)SendMessage(hWnd, WM_GETHOTKEY, 0, 0);\n" +
                      "            SendMessage(g_h" + stU + ", HKM_SETHOTKEY, (WPARAM)w" + stU + ", 0);\n";
            // The tree piece assigns hParentTree and hTreeItem1 to hTreeItem3, which the emitted
            // WndProc also declares as static. The first inserted item becomes the parent of the
            // other three.
            if(stIDC.Contains("IDC_TREE"))
                stNewValue +=
                    "\n    // " + stIDC + "   case WM_CREATE \n" +
                      "            TVINSERTSTRUCT tv" + stU + ";\n" +
                      "            memset(&tv" + stU + ", 0, sizeof(TVINSERTSTRUCT));\n" +
                      "            tv" + stU + ".hInsertAfter = TVI_LAST;\n" +
                      "            tv" + stU + ".item.mask = TVIF_TEXT;\n" +
                      "            tv" + stU + ".hParent = TVI_ROOT;\n" +
                      "            tv" + stU + ".item.pszText = _T(\"Treeview items\");\n" +
                      "            hParentTree = TreeView_InsertItem(g_h" + stU + ", &tv" + stU + ");\n" +
                      "            tv" + stU + ".hParent = hParentTree;\n" +
                      "            tv" + stU + ".item.pszText = _T(\"item 1\");\n" +
                      "            hTreeItem1 = TreeView_InsertItem(g_h" + stU + ", &tv" + stU + ");\n" +
                      "            tv" + stU + ".item.pszText = _T(\"item 2\");\n" +
                      "            hTreeItem2 = TreeView_InsertItem(g_h" + stU + ", &tv" + stU + ");\n" +
                      "            tv" + stU + ".item.pszText = _T(\"item 3\");\n" +
                      "            hTreeItem3 = TreeView_InsertItem(g_h" + stU + ", &tv" + stU + ");\n";
            // Only rows that use the CONTROL keyword and have an IDC_LIST identifier get the two
            // list-view columns. A LISTBOX row with an IDC_LIST name gets the LB_ADDSTRING piece
            // instead.
            if(stRow.Contains("CONTROL") && stIDC.Contains("IDC_LIST"))
                stNewValue +=
                    "\n    // " + stIDC + "   case WM_CREATE  // for column header\n" +
                         "// must be style LVS_REPORT \n" +
                      "            LV_COLUMN lvcol" + stU + ";\n" +
                      "              lvcol" + stU + ".mask = LVCF_FMT | LVCF_WIDTH | LVCF_TEXT | LVCF_SUBITEM;\n" +
                      "            lvcol" + stU + ".fmt = LVCFMT_LEFT;\n" +
                      "            lvcol" + stU + ".cx = 50;\n" +
                      "            lvcol" + stU + ".pszText = _T(\"column 1\");\n" +
                      "            lvcol" + stU + ".iSubItem = 0;\n" +
                      "            ListView_InsertColumn(g_h" + stU + ", 0, &lvcol" + stU + ");\n\n" +
                      "            lvcol" + stU + ".cx = 50;\n" +
                      "            lvcol" + stU + ".pszText = _T(\"column 2\");\n" +
                      "            lvcol" + stU + ".iSubItem = 1;\n" +
                      "            ListView_InsertColumn(g_h" + stU + ", 1, &lvcol" + stU + ");\n";
            if(stIDC.Contains("IDC_SLID"))
                stNewValue +=
                        "\n    // " + stIDC + "   case WM_CREATE \n" +
                        "\tSendMessage(g_h" + stU + ", TBM_SETRANGE, (WPARAM)TRUE, (LPARAM)MAKELPARAM(0, 255));\n" +
                        "//int nPos1 = (int)SendMessage(hSlider1, TBM_GETPOS, 0, 0); // get pos from slider";
            if(stIDC.Contains("IDC_DATETIMEPICKER"))
                stNewValue +=
                    "\n    // " + stIDC + "   case WM_CREATE \n" +
                        "    LPCWSTR lpstrDateFormat = _T(\"'Today is: 'hh':'m':'s dddd MMM dd', 'yyyy\");\n" +
                        "    static COLORREF crTextClr = RGB(0, 0, 255);\n" +
                        "            SendMessage(g_h" + stU + ", DTM_SETFORMAT, 0, (LPARAM)lpstrDateFormat);\n" +
                        " //           hParent = GetParent(hDlg);\n" +
                        "            DateTime_SetMonthCalColor(g_h" + stU + ", MCSC_TEXT, crTextClr);\n" +
                        "            DateTime_SetMonthCalColor(g_h" + stU + ", MCSC_TITLEBK, RGB(0, 255, 0));\n";
            if(stIDC.Contains("IDC_MONTHCAL"))
                stNewValue +=
                "\n    // " + stIDC + "   case WM_CREATE \n" +
                        "SYSTEMTIME sti" + stU + ";\n" +
                        "MonthCal_GetCurSel(g_h" + stU + " , &sti" + stU + ");\n";
            if(stIDC.Contains("IDC_PROGRESS"))
                stNewValue +=
                "\n    // " + stIDC + "   case WM_CREATE \n" +
                        "\t     SendMessage (g_h" + stU + ", PBM_SETRANGE, 0, MAKELPARAM(0,100));  //Set range from 0-100\n" +
                        "        SendMessage (g_h" + stU + ", PBM_SETSTEP, (WPARAM)0, 0);    //Set step to 0 each time\n" +
                        "        SendMessage (g_h" + stU + ", PBM_SETBKCOLOR,0, (LPARAM)RGB(0, 255, 0));\n" +
                        "        SendMessage (g_h" + stU + ", PBM_SETBARCOLOR ,0, (LPARAM)RGB(255, 0, 255));\n" +
                        "        SendMessage (g_h" + stU + ", PBM_SETPOS,(WPARAM) 20,0);\n";
            // The result is empty when no test matches, and the caller then appends nothing.
            return stNewValue;
        }
        // zacatek kodu
        string ZacatekFC()
        {
            // Builds the head of the generated file: includes, fixed control IDs, global handles,
            // string-table buffers, the toolbar button table, and helper functions for the combo
            // box, toolbar and rebar. It reads the lists filled by the block scanners, so it must
            // run after every ZiskejNazev call. DateTime.Now goes into the banner, so two runs on
            // the same resource differ in that line.
            DateTime actualT = DateTime.Now;
            stS = "\n\n" +
                "/////////////////////////////////////////////////////////////////////////////\n"+
                "//  source created by \"PrineRia\" on:" + actualT + " \n" +
                "//  main.cpp \n" +
                "//  \n" +
                "//  \n" +
                "//\n" +
                "/////////////////////////////////////////////////////////////////////////////\n" +
                "\n" +
                "// include files\n" +
                "#include <windows.h>\n" +
                "#include <commctrl.h>\n" +
                "#include <tchar.h>\n" +
                "// SysTreeView32 msctls_trackbar32 msctls_updown32 msctls_progress32 msctls_hotkey32 SysListView32 SysTreeView32 SysTabControl32 SysAnimate32\n" +
                "#include <Mmsystem.h>\n" +
                "#pragma comment (lib, \"winmm.lib\")\n" +
                "// SysDateTimePick32 SysMonthCal32 SysIPAddress32\n" +
                "#include \"resource.h\"\n" +
                "#pragma comment (lib, \"comctl32.lib\")\n" +
                "#define ID_BUT1           7501\n" +
                "#define ID_COMBO          7502\n" +
                "#define ID_TOOLBAR        7503\n" +
                "#define ID_STATUSBAR      7504 \n" +
                "#define MAX_LOADSTRING    100 \n" +
                "\n" +
                "HINSTANCE g_hInstance; \n" +
                "HWND ";
            // zabudovanych windows nutnych pro hlavni okno  
            listOfHWND.Add("g_hStatusBar");
            // g_hStatusBar, g_hRebar and g_hwndMain are declared for every resource, because the
            // emitted WM_CREATE, WM_SIZE and InitInstance code assign them whatever the script
            // holds.
            listOfHWND.Add("g_hRebar");
            listOfHWND.Add("g_hwndMain");
            // smaz duplicity
            listOfHWND = RemoveDuplicits(listOfHWND);
            // vypis vsechny promenne g_h... k hlavnimu oknu a ovladacim prvkum
            foreach(var ss in listOfHWND)
            {  
                // RemoveDuplicits has sorted the list. With g_hButton1 and g_hIdd_dialog1 from the
                // dialog, the text becomes "HWND g_hButton1, g_hIdd_dialog1, g_hRebar,
                // g_hStatusBar, g_hwndMain, ". RemoveLastCharFC then turns the final comma into
                // the closing semicolon.
                stS += ss + ", ";
            }
            // uprav o na  text ...;\n           
            stS = RemoveLastCharFC(stS, ',', ";\n");

            stS +=
                "TCHAR *szTitle = _T(\"TITLE\");\t\t\t\t\t// The title bar text\n" +
                "TCHAR *szWindowClass = _T(\"WinClass\");\t\t\t// the main window class name\n" +
                "\n";
            // projde vsecky ID ze stringtable
            int k;
            foreach(KeyValuePair<string, string> ssStr in listIDfromSTRINGTABLEpair)
            {  // vysledny retezec bude jako  TCHAR szTitle1[MAX_LOADSTRING];
                // Each pair gives one buffer named from its key; IDS_APP_TITLE gives TCHAR
                // szApp_title[MAX_LOADSTRING]. MainFC later loads the string into the same name
                // from the same list.
                stS += "TCHAR sz" + ssStr.Key + "[MAX_LOADSTRING];\t\t\t\t\t// from stringtable\n";
            }

            // block toolbar into TBBUTTON tb[]
            if(stToolbarGl.Length > 0)
            {
                stS += "TBBUTTON tb[] = {\n";
                // For the rows BUTTON ID_A, SEPARATOR, BUTTON ID_B, the lines are {0, ID_A,
                // TBSTATE_ENABLED, TBSTYLE_BUTTON, 0, 0}, {1, 0, TBSTATE_ENABLED, TBSTYLE_SEP, 0,
                // 0} and {1, ID_B, TBSTATE_ENABLED, TBSTYLE_BUTTON, 0, 0}, so the second button
                // uses image 1.
                k = 0;// je vzdy jako ID DI1
                      // vysledny retezec bude jako {0, IDM1, TBSTATE_ENABLED, IDM1, 0, 0}
                      // {pocet, ID, TBSTATE_ENABLED, ID, 0, 0}
                foreach(var d in listIDfromTOOLBARpair)
                {
                    // The Value (the ID) goes into idCommand and the Key into fsStyle. k is the
                    // iBitmap index; separators take no image, so only buttons count.
                    stS += "    {" + k.ToString() + ", " + d.Value + ", TBSTATE_ENABLED, " + d.Key + ", 0, 0}, \n";
                    if(d.Key.Equals("TBSTYLE_BUTTON"))
                        k++;
                }
                // smaz posledni ", "
                k = stS.LastIndexOf(", ");
                if(k != -1) // za ", " neni nic dalsiho
                {
                    stS = stS.Remove(k);
                }
                stS += "\n};\n";
            }
            // zde pridat funkci pro zobrazeni Y a X cursoru na status bar
            stS +=
                "void OnWM_MOUSEMOVE(WPARAM wParam, LPARAM lParam)\n" +
                "{\n" +
                "\tPOINTS ptCursor;\n" +
                "\tTCHAR chText[30];\n" +
                "\tptCursor = MAKEPOINTS(lParam);\n" +
                "\t_stprintf(chText, TEXT(\"x=%d, y=%d\"), ptCursor.x, ptCursor.y);\n" +
                "\tSetWindowText(g_hwndMain, chText);\n" +
                "}\n";
            // tvorba combobox
            stS +=
                "HWND MakeMyCombo(HWND hRebar)\n" +
                "{\n" +
                "    HWND hCombo;\n" +
                "\n" +
                "    hCombo = CreateWindow(_T(\"COMBOBOX\"), _T(\"\"),\n" +
                "                WS_CHILD | WS_VISIBLE |  CBS_DROPDOWN, // CBS_SIMPLE, // \n" +
                "                0, 0, 0, 120, hRebar, (HMENU)ID_COMBO, g_hInstance, NULL);\n" +
                "    SendMessage(hCombo, CB_INSERTSTRING, -1, (LPARAM)_T(\"jedna\"));\n" +
                "    SendMessage(hCombo, CB_INSERTSTRING, -1, (LPARAM)_T(\"dve\"));\n" +
                "    SendMessage(hCombo, CB_INSERTSTRING, -1, (LPARAM)_T(\"tri\"));\n" +
                "    SendMessage(hCombo, CB_INSERTSTRING, -1, (LPARAM)_T(\"ctyri\"));\n" +
                "    SendMessage(hCombo, CB_SETCURSEL, 0, 0);\n" +
                "\n" +
                "    return hCombo;\n" +
                "}\n";
            // Tvorba toolbaru 
            stS +=
                "HWND MakeMyTool(HWND hRebar)\n" +
                "{\n" +
                "    HWND hTool;\n" +
                "\n" +
                "    hTool = CreateToolbarEx(hRebar, //\n" +
                "                WS_CHILD | WS_VISIBLE | CCS_NODIVIDER \n" +
                "\t\t\t\t|CCS_NORESIZE | TBSTYLE_FLAT, //\n" +
                // v pripade vice tollbarů je vzdy jedno ID
                "                ID_TOOLBAR, //ID\n" +
                // one image a button, and every entry of tb
                "                " + listIDfromTOOLBARpair.FindAll(d => d.Key.Equals("TBSTYLE_BUTTON")).Count + ", //\n" +
                "                g_hInstance, //\n" +
                "                IDR_TOOLBAR1, //\n" +
                "                tb, //TBBUTTON\n" +
                "                " + listIDfromTOOLBARpair.Count + ", //\n" +
                "                0, 100, 100, 0, //\n" +
                "                sizeof(TBBUTTON)); //TBBUTTON\n" +
                "    return hTool;\n" +
                "}\n";
            // toto posbirat z prikladu
            stS +=
                "\n" +
                "HWND  WINAPI  CreateRebar(HWND  hwndOwner) \n" +
                "{ \n" +
                "    REBARINFO      rbi; \n" +
                "    REBARBANDINFO  rbBand; \n" +
                "    RECT           rc; \n" +
                "    HWND    hwndCB,  hwndTB,  hwndRB; \n" +
                "    DWORD   dwBtnSize; \n" +
                "\n" +
                "\thwndRB  =  CreateWindowEx(WS_EX_TOOLWINDOW, \n" +
                "                            REBARCLASSNAME, \n" +
                "                            NULL, \n" +
                "                            WS_CHILD|WS_VISIBLE|WS_CLIPSIBLINGS| \n" +
                "                            WS_CLIPCHILDREN|RBS_VARHEIGHT| \n" +
                "                            CCS_NODIVIDER, \n" +
                "                            0,0,0,0, \n" +
                "                            hwndOwner, \n" +
                "                            NULL, \n" +
                "                            g_hInstance, \n" +
                "                            NULL); \n" +
                "    if(!hwndRB) \n" +
                "       return  NULL; \n" +
                "    //  Initialize  and  send  the  REBARINFO  structure. \n" +
                "    rbi.cbSize  =  sizeof(REBARINFO);   //  Required  when  using  this \n" +
                "                                     //  structure. \n" +
                "    rbi.fMask   =  0; \n" +
                "    rbi.himl    =  (HIMAGELIST)NULL; \n" +
                "    if(!SendMessage(hwndRB,  RB_SETBARINFO,  0,  (LPARAM)&rbi)) \n" +
                "       return  NULL; \n" +

                "    //  Initialize  structure  members  that  both  bands  will  share. \n" +
                "    rbBand.cbSize  =  sizeof(REBARBANDINFO);   //  Required \n" +
                "    rbBand.fMask   =  RBBIM_COLORS  |  RBBIM_TEXT  |  RBBIM_BACKGROUND  |  \n" +
                "                    RBBIM_STYLE  |  RBBIM_CHILD   |  RBBIM_CHILDSIZE  |  \n" +
                "                    RBBIM_SIZE; \n" +
                "    rbBand.fStyle  =  RBBS_CHILDEDGE  |  RBBS_FIXEDBMP; \n" +

                "    rbBand.hbmBack  =  LoadBitmap(g_hInstance, \n" +
                "                               MAKEINTRESOURCE(IDB_BACKGRND));    \n" +
                "    //  Create  the  combo  box  control  to  be  added. \n" +
                "    hwndCB  =  MakeMyCombo(hwndRB); \n" +
                "    //  Set  values  unique  to  the  band  with  the  combo  box. \n" +
                "    GetWindowRect(hwndCB,  &rc); \n" +
                "    rbBand.lpText      =  _T(\"Combo  BoxMSDN\"); \n" +
                "    rbBand.hwndChild   =  hwndCB; \n" +
                "    rbBand.cxMinChild  =  0; \n" +
                "    rbBand.cyMinChild  =  rc.bottom  -  rc.top; \n" +
                "    rbBand.cx          =  200; \n" +
                "    \n" +
                "    //  Add  the  band  that  has  the  combo  box. \n" +
                "    SendMessage(hwndRB,  RB_INSERTBAND,  (WPARAM)-1,  (LPARAM)&rbBand); \n" +
                "    \n" +
                "    //  Create  the  toolbar  control  to  be  added. \n" +
                "    hwndTB  =  MakeMyTool(hwndOwner); \n" +
                "    \n" +
                "    //  Get  the  height  of  the  toolbar. \n" +
                "    dwBtnSize  =  SendMessage(hwndTB,  TB_GETBUTTONSIZE,  0,0); \n" +
                "\n" +
                "     //  Set  values  unique  to  the  band  with  the  toolbar. \n" +
                "    rbBand.lpText      =  _T(\"Tool  Bar\"); \n" +
                "    rbBand.hwndChild   =  hwndTB; \n" +
                "    rbBand.cxMinChild  =  0; \n" +
                "    rbBand.cyMinChild  =  HIWORD(dwBtnSize); \n" +
                "    rbBand.cx          =  250; \n" +
                "\n" +
                "     //  Add  the  band  that  has  the  toolbar. \n" +
                "    SendMessage(hwndRB,  RB_INSERTBAND,  (WPARAM)-1,  (LPARAM)&rbBand); \n" +
                "    return  (hwndRB); \n" +
                "}\n" +
                "\n" +
                "HWND MakeMyRebar(HWND hWnd)\n" +
                "{\n" +
                "    HWND hRebar;\n" +
                "    REBARINFO rbi;\n" +
                "\n" +
                "    hRebar = CreateWindowEx(WS_EX_TOOLWINDOW, REBARCLASSNAME,\n" +
                "                        NULL,\n" +
                "                        WS_CHILD | WS_VISIBLE | WS_CLIPSIBLINGS | RBS_BANDBORDERS |\n" +
                "                        WS_CLIPCHILDREN | CCS_NODIVIDER,\n" +
                "                        0, 100, 0, 0,\n" +
                "                        hWnd,\n" +
                "                        NULL,\n" +
                "                        g_hInstance,\n" +
                "                        NULL);\n" +
                "    ZeroMemory(&rbi, sizeof(REBARINFO));\n" +
                "    rbi.cbSize = sizeof(REBARINFO);\n" +
                "    SendMessage(hRebar, RB_SETBARINFO, 0, (LPARAM)&rbi);\n" +
                "    return hRebar;\n" +
                "}\n";
            // stS now holds the whole head of the file, and the caller appends it before WndProcFC
            // starts stS afresh.
            return stS;
        }
        string WndProcFC()
        {
            // Emits the window procedure. Its local declarations, such as byVal and hParentTree,
            // are what the pieces from CreateWindowPridejZaFC refer to. After them come the
            // spin-control variables, then the WM_CREATE body taken from listCreateWindow, then
            // one WM_COMMAND case per control and menu identifier. The WM_SIZE, WM_VSCROLL,
            // WM_MOUSEMOVE, WM_PAINT and WM_DESTROY handling comes last.
            stS =
                "//\n" +
                "//  FUNCTION: WndProc(HWND, UINT, WPARAM, LPARAM)\n" +
                "//\n" +
                "//  PURPOSE:  Processes messages for the main window.\n" +
                "//\n" +
                "//  WM_COMMAND\t- process the application menu\n" +
                "//  WM_PAINT\t- Paint the main window\n" +
                "//  WM_DESTROY\t- post a quit message and return\n" +
                "//\n" +
                "//\n" +
                "LRESULT CALLBACK WndProc(HWND hWnd, UINT message, WPARAM wParam, LPARAM lParam)\n" +
                "{\n" +
                "int wmId, wmEvent;\n" +
                "PAINTSTRUCT ps;\n" +
                "HDC hdc;\n" +
                "REBARBANDINFO rbBand;\n" +
                "LPNMHDR lpnmhdr;\n" +
                "\n" +
                "TCITEM tiTab1; // for SysTabControl32  \n" +
                "static HTREEITEM hParentTree, hTreeItem1, hTreeItem2, hTreeItem3; // for Treeview\n" +
                "TVINSERTSTRUCT tvTree1; // for SysTreeView32 \n" +
                "static SYSTEMTIME  stiMonthcalendar1; // for IDC_MONTHCALENDAR1 SysMonthCal32 \n" +
                "LV_COLUMN  lvcolList2; // for IDC_LIST2 SysListView32 \n" +
                "LV_ITEM  lvitList2; // for IDC_LIST2 SysListView32 \n" +
                "static BYTE byVal[4]; // for IPADRESS  \n" +
                "LPNMIPADDRESS  lpnmIpaddress1; // for IDC_IPADDRESS1 SysIPAddress32 \n" +
                "WORD  wHotkey1; // for IDC_HOTKEY1 msctls_hotkey32 \n" +
                "LPARAM Ipaddress1; // for IDC_IPADDRESS1 SysIPAddress32 \n";

            int nG = 0;
            string id;
            // vytvori promenne pro spincontrol IDC_SPINFORFEDIT1 a editcontrol IDC_EDITFORSPIN1 
            // pro udalost WM_VSCROLL
            if(listIDC_SPINforEDIT.Count > 0)
            {
                stS +=
                    "int ";// int n = 0, ...
                // Each spin identifier is already in the Spinforedit form made by
                // VyhledejIDzBlokuDialog and gets a counter. For Spinforedit1 the final line reads
                // "int nSpinforedit1 = 0; // for Spin control in WM_VSCROLL".
                foreach(var ssID in listIDC_SPINforEDIT)
                {
                    id = ssID;
                    nG++;
                    // n1, n2, ...
                    stS += "n" + id + " = 0, ";
                }
                // The last ", " is cut so that the semicolon follows the final name directly.
                nG = stS.LastIndexOf(", ");
                // smaz posledni ","
                if(nG != -1)
                {
                    stS = stS.Remove(nG);
                }
                stS +=
                    "; // for Spin control in WM_VSCROLL \n"; // nahrazeni poslednho ","
                                                               // tch...
                stS +=
                    "TCHAR ";
                // The buffers use the same suffix, such as tchSpinforedit1[256], and the emitted
                // WM_VSCROLL code formats the spin position into them.
                foreach(var ssID in listIDC_SPINforEDIT)
                {
                    id = ssID;
                    nG++;
                    // tch1[256], ...
                    stS += "tch" + id + "[256], ";
                }
                nG = stS.LastIndexOf(", ");
                // smaz posledni ","
                if(nG != -1)
                {
                    stS = stS.Remove(nG);
                }
                stS +=
                    "; // for Edit(s) associated with a spincontrol(s)\n";
            }
            // zacatek WM_COMMAND case
            stS +=
                "\tswitch (message)\n" +
                "\t{\n" +
                "       case WM_CREATE:\n" +
                "          {\n" +
                "                 g_hRebar =  CreateRebar(hWnd);  \n";

            string strStatus =
                "\n" +
                "\tg_hStatusBar = CreateWindowEx(0,\n" +
                "\t\tSTATUSCLASSNAME,\n" +
                "\t\tTEXT(\" \"),\n" +
                "\t\tWS_CHILD | WS_VISIBLE,\n" +
                "    0,0,0,0,\n" +
                "\t\thWnd,\n" +
                "\t\t(HMENU)ID_STATUSBAR,\n" +
                "\t\tg_hInstance,\n" +
                "\t\tNULL);\n" +
                "\tif ( !IsWindow(g_hStatusBar) )\n" +
                "       MessageBox (0,_T(\"Error in create StatusBar\"),_T(\"\"),MB_OK );\n" +
                "\n";
            // do slovniku addidfrom pridej StatusBar
            addIDfrom = new KeyValuePair<string, string>("STATUSBAR", strStatus);
            // The status bar pair is added after all dialog rows, so the loop below creates the
            // status bar last in WM_CREATE. It uses the same list, under the key STATUSBAR.
            listCreateWindow.Add(addIDfrom);
            // projde vsechny radky krome hlavniho dialogu
            foreach(KeyValuePair<string, string> ssStrx in listCreateWindow)
            {
                // Pairs whose key contains DIALOG hold the main window's CreateWindowEx text,
                // which InitInstanceFC emits instead. Every other pair, including STATUSBAR, goes
                // into WM_CREATE in list order.
                if(!ssStrx.Key.Contains("DIALOG"))
                    stS += ssStrx.Value;
            }
            stS +=
                "              } break;  // end WM_CREATE\n" +
                "\n" +
                "      //////////////////// \n" +
                "    \tcase WM_COMMAND:\n" +
                "    \t\twmId    = LOWORD(wParam);\n" +
                "    \t\twmEvent = HIWORD(wParam);\n" +
                "    \t\t// Parse the menu selections:\n" +
                "    \t\tswitch (wmId)\n" +
                "    \t\t{\n";
            // vygenerovat pro WM_COMMAND
            listIDC = RemoveDuplicits(listIDC);
            // listIDC holds the first ID word of each dialog row, with the dialog's own name
            // standing in for the header's, so IDD_DIALOG1, IDOK and each control get an empty
            // case. After RemoveDuplicits they appear in sorted order, each only once.
            foreach(var ss in listIDC)
            {
                id = ss;
                stS +=
                    "           case " + id + ":\n" +
                    "               {\n" +
                    "\n" +
                    "               } break; // end case " + id + "\n" +
                    "\n";
            }
            // MENU case
            if(listIDM.Count > 0)
            {
                // Menu cases follow the control cases inside the same switch on wmId.
                stS += "           // MENU start case \n";
                foreach(var ss in listIDM)
                {
                    id = ss;
                    stS +=
                        "           case " + id + ":\n" +
                        "               {\n" +
                        "\n" +
                        "               } break; // end case " + id + "\n" +
                        "\n";
                }
                stS += "            // MENU end case \n";
            }
            stS +=
                "\t\tdefault:\n" +
                "\t\t\treturn DefWindowProc(hWnd, message, wParam, lParam);\n" +
                "\t\t}\n" +
                "\t\tbreak; // end WM_COMMAND\n" +
                "\n" +
                "\t    \tcase WM_SIZE:\n" +
                "                {\n" +
                "\t    \t\t               //SendMessage(g_hToolbar, WM_SIZE, wParam, lParam);\n" +
                "               SendMessage(g_hRebar, WM_SIZE, wParam, lParam);\n" +
                "\t    \t\tSendMessage(g_hStatusBar, WM_SIZE, wParam, lParam);\n" +
                "               }break; // end case WM_SIZE \n" +
                "\n" +
                "    // case WM_VSCROLL in " + stIDD_dialogu + "\n" +
                "\t\t case WM_VSCROLL: \n" +
                "\t\t{\n";
            // vytvori pro spincontrol codenew .. pro WM_VSCROLL
            nG = 0;
            // Each spin control is paired with the edit whose name has the same suffix.
            // Spinforedit1 gives s2 = "1", so a scroll from g_hSpinforedit1 formats HIWORD(wParam)
            // with %03d into tchSpinforedit1 and sets that text on g_hEditforspin1. A position of
            // 7 appears as 007.
            foreach(var ssID in listIDC_SPINforEDIT)
            {
                id = ssID;
                // zmeni odchozi spincontrol na Spinforedit na Edit....
                string s2 = id.Replace("Spinforedit", "");
                // zvetsi limit o 1
                nG++;
                // c1 ... na g_h...
                string s1 = id;
                s1 = s1.Replace("g_h", "");
                stS +=
                    "\tif ((HWND)lParam == g_h" + id + ") \n" +
                    "\t{\n" +
                    "                wsprintf(tch" + id + ", _T(\"%03d\"), HIWORD(wParam));\n" +
                    "                SetWindowText(g_hEditforspin" + s2 + ", tch" + id + "); // handle may be no corect \n" +
                    "       }\n";
            }
            stS +=
                "\t\t}\n" +
                "\t\t break; // end case WM_SCROLL in " + stIDD_dialogu + "\n" +

                "\t\t    case WM_MOUSEMOVE:\n" +
                "   \t\t    {\n" +
                "\t\t\tOnWM_MOUSEMOVE(wParam, lParam);\n" +
                "\t\t        }\n" +
                "\t\t\t    break; // end WM_MOUSEMOVE\n" +
                "        \tcase WM_PAINT:\n" +
                "              {\n" +
                "        \t\thdc = BeginPaint(hWnd, &ps);\n" +
                "        \t\t// TODO: Add any drawing code here...\n" +
                "        \t\tEndPaint(hWnd, &ps);\n" +
                "              } break; // end WM_PAINT\n" +
                "\n" +
                "        \tcase WM_DESTROY:\n" +
                "              {\n" +
                "        \t\tPostQuitMessage(0);\n" +
                "              } break; // end WM_DESTROY\n" +
                "        \tdefault:\n" +
                "        \t\treturn DefWindowProc(hWnd, message, wParam, lParam);\n" +
                "        \t} // end switch (message)\n" +
                "\t    return 0;\n" +
                "      } // end of WndProc\n";

            return stS;
        }
        string WndclassFC()
        {
            // A missing IDI_MAIN or IDI_SMALL in the resource text is reported, but the class is
            // generated anyway. The emitted class loads IDI_SMALL for the small icon and the stock
            // application icon for the large one.
            if(( !stRes.Contains("IDI_MAIN") ) || ( !stRes.Contains("IDI_SMALL") ))
            {
                richWinapi.SelectionStart = richWinapi.Text.Length;
                richWinapi.SelectionColor = Color.Red;
                richWinapi.SelectedText = "\nError: Resource without ICON IDI_MAIN or IDI_SMALL needed for main application";
            }
            stS =
                "//\n" +
                "//  FUNCTION: MyRegisterClass()\n" +
                "//\n" +
                "//  PURPOSE: Registers the window class.\n" +
                "//\n" +
                "//  COMMENTS:\n" +
                "//\n" +
                "//    This function and its usage are only necessary if you want this code\n" +
                "//    to be compatible with Win32 systems prior to the 'RegisterClassEx'\n" +
                "//    function that was added to Windows 95. It is important to call this function\n" +
                "//    so that the application will get 'well formed' small icons associated\n" +
                "//    with it.\n" +
                "//\n" +
                "ATOM MyRegisterClass(HINSTANCE hInstance)\n" +
                "{\n" +
                "\tWNDCLASSEX wcex;\n" +
                "\n" +
                "\twcex.cbSize = sizeof(WNDCLASSEX);\n" +
                "\n" +
                "  wcex.style          = CS_HREDRAW | CS_VREDRAW;\n" +
                "  wcex.lpfnWndProc    = WndProc;\n" +
                "  wcex.cbClsExtra     = 0;\n" +
                "  wcex.cbWndExtra     = 0;\n" +
                "  wcex.hInstance      = hInstance;\n" +
                "  wcex.hIcon          = LoadIcon(0, (LPCTSTR)IDI_APPLICATION); //\twcex.hIcon\t\t\t= LoadIcon(hInstance, MAKEINTRESOURCE(IDI_MAIN));\n" +
                "  wcex.hCursor        = LoadCursor(NULL, IDC_ARROW); //\twcex.hCursor\t\t= LoadCursor(NULL, IDC_ARROW);\n" +
                "  wcex.hbrBackground  = CreateHatchBrush(HS_CROSS, RGB(0, 255, 0)); // (HBRUSH)(COLOR_WINDOW+1);\n" +
                "  wcex.lpszMenuName   = NULL; // MAKEINTRESOURCE(IDR_MENU);\n" +
                "  wcex.lpszClassName  = szWindowClass;\n" +
                "  wcex.hIconSm        = LoadIcon(wcex.hInstance, MAKEINTRESOURCE(IDI_SMALL));\n" +
                "\n" +
                "\tif ( !RegisterClassEx(&wcex) )\n" +
                "\t\treturn FALSE;\n";
            stS += "\n\treturn TRUE;\n}\n";
            return stS;
        }
        string InitInstanceFC()
        {
            // Emits InitInstance. The DIALOG entry of listCreateWindow begins with its own handle
            // assignment, so prefixing it gives a chain such as g_hwndMain = hWnd = g_hIdd_dialog1
            // = CreateWindowEx(...). The NULL check inside that entry makes the emitted
            // InitInstance return FALSE when creation fails.
            stS =
                "//\n" +
                "//   FUNCTION: InitInstance(HINSTANCE, int)\n" +
                "//\n" +
                "//   PURPOSE: Saves instance handle and creates main window\n" +
                "//\n" +
                "//   COMMENTS:\n" +
                "//\n" +
                "//        In this function, we save the instance handle in a global variable and\n" +
                "//        create and display the main program window.\n" +
                "//\n" +
                "BOOL InitInstance(HINSTANCE hInstance, int nCmdShow)\n" +
                "{\n" +
                "   HWND hWnd;\n" +
                "\n" +
                "   g_hInstance = hInstance; // Store instance handle in our global variable\n" +
                "\n";
            foreach(KeyValuePair<string, string> xx in listCreateWindow)
            {
                if(xx.Key.Contains("DIALOG"))
                {
                    stS += "g_hwndMain = hWnd = " + xx.Value;
                    stS += "\n";
                    // From here on stIDD_dialogu holds the PrvniVelke form, such as Idd_dialog1,
                    // until the next winapiSource call sets it again.
                    stIDD_dialogu = PrvniVelke(stIDD_dialogu);
                    stS +=
                        "   ShowWindow(hWnd, nCmdShow);\n" +
                        "   UpdateWindow(hWnd);\n" +
                        "\n" +
                        "   return TRUE;\n" +
                        "}\n";
                }
            }
            return stS;
        }
        string MainFC()
        {
            // Emits _tWinMain in this order: string loading, common-control and rich-edit setup,
            // class registration, InitInstance, the optional accelerator table and the message
            // loop.
            stS =
                "int APIENTRY _tWinMain(HINSTANCE hInstance,\n" +
                "                     HINSTANCE hPrevInstance,\n" +
                "                     LPTSTR    lpCmdLine,\n" +
                "                     int       nCmdShow)\n" +
                "{\n" +
                "\tUNREFERENCED_PARAMETER(hPrevInstance);\n" +
                "\tUNREFERENCED_PARAMETER(lpCmdLine);\n" +
                "\n" +
                "\tMSG msg;\n" +
                "\tHACCEL hAccelTable = NULL;\n" +
                "";

            if(listIDfromSTRINGTABLEpair.Count > 0)
                stS += "// Initialize global strings\n";
            // vypise nacteni ID textu ze stringu table
            foreach(KeyValuePair<string, string> ssStr in listIDfromSTRINGTABLEpair)
            {  // vysledny retezec bude jako  LoadString(hInstance, DI1, szTitle1, MAX_LOADSTRING);\n";
                // Value is the original identifier and Key the PrvniVelke name. This gives, for
                // example, LoadString(hInstance, IDS_APP_TITLE, szApp_title, MAX_LOADSTRING),
                // which matches the buffer that ZacatekFC declared from the same pair.
                stS += "    LoadString(hInstance, " + ssStr.Value + ", sz" + ssStr.Key + ", MAX_LOADSTRING);\n";
            }

            // Common controls are initialized with ICC_WIN95_CLASSES and a rich edit library is
            // loaded before InitInstance creates any window. Riched20.dll is tried first and
            // Riched32.dll only if that fails, and failing both ends the program.
            stS +=
                "// INITCOMMONCONTROLSEX\n" +
                "INITCOMMONCONTROLSEX icc;\n" +
                "icc.dwSize = sizeof(INITCOMMONCONTROLSEX);\n" +
                "icc.dwICC = ICC_WIN95_CLASSES;\n" +
                "if ( !InitCommonControlsEx(&icc) )\n" +
                "  return FALSE;\n" +
                "\n" +
                "\tif ( !LoadLibrary(L\"Riched20.dll\") )\n" +
                "\t\tif (!LoadLibrary(L\"Riched32.dll\") )\n" +
                "\t\t{\n" +
                "\t\t\tMessageBox(NULL, _T(\"Error aktivation of RichEdit\"), \n" +
                "\t\t\t\t_T(\"Error in _tWinMain\"),\tMB_ICONERROR);\n" +
                "\t\t\treturn FALSE;\n" +
                "\t\t}\n" +
                "\tMyRegisterClass(hInstance);\n" +
                "\n" +
                "\t// Perform application initialization:\n" +
                "\tif (!InitInstance (hInstance, nCmdShow))\n" +
                "\t{\n" +
                "\t\treturn FALSE;\n" +
                "\t}\n" +
                "\n";
            // The loop passes each message to TranslateAccelerator first; with no table loaded
            // hAccelTable stays NULL and every message is dispatched.
            if(szACCELERATORS.Length > 0)
                stS +=
                     "hAccelTable = LoadAccelerators(hInstance, MAKEINTRESOURCE(" + szACCELERATORS + "));\n";
            stS +=
                "\n" +
                "\t// Main message loop:\n" +
                "\twhile (GetMessage(&msg, NULL, 0, 0))\n" +
                "\t{\n" +
                "\t\tif (!TranslateAccelerator(msg.hwnd, hAccelTable, &msg))\n" +
                "\t\t{\n" +
                "\t\t\tTranslateMessage(&msg);\n" +
                "\t\t\tDispatchMessage(&msg);\n" +
                "\t\t}\n" +
                "\t}\n" +
                "\n" +
                "\treturn (int) msg.wParam;\n" +
                "}\n";
            return stS;
        }
        void VyhledejIDzBlokuToolbar(int nNew, int nStart, string stRow, string stAllID)
        {
            // Walks the block one line at a time. stRow runs from the previous line break, or from
            // the block start, up to the next break, so every row after the first begins with
            // '\n'. The text after the last break is not examined; because the block ends just
            // before END, that is only what precedes END on its line.
            while(nNew != -1)
            {   // ulozi vse do stRow
                stRow = stAllID.Substring(nStart, nNew - nStart);
                // hleda wordy iden..
                if(stRow.Contains("SEPARATOR"))
                {
                    addIDfrom = new KeyValuePair<string, string>("TBSTYLE_SEP", "0");
                    listIDfromTOOLBARpair.Add(addIDfrom);
                }
                if(stRow.Contains("BUTTON"))
                {
                    // The scan skips the six letters of BUTTON, then spaces and tabs, and copies
                    // letters, digits and underscores. "    BUTTON      ID_FILE_NEW" yields
                    // ID_FILE_NEW. The row must hold an identifier after BUTTON.
                    string stR1 = "";
                    // ID
                    // nalezne pozici v stRow od ID
                    int nID = stRow.IndexOf("BUTTON");
                    // aby zacal za ID
                    nID += 6;
                    // hleda pozici za nezkumanym slovem
                    while(stRow[nID] == ' ' || stRow[nID] == '\t')
                    {
                        nID++;
                    }
                    // hleda konec ID
                    while(( ( char.IsLetter(stRow[nID]) || char.IsNumber(stRow[nID]) ) || stRow[nID] == '_') )
                    {   // jedna se o pismeno nebo cislice
                        // jedna se o podtrzitko
                        stR1 += stRow[nID];
                        // At the last character of the row the index is not advanced and the loop
                        // ends, so an identifier that ends the row is still copied whole.
                        if(nID < stRow.Length - 1)
                            nID++;
                        else
                        {
                            break;
                        }
                    }
                    addIDfrom = new KeyValuePair<string, string>("TBSTYLE_BUTTON", stR1);
                    listIDfromTOOLBARpair.Add(addIDfrom);
                }
                // uloz minulou pozici enteru
                nStart = nNew;
                // When the previous break is the last character of the block, -1 ends the walk
                // without another search.
                nNew = ( nNew + 1 < stAllID.Length ? stAllID.IndexOf("\n", nNew + 1) : -1 );
            }
        }
        void VyhledejIDzBlokuSTRINGTABLE(int nNew, int nStart, string stRow, string stAllID)
        {
            // This method uses the same line walk as VyhledejIDzBlokuToolbar. A row counts only
            // when it holds " ID", a space directly before the identifier. A row indented only by
            // a tab begins with "\n\t" and is passed over.
            while(nNew != -1)
            {   // ulozi vse do stRow
                stRow = stAllID.Substring(nStart, nNew - nStart);
                // hleda wordy identifikatoru
                if(stRow.Contains(" ID"))
                {   // ID
                    // nID first points at the space; the skip loop moves it onto the I, and the
                    // copy loop reads the identifier. A row "    IDS_APP_TITLE   "My App"" gives
                    // IDS_APP_TITLE and the pair (App_title, IDS_APP_TITLE).
                    string stR1 = "";
                    // najde pozici v retezci
                    int nID = stRow.IndexOf(" ID");
                    // jde na ni
                    while(stRow[nID] == ' ' || stRow[nID] == '\t')
                    {
                        nID++;
                    }
                    // a hleda pozici "slova" za " ID"
                    while(( ( char.IsLetter(stRow[nID]) || char.IsNumber(stRow[nID]) ) || stRow[nID] == '_') )
                    {   // jedna se o pismeno nebo cislice
                        // jedna se o podtrzitko
                        stR1 += stRow[nID];
                        if(nID < stRow.Length - 1)
                            nID++;
                        else
                        {
                            break;
                        }
                    }
                    // prevede KEY na IDM_STATUS
                    string stKey = PrvniVelke(stR1);
                    // do listu uloz ... 
                    addIDfrom = new KeyValuePair<string, string>(stKey, stR1);
                    // uloz do listu DI1, IDS_Title
                    // pro nacitani liteeralu z resource
                    listIDfromSTRINGTABLEpair.Add(addIDfrom);
                }
                // uloz i nasi minulou pozici enteru
                nStart = nNew;
                // najde dalsi enter
                nNew = ( nNew + 1 < stAllID.Length ? stAllID.IndexOf("\n", nNew + 1) : -1 );
            }
        }
        void VyhledejIDzBlokuACCELERATORS(int nNew, int nStart, string stRow, string stAllID)
        {
            // Each row gives the first identifier that follows a space, such as ID_FILE_NEW from
            // "N", ID_FILE_NEW, VIRTKEY, CONTROL. It is stored with its PrvniVelke form in
            // listIDfromACCELERATORSpair. Rows without " ID", such as BEGIN, are passed over.
            while(nNew != -1)
            {   // ulozi vse do stRow
                stRow = stAllID.Substring(nStart, nNew - nStart);
                // hleda wordy iden..
                if(stRow.Contains(" ID"))
                {   // ID
                    string stR1 = "";
                    // najde pozici v retezci
                    int nID = stRow.IndexOf(" ID");
                    // jde na ni
                    while(stRow[nID] == ' ' || stRow[nID] == '\t')
                    {
                        nID++;
                    }
                    // a hleda pozici "slova" za " ID"
                    while(( ( char.IsLetter(stRow[nID]) || char.IsNumber(stRow[nID]) ) || stRow[nID] == '_') )
                    {   // jedna se o pismeno nebo cislice
                        // jedna se o podtrzitko
                        stR1 += stRow[nID];
                        if(nID < stRow.Length - 1)
                            nID++;
                        else
                        {
                            break;
                        }
                    }
                    // prevede KEY na IDM_STATUS
                    string stKey = PrvniVelke(stR1);
                    // do listu uloz ... 
                    addIDfrom = new KeyValuePair<string, string>(stKey, stR1);
                    listIDfromACCELERATORSpair.Add(addIDfrom);
                }
                // uloz minulou pozici enteru
                nStart = nNew;
                // vyhledej a uloz pozic enteru
                nNew = ( nNew + 1 < stAllID.Length ? stAllID.IndexOf("\n", nNew + 1) : -1 );
            }
        }
        void VyhledejIDzBlokuDialog(int nNew, int nStart, string stRow, string stAllID)
        {
            // The nNew passed in is replaced by the first BEGIN of the block. The header is
            // everything from the DIALOG keyword up to that BEGIN, and the row walk takes the
            // whole header as its first row before moving on line by line.
            string sName = "";
            string strWholeWindow = "";
            bool bFirstDialog = false;// zda jde o dialog a pripadna cast pro set au
                                      // find "BEGIN"
            nNew = stAllID.IndexOf("BEGIN");
            if(nNew == -1)
            {
                richWinapi.SelectionStart = richWinapi.Text.Length;
                richWinapi.SelectionColor = Color.Red;
                richWinapi.SelectedText = "\nError: Dialog code without BEGIN";
            }
            else
            {   // find dialog name
                // Caption, menu name and menu items are read from the header before any control
                // row, so listIDM is already filled when WndProcFC runs.
                stRow = stAllID.Substring(nStart, nNew - nStart);
                stCaptionDialog = GetNameFC(stRow);
                // get menu name
                stMenu = GetMenuNameFC(stRow);
                // extract one menu  produce listIDM
                GetMenuItemsFC(stMenu);
                // do
                while(nNew != -1)
                {
                    // On the first pass nStart is 0 and stRow is the header again. Later passes
                    // take one line each, as in the other scanners.
                    stRow = stAllID.Substring(nStart, nNew - nStart);
                    // spoji vsechny podminky bez IDOK a IDCANCEL dohromady
                    string stID = "";// id
                                     // bude hledat co je identifikatorem = "id prvni pismeno male a zacina identifikator velkym na  zaver _
                    string regExprN = @"ID\w+";
                    // vyhleda vsechny slova zacinajci na ID = identifikator
                    MatchCollection matchList = Regex.Matches(stRow, regExprN, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
                    // After the header, a row without any ID word, such as BEGIN, adds nothing.
                    // The header itself is processed even without a match, because bFirstDialog is
                    // still false on the first pass.
                    if(matchList.Count == 0 && bFirstDialog)
                    {
                        // neni radek s nactenym slovem
                        // pro prvni dialog nema radek s ID 
                    }
                    else
                    {
                        // The pattern is case-insensitive and can start inside a longer word; only
                        // the first match becomes the row's identifier.
                        foreach(Match m in matchList)
                        {
                            // je vhodne by kontrolovat vhodny identifikator
                            stID += m.ToString();
                            break;
                        }
                        // pro prvni case nemusi obsahovat slovo dialog
                        if(!bFirstDialog)
                        {
                            // The header's identifier is replaced by the name ZiskejNazev found
                            // before the DIALOG keyword, such as IDD_DIALOG1. The checks below use
                            // that name to mark this entry as the main window.
                            stID = stIDD_dialogu;
                            bFirstDialog = true;
                        }
                        stID = stID.Replace("\"", ""); // Delete "
                        // listIDC keeps the raw identifier for the WM_COMMAND cases. The handle
                        // name comes next: IDC_ is removed, the first character kept and the rest
                        // lowercased. IDOK gives g_hIdok, and IDC_SPINFOREDIT1 gives
                        // g_hSpinforedit1, whose Spinforedit form also goes into
                        // listIDC_SPINforEDIT.
                        listIDC.Add(stID); // stID obsahuje identifikator
                                           // prevede identifikator
                        stID = stID.Replace("IDC_", "");
                        // rer nacita jen za prvním pismenem IDC_xxxx
                        string stR = stID.Remove(0, 1);
                        // esternne prevadi na stID = idC_xxx
                        stID = stID[0] + stR.ToLower();
                        // uloz do listIDC_SPINforEDIT = za mala
                        if(stID.Contains("Spinforedit"))
                            listIDC_SPINforEDIT.Add(stID);
                        // uloz do listIDC_EDITforSPIN = za velka
                        if(stID.Contains("Editforspin"))
                            listIDC_EDITforSPIN.Add(stID);
                        // ID prevede na g_h v ID a na zacatek prida g_h
                        stID = "g_h" + stID;
                        // pridej na zacatek .. g_hIDC..
                        listOfHWND.Add(stID);
                        // teprve ted provede retezec vstroj  create IDC    
                        // priradi symbolicke jmeno na stID   
                        // if dialog   
                        // add "="
                        if(stID.ToLower().Contains("idd_"))
                        {
                            // The main window gets a resizable edge only when the dialog header
                            // names WS_EX_WINDOWEDGE; in every other case it gets a modal frame.
                            // The caption from GetNameFC becomes its title.
                            if(stRow.Contains("WS_EX_WINDOWEDGE"))
                                strWholeWindow +=
                                stID + " = CreateWindowEx(WS_EX_WINDOWEDGE, // WS_EX_DLGMODALFRAME - no resizing window\n" +
                                "                   szWindowClass, _T(\"" + stCaptionDialog + "\"), \n";
                            else
                                strWholeWindow +=
                                stID + " = CreateWindowEx(WS_EX_DLGMODALFRAME, // WS_EX_WINDOWEDGE  - resizing window\n" +
                                "                   szWindowClass, _T(\"" + stCaptionDialog + "\"), \n";
                        }
                        else if(stRow.Contains("WC_LISTVIEW"))
                        {
                            strWholeWindow +=
                                  "\n\n" + stID + " = CreateWindowEx(0,\n" +
                                  "                   WC_LISTVIEW, 0, \n";
                        }
                        else if(stRow.Contains("WC_TREEVIEW"))
                        {
                            strWholeWindow +=
                                  "\n\n" + stID + " = CreateWindowEx(0,\n" +
                                  "                   WC_TREEVIEW\t, 0, \n";
                        }
                        else if(stRow.Contains("WC_TABCONTROL"))
                        {
                            strWholeWindow +=
                                  "\n\n" + stID + " = CreateWindowEx(0,\n" +
                                  "                   WC_TABCONTROL\t, 0, \n";
                        }
                        else if(stRow.Contains("ANIMATE_CLASS"))
                        {
                            strWholeWindow +=
                                  "\n\n" + stID + " = CreateWindowEx(0,\n" +
                                  "                   ANIMATE_CLASS\t, 0, \n";
                        }
                        else if(stRow.Contains("RICHEDIT_CLASS"))
                        {
                            strWholeWindow +=
                                  "\n\n" + stID + " = CreateWindowEx(0,\n" +
                                  "                   _T(\"RichEdit20A\")\t,  _T(\"RichEdit20A\"), \n";
                        }
                        else if(stRow.Contains("SCROLLBAR"))
                        {
                            strWholeWindow +=
                                  "\n\n" + stID + " = CreateWindowEx(0,\n" +
                                  "                   _T(\"SCROLLBAR\")\t, 0, \n";
                        }
                        else if(stRow.Contains("WC_STATIC"))
                        {
                            strWholeWindow +=
                                  "\n\n" + stID + " = CreateWindowEx(0,\n" +
                                  "                   _T(\"STATIC\")\t, 0, \n";
                        }
                        else
                        {
                            // find class 
                            strWholeWindow += "\n\n" + stID + " = CreateWindowEx(0,\n                   TEXT(\"";
                            // The first keyword found in this order sets the class. AUTOCHECKBOX
                            // rows match CHECKBOX, and DEFPUSHBUTTON or AUTORADIOBUTTON rows match
                            // BUTTON. A row that matches no keyword leaves the class string empty.
                            if(stRow.Contains("BUTTON "))
                            {
                                strWholeWindow += "BUTTON";
                            }
                            else if(stRow.Contains("CHECKBOX "))
                            {
                                strWholeWindow += "BUTTON";
                            }
                            else if(stRow.Contains("COMBOBOX "))
                            {
                                strWholeWindow += "COMBOBOX";
                            }
                            else if(stRow.Contains("LISTBOX "))
                            {
                                strWholeWindow += "LISTBOX";
                            }
                            else if(stRow.Contains("EDITTEXT "))
                            {
                                strWholeWindow += "EDIT";
                            }
                            else if(stRow.Contains("GROUPBOX "))
                            {
                                strWholeWindow += "BUTTON";
                            }
                            else if(stRow.Contains("LTEXT "))
                            {
                                strWholeWindow += "STATIC";
                            }
                            else if(stRow.Contains("WC_LISTVIEW"))
                            {
                                strWholeWindow += "WC_LISTVIEW";
                            }
                            else if(stRow.Contains("TRACKBAR_CLASS"))
                            {
                                strWholeWindow += "msctls_trackbar32";
                            }
                            else if(stRow.Contains("UPDOWN_CLASS"))
                            {
                                strWholeWindow += "msctls_updown32";
                            }
                            else if(stRow.Contains("PROGRESS_CLASS"))
                            {
                                strWholeWindow += "msctls_progress32";
                            }
                            else if(stRow.Contains("HOTKEY_CLASS"))
                            {
                                strWholeWindow += "msctls_hotkey32";
                            }
                            else if(stRow.Contains("WC_TREEVIEW"))
                            {
                                strWholeWindow += "SysTreeView32";
                            }
                            else if(stRow.Contains("WC_TABCONTROL"))
                            {
                                strWholeWindow += "SysTabControl32";
                            }
                            else if(stRow.Contains("ANIMATE_CLASS"))
                            {
                                strWholeWindow += "SysAnimate32";
                            }
                            else if(stRow.Contains("RICHEDIT_CLASS"))
                            {
                                strWholeWindow += "RichEdit20A";
                            }
                            else if(stRow.Contains("DATETIMEPICK_CLASS"))
                            {
                                strWholeWindow += "SysDateTimePick32";
                            }
                            else if(stRow.Contains("MONTHCAL_CLASS"))
                            {
                                strWholeWindow += "SysMonthCal32";
                            }
                            else if(stRow.Contains("WC_IPADDRESS"))
                            {
                                strWholeWindow += "SysIPAddress32";
                            }
                            // find label - bude i prazdny napr pro button
                            strWholeWindow += "\"),\n                   TEXT(";
                            // The greedy quoted match spans from the first quote to the last quote
                            // on the row. For CONTROL "",IDC_SLIDER1,"msctls_trackbar32",... it
                            // takes in the class name, which holds msctls, so an empty label is
                            // written. For PUSHBUTTON "OK",IDOK,... the label is "OK", and a row
                            // with no quotes gets an empty label.
                            regExprN = @"[\""].*[\""]";
                            // vyhleda text v uvozovkach
                            matchList = Regex.Matches(stRow, regExprN, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
                            if(matchList.Count == 0)
                            {
                                strWholeWindow += "\"\"";
                            }
                            else
                            {
                                foreach(Match m in matchList)
                                {
                                    // cast textu ulozi do l
                                    if(m.Length > 0)
                                        if(m.ToString().Contains("msctls"))
                                            strWholeWindow += "\"\"";
                                        else
                                            strWholeWindow += m.ToString(); // Label
                                    else
                                        strWholeWindow += "\"NONE \"";
                                    break;
                                }
                            }
                            strWholeWindow += "),\n";
                        }
                        if(stID.ToLower().Contains("idd_"))
                        {
                            strWholeWindow += "       WS_OVERLAPPEDWINDOW | WS_VISIBLE |";
                        }
                        else
                        {
                            // Check and radio styles depend on the handle name and the group-box
                            // style on the row keyword. LVS_REPORT is added when the row names the
                            // SysListView32 class.
                            if( !stID.ToLower().Contains("idd_")) // pro sipky muze byt jak full tak i check
                            {
                                strWholeWindow += "       WS_VISIBLE | WS_CHILD |";
                            }
                            if(stID.ToLower().Contains("check"))
                                strWholeWindow += " BS_AUTOCHECKBOX |";
                            if(stID.ToLower().Contains("radio"))
                                strWholeWindow += " BS_AUTORADIOBUTTON |";
                            if(stRow.Contains("GROUPBOX"))
                                strWholeWindow += " BS_GROUPBOX |";
                            if(stRow.Contains("SysListView32"))
                                strWholeWindow += " LVS_REPORT |";
                        }
                        // provede regular expresion
                        regExprN = @"WS_\w+|DTS_\w+|TBS_\w+|BS_\w+|TCS_\w+|TVS_\w+|SS_\w+|CBS_\w+|ES_\w+|LBS_\w+|UDS_\w+|SBS_\w+|LVS_\w+|MCS_\w+";
                        // hleda maska dat do stRow (ktery je pro jeden control)
                        matchList = Regex.Matches(stRow, regExprN, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
                        // Every style word on the row is appended followed by " | ". SS_CLASS is
                        // left out because the SS_ alternative also matches inside PROGRESS_CLASS.
                        foreach(Match m in matchList)
                        {
                            if( !m.ToString().Contains("SS_CLASS"))
                                strWholeWindow += m.ToString() + " | "; // delete last ,\n
                        }
                        // smaze posledni |
                        int nL = strWholeWindow.LastIndexOf('|');
                        string stNn = "";
                        if(nL != -1)
                            strWholeWindow = strWholeWindow.Remove(nL, 1);
                        // nove se prida i prepocet cisel z Dialog
                        strWholeWindow += ",\n";
                        // uprava cisel musi byt pro ruzne stRow, nelze to nacitat ze stAllID na zacatku
                        if(stID.ToLower().Contains(stIDD_dialogu.ToLower()))
                            strWholeWindow = CislaFC(stRow, strWholeWindow, stID);
                        else
                            strWholeWindow = CislaFC(stRow, strWholeWindow, stID);
                        // Matching the handle name against the dialog name picks the parent.
                        // g_hidd_dialog1 contains idd_dialog1, so the main window gets NULL, while
                        // each control becomes a child of hWnd, the window that the emitted
                        // WM_CREATE receives.
                        if(stID.ToLower().Contains(stIDD_dialogu.ToLower()))
                            strWholeWindow += "\n                   NULL,\n";
                        else
                            strWholeWindow += "\n                   hWnd,\n";
                        strWholeWindow += "                   (HMENU)";
                        // hleda co je identifikatorem ID = IDC u controlu
                        // stRow obsahuje strWholeWindow, co je jen u zvoleneho controlu
                        regExprN = @"ID\w+";
                        // vyhleda vsechny slova zacinajci na ID 
                        MatchCollection matchList1 = Regex.Matches(stRow, regExprN, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
                        // For the main window, the first ID word of the header names its menu,
                        // giving LoadMenu(g_hInstance, MAKEINTRESOURCE(IDR_MENU1)); a header with
                        // no such word gives NULL. For a control, the first ID word is its child
                        // ID and is kept in stNn for the extra WM_CREATE pieces.
                        if(stID.ToLower().Contains(stIDD_dialogu.ToLower()) && matchList1.Count == 0)
                        {
                            strWholeWindow += "NULL,\n";
                        }
                        // stNn pro strom IDD_DIALOG1
                        stNn = "";
                        foreach(Match m in matchList1)
                        {
                            if(stID.ToLower().Contains(stIDD_dialogu.ToLower()))
                                strWholeWindow += "LoadMenu(g_hInstance, MAKEINTRESOURCE(" + m.ToString() + ")),\n"; // Label
                            else
                            {
                                strWholeWindow += m.ToString() + ",\n"; // Label
                                stNn = m.ToString(); // promena pro WndProc TOOLBAR
                            }
                            // definuje konec radku
                            break;
                        }
                        // graficka finta do kodu pro nove okno
                        strWholeWindow +=
                            "                   g_hInstance,\n" +
                            "                   NULL);\n" +
                            // zvalidovat vzniky spravneho okna
                            "               if (" + stID + " == NULL){\n" +
                            "       MessageBox(0, _T(\"Error on create " + stID + "\"),_T(\"Error\"), MB_ICONERROR);\n" +
                            "                   return FALSE;\n" +
                            "                         }";
                        // doplneni slozitejsiho vytvoreni okna na zaklade jine metody
                        if(stNn.Length > 0)
                            strWholeWindow += CreateWindowPridejZaFC(strWholeWindow, stNn, stRow);
                        // ulozi do listu identifikator asi IDD_DIALOG1
                        if(stID.ToLower().Contains(stIDD_dialogu.ToLower()))
                            addIDfrom = new KeyValuePair<string, string>("DIALOG", strWholeWindow);
                        else
                        {   // bacha mysleno je na prvni mezeru za "DIALOGEX   "
                            // The key is the first whitespace-bounded word of the row, such as "
                            // PUSHBUTTON " with its spaces. It only has to avoid DIALOG, which is
                            // how WndProcFC tells controls from the main window. sName is declared
                            // outside the loop, so a row without such a word reuses the previous
                            // key.
                            regExprN = @"\s\w+\s";
                            // vyhleda  prvni slova zacinajci na DIALOG
                            MatchCollection mDialog = Regex.Matches(stRow, regExprN, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
                            foreach(Match m in mDialog)
                            {
                                // cast textu ulozi do kz
                                sName = m.ToString(); // Label
                                                      // definuje konec radku
                                break;
                            }
                            addIDfrom = new KeyValuePair<string, string>(sName, strWholeWindow);
                        }
                        // uloz (dialogEX   IDD_DIALOGEX1    , retezec vytvoreni = strWholeWindow
                        listCreateWindow.Add(addIDfrom);
                        // Cleared so that the next row starts its own text.
                        strWholeWindow = "";
                    }
                    // uloz minulou pozici enteru
                    nStart = nNew;
                    // vyhledej dalsi enter
                    nNew = ( nNew + 1 < stAllID.Length ? stAllID.IndexOf("\n", nNew + 1) : -1 );
                }
            }
        }
        string ZiskejNazev(string stDIALOG) // jako  void VyhledejIDzBloku(int nNew, int nStart, string stRow, string stAllID)
        {
            // Finds the first occurrence of stDIALOG in the resource text and returns the word
            // before it on that line. It also hands the text from the keyword to the block's END
            // to the matching scanner. With "IDD_DIALOG1 DIALOGEX 0, 0, 309, 177" and " DIALOG" it
            // returns IDD_DIALOG1; a STRINGTABLE line with nothing before the keyword returns an
            // empty string. The spaces in " DIALOG" and " TOOLBAR " keep the search from stopping
            // inside IDD_DIALOG1 or IDR_TOOLBAR1, where an underscore precedes the word.
            string stAllIDBegin = "";
            string stAllID = "";
            string sName = "";
            int nDEnd = 0;
            // jen nacte att dialog
            int nDialog = stRes.IndexOf(stDIALOG);
            //  not encontered   
            if(nDialog == -1)
            {
                // A missing dialog is reported as a red error and any other missing block as a
                // blue warning. Both return an empty name, which leaves stToolbarGl or
                // szACCELERATORS empty and so turns off their output.
                if(stDIALOG.Contains("DIALOG"))
                {
                    richWinapi.SelectionStart = richWinapi.Text.Length;
                    richWinapi.SelectionColor = Color.Red;
                    richWinapi.SelectedText = "\nError: Resource code without DIALOG or DIALOGEX";
                    return stAllIDBegin = "";
                }
                else
                {
                    richWinapi.SelectionStart = richWinapi.Text.Length;
                    richWinapi.SelectionColor = Color.Blue;
                    richWinapi.SelectedText = "\nVarning: Resource code without " + stDIALOG;
                    return stAllIDBegin = "";
                }
            }
            else
            {
                // find name IDD_DLG
                sName = stRes.Substring(0, nDialog);
                // tmp is the last line break before the keyword. The name is the text between that
                // break and the keyword, with line breaks and spaces removed.
                int tmp = sName.LastIndexOf('\n');
                if(tmp != -1)
                    sName = sName.Substring(tmp, nDialog - tmp);
                else
                    sName = sName.Substring(0, nDialog);
                sName = sName.Replace("\n", ""); // smaze sipky
                sName = sName.Replace(" ", ""); // smaze mezery
                // This is set here before the block is scanned, because VyhledejIDzBlokuDialog
                // uses it as the identifier of the first row it meets; other blocks keep it.
                if(stDIALOG.Contains("DIALOG"))
                    stIDD_dialogu = sName;
                // zde od do BEGIN '\n' - zkodrolovat jestli existuje BEGIN
                if(nDialog != -1)
                {
                    stAllIDBegin = stRes.Substring(0, nDialog); // for get name from \n try catch
                                                                // stAllID - ziskej pozici "END" 
                    nDEnd = stRes.IndexOf("END\n", nDialog);
                    // The block ends at the first END\n after the keyword, or at the first END
                    // when there is none, as with \r\n line ends. The block text stops just before
                    // END.
                    if(nDEnd == -1)
                    {
                        nDEnd = stRes.IndexOf("END", nDialog);
                    }
                    if(nDEnd != -1)
                    {
                        stAllID = stRes.Substring(nDialog, nDEnd - nDialog);
                        // zjisti dalsi pozici '\n'
                        // inialuj podpromenne, z nDialog a nDEnd hleda podstring strR
                        int nDialogx = 0; // start is 0
                        // nNew is the first line break of the block, so each scanner's first row
                        // runs from position 0 up to it.
                        int nNew = stAllID.IndexOf("\n");
                        string strR = ""; // string between '\n'
                                          // funkce hledajici identifikatory
                        if(stDIALOG.Contains("DIALOG"))
                            VyhledejIDzBlokuDialog(nNew, nDialogx, strR, stAllID);
                        // Each scanner is chosen by a Contains test on the keyword, so " DIALOG"
                        // reaches only VyhledejIDzBlokuDialog and " TOOLBAR " only the toolbar
                        // scanner.
                        if(stDIALOG.Contains("TOOLBAR"))
                            VyhledejIDzBlokuToolbar(nNew, nDialogx, strR, stAllID);
                        if(stDIALOG.Contains("STRINGTABLE"))
                            VyhledejIDzBlokuSTRINGTABLE(nNew, nDialogx, strR, stAllID);
                        if(stDIALOG.Contains("ACCELERATORS"))
                            VyhledejIDzBlokuACCELERATORS(nNew, nDialogx, strR, stAllID);
                    }
                    // END not encountered   
                    else
                    {
                        richWinapi.SelectionStart = richWinapi.Text.Length;
                        richWinapi.SelectionColor = Color.Red;
                        richWinapi.SelectedText = "\nError: " + stDIALOG + " without END";
                    }
                }
                // Repeats the cut done for sName: it keeps only the text after the last newline
                // before the keyword, so the returned name is the same as sName.
                tmp = stAllIDBegin.LastIndexOf('\n');
                if(tmp != -1)
                    stAllIDBegin = stAllIDBegin.Substring(tmp, nDialog - tmp);
                stAllIDBegin = stAllIDBegin.Replace("\n", ""); // smaze sipky
                stAllIDBegin = stAllIDBegin.Replace(" ", ""); // smaze mezery
                return stAllIDBegin;
            }
        }
        List<string> RemoveDuplicits(List<string> listD)
        {
            // Sorts listD in place with the default comparer and copies each value that differs
            // from the one before it, so ["b", "a", "b"] gives ["a", "b"]. The result is in sorted
            // order, not insertion order. sD starts empty, so empty strings are never copied.
            List<string> listNoDuplicits = new List<string>();
            listD.Sort();
            string sD = "";
            foreach(var s in listD)
            {
                if(sD != s)// prvni by mel byt jiny vsechny dalsi stejne > tisknou
                    listNoDuplicits.Add(s);
                sD = s;
            }
            return listNoDuplicits;
        }
        string CislaFC(string stRow, string stValueF, string stHwnd)
        {
            // Appends the position and size of one row to stValueF, scaled from the resource's
            // numbers. Only the first run of four comma-separated numbers is used. Each number is
            // scaled, truncated to an int and written with a comma after it, following four tabs.
            List<double> numberList = new List<double>();
            string regExprN = "";
            // gdialogu is the dialog name without its first character, compared in lower case,
            // because handle names keep only that first character upper-case. IDD_DIALOG1 gives
            // dd_dialog1, which is found in g_hIdd_dialog1 and in no control's handle.
            string gdialogu = "";
            // 10 ,11 ,145 ,73) - pro dialog
            if(stIDD_dialogu.Length > 1)
                gdialogu = stIDD_dialogu.Remove(0, 1);// je-li stIDD_dialogu = g_hIDD_DIALOG1 
                                                      // vsechny radky jsou cislovany na jinych pozicich
                                                      // není možné uložit na začátek zpracování bloku, lze jedině ze stejného bloku
            // The dialog header may have a space after each comma: "DIALOGEX 0, 0, 309, 177".
            if(stHwnd.Contains(gdialogu.ToLower()) && gdialogu.Length > 0)
                regExprN = "[0-9]*, *[0-9]*, *[0-9]*, *[0-9]*"; // 218 ,20 ,210, 30 - pro cislo
            else if(stRow.Contains("PROGRESS_CLASS") || stRow.Contains("WC_TABCONTROL"))
            {
                // stRow never contains its closing line break, so one is appended to let the
                // pattern anchor the four numbers at the end of the row.
                regExprN = ",[0-9]*,[0-9]*,[0-9]*,[0-9]*\\n";
                stRow += "\n";
            }
            else
                regExprN = ",[0-9]*,[0-9]*,[0-9]*,[0-9]*"; // 218 ,20 ,210, 30 - pro cislo
                                                           // hleda maska dat do stRow (ktery je pro jeden control)
            MatchCollection matchList = Regex.Matches(stRow, regExprN, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
            string s1;
            string s2;
            foreach(Match m in matchList)
            {   // 218 ,20 ,210, 30 - nalezne
                s1 = "";
                // The header pattern allows spaces after commas and has no leading comma, so its
                // numbers are read with [0-9]*, whose empty matches are skipped below. Control
                // numbers are read in the form ",198" and stripped of the comma.
                if(stHwnd.Contains(gdialogu.ToLower()))
                    s1 = "[0-9]*"; // 218 ,20 ,210, 30 - pro cislo
                else
                    s1 = ",[0-9]*"; // ,20 
                MatchCollection matchList1 = Regex.Matches(m.ToString(), s1, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
                foreach(Match m1 in matchList1)
                {   // ,20  - nalezne
                    s2 = m1.ToString();
                    // vynecht prazdnou mezeru ' '
                    if(s2.Length == 0)
                    {
                    }
                    else
                    {   // smaze carku
                        s2 = s2.Replace(",", "");
                        s2 = s2.Replace("\n", "");
                        int nnn = 0;
                        try
                        {
                            // A comma with no digits after it, as in ",,5,6,7", leaves an empty
                            // string. Parse then throws FormatException, and 0 is added for that
                            // place.
                            nnn = Int32.Parse(s2);
                        }
                        catch(FormatException)
                        {
                        }
                        numberList.Add(nnn);
                    }
                }
                // Only the first run of numbers on the row is converted.
                break;
            }
            //	{ IDC_STATUS,109,107, 293,9, SS_LEFT | WS_CHILD | WS_VISIBLE   | WS_TABSTOP
            // zadatek radku jako posunuti o 2 taby
            stValueF += "\t\t\t\t";
            int n = 0;
            foreach(var s in numberList)
            {   // prevod pro pozice x, y 
                double x = s;
                // Even places (x and width) are scaled by 1.523 and odd places (y and height) by
                // 1.629, and the cast truncates. IDOK,198,156,50,14 gives 301,254,76,22, and the
                // header 0, 0, 309, 177 gives 0,0,470,288.
                if(n == 0 || n == 2)
                    x *= 1.523; // prepocet dialogovych jednotek na pixely (x, sirka)
                else
                    x *= 1.629; // prepocet dialogovych jednotek na pixely (y, vyska)
                int y = (int)x;
                // The trailing comma after the height lets the caller continue the CreateWindowEx
                // arguments with the parent handle.
                stValueF += y.ToString() + ",";
                n++;
            }
            return stValueF;
        }
		public string winapiSource(string stRich, RichTextBox rich2)
        {
            // The output box and resource text must be stored before any helper runs, since the
            // scanners read stRes and write their messages to richWinapi.
            richWinapi = rich2;
            stRes = stRich;
            string stAll = "";// result
            // stRes == stRich_resource nacteni .rc
            SortResourceFC();
            // The dialog scan must come first, because it sets stIDD_dialogu and fills listIDC,
            // listIDM, listOfHWND and listCreateWindow, which every later section reads. Its
            // return value is the same name that ZiskejNazev already stored.
            stIDD_dialogu = ZiskejNazev(" DIALOG");
            stToolbarGl = ZiskejNazev(" TOOLBAR ");
            // The STRINGTABLE name is not kept; only the pairs the scanner adds to
            // listIDfromSTRINGTABLEpair are used later.
            ZiskejNazev("STRINGTABLE");
            szACCELERATORS = ZiskejNazev("ACCELERATORS");
            // start code
            stAll += ZacatekFC();
            // WndProc code
            stAll += WndProcFC();
            // MyRegisterClass
            stAll += WndclassFC();
            // InitInstance
            stAll += InitInstanceFC();
            // _tWinMain
            stAll += MainFC();
            // The lists are static and would otherwise carry entries into the next call, so they
            // are emptied only after every section is built. If a step throws before this point,
            // they keep their entries.
            listOfHWND.Clear();
            listCreateWindow.Clear();
            listIDC.Clear();
            listIDD.Clear();
            listIDM.Clear();
            listIDC_SPINforEDIT.Clear();
            listIDC_EDITforSPIN.Clear();
            listIDfromTOOLBARpair.Clear();
            listIDfromSTRINGTABLEpair.Clear();
            listIDfromACCELERATORSpair.Clear();
            return stAll;
        }
        /// <summary>
        /// Pairs of a row key and its CreateWindowEx text: the DIALOG pair for the main window,
        /// keyword-keyed pairs for controls, and the STATUSBAR pair that WndProcFC adds.
        /// </summary>
        static List<KeyValuePair<string, string>> listCreateWindow = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Toolbar entries in block order, as (TBSTYLE_BUTTON, identifier) for buttons and
        /// (TBSTYLE_SEP, "0") for separators.
        /// </summary>
        static List<KeyValuePair<string, string>> listIDfromTOOLBARpair = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// One (PrvniVelke name, identifier) pair per string-table row. ZacatekFC and MainFC both
        /// iterate it, so each declared buffer has its matching LoadString.
        /// </summary>
        static List<KeyValuePair<string, string>> listIDfromSTRINGTABLEpair = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// One (PrvniVelke name, identifier) pair per accelerator row that holds " ID".
        /// </summary>
        static List<KeyValuePair<string, string>> listIDfromACCELERATORSpair = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Scratch pair that is reassigned before each Add. KeyValuePair is a struct, so the lists
        /// hold copies, and later reassignments leave stored entries unchanged.
        /// </summary>
        private KeyValuePair<string, string> addIDfrom = new KeyValuePair<string, string>(stKey, stValue);
        /// <summary>
        /// g_h handle names for the dialog, each control and the three fixed windows; ZacatekFC
        /// declares them all as HWND globals.
        /// </summary>
        static List<string> listOfHWND = new List<string>();
        /// <summary>
        /// Raw first ID word of each dialog row, from which WndProcFC writes the WM_COMMAND cases.
        /// </summary>
        static List<string> listIDC = new List<string>();
        static List<string> listIDD = new List<string>();
        /// <summary>
        /// IDM identifiers from the dialog's menu block, used for the menu cases in WndProcFC.
        /// </summary>
        static List<string> listIDM = new List<string>();
        /// <summary>
        /// Spinforedit names of spin controls. They drive the counters, buffers and WM_VSCROLL
        /// branches that WndProcFC writes.
        /// </summary>
        static List<string> listIDC_SPINforEDIT = new List<string>();
        static List<string> listIDC_EDITforSPIN = new List<string>();
        public winapiClass() { }
    }
}
