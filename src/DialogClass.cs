/*
 * Turns the text of a Windows resource script into C++ Win32 source text. Each public entry point
 * sets one mode flag, stores the script in stRes and keeps the RichTextBox used for messages. It
 * then calls ZiskejNazev for the DIALOG and TOOLBAR blocks and, except in ConstructorOnly, for the
 * STRINGTABLE and ACCELERATORS blocks. Those parsers fill static lists with IDs, handle names and
 * ready-made code snippets, which the generator methods read and join in output order. The DIALOG
 * block must be parsed first, because it sets the dialog's ID and handle names that every later
 * step uses. Missing blocks, BEGIN or END are reported as red errors or blue warnings in the
 * RichTextBox, and each entry point empties the lists with ClearLists and resets its flag before
 * returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;

namespace CyneMex
{
    /// <summary>
    /// Mode flags and per-run results are instance fields, while the collected lists and dialog
    /// names are static, so every instance reads and writes the same lists.
    /// </summary>
    public class DialogClass : SubclassFr
    {
        /// <summary>
        /// Output buffer that ZacatekFC, DlgProcFC, WndclassFC, InitInstanceFC, MainFC and
        /// MainWinFC each overwrite from the start and return; ZiskejNazev and ConstructorCreateFC
        /// declare a local stS of their own instead.
        /// </summary>
        private string stS = "";
        /// <summary>
        /// ID written before the TOOLBAR keyword, as returned by ZiskejNazev(" TOOLBAR "), or empty
        /// when the script has no toolbar; a non-empty value makes ZacatekFC emit the TBBUTTON
        /// array and ConstructorCreateFC add toolbar and rebar members.
        /// </summary>
        private string stToolbarGl = "";
        /// <summary>
        /// Text between the quotes of the dialog header, from GetNameFC; used as the window title
        /// in the generated CreateWindowEx call for the dialog.
        /// </summary>
        private string stCaptionDialog = "";
        /// <summary>
        /// First IDR token in the dialog header, from GetMenuNameFC; when non-empty, GetMenuItemsFC
        /// collects that menu's IDM IDs.
        /// </summary>
        private string stMenu = "";
        /// <summary>
        /// Parameter name of the generated procedure: "h" plus the dialog ID without IDD_ passed
        /// through PrvniVelke, so IDD_MAIN gives "hMain"; set on the first row handled by
        /// VyhledejIDzBlokuDialog.
        /// </summary>
        private static string stLocHWNDofDialog = "";
        /// <summary>
        /// stLocHWNDofDialog with a "g_" prefix, e.g. "g_hMain"; ZacatekFC declares it as a global
        /// and MainCreateDialogFC stores the CreateDialog result in it.
        /// </summary>
        private static string stGlobHWNDofDialog = "";
        /// <summary>
        /// Dialog ID as written before DIALOG, e.g. IDD_MAIN; it is appended to the generated
        /// procedure names (DlgProcIDD_MAIN, WndProcIDD_MAIN), so the DialogBox, CreateDialog and
        /// RegisterClassEx code emitted elsewhere names the same function.
        /// </summary>
        private static string stIDDofDialog = "";
        /// <summary>
        /// Generated code per parsed row. The dialog's own entry has the key "DIALOG" and is
        /// emitted only by InitInstanceFC; every other entry is keyed by the first
        /// whitespace-bounded word of its row and emitted by DlgProcFC into WM_CREATE or
        /// WM_INITDIALOG in insertion order.
        /// </summary>
        private static List<KeyValuePair<string, string>>
            listCreateWindow = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Pairs of control keyword (from GetControlKeyword) and control ID, filled only outside
        /// WinApi mode and without IDC_STATIC; ConstructorCreateFC adds toolbar, rebar and status
        /// bar pairs and turns the sorted list into members and an initializer list.
        /// </summary>
        private static List<KeyValuePair<string, string>>
            listCONTROL_IDCpair = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Toolbar entries in script order: ("TBSTYLE_BUTTON", command ID) for each BUTTON row and
        /// ("TBSTYLE_SEP", "0") for each SEPARATOR row.
        /// </summary>
        private static List<KeyValuePair<string, string>>
            listIDfromTOOLBARpair = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// String-table IDs as (PrvniVelke form, ID) pairs, e.g. ("App_title", "IDS_APP_TITLE");
        /// the key names the TCHAR buffer szApp_title that ZacatekFC declares and the LoadString
        /// calls of MainFC and MainWinFC fill.
        /// </summary>
        private static List<KeyValuePair<string, string>>
            listIDfromSTRINGTABLEpair = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Accelerator command IDs as (PrvniVelke form, ID) pairs, filled by
        /// VyhledejIDzBlokuACCELERATORS.
        /// </summary>
        private static List<KeyValuePair<string, string>>
            listIDfromACCELERATORSpair = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Names of global HWND variables such as "g_hButton1"; ZacatekFC declares them all in one
        /// statement after sorting and removing duplicates.
        /// </summary>
        private static List<string> listOfGlobalHWND = new List<string>();
        /// <summary>
        /// Names of the HWND locals such as "hButton1" that DlgProcFC declares at the top of the
        /// generated procedure.
        /// </summary>
        private static List<string> listOfLocalHWND = new List<string>();
        /// <summary>
        /// Every IDI_ token found in the script, duplicates included, appended by IconsNameGetFC.
        /// </summary>
        private static List<string> listOfIconsIDI = new List<string>();
        /// <summary>
        /// Pairs of window class (from GetClassOfControl) and local handle name, only for controls
        /// whose class GetClassOfControl recognises; VlozZpairListu reads them to declare the
        /// helper variables that GetDlgItemFC's snippets use.
        /// </summary>
        private static List<KeyValuePair<string, string>> listOfHWNDpair = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Every ID taken from a dialog row, the dialog's own ID included; DlgProcFC deduplicates
        /// it and emits one WM_COMMAND case per ID.
        /// </summary>
        private static List<string> listIDC = new List<string>();
        private static List<string> listIDD = new List<string>();
        /// <summary>
        /// IDM IDs of the dialog's menu, collected by GetMenuItemsFC; each becomes a WM_COMMAND
        /// case after the control cases.
        /// </summary>
        private static List<string> listIDM = new List<string>();
// list for Editbox and associated Spincontrol
        private static List<string> listIDC_SPINforEDIT = new List<string>();
        /// <summary>
        /// Capitalised names containing "Editforspin", the edit half of each spin and edit pair.
        /// </summary>
        private static List<string> listIDC_EDITforSPIN = new List<string>();
        /// <summary>
        /// ID written before ACCELERATORS, or empty when there is no such block; when non-empty
        /// MainWinFC emits a LoadAccelerators call for it.
        /// </summary>
        private string szACCELERATORS = "";
        /// <summary>
        /// Mode flags, each set by one public entry point for the length of its run: bWinApiSource
        /// produces a window whose controls are built with CreateWindowEx, the others produce code
        /// for a dialog template. They choose procedure signatures, message cases and the branch
        /// VyhledejIDzBlokuDialog takes.
        /// </summary>
        private bool bWinApiSource = false;
        private bool bDialogBoxSource = false;
        private bool bCreateDialogSource = false;
        /// <summary>
        /// Gives the same DlgProc signature as bDialogBoxSource, but DlgProcFC leaves out the rebar
        /// creation in this mode.
        /// </summary>
        private bool bOnlyDialogBoxSource = false;
        /// <summary>
        /// The whole resource script; every parser and several generators search this text directly
        /// rather than a single block of it.
        /// </summary>
        private string stRes = "";
        /// <summary>
        /// First IDI_ token containing "MAIN", from IconsNameGetFC; when set, the DialogBox and
        /// CreateDialog modes add a SetClassLongPtr call that loads it as the small icon.
        /// </summary>
        private string stIconMain = "";
        /// <summary>
        /// ID found before the keyword by the latest successful ZiskejNazev call; while the DIALOG
        /// block is parsed it is the dialog ID, which VyhledejIDzBlokuDialog and CislaFC compare
        /// rows against. Later calls overwrite it, and InitInstanceFC rewrites it in PrvniVelke
        /// form.
        /// </summary>
        private string stIDC_continuous = "";

        /// <summary>
        /// Message box of the user interface; parsers append errors in red and warnings in blue at
        /// its end and carry on.
        /// </summary>
        private RichTextBox richWinapi;

        /// <summary>
        /// Scratch pair that every parser and generator reassigns before adding it to a list, so
        /// its initial value is never read.
        /// </summary>
        private KeyValuePair<string, string>
            addIDfrom = new KeyValuePair<string, string>(stKey, stValue);

        private static string stKey, stValue;

        /// <summary>
        /// Comparison for List.Sort, ordering pairs by key, case-insensitive under the current
        /// culture; ConstructorCreateFC uses it so members with the same control keyword end up
        /// next to each other.
        /// </summary>
        private static int CompareKVPByKey(
            KeyValuePair<string, string> x,
            KeyValuePair<string, string> y)
        {
            return string.Compare(x.Key, y.Key, StringComparison.CurrentCultureIgnoreCase); //CurrentCultureIgnoreCase 
        }
        /// <summary>
        /// Removes the last occurrence of ch and, only when one was found, appends stDelim. For
        /// "HWND a, b, " with ',' and ";\n" the result is "HWND a, b ;\n"; a string without ch
        /// comes back unchanged, with no delimiter added.
        /// </summary>
        private string RemoveLastCharFC(string sS, char ch, string stDelim)
        {
            int pozice = sS.LastIndexOf(ch);
            if (pozice != -1)
            {
                sS = sS.Remove(pozice, 1);
                if (stDelim.Length > 0) sS += stDelim;
            }
            return sS;
        }

        private void SortResourceFC()
        {
        }
        /// <summary>
        /// Returns the first quoted text of stRow without its quotes, e.g. CAPTION "About Demo"
        /// gives About Demo, or an empty string when nothing matches.
        /// </summary>
        private string GetNameFC(string stRow)
        {
                // Greedy, so a line with several quoted parts yields everything from the first
                // quote to the last one on that line; '.' does not cross newlines, so the match
                // never spans two lines.
                string stPattern = "[\\\"].*[\\\"]";
                string stCaption = "";
                int nPosThis = 0, nPosNL = 0;
                // The CAPTION test is made on the whole script, not on stRow; once it passes,
                // whichever quoted line comes first in stRow is used.
                nPosThis = stRes.IndexOf("CAPTION");
                if (nPosThis != -1)
                    nPosNL = stRes.IndexOf("\n", nPosThis);
                if ((nPosThis != -1) && (nPosNL != -1))
                {
                    MatchCollection matchList =
               Regex.Matches(stRow, stPattern,
               RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);

                    foreach (Match match in matchList)
                    {
                        stCaption += match.ToString();
                        break;
                    }
                }
                stCaption = stCaption.Replace("\"", "");
                return stCaption;
        }
        /// <summary>
        /// Same scheme as GetNameFC for the menu: when the script has a line starting with "MENU ",
        /// returns the first IDR token of stRow, e.g. "MENU IDR_MAINMENU" gives IDR_MAINMENU;
        /// IgnoreCase also accepts lower-case idr_.
        /// </summary>
        private string GetMenuNameFC(string stRow)
        {
            string stPattern = "IDR\\w+";
            string stMenuName = "";
            int nPosThis = 0, nPosNL = 0;
            // The leading "\n" limits this test to a MENU statement at the start of a line, as
            // written in a dialog header.
            nPosThis = stRes.IndexOf("\nMENU ");
            if (nPosThis != -1)
                nPosNL = stRes.IndexOf("\n", nPosThis);
            if ((nPosThis != -1) && (nPosNL != -1))
            {
                MatchCollection matchList =
           Regex.Matches(stRow, stPattern,
           RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);

                foreach (Match match in matchList)
                {
                    stMenuName += match.ToString();
                    break;
                }
            }
            stMenuName = stMenuName.Replace("\"", "");
            return stMenuName;
        }
        /// <summary>
        /// Finds the menu definition for stMenuF and adds every IDM token between the end of its
        /// header line and the next END to listIDM. Precondition: stMenuF occurs in stRes,
        /// otherwise the IndexOf call with start -1 throws; VyhledejIDzBlokuDialog only passes a
        /// name taken from the script.
        /// </summary>
        private string GetMenuItemsFC(string stMenuF)
        {
            string stAll = stRes;
            string stRestOfRow = "";
            string stRow = "";
            int nLen = stMenuF.Length;
            int nPosAllItem = stAll.IndexOf(stMenuF);
            int nPosNL = stAll.IndexOf("\n", nPosAllItem);
            if ((nPosAllItem != -1) && (nPosNL != -1))
            {
                stRestOfRow = stAll.Substring(nPosAllItem + nLen, nPosNL - (nPosAllItem + nLen));
                // The first occurrence is normally the dialog's "MENU IDR_X" reference;
                // occurrences are skipped until one whose rest of line contains " MENU", the
                // "IDR_X MENU" definition. When none is left, the loop stops at the last
                // occurrence found.
                while (!stRestOfRow.Contains(" MENU"))
                {
                    nPosAllItem = stAll.IndexOf(stMenuF, nPosAllItem + nLen);
                    if (nPosAllItem != -1)
                    {
                        nPosNL = stAll.IndexOf("\n", nPosAllItem);
                        stRestOfRow = stAll.Substring(nPosAllItem + nLen, nPosNL - (nPosAllItem + nLen));
                    }
                    else break;
                }
                // The item text runs up to the first END after the header line, so IDs after that
                // END are not collected.
                nPosAllItem = stAll.IndexOf("END", nPosNL);
                if (nPosAllItem != -1)
                {
                    stRow = stAll.Substring(nPosNL, nPosAllItem - nPosNL);
                    string stPattern = "IDM\\w+";
                    MatchCollection matchList =
               Regex.Matches(stRow, stPattern,
               RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
                    foreach (Match match in matchList)
                    {
                        listIDM.Add(match.ToString());
                    }
                }
                else
                {
                    // A menu without END adds no IDs; only the error is reported.
                    richWinapi.SelectionStart = richWinapi.Text.Length;
                    richWinapi.SelectionColor = Color.Red;
                    richWinapi.SelectedText = "\nError:" + stMenuF + " MENU blok without END";
                }
            }
            // Returns the script unchanged; the caller ignores the result.
            return stAll;
        }
        /// <summary>
        /// Declares one variable per matching handle: for each pair whose key contains stCLASS, the
        /// handle name minus its leading 'h' gets the prefix stPred. With ("SysTabControl32",
        /// "hTab1") and "ti" it appends "TCITEM tiTab1 ; // for SysTabControl32\n" to stExit;
        /// nothing is appended when no key matches. The names equal those GetDlgItemFC builds from
        /// the same ID.
        /// </summary>
        private void VlozZpairListu(List<KeyValuePair<string, string>> listPair, string stStruct, string stCLASS, string stPred, ref string stExit)
        { // vlozi promenne z List typu <string, string> 
            if (listPair.Count > 0)
            {
                bool bFind = false;
                string st = stStruct;
                string st1;
                foreach (KeyValuePair<string, string> pair in listPair)
                {
                    if (pair.Key.Contains(stCLASS))
                    {
                        st1 = pair.Value;
                        // A one-character value is kept whole; a longer one loses its first
                        // character, the 'h'.
                        if (st1.Length > 1) st1 = st1.Remove(0, 1);
                        st = st + stPred + st1 + ", ";
                        bFind = true;
                    }
                }
                // Turns the final ", " into the statement terminator followed by the class
                // comment.
                st = RemoveLastCharFC(st, ',', "; // for " + stCLASS + "\n");
                if (bFind) stExit += st;
            }
        }
        /// <summary>
        /// Returns a keyword naming the control kind of a dialog row, found by plain substring
        /// tests, or an empty string. The first matching test wins, so a keyword containing a later
        /// one's text must come first: "AUTORADIOBUTTON " also contains "BUTTON ", so RADIOBUTTON
        /// is tested before BUTTON, and PUSHBUTTON or DEFPUSHBUTTON rows fall to BUTTON.
        /// </summary>
        private string GetControlKeyword(string stRow)
        { //    ";"IDC_STATIC   STATIC     SS_LEFTNOWORDWRAP |WS_CLIPSIBLINGS | WS_CLIPCHILDREN |WS_DISABLED,7,77,174,8"
          //    ";"IDC_SCROLLBAR SCROLLBAR          WS_CHILD | WS_VISIBLE | WS_TABSTOP | WS_CLIPSIBLINGS | WS_CLIPCHILDREN |WS_BORDER,8,125,320,27"

            string st = ""; string stClass = "";
            // SCROLLBAR is tested first, so a row like the commented IDC_SCROLLBAR example ends
            // here.
            if (stRow.Contains("SCROLLBAR "))
            {
                st = "SCROLLBAR";
                stClass += "SCROLLBAR";
            }
            else if (stRow.Contains("WC_STATIC"))
            {
                st = "STATIC";
                stClass += "STATIC";
            }
            else if (stRow.Contains("CHECKBOX "))
            {
                st = "CHECKBOX";
                stClass += "BUTTON";
            }
            else if (stRow.Contains("COMBOBOX "))
            {
                st = "COMBOBOX";
                stClass += "COMBOBOX";
            }
            else if (stRow.Contains("LISTBOX "))
            {
                st = "LISTBOX";
                stClass += "LISTBOX";
            }
            else if (stRow.Contains("EDITTEXT "))
            {
                st = "EDITTEXT";
                stClass += "EDIT";
            }
            else if (stRow.Contains("GROUPBOX "))
            {
                st = "GROUPBOX";
                stClass += "BUTTON";
            }
            else if (stRow.Contains("LTEXT "))
            {
                st = "LTEXT";
                stClass += "STATIC";
            }
            else if (stRow.Contains("WC_LISTVIEW"))
            {
                st = "LISTVIEW";
                stClass += "WC_LISTVIEW";
            }
            else if (stRow.Contains("TRACKBAR_CLASS"))
            {
                st = "TRACKBAR";
                stClass += "msctls_trackbar32";
            }
            else if (stRow.Contains("UPDOWN_CLASS"))
            {
                st = "UPDOWN";
                stClass += "msctls_updown32";
            }
            else if (stRow.Contains("PROGRESS_CLASS"))
            {
                st = "PROGRESS";
                stClass += "msctls_progress32";
            }
            else if (stRow.Contains("HOTKEY_CLASS"))
            {
                st = "HOTKEY";
                stClass += "msctls_hotkey32";
            }
            else if (stRow.Contains("WC_TREEVIEW"))
            {
                st = "TREEVIEW";
                stClass += "SysTreeView32";
            }
            else if (stRow.Contains("WC_TABCONTROL"))
            {
                st = "TABCONTROL";
                stClass += "SysTabControl32";
            }
            else if (stRow.Contains("ANIMATE_CLASS"))
            {
                st = "ANIMATE";
                stClass += "SysAnimate32";
            }
            else if (stRow.Contains("RICHEDIT_CLASS"))
            {
                st = "RICHEDIT";
                stClass += "RichEdit20A";
            }
            else if (stRow.Contains("DATETIMEPICK_CLASS"))
            {
                st = "DATETIMEPICK";
                stClass += "SysDateTimePick32";
            }
            else if (stRow.Contains("MONTHCAL_CLASS"))
            {
                st = "MONTHCAL";
                stClass += "SysMonthCal32";
            }
            else if (stRow.Contains("WC_IPADDRESS"))
            {
                st = "IPADDRESS";
                stClass += "SysIPAddress32";
            }
            else if (stRow.Contains("RADIOBUTTON "))
            {
                st = "RADIOBUTTON";
                stClass += "RADIOBUTTON";
            }
            else if (stRow.Contains("BUTTON "))
            {
                st = "BUTTON";
                stClass += "BUTTON";
            }
            // The value becomes the key of listCONTROL_IDCpair and so the type column of
            // ConstructorCreateFC's member declarations.
            return st;
        }
        /// <summary>
        /// Turns an ID into a name part: removes IDC_, IDS_, IDM_, IDR_ and ID_ wherever they
        /// occur, then keeps the first character and lower-cases the rest. IDC_IPAD gives Ipad and
        /// IDS_APP_TITLE gives App_title; IDD_ is not removed, so IDD_MAIN gives Idd_main. An input
        /// that becomes empty is returned empty.
        /// </summary>
        private string PrvniVelke(string stIDC) //  IDC_IPAD to Ipad with delete IDC_
        {
            string stS3;
            string stIDC1 = stIDC.Replace("IDC_", "");
            stIDC1 = stIDC1.Replace("IDS_", "");
            stIDC1 = stIDC1.Replace("IDM_", "");
            stIDC1 = stIDC1.Replace("IDR_", "");
            stIDC1 = stIDC1.Replace("ID_", "");
            if (stIDC1.Length > 0)
            {
                stS3 = stIDC1.Remove(0, 1);
                return stIDC = stIDC1[0] + stS3.ToLower();
            }
            else return stIDC1;
        }

        /// <summary>
        /// Builds the initialization text for one control: a comment naming the message case, a
        /// GetDlgItem line, then sample calls chosen by words in the row or by the ID's prefix. The
        /// handle in the calls is "h" plus stLower, the name VyhledejIDzBlokuDialog declares for
        /// that ID, so IDC_COMBO1 is addressed as hCombo1.
        /// </summary>
        private string GetDlgItemFC(string stHWNDglob, string stHWNDf, string stIDC, string stRow)
        {
            // These first values are recomputed below; stLower ends up as the first character kept
            // and the rest lower-cased, e.g. IDC_IPAD gives Ipad. An ID that is exactly "IDC_"
            // leaves an empty string, on which Remove throws.
            string st = stIDC.Replace("IDC_", "");
            string stFirstUpper = st.Remove(0, 1);
            string stLower = st.ToLower();
            string stS = "";
            st = stIDC.Replace("IDC_", "");
            stFirstUpper = st.Remove(0, 1);
            stLower = st[0] + stFirstUpper.ToLower();
            // In WinApi mode the handle already comes from CreateWindowEx, so the GetDlgItem line
            // is written only as a comment; in dialog modes it assigns the local handle, because
            // the template created the control.
            if (bWinApiSource)
            {
                stS += "\n\n\t // " + stIDC + "   case WM_CREATE \n";
                   stS += "\t // " + stHWNDglob + " = GetDlgItem(" + stLocHWNDofDialog + "," + stIDC + ");\n";
            }
            else
            {
                stS += "\n\n\t // " + stIDC + "   case WM_INITDIALOG \n";
                stS += "\t " + stHWNDf + " = GetDlgItem(" + stLocHWNDofDialog + "," + stIDC + ");\n";
                stS += "\t // " + stHWNDglob + " = GetDlgItem(" + stLocHWNDofDialog + "," + stIDC + ");\n";
            }
            // Row-based tests: a row containing several of these words gets each matching snippet.
            if (stRow.Contains("COMBOBOX"))
            {
                stS += "\tSendMessage(h" + stLower + ", CB_ADDSTRING, 0, (LPARAM)_T(\"1. radek\"));\n";
            }
            if (stRow.Contains("LISTBOX"))
            {
                stS += "\tSendMessage(h" + stLower + ", LB_ADDSTRING, 0, (LPARAM)_T(\"1. radek\"));\n";
            }
            if (stRow.Contains("RADIOBUTTON"))
            {
                stS += "\tSendMessage(h" + stLower + ", BM_SETCHECK, (WPARAM)0, 0L);\n";
            }
            if (stRow.Contains("AUTOCHECKBOX"))
            {
                stS += "\tSendMessage(h" + stLower + ", BM_SETCHECK, (WPARAM)0, 0L);\n";
            }
            // From here the ID decides: a snippet is produced only when the ID contains the shown
            // prefix, such as IDC_TAB1 or IDC_TREE2, whatever the row's class.
            if (stIDC.Contains("IDC_TAB"))
            {
                // The ti-prefixed TCITEM comes from DlgProcFC's declaration for SysTabControl32
                // controls.
                stS += "         memset(&ti" + stLower + ", 0, sizeof(TCITEM));\n"
                  + "         ti" + stLower + ".mask = TCIF_TEXT;\n"
                  + "         ti" + stLower + ".pszText = _T(\"text 1\");\n"
                  + "         TabCtrl_InsertItem(h" + stLower + ", 0, &ti" + stLower + ");\n"
                  + "         ti" + stLower + ".pszText = _T(\"text 2\");\n"
                  + "         TabCtrl_InsertItem(h" + stLower + ", 1, &ti" + stLower + ");\n";
            }
            // Uses byVal, declared by DlgProcFC when the script mentions an IP address control,
            // and the prefix-less LPARAM variable such as Ipad declared through VlozZpairListu.
            if (stIDC.Contains("IDC_IPAD"))
            {
                stS += "            " + stLower + " = MAKEIPADDRESS(byVal[0], byVal[1], byVal[2], byVal[3]);\n"
                  + "            SendMessage(h" + stLower + ", IPM_SETADDRESS, 0, " + stLower + ");\n";
            }
            // The w-prefixed WORD is declared through VlozZpairListu for msctls_hotkey32 controls.
            if (stIDC.Contains("IDC_HOTK"))
            {
                stS += "            SendMessage(h" + stLower + ", HKM_SETRULES,\n"
                  + "                (WPARAM)HKCOMB_NONE, MAKELPARAM(HOTKEYF_ALT, 0));\n"
                  + "            w" + stLower + " = (WORD)SendMessage(hWnd, WM_GETHOTKEY, 0, 0);\n"
                  + "            SendMessage(h" + stLower + ", HKM_SETHOTKEY, (WPARAM)w" + stLower + ", 0);\n";
            }
            // The tv-prefixed TVINSERTSTRUCT and the static HTREEITEM variables are declared by
            // DlgProcFC for tree views.
            if (stIDC.Contains("IDC_TREE"))
            {
                stS += "            memset(&tv" + stLower + ", 0, sizeof(TVINSERTSTRUCT));\n"
                  + "            tv" + stLower + ".hInsertAfter = TVI_LAST;\n"
                  + "            tv" + stLower + ".item.mask = TVIF_TEXT;\n"
                  + "            tv" + stLower + ".hParent = TVI_ROOT;\n"
                  + "            tv" + stLower + ".item.pszText = _T(\"Treeview items\");\n"
                  + "            hParentTree = TreeView_InsertItem(h" + stLower + ", &tv" + stLower + ");\n"
                  + "            tv" + stLower + ".hParent = hParentTree;\n"
                  + "            tv" + stLower + ".item.pszText = _T(\"item 1\");\n"
                  + "            hTreeItem1 = TreeView_InsertItem(h" + stLower + ", &tv" + stLower + ");\n"
                  + "            tv" + stLower + ".item.pszText = _T(\"item 2\");\n"
                  + "            hTreeItem2 = TreeView_InsertItem(h" + stLower + ", &tv" + stLower + ");\n"
                  + "            tv" + stLower + ".item.pszText = _T(\"item 3\");\n"
                  + "            hTreeItem3 = TreeView_InsertItem(h" + stLower + ", &tv" + stLower + ");\n";
            }
            // Needs both a CONTROL row and an IDC_LIST ID, so a LISTBOX statement with an IDC_LIST
            // ID gets only the LB_ADDSTRING line above.
            if (stRow.Contains("CONTROL") && stIDC.Contains("IDC_LIST")){
               stS += "// must be style LVS_REPORT \n"
                  + "              lvco" + stLower + ".mask = LVCF_FMT | LVCF_WIDTH | LVCF_TEXT | LVCF_SUBITEM;\n"
                  + "            lvco" + stLower + ".fmt = LVCFMT_LEFT;\n"
                  + "            lvco" + stLower + ".cx = 50;\n"
                  + "            lvco" + stLower + ".pszText = _T(\"column 1\");\n"
                  + "            lvco" + stLower + ".iSubItem = 0;\n"
                  + "            ListView_InsertColumn(h" + stLower + ", 0, &lvco" + stLower + ");\n"
                  + "\n"
                  + "            lvco" + stLower + ".cx = 50;\n"
                  + "            lvco" + stLower + ".pszText = _T(\"column 2\");\n"
                  + "            lvco" + stLower + ".iSubItem = 1;\n"
                  + "            ListView_InsertColumn(h" + stLower + ", 1, &lvco" + stLower + ");\n";
            }
            // The n-prefixed int is declared through VlozZpairListu for msctls_trackbar32
            // controls.
            if (stIDC.Contains("IDC_SLID"))
            {
                stS += "\t SendMessage(h" + stLower + ", TBM_SETRANGE, (WPARAM)TRUE, (LPARAM)MAKELPARAM(0, 255));\n"
                  + "\t n" + stLower + " = (int)SendMessage(h" + stLower + ", TBM_GETPOS, 0, 0); // get pos from slider";
            }
            // lpstrDateFormat and crTextClr are emitted by DlgProcFC when the script mentions a
            // date-time picker.
            if (stIDC.Contains("IDC_DATETIMEPICKER"))
            {
                stS += "            SendMessage(h" + stLower + ", DTM_SETFORMAT, 0, (LPARAM)lpstrDateFormat);\n"
                  + " //           hParent = GetParent(hDlg);\n"
                  + "            DateTime_SetMonthCalColor(h" + stLower + ", MCSC_TEXT, crTextClr);\n"
                  + "            DateTime_SetMonthCalColor(h" + stLower + ", MCSC_TITLEBK, RGB(0, 255, 0));\n";
            }
            // The sti-prefixed SYSTEMTIME is declared through VlozZpairListu for SysMonthCal32
            // controls.
            if (stIDC.Contains("IDC_MONTHCAL"))
            {
                stS += "\n"
                  + "    // " + stIDC + "   case WM_INITDIALOG \n"
                  + "MonthCal_GetCurSel(h" + stLower + " , &sti" + stLower + ");\n";
            }
            // Progress bars need no extra variables; every value is written into the calls.
            if (stIDC.Contains("IDC_PROGRESS"))
            {
                stS += "\t     SendMessage (h" + stLower + ", PBM_SETRANGE, 0, MAKELPARAM(0,100));  //Set range from 0-100\n"
                   + "        SendMessage (h" + stLower + ", PBM_SETSTEP, (WPARAM)0, 0);    //Set step to 0 each time\n"
                   + "        SendMessage (h" + stLower + ", PBM_SETBKCOLOR,0, (LPARAM)RGB(0, 255, 0));\n"
                   + "        SendMessage (h" + stLower + ", PBM_SETBARCOLOR ,0, (LPARAM)RGB(255, 0, 255));\n"
                   + "        SendMessage (h" + stLower + ", PBM_SETPOS,(WPARAM) 20,0);\n";
            }


            return stS;
        }
        /// <summary>
        /// Builds the beginning of the generated file: banner, includes, fixed control IDs,
        /// globals, the toolbar button table and the helpers the procedure calls (OnWM_MOUSEMOVE,
        /// CreateRebar with MakeMyCombo and MakeMyTool, MakeMyRebar). Must run after parsing,
        /// because it reads listOfGlobalHWND, the string-table and toolbar lists and
        /// stGlobHWNDofDialog.
        /// </summary>
        private string ZacatekFC()
        {
            // The banner carries the local time of the run, so output from the same script changes
            // between runs.
            DateTime dtDnes = DateTime.Now;
            stS = "\n\n"
                + "/////////////////////////////////////////////////////////////////////////////\n"
                + "//  source created by \"PrineRia\" on:" + dtDnes.ToString() + " \n"
                + "//  main.cpp \n"
                + "//  \n"
                + "//  \n"
                + "//\n"
                + "/////////////////////////////////////////////////////////////////////////////\n\n"
                + "#define DEBUG 1\n"
                + "#ifdef DEBUG\n"
                + "#include <fstream>\n"
                + "using namespace std;\n"
                + "ofstream logFile(\"debuglog.txt\");\n"
                + "#endif\n"
                + "// include files\n"
                + "#include <windows.h>\n"
                + "#include <commctrl.h>\n"
                + "#include <tchar.h>\n"
                + "// SysTreeView32 msctls_trackbar32 msctls_updown32 msctls_progress32 msctls_hotkey32 SysListView32 SysTreeView32 SysTabControl32 SysAnimate32\n"
                + "#include <Mmsystem.h>\n"
                + "#pragma comment (lib, \"winmm.lib\")\n"
                + "// SysDateTimePick32 SysMonthCal32 SysIPAddress32\n"
                + "#include \"resource.h\"\n"
                + "#pragma comment (lib, \"comctl32.lib\")\n"
                + "#define ID_BUT1           7501\n"
                + "#define ID_COMBO          7502\n"
                + "#define ID_TOOLBAR        7503\n"
                + "#define ID_STATUSBAR      7504 \n"
                + "#define MAX_LOADSTRING    100 \n\n"
                + "HINSTANCE g_hInstance; \n"
                + "HWND ";
               // Three handles that the fixed helpers and DlgProcFC's code always use are added to
               // the parsed ones, together with the dialog's own global handle.
               listOfGlobalHWND.Add("g_hStatusBar");  
               listOfGlobalHWND.Add("g_hRebar");
               listOfGlobalHWND.Add("g_hwndMain");   
            listOfGlobalHWND.Add(stGlobHWNDofDialog);
            // The same name can be added more than once, e.g. when two rows use one ID, and a name
            // declared twice in one C++ statement would not compile; RemoveDuplicits returns a
            // new, sorted list that replaces the static one.
            listOfGlobalHWND = RemoveDuplicits(listOfGlobalHWND);
            foreach (string stHWND in listOfGlobalHWND)
            {
                stS += stHWND + ", ";
            }
            // For example "HWND g_hMain, g_hRebar, " becomes "HWND g_hMain, g_hRebar ;\n".
            stS = RemoveLastCharFC(stS, ',', ";\n");
            stS += "TCHAR *szTitle = _T(\"TITLE\");\t\t\t\t\t// The title bar text\n"
                + "TCHAR *szWindowClass = _T(\"WinClass\");\t\t\t// the main window class name\n\n";
            // One buffer per string-table ID, named sz plus the pair's key, e.g. szApp_title; the
            // LoadString calls of MainFC and MainWinFC use the same names.
            foreach (KeyValuePair<string, string> pair in listIDfromSTRINGTABLEpair)
            {
                stS += "TCHAR sz" + pair.Key + "[MAX_LOADSTRING];\t\t\t\t\t// from stringtable\n";
            }
            if (stToolbarGl.Length > 0)
            {
                stS += "TBBUTTON tb[] = {\n";
                int iCount = 0;
                // Each entry is {bitmap index, command ID, TBSTATE_ENABLED, style, 0, 0}. For
                // BUTTON ID_A, SEPARATOR, BUTTON ID_B the indexes are 0, 1 and 1: the separator
                // shows the next free index but does not use it up.
                foreach (KeyValuePair<string, string> pair in listIDfromTOOLBARpair)
                {
                    stS += "    {" + iCount.ToString() + ", " + pair.Value
                        + ", TBSTATE_ENABLED, " + pair.Key + ", 0, 0}, \n";
                    // iCount is the bitmap index; a separator takes no image.
                    if (pair.Key.Equals("TBSTYLE_BUTTON")) iCount++;
                }
                // Cuts from the last ", " to the end, removing the comma and line break after the
                // final entry so that "\n};" closes the initializer.
                int nPos2;
                nPos2 = stS.LastIndexOf(", ");
                if (nPos2 != -1)
                {
                    stS = stS.Remove(nPos2);
                }
                stS += "\n};\n";
            }
            // Shows the cursor position in g_hwndMain's title bar; the generated procedure calls
            // it on WM_MOUSEMOVE.
            stS += "void OnWM_MOUSEMOVE(WPARAM wParam, LPARAM lParam)\n"
                 + "{\n"
                 + "\tPOINTS ptCursor;\n"
                 + "\tTCHAR chText[30];\n"
                 + "\tptCursor = MAKEPOINTS(lParam);\n"
                 + "\t_stprintf(chText, TEXT(\"x=%d, y=%d\"), ptCursor.x, ptCursor.y);\n"
                 + "\tSetWindowText(g_hwndMain, chText);\n"
                 + "}\n";
            // Combo box with ID_COMBO that CreateRebar places in its first band.
            stS += "HWND MakeMyCombo(HWND hRebar)\n"
                 + "{\n"
                 + "    HWND hCombo;\n\n"
                 + "    hCombo = CreateWindow(_T(\"COMBOBOX\"), _T(\"\"),\n"
                 + "                WS_CHILD | WS_VISIBLE |  CBS_DROPDOWN, // CBS_SIMPLE, // \n"
                 + "                0, 0, 0, 120, hRebar, (HMENU)ID_COMBO, g_hInstance, NULL);\n"
                 + "    SendMessage(hCombo, CB_INSERTSTRING, -1, (LPARAM)_T(\"jedna\"));\n"
                 + "    SendMessage(hCombo, CB_INSERTSTRING, -1, (LPARAM)_T(\"dve\"));\n"
                 + "    SendMessage(hCombo, CB_INSERTSTRING, -1, (LPARAM)_T(\"tri\"));\n"
                 + "    SendMessage(hCombo, CB_INSERTSTRING, -1, (LPARAM)_T(\"ctyri\"));\n"
                 + "    SendMessage(hCombo, CB_SETCURSEL, 0, 0);\n\n"
                 + "    return hCombo;\n"
                 + "}\n";
            // Toolbar with ID_TOOLBAR and bitmap resource IDR_TOOLBAR1; both counts come from
            // listIDfromTOOLBARpair so they agree with the tb array above: 2 buttons and 1
            // separator pass 2 bitmaps and 3 entries.
            stS += "HWND MakeMyTool(HWND hRebar)\n"
                 + "{\n"
                 + "    HWND hTool;\n\n"
                 + "    hTool = CreateToolbarEx(hRebar, //\n"
                 + "                WS_CHILD | WS_VISIBLE | CCS_NODIVIDER \n" 
                   +   "\t\t\t\t|CCS_NORESIZE | TBSTYLE_FLAT, //\n"
                 + "                ID_TOOLBAR, //ID\n"
                 // one image a button, and every entry of tb
                 + "                " + listIDfromTOOLBARpair.Count(pair => pair.Key.Equals("TBSTYLE_BUTTON")) + ", //\n"
                 + "                g_hInstance, //\n"
                 + "                IDR_TOOLBAR1, //\n"
                 + "                tb, //TBBUTTON\n"
                 + "                " + listIDfromTOOLBARpair.Count + ", //\n"
                 + "                0, 100, 100, 0, //\n"
                 + "                sizeof(TBBUTTON)); //TBBUTTON\n"
                 + "    return hTool;\n"
                 + "}\n";
            // Generated CreateRebar adds two bands, the combo box and the toolbar; DlgProcFC calls
            // it in WM_CREATE or WM_INITDIALOG and keeps the result in g_hRebar. The generated
            // code loads IDB_BACKGRND, so resource.h has to define it for the output to compile.
            stS += "\nHWND  WINAPI  CreateRebar(HWND  hwndOwner) \n"
                 + "{ \n"
                 + "    REBARINFO      rbi; \n"
                 + "    REBARBANDINFO  rbBand; \n"
                 + "    RECT           rc; \n"
                 + "    HWND    hwndCB,  hwndTB,  hwndRB; \n"
                 + "    DWORD   dwBtnSize; \n\n"
                 + "\thwndRB  =  CreateWindowEx(WS_EX_TOOLWINDOW, \n"
                 + "                            REBARCLASSNAME, \n"
                 + "                            NULL, \n"
                 + "                            WS_CHILD|WS_VISIBLE|WS_CLIPSIBLINGS| \n"
                 + "                            WS_CLIPCHILDREN|RBS_VARHEIGHT| \n"
                 + "                            CCS_NODIVIDER, \n"
                 + "                            0,0,0,0, \n"
                 + "                            hwndOwner, \n"
                 + "                            NULL, \n"
                 + "                            g_hInstance, \n"
                 + "                            NULL); \n"
                 + "    if(!hwndRB) \n"
                 + "       return  NULL; \n"
                 + "    //  Initialize  and  send  the  REBARINFO  structure. \n"
                 + "    rbi.cbSize  =  sizeof(REBARINFO);   //  Required  when  using  this \n"
                 + "                                     //  structure. \n"
                 + "    rbi.fMask   =  0; \n"
                 + "    rbi.himl    =  (HIMAGELIST)NULL; \n"
                 + "    if(!SendMessage(hwndRB,  RB_SETBARINFO,  0,  (LPARAM)&rbi)) \n"
                 + "       return  NULL; \n"
                 + "    //  Initialize  structure  members  that  both  bands  will  share. \n"
                 + "    rbBand.cbSize  =  sizeof(REBARBANDINFO);   //  Required \n"
                 + "    rbBand.fMask   =  RBBIM_COLORS  |  RBBIM_TEXT  |  RBBIM_BACKGROUND  |  \n"
                 + "                    RBBIM_STYLE  |  RBBIM_CHILD   |  RBBIM_CHILDSIZE  |  \n"
                 + "                    RBBIM_SIZE; \n"
                 + "    rbBand.fStyle  =  RBBS_CHILDEDGE  |  RBBS_FIXEDBMP; \n"
                 + "    rbBand.hbmBack  =  LoadBitmap(g_hInstance, \n"
                 + "                               MAKEINTRESOURCE(IDB_BACKGRND));    \n"
                 + "    //  Create  the  combo  box  control  to  be  added. \n"
                 + "    hwndCB  =  MakeMyCombo(hwndRB); \n"
                 + "    //  Set  values  unique  to  the  band  with  the  combo  box. \n"
                 + "    GetWindowRect(hwndCB,  &rc); \n"
                 + "    rbBand.lpText      =  _T(\"Combo  BoxMSDN\"); \n"
                 + "    rbBand.hwndChild   =  hwndCB; \n"
                 + "    rbBand.cxMinChild  =  0; \n"
                 + "    rbBand.cyMinChild  =  rc.bottom  -  rc.top; \n"
                 + "    rbBand.cx          =  200; \n"
                 + "    \n"
                 + "    //  Add  the  band  that  has  the  combo  box. \n"
                 + "    SendMessage(hwndRB,  RB_INSERTBAND,  (WPARAM)-1,  (LPARAM)&rbBand); \n"
                 + "    \n"
                 + "    //  Create  the  toolbar  control  to  be  added. \n"
                 + "    hwndTB  =  MakeMyTool(hwndOwner); \n"
                 + "    \n"
                 + "    //  Get  the  height  of  the  toolbar. \n"
                 + "    dwBtnSize  =  SendMessage(hwndTB,  TB_GETBUTTONSIZE,  0,0); \n\n"
                 + "     //  Set  values  unique  to  the  band  with  the  toolbar. \n"
                 + "    rbBand.lpText      =  _T(\"Tool  Bar\"); \n"
                 + "    rbBand.hwndChild   =  hwndTB; \n"
                 + "    rbBand.cxMinChild  =  0; \n"
                 + "    rbBand.cyMinChild  =  HIWORD(dwBtnSize); \n"
                 + "    rbBand.cx          =  250; \n\n"
                 + "     //  Add  the  band  that  has  the  toolbar. \n"
                 + "    SendMessage(hwndRB,  RB_INSERTBAND,  (WPARAM)-1,  (LPARAM)&rbBand); \n"
                 + "    return  (hwndRB); \n"
                 + "}\n";
            // Rebar without bands, emitted as a further helper.
            stS += "\nHWND MakeMyRebar(HWND hWnd)\n"
                 + "{\n"
                 + "    HWND hRebar;\n"
                 + "    REBARINFO rbi;\n\n"
                 + "    hRebar = CreateWindowEx(WS_EX_TOOLWINDOW, REBARCLASSNAME,\n"
                 + "                        NULL,\n"
                 + "                        WS_CHILD | WS_VISIBLE | WS_CLIPSIBLINGS | RBS_BANDBORDERS |\n"
                 + "                        WS_CLIPCHILDREN | CCS_NODIVIDER,\n"
                 + "                        0, 100, 0, 0,\n"
                 + "                        hWnd,\n"
                 + "                        NULL,\n"
                 + "                        g_hInstance,\n"
                 + "                        NULL);\n"
                 + "    ZeroMemory(&rbi, sizeof(REBARINFO));\n"
                 + "    rbi.cbSize = sizeof(REBARINFO);\n"
                 + "    SendMessage(hRebar, RB_SETBARINFO, 0, (LPARAM)&rbi);\n"
                 + "    return hRebar;\n"
                 + "}\n";
            return stS;
        }
        /// <summary>
        /// Builds the window or dialog procedure for the parsed dialog. The signature depends on
        /// the mode flag, locals come from the handle lists and VlozZpairListu, WM_CREATE or
        /// WM_INITDIALOG receives every non-DIALOG snippet of listCreateWindow plus the status bar,
        /// and WM_COMMAND gets an empty case per control and menu ID. The remaining cases are fixed
        /// text with a few mode-dependent lines.
        /// </summary>
        private string DlgProcFC()
        {
            // Overwrites whatever a previous generator left in stS; the entry point has already
            // copied that text into its own variable.
            stS = "//\n//\n";
            int nEnd;
            string stIDCdipl;
            string stHwndGlobal = "";
            // WinApi mode names the procedure WndProc plus the dialog ID, the name WndclassFC
            // writes into lpfnWndProc.
            if (bWinApiSource) { stS += "LRESULT CALLBACK WndProc" + stIDDofDialog
                + "(HWND " + stLocHWNDofDialog + ", UINT message, WPARAM wParam, LPARAM lParam)\n"; }
            // Dialog modes name it DlgProc plus the dialog ID, matching the DialogBox call of
            // MainFC and the CreateDialog call of MainCreateDialogFC; a commented copy of the
            // prototype comes first.
            if (bDialogBoxSource)
            {
                stS += "// LRESULT CALLBACK DlgProc" + stIDDofDialog
                + "(HWND " + stLocHWNDofDialog + ", UINT message, WPARAM wParam, LPARAM lParam);\n";
                stS += "LRESULT CALLBACK DlgProc" + stIDDofDialog
                + "(HWND " + stLocHWNDofDialog + ", UINT message, WPARAM wParam, LPARAM lParam)\n"; 
            }
            if (bOnlyDialogBoxSource)
            {
                stS += "// LRESULT CALLBACK DlgProc" + stIDDofDialog
                + "(HWND " + stLocHWNDofDialog + ", UINT message, WPARAM wParam, LPARAM lParam);\n";
                stS += "LRESULT CALLBACK DlgProc" + stIDDofDialog
                + "(HWND " + stLocHWNDofDialog + ", UINT message, WPARAM wParam, LPARAM lParam)\n";
            }
            // CreateDialog mode declares a BOOL return type instead of LRESULT.
            if (bCreateDialogSource)
            {
                stS += "// BOOL CALLBACK DlgProc" + stIDDofDialog
                + "(HWND " + stLocHWNDofDialog + ", UINT message, WPARAM wParam, LPARAM lParam);\n";
                stS += "BOOL CALLBACK DlgProc" + stIDDofDialog
                + "(HWND " + stLocHWNDofDialog + ", UINT message, WPARAM wParam, LPARAM lParam)\n";
            }
            // Aliases the parameter as hWnd and stores it in g_hwndMain, the names the fixed
            // snippets (status bar parent, OnWM_MOUSEMOVE, BeginPaint, control parents) use
            // whatever the parameter is called.
            stS += "{\n" + "HWND hWnd = g_hwndMain = " + stLocHWNDofDialog + ";  \n";
            if (listOfLocalHWND.Count > 0)
            {
                // Deduplicated for the same reason as the global list; the old list is also sorted
                // in place.
                listOfLocalHWND = RemoveDuplicits(listOfLocalHWND);
                stS += "HWND ";
                foreach (string stHWND in listOfLocalHWND)
                {
                    stS += stHWND + ", ";
                }
                stS = RemoveLastCharFC(stS, ',', ";\n");
            }
            stS += "int wmId, wmEvent;\n"
             + "PAINTSTRUCT ps;\n"
             + "HDC hdc;\n" +
         // Rebar
             "REBARBANDINFO rbBand; // for rebar toools\n" +
             "LPNMHDR lpnmhdr;\n\n";
            // Each call declares one family of helper variables, only when a parsed control has
            // the matching class, using the prefix GetDlgItemFC's snippets expect: ti for tabs, tv
            // for trees, sti for month calendars, lvco and lvit for list views, lpnm and a
            // prefix-less LPARAM for IP address controls, w for hot keys, n for trackbars.
            VlozZpairListu(listOfHWNDpair, "TCITEM ", "SysTabControl32", "ti", ref stS);
            // These tests search the whole script, so the class name appearing anywhere in stRes
            // is enough.
            if (stRes.Contains("WC_TREEVIEW") || stRes.Contains("SysTreeView32"))
            {
                stS += "static HTREEITEM hParentTree, hTreeItem1, hTreeItem2, hTreeItem3; // for Treeview\n";
            }
            if (stRes.Contains("WC_IPADDRESS") || stRes.Contains("SysIPAddress32")) stS += "static BYTE byVal[4]; // for IPADRESS  \n";
            VlozZpairListu(listOfHWNDpair, "TVINSERTSTRUCT ", "SysTreeView32", "tv", ref stS);
            VlozZpairListu(listOfHWNDpair, "static SYSTEMTIME ", "SysMonthCal32", "sti", ref stS);
            VlozZpairListu(listOfHWNDpair, "LV_COLUMN  ","WC_LISTVIEW", "lvco", ref stS);
            VlozZpairListu(listOfHWNDpair, "LV_ITEM   ", "WC_LISTVIEW", "lvit", ref stS);
            VlozZpairListu(listOfHWNDpair, "LPNMIPADDRESS ", "SysIPAddress32", "lpnm", ref stS);
            VlozZpairListu(listOfHWNDpair, "WORD ", "msctls_hotkey32", "w", ref stS);
            VlozZpairListu(listOfHWNDpair, "LPARAM ", "SysIPAddress32", "", ref stS);
 // for TRACKBAR
            VlozZpairListu(listOfHWNDpair, "int ", "msctls_trackbar32", "n", ref stS);
            if (stRes.Contains("DATETIMEPICK_CLASS") || stRes.Contains("SysDateTimePick32")){ 
                  stS += "    LPCWSTR lpstrDateFormat = _T(\"'Today is: 'hh':'m':'s dddd MMM dd', 'yyyy\");\n"
                  + "    static COLORREF crTextClr = RGB(0, 0, 255);\n";
            }
            // For "Spinforedit1" this emits "int nSpinforedit1 = 0; ..." and "TCHAR
            // tchSpinforedit1[256]; ..."; LastIndexOf finds the ", " the loop has just appended,
            // because the list is non-empty here.
            if (listIDC_SPINforEDIT.Count > 0)
            {
                stS += "int ";
                foreach (string stScrollBar in listIDC_SPINforEDIT)
                {
                    stIDCdipl = stScrollBar;
                    stS += "n" + stIDCdipl + " = 0, ";

                }
                nEnd = stS.LastIndexOf(", ");
                if (nEnd != -1)
                {
                    stS = stS.Remove(nEnd);
                }
                stS += "; // for Spin control in WM_VSCROLL \n";
                stS += "TCHAR ";
                foreach (string stScrollBar in listIDC_SPINforEDIT)
                {
                    stIDCdipl = stScrollBar;
                    stS += "tch" + stIDCdipl + "[256], ";
                }
                nEnd = stS.LastIndexOf(", ");
                if (nEnd != -1)
                {
                    stS = stS.Remove(nEnd);
                }
                stS += "; // for Edit(s) associated with a spincontrol(s)\n";
            }
            stS += "\tswitch (message)\n"
             + "\t{\n";
            // A window procedure sets up its children in WM_CREATE, a dialog procedure in
            // WM_INITDIALOG.
            if (bWinApiSource) stS += "       case WM_CREATE:\n";
            else stS += "       case WM_INITDIALOG:\n";
            stS += "          {\n";
            // Skipped only in OnlyDialogBox_Procedure mode, whose output has no ZacatekFC part
            // defining CreateRebar.
            if (bWinApiSource || bDialogBoxSource || bCreateDialogSource)
            stS += "                 g_hRebar =  CreateRebar(" + stLocHWNDofDialog + ");  \n";
            // Status bar creation code with ID_STATUSBAR, parented to the hWnd alias declared
            // above.
            string stStatus = 
                "\n\n\tg_hStatusBar = CreateWindowEx(0,\n"
			+ "\t\tSTATUSCLASSNAME,\n"
			+ "\t\tTEXT(\" \"),\n"
			+ "\t\tWS_CHILD | WS_VISIBLE,\n"
            + "    0,0,0,0,\n"
			+ "\t\thWnd,\n"
			+ "\t\t(HMENU)ID_STATUSBAR,\n"
			+ "\t\tg_hInstance,\n"
			+ "\t\tNULL);\n"
			+ "\tif ( !IsWindow(g_hStatusBar) )\n"
            + "       MessageBox (0,_T(\"Error in create StatusBar\"),_T(\"\"),MB_OK );\n\n";
            // Added last, so the status bar is created after every parsed control; the entry stays
            // in the static list until ClearLists.
            addIDfrom = new KeyValuePair<string, string>("STATUSBAR", stStatus);
            listCreateWindow.Add(addIDfrom);        
            foreach (KeyValuePair<string, string> pair in listCreateWindow)
            {
                // DIALOG entries are skipped here; InitInstanceFC emits the dialog's own creation
                // code.
                if (!pair.Key.Contains("DIALOG")) stS += pair.Value;
            }
            // SetClassLongPtr with GCLP_HICONSM sets the small icon of the dialog's window class;
            // only the DialogBox and CreateDialog modes get it, and only when IconsNameGetFC found
            // a MAIN icon.
            if (bDialogBoxSource || bCreateDialogSource)
            {
                if (stIconMain.Length > 0)
                {
                    stS +=  "\t\t        SetClassLongPtr(" + stLocHWNDofDialog + ", GCLP_HICONSM,\t\n" +
                    "\t\t\t        (LONG_PTR)LoadIcon(g_hInstance, MAKEINTRESOURCE(" + stIconMain + ")));\n";
                }
            }
            stS += "              } break;  // end WM_INITDIALOG\n\n"
             + "      //////////////////// \n" 
             + "    \tcase WM_COMMAND:\n"
             + "    \t\twmId    = LOWORD(wParam);\n"
             + "    \t\twmEvent = HIWORD(wParam);\n"
             + "    \t\t// Parse the menu selections:\n"
             + "    \t\tswitch (wmId)\n"
             + "    \t\t{\n";
             // Duplicate case labels would not compile, so the IDs are sorted and deduplicated
             // first; the dialog's own ID is among them.
             listIDC = RemoveDuplicits(listIDC);
            foreach (string stHWND in listIDC)
            {
                stIDCdipl = stHWND;
                stS += "           case " + stIDCdipl + ":\n"
                + "               {\n\n"
                + "               } break; // end case " + stIDCdipl + "\n\n";
            }
            // Menu cases follow the control cases between marker comments.
            if (listIDM.Count > 0)
            {
                stS += "           // MENU start case \n";
                foreach (string stHWND in listIDM)
                {
                    stIDCdipl = stHWND;
                    stS += "           case " + stIDCdipl + ":\n"
                     + "               {\n\n"
                    + "               } break; // end case " + stIDCdipl + "\n\n";
                }
                stS += "            // MENU end case \n";
            }
            // WM_SIZE is forwarded to the rebar and the status bar so they adapt to the window's
            // new size.
            stS +=  "\t\t}\n"
                 + "\t\tbreak; // end WM_COMMAND\n\n"
                 + "\t    case WM_SIZE:\n"
                + "                {\n"
                + "\t    \t\t               //SendMessage(g_hToolbar, WM_SIZE, wParam, lParam);\n"
                + "               SendMessage(g_hRebar, WM_SIZE, wParam, lParam);\n"
                + "\t    \t\tSendMessage(g_hStatusBar, WM_SIZE, wParam, lParam);\n"
                + "\t    \t\tInvalidateRect(g_hStatusBar , NULL, TRUE);\n"
                + "\t    \t\tInvalidateRect(g_hRebar , NULL, TRUE);\n"
                + "               }break; // end case WM_SIZE \n"
            + "       //\n"
                + "       case WM_VSCROLL: \n"
                + "           {\n";
            // For each spin name, e.g. "Spinforedit1", stIDCdipl becomes the suffix "1"; the
            // generated code compares lParam with g_hSpinforedit1, formats HIWORD(wParam) with
            // "%03d" (7 gives "007") and writes it into g_hEditforspin1. A spin and an edit are
            // paired only through this common suffix.
            foreach (string stHwnd in listIDC_SPINforEDIT)
            {
                stHwndGlobal = stHwnd;
                stIDCdipl = stHwndGlobal.Replace("Spinforedit", "");
                stHwndGlobal = stHwnd; stHwndGlobal = stHwndGlobal.Replace("g_h", "");
                stS += "              if ((HWND)lParam == g_h" + stHwnd + ") \n"
                + "                  {\n"
                + "                    wsprintf(tch" + stHwnd + ", _T(\"%03d\"), HIWORD(wParam));\n"
                + "                    SetWindowText(g_hEditforspin" + stIDCdipl + ", tch" + stHwnd + "); // handle may be no corect \n"
                + "                  }\n";
            }
            stS +=  "              }\n"
                + "\t\t break; // end case WM_SCROLL in " + stIDDofDialog + "\n"
                 + "\t\t    case WM_MOUSEMOVE:\n"
   		         + "   \t\t    {\n"
                 + "\t\t\tOnWM_MOUSEMOVE(wParam, lParam);\n"
                + "\t    \t\tInvalidateRect(g_hStatusBar , NULL, TRUE);\n"
                + "\t\t        }break; // end WM_MOUSEMOVE\n"
                 + "        \tcase WM_PAINT:\n"
                 + "              {\n"
                 + "        \t\thdc = BeginPaint(hWnd, &ps);\n"
                 + "        \t\t// TODO: Add any drawing code here...\n"
                 + "        \t\tEndPaint(hWnd, &ps);\n"
                 + "              } break; // end WM_PAINT\n\n"
                 + "        \tcase WM_CLOSE:\n"
                 + "        \t\t{\n";
            // A window is closed with DestroyWindow and a dialog with EndDialog; the alternative
            // calls follow as comments.
            if (bWinApiSource)
            {
                stS += "\t\t DestroyWindow(" + stLocHWNDofDialog + ");\n"
                        + "\t\t// if Modal DialogBox \n"
                         + "\t\t//EndDialog(" + stLocHWNDofDialog + ", 0);\n"
                         + "\t\t// if Modeless Dialog Boxes \n"
                         + "\t\t// DestroyWindow(" + stLocHWNDofDialog + ");\n";
            }
            else
            {
                stS += "\t\t EndDialog(" + stLocHWNDofDialog + ", 0);\n"
                        + "\t\t// if Modal DialogBox \n"
                         + "\t\t// EndDialog(" + stLocHWNDofDialog + ", 0);\n"
                         + "\t\t// if Modeless Dialog Boxes \n"
                         + "\t\t// DestroyWindow(" + stLocHWNDofDialog + ");\n";
            }
            stS += "        \t\t}break; // end case WM_CLOSE in " + stIDDofDialog + "\t\t\n"
                 + "        \tcase WM_DESTROY:\n"
                 + "              {\n";
            // Only the window version posts WM_QUIT, which ends the GetMessage loop emitted by
            // MainWinFC.
            if (bWinApiSource)
            {
                stS += "\t\t       PostQuitMessage(0);\n";
            }
            stS += "              } break; // end WM_DESTROY\n";
            // A window procedure passes unhandled messages to DefWindowProc; a dialog procedure
            // returns 0 so the dialog manager handles them.
            if (bWinApiSource)
            {
                stS += "        \tdefault:\n"
                + "        \t\treturn DefWindowProc(hWnd, message, wParam, lParam);\n";
            }
            stS +=  "        \t} // end switch (message)\n"
                + "\t    return 0;\n"
                + "      } // end of " + stIDDofDialog + "Proc\n";
            return stS;
        }

        /// <summary>
        /// Builds MyRegisterClass, registering szWindowClass with WndProc plus the dialog ID, the
        /// procedure DlgProcFC emits in WinApi mode; only WinApiSource calls it.
        /// </summary>
        private string WndclassFC()
        {
            // Reports when either IDI_MAIN or IDI_SMALL is absent from the script; generation
            // continues either way.
            if (!stRes.Contains("IDI_MAIN") || !stRes.Contains("IDI_SMALL"))
            {                
                richWinapi.SelectionStart = richWinapi.Text.Length;
                richWinapi.SelectionColor = Color.Red;
                richWinapi.SelectedText = "\nError: Resource without ICON IDI_MAIN or IDI_SMALL needed for main application";
            }
            stS  				=	  "//\n"
						  + "//  FUNCTION: MyRegisterClass()\n"
						  + "//\n"
						  + "//  PURPOSE: Registers the window class.\n"
						  + "//\n"
						  + "//  COMMENTS:\n"
						  + "//\n"
						  + "//    This function and its usage are only necessary if you want this code\n"
						  + "//    to be compatible with Win32 systems prior to the 'RegisterClassEx'\n"
						  + "//    function that was added to Windows 95. It is important to call this function\n"
						  + "//    so that the application will get 'well formed' small icons associated\n"
						  + "//    with it.\n"
						  + "//\n"
						  + "ATOM MyRegisterClass(HINSTANCE hInstance)\n"
						  + "{\n"
						  + "\tWNDCLASSEX wcex;\n"
						  + "\n"
						  + "\twcex.cbSize = sizeof(WNDCLASSEX);\n"
						  + "\n"
						  + "  wcex.style          = CS_HREDRAW | CS_VREDRAW;\n"
						  + "  wcex.lpfnWndProc    = WndProc"+ stIDDofDialog + ";\n"
						  + "  wcex.cbClsExtra     = 0;\n"
						  + "  wcex.cbWndExtra     = 0;\n"
						  + "  wcex.hInstance      = hInstance;\n"
						  + "  wcex.hIcon          = LoadIcon(0, (LPCTSTR)IDI_APPLICATION); //\twcex.hIcon\t\t\t= LoadIcon(hInstance, MAKEINTRESOURCE(IDI_MAIN));\n"
						  + "  wcex.hCursor        = LoadCursor(NULL, IDC_ARROW); //\twcex.hCursor\t\t= LoadCursor(NULL, IDC_ARROW);\n"
						  + "  wcex.hbrBackground  = CreateHatchBrush(HS_CROSS, RGB(0, 255, 0)); // (HBRUSH)(COLOR_WINDOW+1);\n"
						  + "  wcex.lpszMenuName   = NULL; // MAKEINTRESOURCE(IDR_MENU);\n"
						  + "  wcex.lpszClassName  = szWindowClass;\n"
						  + "  wcex.hIconSm        = LoadIcon(wcex.hInstance, MAKEINTRESOURCE(IDI_APPLICATION));\n"
					      + "\n"
						  + "\tif ( !RegisterClassEx(&wcex) )\n"
						  + "\t\treturn FALSE;\n";
            stS +=  "\n"
                + "\treturn TRUE;\n"
                + "}\n";
            return stS;
        }
        /// <summary>
        /// Builds InitInstance: stores the instance handle, emits the dialog's CreateWindowEx code
        /// from the listCreateWindow entry keyed "DIALOG" so that g_hwndMain and hWnd receive the
        /// new handle, then shows and updates the window.
        /// </summary>
        private string InitInstanceFC()
        {
            stS  			= "//\n"
						  + "//   FUNCTION: InitInstance(HINSTANCE, int)\n"
						  + "//\n"
						  + "//   PURPOSE: Saves instance handle and creates main window\n"
						  + "//\n"
						  + "//   COMMENTS:\n"
						  + "//\n"
						  + "//        In this function, we save the instance handle in a global variable and\n"
						  + "//        create and display the main program window.\n"
						  + "//\n"
						  + "BOOL InitInstance(HINSTANCE hInstance, int nCmdShow)\n"
						  + "{\n"
						  + "   HWND hWnd;\n"
						  + "\n"
						  + "   g_hInstance = hInstance; // Store instance handle in our global variable\n\n";
            foreach (KeyValuePair<string, string> pair in listCreateWindow)
            {
                if (pair.Key.Contains("DIALOG"))
                {
                    // The stored value begins "g_hIdd_main = CreateWindowEx(", so the emitted line
                    // chains g_hwndMain = hWnd = g_hIdd_main = CreateWindowEx(...).
                    stS += "g_hwndMain = hWnd = " + pair.Value;
                    stS += "\n";
                    // Rewrites the shared stIDC_continuous in PrvniVelke form; CislaFC and
                    // VyhledejIDzBlokuDialog compare rows against this field, so this call has to
                    // stay after parsing.
                    stIDC_continuous = PrvniVelke(stIDC_continuous);
                    stS += "   ShowWindow(hWnd, nCmdShow);\n"
                  + "   UpdateWindow(hWnd);\n\n"
                  + "   return TRUE;\n}\n";
                }
            }
            return stS;
        }
        /// <summary>
        /// Builds _tWinMain for the modal dialog program: loads the string-table strings into the
        /// sz buffers, initializes the common controls, loads Riched20.dll or else Riched32.dll,
        /// and runs DialogBox with DlgProc plus the dialog ID. The libraries are loaded first
        /// because common and RichEdit control classes must be registered before a template using
        /// them is created.
        /// </summary>
        private string MainFC()
        {
            stS = "int APIENTRY _tWinMain(HINSTANCE hInstance,\n"
                            + "                     HINSTANCE hPrevInstance,\n"
				            + "                     LPTSTR    lpCmdLine,\n"
				            + "                     int       nCmdShow)\n"
                            + "{\n"
                           + "\tUNREFERENCED_PARAMETER(hPrevInstance);\n"
  				            + "\tUNREFERENCED_PARAMETER(lpCmdLine);\n"
				            + "\n"
                            + "\tMSG msg;\n"
                            + "\tHACCEL hAccelTable;\n"
                 + "g_hInstance = hInstance;\n";

                // The comment line is written only when there are strings to load.
                if(listIDfromSTRINGTABLEpair.Count > 0) stS += "// Initialize global strings\n";
                foreach (KeyValuePair<string, string> pair in listIDfromSTRINGTABLEpair)
                {
                    stS += "    LoadString(hInstance, " + pair.Value + ", sz"
                        + pair.Key + ", MAX_LOADSTRING);\n";
                }
                stS += "// INITCOMMONCONTROLSEX\n"
                    + "INITCOMMONCONTROLSEX icc;\n"
                    + "icc.dwSize = sizeof(INITCOMMONCONTROLSEX);\n"
                    + "icc.dwICC = ICC_WIN95_CLASSES;\n"
                +    "if ( !InitCommonControlsEx(&icc) )\n"
					+  "  return FALSE;\n"
                + "\n"
                + "\tif ( !LoadLibrary(L\"Riched20.dll\") )\n"
	            + "\t\tif (!LoadLibrary(L\"Riched32.dll\") )\n"
                + "\t\t{\n"
		        + "\t\t\tMessageBox(NULL, _T(\"Error aktivation of RichEdit\"), \n"
			    + "\t\t\t\t_T(\"Error in _tWinMain\"),\tMB_ICONERROR);\n"
			    + "\t\t\treturn FALSE;\n"
		        + "\t\t}\n"
                + "\t\tDialogBox(hInstance, MAKEINTRESOURCE(" + stIDDofDialog
                + "),\n\t\t\tNULL, (DLGPROC)DlgProc" + stIDDofDialog + ");\n"
                + "\t\treturn 0;\n"
                + "}\n";
            return stS;
        }
        /// <summary>
        /// Builds _tWinMain for the window program: the same start as MainFC, then MyRegisterClass
        /// and InitInstance from WndclassFC and InitInstanceFC, the optional accelerator table and
        /// a GetMessage loop that returns WM_QUIT's wParam.
        /// </summary>
        private string MainWinFC()
        {
            stS = "int APIENTRY _tWinMain(HINSTANCE hInstance,\n"
                            + "                     HINSTANCE hPrevInstance,\n"
				            + "                     LPTSTR    lpCmdLine,\n"
				            + "                     int       nCmdShow)\n"
                            + "{\n"
                           + "\tUNREFERENCED_PARAMETER(hPrevInstance);\n"
  				            + "\tUNREFERENCED_PARAMETER(lpCmdLine);\n"
				            + "\n"
                            + "\tMSG msg;\n"
                            + "\tHACCEL hAccelTable = NULL;\n";

            if(listIDfromSTRINGTABLEpair.Count > 0) stS += "// Initialize global strings\n";
            foreach (KeyValuePair<string, string> pair in listIDfromSTRINGTABLEpair)
                {
                    stS += "    LoadString(hInstance, " + pair.Value + ", sz"
                        + pair.Key + ", MAX_LOADSTRING);\n";
                }            
                stS += "// INITCOMMONCONTROLSEX\n"
                    + "INITCOMMONCONTROLSEX icc;\n"
                    + "icc.dwSize = sizeof(INITCOMMONCONTROLSEX);\n"
                    + "icc.dwICC = ICC_WIN95_CLASSES;\n"
                    + "if ( !InitCommonControlsEx(&icc) )\n"
                    + "  return FALSE;\n"
                    + "\n"
                + "\tif ( !LoadLibrary(L\"Riched20.dll\") )\n"
	            + "\t\tif (!LoadLibrary(L\"Riched32.dll\") )\n"
                + "\t\t{\n"
		        + "\t\t\tMessageBox(NULL, _T(\"Error aktivation of RichEdit\"), \n"
			    + "\t\t\t\t_T(\"Error in _tWinMain\"),\tMB_ICONERROR);\n"
			    + "\t\t\treturn FALSE;\n"
		        + "\t\t}\n"
                    + "\tMyRegisterClass(hInstance);\n"
                        + "\n"
                            + "\t// Perform application initialization:\n"
                            + "\tif (!InitInstance (hInstance, nCmdShow))\n"
                            + "\t{\n"
                            + "\t\treturn FALSE;\n"
                            + "\t}\n"
                            + "\n";
            // The accelerator table is loaded only when an ACCELERATORS block was found. Otherwise
            // hAccelTable stays NULL, and the loop below dispatches every message.
            if (szACCELERATORS.Length > 0) 
                stS += "hAccelTable = LoadAccelerators(hInstance, MAKEINTRESOURCE("
                    + szACCELERATORS + "));\n";
            stS +=     "\n"
                     + "\t// Main message loop:\n"
                     + "\twhile (GetMessage(&msg, NULL, 0, 0))\n"
                     + "\t{\n"
                     + "\t\tif (!TranslateAccelerator(msg.hwnd, hAccelTable, &msg))\n"
                     + "\t\t{\n"
                     + "\t\t\tTranslateMessage(&msg);\n"
                     + "\t\t\tDispatchMessage(&msg);\n"
                     + "\t\t}\n"
                     + "\t}\n"
                     + "\n"
                     + "\treturn (int) msg.wParam;\n"
                     + "}"
                     + "\n";
            return stS;
        }
        /// <summary>
        /// Builds WinMain for a modeless dialog: registers and creates an owner window whose
        /// procedure comes from WndProc_forCreateDialog, creates the dialog with CreateDialog into
        /// the global dialog handle, and offers each message to IsDialogMessage first, which gives
        /// the modeless dialog keyboard navigation such as Tab. The owner window has no WS_VISIBLE
        /// style and is not shown.
        /// </summary>
        private string MainCreateDialogFC() 
        {
            string st;
            st = "int WINAPI WinMain (HINSTANCE hInstance, HINSTANCE hPrevInstance,\n"
                                    + "                    PSTR szCmdLine, int iCmdShow)\n"
                                    + "     {\n"
                                    + "     g_hInstance = hInstance;"
                                    + "     static TCHAR  szAppName[] = _T(\"AppName\") ;\n"
                                    + "     HWND         hwnd ;\n"
                                    + "     MSG          msg ;\n" 
                                    + "     WNDCLASSEX   wndclass ;\n"
                                    + "\tINITCOMMONCONTROLSEX icc;\n"
	                                + "\ticc.dwSize = sizeof(INITCOMMONCONTROLSEX);\n"
	                                + "\ticc.dwICC = ICC_WIN95_CLASSES;\n"
	                                + "\tif ( !InitCommonControlsEx(&icc) )\n"
	                                + "\t  return FALSE;\n"
                                    + "\n"
                                    + "     wndclass.cbSize        = sizeof (wndclass) ;\n"
                                    + "     wndclass.style         = CS_HREDRAW | CS_VREDRAW ;\n"
                                    + "     wndclass.lpfnWndProc   = WndProc ;\n"
                                    + "     wndclass.cbClsExtra    = 0 ;\n"
                                    + "     wndclass.cbWndExtra    = 0 ;\n"
                                    + "     wndclass.hInstance     = hInstance ;\n"
                                    + "     wndclass.hIcon         = LoadIcon (NULL, IDI_APPLICATION) ;\n"
                                    + "     wndclass.hCursor       = LoadCursor (NULL, IDC_ARROW) ;\n"
                                    + "     wndclass.hbrBackground = CreateSolidBrush (0L) ;\n"
                                    + "     wndclass.lpszMenuName  = NULL ;\n"
                                    + "     wndclass.lpszClassName = szAppName ;\n"
                                    + "     wndclass.hIconSm       = LoadIcon (NULL, IDI_APPLICATION) ;\n"
                                    + "\n"
                                    + "     RegisterClassEx (&wndclass) ;\n"
                                    + "\n"
                                    + "     hwnd = CreateWindow (szAppName, _T(\"CreateDialog\"),\n"
                                    + "                          WS_OVERLAPPEDWINDOW | WS_CLIPCHILDREN,\n"
                                    + "                          CW_USEDEFAULT, CW_USEDEFAULT,\n"
                                    + "                          CW_USEDEFAULT, CW_USEDEFAULT,\n"
                                    + "                          NULL, NULL, hInstance, NULL) ;\n"
                                    + "\n\n"
                                    + "     " + stGlobHWNDofDialog 
                                    + " = CreateDialog (hInstance, MAKEINTRESOURCE ("
                                    + stIDDofDialog + "), hwnd, DlgProc" + stIDDofDialog + ") ;\n"
                                    + "\n"
                                    + "     while (GetMessage (&msg, NULL, 0, 0))\n"
                                    + "          {\n"
                                    + "          if (" + stGlobHWNDofDialog
                                    + " == 0 || !IsDialogMessage (" + stGlobHWNDofDialog + ", &msg))\n"
                                    + "               {\n"
                                    + "               TranslateMessage (&msg) ;\n"
                                    + "               DispatchMessage  (&msg) ;\n"
                                    + "               }\n"
                                    + "          }\n"
                                    + "     return msg.wParam ;\n"
                                    + "     }\n";
            return st;
        }
        /// <summary>
        /// Procedure of the hidden owner window; it only posts WM_QUIT when that window is
        /// destroyed and leaves everything else to DefWindowProc.
        /// </summary>
        private string WndProc_forCreateDialog()
        {
            string st;
            st  = "LRESULT CALLBACK WndProc (HWND hwnd, UINT iMsg, WPARAM wParam, LPARAM lParam)\n"
                                    + "     {\n"
                                    + "     switch (iMsg)\n"
                                    + "          {\n"
                                    + "          case WM_DESTROY :\n"
                                    + "               PostQuitMessage (0) ;\n"
                                    + "               return 0 ;\n"
                                    + "          }\n"
                                    + "     return DefWindowProc (hwnd, iMsg, wParam, lParam) ;\n"
                                    + "     }\n";
            return st;
        }
        /// <summary>
        /// Parses a TOOLBAR block row by row. nStart and nNew bound the current row, from one
        /// newline (or the block start) to the next, so every row after the first begins with "\n";
        /// the incoming stRow is overwritten. Text after the last newline, normally the indentation
        /// of the END line, is never examined.
        /// </summary>
        private void VyhledejIDzBlokuToolbar(int nNew, int nStart, string stRow,
            string stAllID)
        {
            while (nNew != -1)
            {
                stRow = stAllID.Substring(nStart, nNew - nStart); // cely radek
                // A SEPARATOR row adds a separator with command 0.
                if (stRow.Contains("SEPARATOR"))
                {
                    addIDfrom = new KeyValuePair<string, string>("TBSTYLE_SEP", "0");
                    listIDfromTOOLBARpair.Add(addIDfrom);
                }
                if (stRow.Contains("BUTTON"))
                {
                    string stPom = "";
                    // Skips the six characters of "BUTTON", then spaces and tabs, then reads
                    // letters, digits and underscores as the command ID: "    BUTTON
                    // ID_FILE_NEW" gives ID_FILE_NEW.
                    int nPosBUTTON = stRow.IndexOf("BUTTON");
                    nPosBUTTON += 6;
                    while (stRow[nPosBUTTON] == ' ' || stRow[nPosBUTTON] == '\t')
                    {
                        nPosBUTTON++;
                    }
                    while (char.IsLetter(stRow[nPosBUTTON]) || char.IsNumber(stRow[nPosBUTTON])
                     || stRow[nPosBUTTON] == '_')
                    { // znak pisemen abecedy nebo jsou to cisla
                        stPom += stRow[nPosBUTTON];
                        // Stops on the row's last character, which is still included, so an ID
                        // that ends the row is read without indexing past it.
                        if (nPosBUTTON < stRow.Length - 1) nPosBUTTON++;
                        else break;
                    }
                    addIDfrom = new KeyValuePair<string, string>("TBSTYLE_BUTTON", stPom);
                    listIDfromTOOLBARpair.Add(addIDfrom);
                }
                nStart = nNew;
                // Moves to the next row; when the newline was the block's last character there is
                // no next row.
                if (nNew + 1 < stAllID.Length) nNew = stAllID.IndexOf("\n", nNew + 1);
                else break;
            }
        }
        /// <summary>
        /// Same row loop for a STRINGTABLE block: on each row containing " ID" it reads the
        /// identifier after that space and stores it with its PrvniVelke form, so "
        /// IDS_APP_TITLE   \"Demo\"" gives ("App_title", "IDS_APP_TITLE"). The first " ID" of a row
        /// is used.
        /// </summary>
        private void VyhledejIDzBlokuSTRINGTABLE(int nNew, int nStart, string stRow,
            string stAllID)
        { // stringTable
            while (nNew != -1)
            {
                stRow = stAllID.Substring(nStart, nNew - nStart); // cely radek
                if (stRow.Contains(" ID"))
                {
                    string stPom = "";
                    int nPosEndTool = stRow.IndexOf(" ID");
                    // IndexOf points at the space, which this loop skips before the identifier is
                    // read.
                    while (stRow[nPosEndTool] == ' ' || stRow[nPosEndTool] == '\t')
                    {
                        nPosEndTool++;
                    }
                    while (char.IsLetter(stRow[nPosEndTool]) || char.IsNumber(stRow[nPosEndTool])
                     || stRow[nPosEndTool] == '_')
                    { // znak pisemen abecedy nebo jsou to cisla
                        stPom += stRow[nPosEndTool];
                        if (nPosEndTool < stRow.Length - 1) nPosEndTool++;
                        else break;
                    }
                    string st = PrvniVelke(stPom);
                    addIDfrom = new KeyValuePair<string, string>(st, stPom);
                    listIDfromSTRINGTABLEpair.Add(addIDfrom);
                }

                nStart = nNew;
                if (nNew + 1 < stAllID.Length) nNew = stAllID.IndexOf("\n", nNew + 1);
                else break;
            }
        }
        /// <summary>
        /// Same scan for an ACCELERATORS block; the ID is taken after a space, as in "\"N\",
        /// ID_FILE_NEW, VIRTKEY, CONTROL", which gives ("File_new", "ID_FILE_NEW"). The block text
        /// starts at the keyword, so the table's own ID is not collected.
        /// </summary>
        private void VyhledejIDzBlokuACCELERATORS(int nNew, int nStart, string stRow,
            string stAllID)
        {
            while (nNew != -1)
            {
                stRow = stAllID.Substring(nStart, nNew - nStart); // cely radek
                if (stRow.Contains(" ID"))
                {
                    string stPom = "";
                    int nPosID = stRow.IndexOf(" ID");
                    while (stRow[nPosID] == ' ' || stRow[nPosID] == '\t')
                    {
                        nPosID++;
                    }
                    while (char.IsLetter(stRow[nPosID]) || char.IsNumber(stRow[nPosID])
                     || stRow[nPosID] == '_')
                    { // znak pisemen abecedy nebo jsou to cisla
                        stPom += stRow[nPosID];
                        if (nPosID < stRow.Length - 1) nPosID++;
                        else break;
                    }
                    string st = PrvniVelke(stPom);
                    addIDfrom = new KeyValuePair<string, string>(st, stPom);
                    listIDfromACCELERATORSpair.Add(addIDfrom);
                }
                nStart = nNew;
                if (nNew + 1 < stAllID.Length) nNew = stAllID.IndexOf("\n", nNew + 1);
                else break;
            }
        }
            /// <summary>
            /// Parses the DIALOG block. The header up to BEGIN yields the caption and the menu;
            /// then the first pass treats the header as the dialog itself and every later row with
            /// an ID as a control. Each such row adds its ID, local and global handle names and one
            /// listCreateWindow entry: full CreateWindowEx code in WinApi mode, the GetDlgItem
            /// snippet in dialog modes, where the control's keyword and ID also go to
            /// listCONTROL_IDCpair.
            /// </summary>
            private void VyhledejIDzBlokuDialog(int nNew, int nStart, string stRow,
            string stAllID)
        { // init hWnd and IDdialog
            string stClass = "";
            string stClass2 = "";
            string stClass3 = "";
            string stClass4 = "";
            bool bFirstCycle = false;
            // The nNew argument is replaced: the first row runs from the block start to BEGIN, so
            // the whole header counts as the dialog's row.
            nNew = stAllID.IndexOf("BEGIN");
            if (nNew == -1)
            {
                richWinapi.SelectionStart = richWinapi.Text.Length;
                richWinapi.SelectionColor = Color.Red;
                // Without BEGIN nothing of the dialog is parsed and the lists stay empty.
                richWinapi.SelectedText = "\nError: Dialog code without BEGIN";
            }
            else
            {
                stRow = stAllID.Substring(nStart, nNew - nStart);
                stCaptionDialog = GetNameFC(stRow);
                stMenu = GetMenuNameFC(stRow);
                // The menu scan runs only for a non-empty menu name, which also meets
                // GetMenuItemsFC's need for a name present in the script.
                if(stMenu.Length > 0) GetMenuItemsFC(stMenu);

                while (nNew != -1)
                {
                    stRow = stAllID.Substring(nStart, nNew - nStart);
                    string stClass1 = "";
                    string stName = "";
                    // The row's ID is the first ID\w+ match in it, case-insensitive.
                    string stPattern = "ID\\w+";
                    MatchCollection matchList =
               Regex.Matches(stRow, stPattern,
               RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
                    // Rows without any ID match, such as the BEGIN line or blank lines, are
                    // skipped; the first pass is always processed because it describes the dialog.
                    if ((matchList.Count == 0) && bFirstCycle) { }
                    else
                    {
                        foreach (Match match in matchList)
                        {
                            stClass1 += match.ToString();
                            break;
                        }
                        // The header row is named by stIDC_continuous, the ID ZiskejNazev read
                        // before the keyword, because the block text starts at the keyword and
                        // does not contain it. IDD_MAIN sets stIDDofDialog to IDD_MAIN,
                        // stLocHWNDofDialog to hMain and stGlobHWNDofDialog to g_hMain.
                        if (!bFirstCycle)
                        {
                            stClass1 = stIDC_continuous;
                            stIDDofDialog = stIDC_continuous;
                            string stSlide = stIDC_continuous.Replace("IDD_", "");
                            stSlide = PrvniVelke(stSlide);
                            stLocHWNDofDialog = "h" + stSlide;
                            stGlobHWNDofDialog = "g_" + stLocHWNDofDialog;                            
                            bFirstCycle = true;
                        }
                        // Names for any row: IDC_BUTTON1 gives "Button1", "hButton1" and
                        // "g_hButton1"; the dialog's IDD_MAIN keeps its prefix and gives
                        // "hIdd_main" and "g_hIdd_main", and later tests recognise the dialog row
                        // by "idd_" in that name.
                        stClass1 = stClass1.Replace("\"", "");
                        listIDC.Add(stClass1);
                        stClass1 = stClass1.Replace("IDC_", "");
                        stClass3 = stClass1.Remove(0, 1);
                        stClass1 = stClass1[0] + stClass3.ToLower();
                        // Spin and edit halves are recognised only by SPINFOREDIT and EDITFORSPIN
                        // in the ID.
                        if (stClass1.Contains("Spinforedit")) listIDC_SPINforEDIT.Add(stClass1);
                        if (stClass1.Contains("Editforspin")) listIDC_EDITforSPIN.Add(stClass1);
                        stClass1 = "h" + stClass1;
                        listOfLocalHWND.Add(stClass1);
                        // Controls whose class GetClassOfControl knows get a pair, so DlgProcFC
                        // declares their helper variables.
                        stClass4 = GetClassOfControl(stRow);
                        if (stClass4.Length > 0)
                        {          
                            addIDfrom = new KeyValuePair<string, string>(stClass4, stClass1);
                            listOfHWNDpair.Add(addIDfrom);
                        }
                        stName = stClass1;
                        stClass1 = "g_" + stClass1;
                        listOfGlobalHWND.Add(stClass1);
                        // WinApi branch: builds the CreateWindowEx call in stClass2 argument by
                        // argument, starting with the extended style and the class.
                        if (bWinApiSource)
                        {
                            if (stClass1.ToLower().Contains("idd_"))
                            {
                                // The dialog becomes a top-level window of szWindowClass titled
                                // with the parsed caption; WS_EX_WINDOWEDGE in the header keeps
                                // that extended style, otherwise WS_EX_DLGMODALFRAME is used.
                                if (stRow.Contains("WS_EX_WINDOWEDGE"))
                                    stClass2 += stClass1 + " = CreateWindowEx(WS_EX_WINDOWEDGE, // WS_EX_DLGMODALFRAME - no resizing window\n" +
                        "                   szWindowClass, _T(\"" + stCaptionDialog + "\"), \n";
                                else stClass2 += stClass1 + " = CreateWindowEx(WS_EX_DLGMODALFRAME, // WS_EX_WINDOWEDGE  - resizing window\n" +
                        "                   szWindowClass, _T(\"" + stCaptionDialog + "\"), \n";
                            }
                            else if (stRow.Contains("WC_LISTVIEW")) stClass2 += "\n\n" + stName + " = CreateWindowEx(0,\n" +
                            "                   WC_LISTVIEW, 0, \n";
                            else if (stRow.Contains("WC_TREEVIEW")) stClass2 += "\n\n" + stName + " = CreateWindowEx(0,\n"
                            + "                   WC_TREEVIEW\t, 0, \n";
                            else if (stRow.Contains("WC_TABCONTROL")) stClass2 += "\n\n" + stName + " = CreateWindowEx(0,\n"
                            + "                   WC_TABCONTROL\t, 0, \n";
                            else if (stRow.Contains("ANIMATE_CLASS")) stClass2 += "\n\n" + stName + " = CreateWindowEx(0,\n" +
                            "                   ANIMATE_CLASS\t, 0, \n";
                            else if (stRow.Contains("RICHEDIT_CLASS")) stClass2 += "\n\n" + stName + " = CreateWindowEx(0,\n" +
                            "                   _T(\"RichEdit20A\")\t,  _T(\"RichEdit20A\"), \n";
                            else if (stRow.Contains("SCROLLBAR")) stClass2 += "\n\n" + stName + " = CreateWindowEx(0,\n"
                               + "                   _T(\"SCROLLBAR\")\t, 0, \n";
                            else if (stRow.Contains("WC_STATIC")) stClass2 += "\n\n" + stName + " = CreateWindowEx(0,\n"
                               + "                   _T(\"STATIC\")\t, 0, \n";
                            else
                            {
                                // Classes not matched above: the class string comes from the first
                                // matching keyword in this chain, and a row that matches none
                                // leaves the class text empty.
                                stClass2 += "\n\n" + stName + " = CreateWindowEx(0,\n"
                                   + "                   TEXT(\"";
                                if (stRow.Contains("BUTTON ")) { stClass3 = "BUTTON"; stClass2 += "BUTTON"; }
                                else if (stRow.Contains("CHECKBOX ")) { stClass3 = "CHECKBOX"; stClass2 += "BUTTON"; }
                                else if (stRow.Contains("COMBOBOX ")) { stClass3 = "COMBOBOX"; stClass2 += "COMBOBOX"; }
                                else if (stRow.Contains("LISTBOX ")) { stClass3 = "LISTBOX"; stClass2 += "LISTBOX"; }
                                else if (stRow.Contains("EDITTEXT ")) { stClass3 = "EDITTEXT"; stClass2 += "EDIT"; }
                                else if (stRow.Contains("GROUPBOX ")) { stClass3 = "GROUPBOX"; stClass2 += "BUTTON"; }
                                else if (stRow.Contains("LTEXT ")) { stClass3 = "LTEXT"; stClass2 += "STATIC"; }
                                else if (stRow.Contains("WC_LISTVIEW")) { stClass3 = "LISTVIEW"; stClass2 += "WC_LISTVIEW"; }
                                else if (stRow.Contains("TRACKBAR_CLASS")) { stClass3 = "TRACKBAR"; stClass2 += "msctls_trackbar32"; }
                                else if (stRow.Contains("UPDOWN_CLASS")) { stClass3 = "UPDOWN"; stClass2 += "msctls_updown32"; }
                                else if (stRow.Contains("PROGRESS_CLASS")) { stClass3 = "PROGRESS"; stClass2 += "msctls_progress32"; }
                                else if (stRow.Contains("HOTKEY_CLASS")) { stClass3 = "HOTKEY"; stClass2 += "msctls_hotkey32"; }
                                else if (stRow.Contains("WC_TREEVIEW")) { stClass3 = "TREEVIEW"; stClass2 += "SysTreeView32"; }
                                else if (stRow.Contains("WC_TABCONTROL")) { stClass3 = "TABCONTROL"; stClass2 += "SysTabControl32"; }
                                else if (stRow.Contains("ANIMATE_CLASS")) { stClass3 = "ANIMATE"; stClass2 += "SysAnimate32"; }
                                else if (stRow.Contains("RICHEDIT_CLASS")) { stClass3 = "RICHEDIT"; stClass2 += "RichEdit20A"; }
                                else if (stRow.Contains("DATETIMEPICK_CLASS")) { stClass3 = "DATETIMEPICK"; stClass2 += "SysDateTimePick32"; }
                                else if (stRow.Contains("MONTHCAL_CLASS")) { stClass3 = "MONTHCAL"; stClass2 += "SysMonthCal32"; }
                                else if (stRow.Contains("WC_IPADDRESS")) { stClass3 = "IPADDRESS"; stClass2 += "SysIPAddress32"; }
                                // Second argument: the window text, taken from the row's first
                                // quoted part.
                                stClass2 += "\"),\n"
                                + "                   TEXT("; // Name of static control or text connected to the control
                                // Greedy as in GetNameFC, so for CONTROL
                                // "",IDC_X,"msctls_trackbar32",... the match runs from the first
                                // quote through the class string; such matches containing "msctls"
                                // are replaced by an empty string.
                                stPattern = "[\\\"].*[\\\"]";
                                MatchCollection matchDlgItem =
                           Regex.Matches(stRow, stPattern,
                           RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
                                if (matchDlgItem.Count == 0)
                                {
                                    stClass2 += "\"\"";
                                }
                                else
                                {
                                    foreach (Match match in matchDlgItem)
                                    {
                                        if (match.Length > 0)
                                            if (match.ToString().Contains("msctls")) stClass2 += "\"\"";
                                            else stClass2 += match.ToString();
                                        else stClass2 += "\"NONE \"";
                                        break;
                                    }
                                }
                                stClass2 += "),\n";
                            }
                            // Fixed styles: WS_OVERLAPPEDWINDOW | WS_VISIBLE for the dialog,
                            // WS_VISIBLE | WS_CHILD for controls, plus button, group box and
                            // report styles implied by the ID or the row.
                            if (stClass1.ToLower().Contains("idd_"))
                            {
                                stClass2 += "       WS_OVERLAPPEDWINDOW | WS_VISIBLE |";
                            }
                            else
                            {
                                if (!stClass1.ToLower().Contains("idd_"))
                                {
                                    stClass2 += "       WS_VISIBLE | WS_CHILD |";
                                }
                                // Check box and radio styles come from the ID's name, e.g.
                                // IDC_CHECK1 gets BS_AUTOCHECKBOX.
                                if (stClass1.ToLower().Contains("check")) stClass2 += " BS_AUTOCHECKBOX |";
                                if (stClass1.ToLower().Contains("radio")) stClass2 += " BS_AUTORADIOBUTTON |";
                                if (stRow.Contains("GROUPBOX")) stClass2 += " BS_GROUPBOX |";
                                if (stRow.Contains("SysListView32")) stClass2 += " LVS_REPORT |";
                            }
                            // Trackbar http://msdn.microsoft.com/en-us/library/windows/desktop/hh298373(v=vs.85).aspx 
                            stPattern = "WS_\\w+|DTS_\\w+|TBS_\\w+|BS_\\w+|TCS_\\w+|TVS_\\w+|SS_\\w+|CBS_\\w+|ES_\\w+|LBS_\\w+|UDS_\\w+|SBS_\\w+|LVS_\\w+|MCS_\\w+";
                            // Every style token of the row with one of the listed prefixes is
                            // appended with " | ", except tokens containing SS_CLASS; other
                            // prefixes such as DS_ are not copied.
                            MatchCollection matchWS =
                       Regex.Matches(stRow, stPattern,
                       RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
                            foreach (Match match in matchWS)
                            {
                                if (!match.ToString().Contains("SS_CLASS")) stClass2 += match.ToString() + " | ";
                            }
                            // Removes the final '|' and closes the style argument; when the row
                            // added no tokens, the '|' written after the fixed styles is the one
                            // removed.
                            int nEnd1 = stClass2.LastIndexOf('|');
                            if (nEnd1 != -1)
                            stClass2 = stClass2.Remove(nEnd1, 1);
                            stClass2 += ",\n";
                            // Position and size come from CislaFC, which appends four scaled
                            // numbers, each followed by a comma.
                            if (stClass1.ToLower().Contains(stIDDofDialog.ToLower()))
                                stClass2 = CislaFC(stRow, stClass2, stClass1);
                            else stClass2 = CislaFC(stRow, stClass2, stClass1);
                            // The dialog window has no parent; controls take hWnd, the alias
                            // DlgProcFC declares in the generated procedure.
                            if (stClass1.ToLower().Contains(stIDDofDialog.ToLower()))
                            stClass2 += "\n                   NULL,\n";
                            else stClass2 += "\n                   hWnd,\n";
                            // HMENU argument: for the dialog a LoadMenu of the first ID in its
                            // header, normally the menu, or NULL when there is none; for a control
                            // its own ID, which becomes the child window ID.
                            stClass2 += "                   (HMENU)";
                            stPattern = "ID\\w+";
                            MatchCollection matComp =
                       Regex.Matches(stRow, stPattern,
                       RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
                            if (stClass1.ToLower().Contains(stIDDofDialog.ToLower()) && (matComp.Count == 0))
                            {
                                stClass2 += "NULL,\n";
                            }
                            string st3 = "";
                            foreach (Match match3 in matComp)
                            {
                                if (stClass1.ToLower().Contains(stIDDofDialog.ToLower()))
                                    stClass2 += "LoadMenu(g_hInstance, MAKEINTRESOURCE(" + match3.ToString() + ")),\n";
                                else
                                {
                                    stClass2 += match3.ToString() + ",\n";
                                    st3 = match3.ToString();
                                }
                                break;
                            }
                            stClass2 += "                   g_hInstance,\n"
                                + "                   NULL);\n";

                            // The failure check tests the name the creation line assigns: the
                            // global handle for the dialog (names containing "Idd_"), the local
                            // handle for controls.
                            if (stClass1.Contains("Idd_")) stClass2 += "               if (" + stClass1 + " == NULL){\n";
                            else stClass2 += "               if (" + stName + " == NULL){\n";
                            stClass2 += "       MessageBox(0, _T(\"Error on create " + stClass1 + "\"),_T(\"Error\"), MB_ICONERROR);\n"
                + "                   return FALSE;\n"
                + "                         }";
                            // st3 is set only for controls, so the dialog gets no GetDlgItem
                            // snippet.
                            if (st3.Length > 0) stClass2 += GetDlgItemFC(stClass1, stName, st3, stRow);
                            // The "DIALOG" key routes the dialog's code to InitInstanceFC; a
                            // control's key is its row's first whitespace-bounded word, e.g. "
                            // PUSHBUTTON ".
                            if (stClass1.ToLower().Contains(stIDDofDialog.ToLower()))
                                addIDfrom = new KeyValuePair<string, string>("DIALOG", stClass2);
                            else
                            {
                                stPattern = "\\s\\w+\\s";
                                MatchCollection matDlgItem =
                           Regex.Matches(stRow, stPattern,
                           RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
                                foreach (Match match in matDlgItem)
                                {
                                    stClass = match.ToString();
                                    break;
                                }
                                addIDfrom = new KeyValuePair<string, string>(stClass, stClass2);
                            }
                            listCreateWindow.Add(addIDfrom);
                            // Cleared so the next row starts a new call text.
                            stClass2 = "";
                        }
                        // Dialog modes: the template creates the controls, so each entry holds
                        // only GetDlgItem and sample initialization code.
                        if (!bWinApiSource)
                        {
                            stPattern = "ID\\w+";
                            // Unlike the row's ID search above, this one is case-sensitive.
                            MatchCollection matComp =
 Regex.Matches(stRow, stPattern,
 RegexOptions.Multiline | RegexOptions.Compiled);
                            // For the dialog row, whose handle name contains the dialog ID, the
                            // entry is "NULL,\n" when the header has no ID and empty otherwise; it
                            // is keyed "DIALOG", so DlgProcFC never emits it.
                            if (stClass1.ToLower().Contains(stIDC_continuous.ToLower()) && (matComp.Count == 0))
                            {
                             stClass2 += "NULL,\n";
                            }
                            string st3 = "";
                            foreach (Match match3 in matComp)
                            {
                                if (stClass1.ToLower().Contains(stIDC_continuous.ToLower()))
                                {}
                                else
                                {
                                    st3 = match3.ToString();
                                }
                                break;
                            }
                            if (st3.Length > 0) stClass2 += GetDlgItemFC(stClass1, stName, st3, stRow);
                            if(stClass1.ToLower().Contains(stIDC_continuous.ToLower()))
                            addIDfrom = new KeyValuePair<string, string>("DIALOG", stClass2);
                            else
                            {
                                stPattern = "\\s\\w+\\s";
                                MatchCollection matDlgItem =
                           Regex.Matches(stRow, stPattern,
                           RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
                                foreach (Match match in matDlgItem)
                                {
                                    stClass = match.ToString();
                                    break; 
                                }
                                addIDfrom = new KeyValuePair<string, string>(stClass, stClass2);
                             }
                            listCreateWindow.Add(addIDfrom);
                            stClass2 = "";
                            // IDC_STATIC is left out because many static controls share that ID,
                            // while each pair becomes a separate member named after its ID.
                            string stControlKeyword = GetControlKeyword(stRow);
                            if ((st3.Length > 0) && !st3.Equals("IDC_STATIC"))
                            {
                                addIDfrom = new KeyValuePair<string, string>(stControlKeyword, st3);
                                listCONTROL_IDCpair.Add(addIDfrom);
                            }
                        }
                    }
                    // Next row: from this newline to the following one.
                    nStart = nNew;
                    if (nNew + 1 < stAllID.Length) nNew = stAllID.IndexOf("\n", nNew + 1);
                    else break;
                }
            }
        }
        /// <summary>
        /// Adds every IDI_ token of the script to listOfIconsIDI and returns the first one
        /// containing "MAIN", checked case-sensitively, or an empty string; with no IDI_ token at
        /// all it writes a blue warning.
        /// </summary>
        private string IconsNameGetFC()
        {
            string stPattern = "IDI_\\w+";
            string stIconName = "";
            MatchCollection matDialog =
                Regex.Matches(stRes, stPattern,
               RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
            if (matDialog.Count > 0)
            {
                foreach (Match match in matDialog)
                {
                    // Only the first qualifying token is kept.
                    if (match.ToString().Contains("MAIN"))
                    {
                        stIconName = match.ToString();
                        break;
                    }
                }
                foreach (Match match in matDialog)
                {
                    listOfIconsIDI.Add(match.ToString());
                }
                stIconName = stIconName.Replace("\"", "");
            }
            else 
            {
                richWinapi.SelectionStart = richWinapi.Text.Length;
                richWinapi.SelectionColor = Color.Blue;
                richWinapi.SelectedText = "\nVarning: Resource code without IDI_MAIN or IDI_ICON_MAIN icon";
            }
            return stIconName;
        }
        /// <summary>
        /// Locates the first occurrence of stDIALOG, reads the ID written before it on the same
        /// line into stIDC_continuous, parses the block from the keyword to its END with the parser
        /// chosen by the keyword, and returns the ID. For "IDD_MAIN DIALOGEX 0, 0, 309, 177" and "
        /// DIALOG" it returns IDD_MAIN. A missing keyword gives a red error for DIALOG, a blue
        /// warning otherwise, and an empty result.
        /// </summary>
        private string ZiskejNazev(string stDIALOG)
        {
            // Runs on every call, so listOfIconsIDI receives the icon tokens once per block
            // searched.
            stIconMain = IconsNameGetFC();
            string stS = "";
            string stSS2 = "";
            string stClass = "";
            int nEnd = 0;
            // The leading space in " DIALOG" and " TOOLBAR " means IDs written at the start of a
            // line, such as IDR_TOOLBAR1, are not matched; " DIALOG" also matches " DIALOGEX".
            int nStart = stRes.IndexOf(stDIALOG);
            if (nStart == -1)
            {
                if (stDIALOG.Contains("DIALOG"))
                {
                    richWinapi.SelectionStart = richWinapi.Text.Length;
                    richWinapi.SelectionColor = Color.Red;
                    richWinapi.SelectedText = "\nError: Resource code without DIALOG or DIALOGEX"; return stS = ""; 
                }
                else
                {
                    richWinapi.SelectionStart = richWinapi.Text.Length;
                    richWinapi.SelectionColor = Color.Blue;
                    richWinapi.SelectedText = "\nVarning: Resource code without " + stDIALOG; return stS ="";
                }
            }
            else
            {
                // The text from the previous newline to the keyword, without spaces and newlines,
                // is the block's ID; STRINGTABLE usually starts its line, so its ID is empty.
                stClass = stRes.Substring(0, nStart);
                int nEnd1 = stClass.LastIndexOf('\n');
                if(nEnd1 != -1) stClass = stClass.Substring(nEnd1, nStart - nEnd1);         
                else stClass = stClass.Substring(0, nStart);
                    stClass = stClass.Replace("\n", "");
                    stClass = stClass.Replace(" ", "");
                 // Set before the block parser runs, since the parser reads it.
                 stIDC_continuous = stClass; 
                if (nStart != -1)
                {
                    stS = stRes.Substring(0, nStart);
                    // The block ends at the first "END\n" after the keyword, else the first
                    // "\nEND", else any "END"; the parser sees the text from the keyword up to
                    // there.
                    nEnd = stRes.IndexOf("END\n", nStart);
                    if (nEnd == -1)
                    {
                        nEnd = stRes.IndexOf("\nEND", nStart);
                    }
                    if (nEnd == -1)
                    {
                        nEnd = stRes.IndexOf("END", nStart);
                    }
                    if (nEnd != -1)
                    {
                        stSS2 = stRes.Substring(nStart, nEnd - nStart);
                        int nPosAllEnd = 0;
                        // The row loop starts at offset 0 with the block's first newline; the
                        // empty string only fills the stRow parameter, which the parser
                        // overwrites.
                        int nNew = stSS2.IndexOf("\n");
                        string stNew = "";
                        // Each marker reaches its parser by a substring test; " DIALOG" contains
                        // "DIALOG".
                        if (stDIALOG.Contains("DIALOG")) VyhledejIDzBlokuDialog(nNew, nPosAllEnd, stNew, stSS2);
                        if (stDIALOG.Contains("TOOLBAR")) VyhledejIDzBlokuToolbar(nNew, nPosAllEnd, stNew, stSS2);
                        if (stDIALOG.Contains("STRINGTABLE")) VyhledejIDzBlokuSTRINGTABLE(nNew, nPosAllEnd, stNew, stSS2);
                        if (stDIALOG.Contains("ACCELERATORS")) VyhledejIDzBlokuACCELERATORS(nNew, nPosAllEnd, stNew, stSS2);
                    }
                    else
                    {
                        richWinapi.SelectionStart = richWinapi.Text.Length;
                        richWinapi.SelectionColor = Color.Red;
                        richWinapi.SelectedText = "\nError: " + stDIALOG + " without END";
                    }
                }
                // Recomputes the same ID from the text before the keyword and returns it; with no
                // newline before the keyword the whole prefix is used.
                nEnd1 = stS.LastIndexOf('\n');
                if (nEnd1 != -1) stS = stS.Substring(nEnd1, nStart - nEnd1);
                stS = stS.Replace("\n", "");
                stS = stS.Replace(" ", "");
                return stS;
            }
        }

        /// <summary>
        /// Sorts listD in place with the default string comparer, then copies it, skipping each
        /// entry equal to the one before; the sort makes duplicates adjacent, so each appears once.
        /// ["g_hB", "g_hA", "g_hB"] gives ["g_hA", "g_hB"]. An empty string equals the initial
        /// stOld and is dropped.
        /// </summary>
        private List<string> RemoveDuplicits(List<string> listD) {
            List<string> list2 = new List<string>();
            listD.Sort();
            string stOld = "";
            foreach (string stDel in listD)
            {
                if (stOld != stDel) list2.Add(stDel);
                stOld = stDel;
            }
            return list2;
        }
        /// <summary>
        /// Appends the row's four coordinates to stValueF: picks a pattern for the dialog header or
        /// a control row, takes the first match, splits it into numbers and writes each scaled,
        /// truncated and followed by a comma. stHwnd is the handle name built for the row.
        /// </summary>
        private string CislaFC(string stRow, string stValueF, string stHwnd) 
        {
            List<double> list = new List<double>();
            string st = "", stPom = "";
            // stPom is the current ID without its first character, e.g. "DD_MAIN" for IDD_MAIN;
            // lower-cased it is found inside the dialog's handle name "g_hIdd_main", whose first
            // ID letter is upper case, and that test picks out the dialog row.
            if (stIDC_continuous.Length > 1) stPom = stIDC_continuous.Remove(0, 1);
            // A row that names the dialog itself carries its rectangle with no leading comma, and
            // may have a space after each comma: "DIALOGEX 0, 0, 309, 177". Control rows are
            // matched with a leading comma, so that the ID token before the numbers is not taken
            // as a coordinate.
            if (stHwnd.Contains(stPom.ToLower()) && (stPom.Length > 0)) st = "[0-9]*, *[0-9]*, *[0-9]*, *[0-9]*";
            else if (stRow.Contains("PROGRESS_CLASS") || stRow.Contains("WC_TABCONTROL"))
            {
                // The pattern ends with a newline so only the four numbers that end the row match;
                // rows never include their own trailing newline, so one is appended.
                st = ",[0-9]*,[0-9]*,[0-9]*,[0-9]*\\n";
                stRow += "\n";
            }
            else st = ",[0-9]*,[0-9]*,[0-9]*,[0-9]*";
            MatchCollection matchList =
       Regex.Matches(stRow, st,
       RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
            foreach (Match match in matchList)
            {
                string st1 = "";
                // For the dialog each number is matched alone, and empty matches are skipped
                // below; for controls each number keeps its leading comma, which is removed below.
                if (stHwnd.Contains(stPom.ToLower())) st1 = "[0-9]*"; else st1 = ",[0-9]*";
                MatchCollection matchList1 =
       Regex.Matches(match.ToString(), st1,
       RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
                foreach (Match match1 in matchList1)
                {
                    string stMatch1 = match1.ToString();
                    if (stMatch1.Length == 0){ }
                    else
                    {
                        stMatch1 = stMatch1.Replace(",", "");
                        stMatch1 = stMatch1.Replace("\n", "");
                        int iCislo = 0;
                        // An empty field such as in ",," leaves an empty string, whose parse fails
                        // and yields 0.
                        try
                        {
                            iCislo = int.Parse(stMatch1);
                        }
                        catch (FormatException) { }
                        list.Add(iCislo);
                    }
                    
                }
                break;
            }

            // Tabs separate the numbers from the style argument in the emitted call.
            stValueF += "\t\t\t\t";
            int i = 0;
            double iOrezaneN;
            int iOrezaneNN;
            foreach (double iTry in list)
            {
                // First and third values are multiplied by 1.523, second and fourth by 1.629, then
                // truncated: "7,7,50,14" becomes "10,11,76,22,".
                if (i == 0 || i == 2) iOrezaneN = iTry * 1.523; 
                else iOrezaneN = iTry * 1.629; 
                iOrezaneNN = (int)iOrezaneN;
                stValueF += iOrezaneNN.ToString() + ",";
                i++;
            }
            return stValueF;
        }
        /// <summary>
        /// Builds the members and constructor of a C++ Controller class: one member per
        /// listCONTROL_IDCpair entry, typed by its keyword and named "o" plus the ID's PrvniVelke
        /// form, an initializer passing hwnd and the ID, an anchor per control and icon setup.
        /// ("BUTTON", "IDC_OK") yields "BUTTON\toOk;" and "oOk\t(hwnd, IDC_OK),".
        /// </summary>
        private string ConstructorCreateFC()
        {
            string stS = "private:\n";
            // Toolbar and rebar members appear only when a TOOLBAR block was found; the status bar
            // is always added, so the list is never empty below.
            if (stToolbarGl.Length > 0)
            {
                addIDfrom = new KeyValuePair<string, string>("TOOLBAR", stToolbarGl);
                listCONTROL_IDCpair.Add(addIDfrom);
                addIDfrom = new KeyValuePair<string, string>("REBAR", "ID_REBAR");
                listCONTROL_IDCpair.Add(addIDfrom);
            }
            addIDfrom = new KeyValuePair<string, string>("STATUSBAR", "ID_STATUSBAR");
            listCONTROL_IDCpair.Add(addIDfrom);
            // Sorting by keyword groups members of the same type.
            listCONTROL_IDCpair.Sort(new Comparison<KeyValuePair<string, string>>(CompareKVPByKey));
            // iMax1 and iMax2 are the longest key and value; names are padded with spaces toward
            // these widths to align the columns.
            int iMax1 = 0, iMax2 = 0; string stLast;
            foreach (KeyValuePair<string, string> pair in listCONTROL_IDCpair)
            {
                if (pair.Key.Length > iMax1)
                {
                    iMax1 = pair.Key.Length;
                }
                if (pair.Value.Length > iMax2)
                {
                    iMax2 = pair.Value.Length;
                }
            }
            foreach (KeyValuePair<string, string> pair in listCONTROL_IDCpair)
            {
                string stx = PrvniVelke(pair.Value);
                stLast = pair.Key;
                while (stLast.Length < iMax1) stLast += " ";
                stS += stLast + "\to" + stx + ";\n";
            }
            stS += "\n\n\n"
                + "///////////////////////////////////////\n"
                + "//\n"
                + "Controller::Controller (HWND hwnd)\n    :\t";
            foreach (KeyValuePair<string, string> pair in listCONTROL_IDCpair)
            {
                string stx = PrvniVelke(pair.Value);
                while (stx.Length < iMax2) stx += " ";
                stS += "o" + stx + "\t(hwnd, " + pair.Value + "),\n";
            }
            // Replaces the comma after the last initializer with a space before the constructor
            // body opens.
            stS = RemoveLastCharFC(stS, ',', " ");
            stS += "{\n"
                + "    // Initialize anchors\n"
                + "// http://www.resize-sample.example/cz/prog/resize_windows.html \n";
            foreach (KeyValuePair<string, string> pair in listCONTROL_IDCpair)
            {
                stS += "m_Anchors.AddAnchor(hwnd, " + pair.Value + ",akLeft | akTop); // | akRight | akBottom); \n";
            }

                // The generated body loads IDI_MAIN and IDI_SMALL, so the resource must define
                // both icons for the output to build.
                stS += " \n"
                + "    // Attach icon to main dialog\n"
                + "    HICON hIcon = LoadIcon (TheInstance, MAKEINTRESOURCE (IDI_MAIN));\n"
                + "    SendMessage (hwnd, WM_SETICON, WPARAM (TRUE), LPARAM (hIcon));\n"
                + "    hIcon = LoadIcon (TheInstance, MAKEINTRESOURCE (IDI_SMALL));\n"
                + "    SendMessage (hwnd, WM_SETICON, WPARAM (FALSE), LPARAM (hIcon));\n"
                + "    ToolBar_VytvorOkno(); \n"
                + "    StatusBar_VytvorOkno(); \n"
                + "\n"
                + "    // Other initializations...\n"
                + "    // edit.SetFocus();\n"
                + " \n"
                + "}\n";
            return stS;
        }
        /// <summary>
        /// A row names its class by the macro (TRACKBAR_CLASS) or, as resource editors write it,
        /// by the class string ("msctls_trackbar32"); both give the same class, so DlgProcFC
        /// declares the variables that GetDlgItemFC's code for the control uses.
        /// </summary>
        private string GetClassOfControl(string stRowF)
        {
            string stClass = "";
            if (stRowF.Contains("TRACKBAR_CLASS") || stRowF.Contains("msctls_trackbar32"))
            {
                stClass += "msctls_trackbar32";
            }
            else if (stRowF.Contains("UPDOWN_CLASS"))
            {
                stClass += "msctls_updown32";
            }
            else if (stRowF.Contains("PROGRESS_CLASS"))
            {
                stClass += "msctls_progress32";
            }
            else if (stRowF.Contains("HOTKEY_CLASS") || stRowF.Contains("msctls_hotkey32"))
            {
                stClass += "msctls_hotkey32";
            }
            else if (stRowF.Contains("WC_TREEVIEW") || stRowF.Contains("SysTreeView32"))
            {
                stClass += "SysTreeView32";
            }
            else if (stRowF.Contains("WC_LISTVIEW") || stRowF.Contains("SysListView32"))
            {
                // List views yield "WC_LISTVIEW" rather than a class string, the key DlgProcFC's
                // VlozZpairListu calls for list views look for.
                stClass += "WC_LISTVIEW";
            }
            else if (stRowF.Contains("WC_TABCONTROL") || stRowF.Contains("SysTabControl32"))
            {
                stClass += "SysTabControl32";
            }
            else if (stRowF.Contains("ANIMATE_CLASS"))
            {
                stClass += "SysAnimate32";
            }
            else if (stRowF.Contains("RICHEDIT_CLASS"))
            {
                stClass += "RichEdit20A";
            }
            else if (stRowF.Contains("DATETIMEPICK_CLASS"))
            {
                stClass += "SysDateTimePick32";
            }
            else if (stRowF.Contains("MONTHCAL_CLASS") || stRowF.Contains("SysMonthCal32"))
            {
                stClass += "SysMonthCal32";
            }
            else if (stRowF.Contains("WC_IPADDRESS") || stRowF.Contains("SysIPAddress32"))
            {
                stClass += "SysIPAddress32";
            }
            return stClass;
        }
        /// <summary>
        /// Empties every static list so the next run starts from nothing; static strings and
        /// instance fields are not reset here and keep their values until a later parse assigns
        /// them.
        /// </summary>
        private void ClearLists()
        {
            listOfGlobalHWND.Clear();
            listOfLocalHWND.Clear();
            listCreateWindow.Clear();
            listIDC.Clear();
            listIDD.Clear();
            listIDM.Clear();
            listIDC_SPINforEDIT.Clear();
            listIDC_EDITforSPIN.Clear();
            listIDfromTOOLBARpair.Clear();
            listIDfromSTRINGTABLEpair.Clear();
            listIDfromACCELERATORSpair.Clear();
            listOfIconsIDI.Clear();
            listOfHWNDpair.Clear();
            listCONTROL_IDCpair.Clear();
        }

        /// <summary>
        /// Generates a complete modal dialog program: ZacatekFC's globals and helpers, the dialog
        /// procedure and MainFC's _tWinMain with DialogBox.
        /// </summary>
        public string DialogBoxApplicationSource(string stRich, RichTextBox rich2)
        {
            bDialogBoxSource = true;
            richWinapi = rich2;
            stRes = stRich;
            string stNewr = "";
            SortResourceFC();
            // The DIALOG block is parsed first; it fills the handle lists and sets the names every
            // later step reads, while the later calls overwrite stIDC_continuous with their own
            // block's ID.
            stIDDofDialog = ZiskejNazev(" DIALOG");
            stToolbarGl = ZiskejNazev(" TOOLBAR ");
            ZiskejNazev("STRINGTABLE");
            szACCELERATORS = ZiskejNazev("ACCELERATORS");
            // The order of concatenation is the order of the output file.
            stNewr += ZacatekFC();
            stNewr += DlgProcFC();
            stNewr += MainFC();
            ClearLists();
            bDialogBoxSource = false;
            return stNewr;
        }
        /// <summary>
        /// Generates a program with a registered window class: globals and helpers, WndProc,
        /// MyRegisterClass, InitInstance and _tWinMain with a message loop. With bWinApiSource set,
        /// the dialog parser builds CreateWindowEx code for the dialog and every control.
        /// </summary>
        public string WinApiSource(string stRich, RichTextBox rich2)
        {
            bWinApiSource = true;
            richWinapi = rich2;
            stRes = stRich;
            string stNewr = "";
            SortResourceFC();
            stIDDofDialog = ZiskejNazev(" DIALOG");
            stToolbarGl = ZiskejNazev(" TOOLBAR ");
            ZiskejNazev("STRINGTABLE");
            szACCELERATORS = ZiskejNazev("ACCELERATORS");

            stNewr += ZacatekFC();
            stNewr += DlgProcFC();
            // C++ needs a name defined before use: the procedure precedes MyRegisterClass, which
            // names it, and both MyRegisterClass and InitInstance precede _tWinMain, which calls
            // them.
            stNewr += WndclassFC();
            stNewr += InitInstanceFC();
            stNewr += MainWinFC();
            ClearLists();
            bWinApiSource = false;
            return stNewr;
        }
        /// <summary>
        /// Generates only the dialog procedure; ZacatekFC is not called, so the globals and helpers
        /// it declares are not in this output.
        /// </summary>
        public string OnlyDialogBox_Procedure(string stRich, RichTextBox rich2)
        {
            bOnlyDialogBoxSource = true;
            richWinapi = rich2;
            stRes = stRich;
            string stNewr = "";
            SortResourceFC();
            stIDDofDialog = ZiskejNazev(" DIALOG");
            stToolbarGl = ZiskejNazev(" TOOLBAR ");
            ZiskejNazev("STRINGTABLE");
            szACCELERATORS = ZiskejNazev("ACCELERATORS");
            stNewr += DlgProcFC();
            ClearLists();
            bOnlyDialogBoxSource = false;
            return stNewr;
        }
        /// <summary>
        /// Generates a modeless dialog program: globals and helpers, the dialog procedure, the
        /// owner window's WndProc and WinMain with CreateDialog.
        /// </summary>
        public string CreateDialogCode(string stRich, RichTextBox rich2)
        {
            bCreateDialogSource = true;
            richWinapi = rich2;
            stRes = stRich;
            string stNewr = "";
            SortResourceFC();
            stIDDofDialog = ZiskejNazev(" DIALOG");
            stToolbarGl = ZiskejNazev(" TOOLBAR ");
            ZiskejNazev("STRINGTABLE");
            szACCELERATORS = ZiskejNazev("ACCELERATORS");
            stNewr += ZacatekFC();
            stNewr += DlgProcFC();
            stNewr += WndProc_forCreateDialog();
            stNewr += MainCreateDialogFC();
            ClearLists();
            bCreateDialogSource = false;
            return stNewr;
        }

        /// <summary>
        /// Generates only the Controller member list and constructor. bCreateDialogSource is set so
        /// the dialog parser takes the branch that fills listCONTROL_IDCpair; the string table and
        /// accelerators are not parsed.
        /// </summary>
        public string ConstructorOnly(string stRich, RichTextBox rich2)
        {
            bCreateDialogSource = true;
            richWinapi = rich2;
            stRes = stRich;
            string stNewr = "";
            stIDDofDialog = ZiskejNazev(" DIALOG");
            stToolbarGl = ZiskejNazev(" TOOLBAR ");
            stNewr = ConstructorCreateFC();
            ClearLists();
            bCreateDialogSource = false;
            return stNewr;
        }
    }
}
