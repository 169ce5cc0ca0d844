using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CyneMex
{
    public partial class DownloadForm : Form
    {
        String stDolniAddress;
        RichTextBox richHorniThis = new RichTextBox();
        RichTextBox richDolniThis = new RichTextBox();

        string stKeyEnd = "";
        string stValueEnd = "";
        /// <summary>
        /// Extension of the chosen save file, dot included, added to each page name when the page
        /// is written. It is empty until a save dialog is confirmed, and a cancelled dialog keeps
        /// the value from an earlier click.
        /// </summary>
        string stExtension = "";
        string stHorniName = "";
        /// <summary>
        /// Folder of the chosen save file with its trailing separator, so page names and folder
        /// names can be appended to it directly. It stays empty until the first confirmed save
        /// dialog, and paths built from it are then relative to the current directory.
        /// </summary>
        string stFolderSaveName = "";
        /// <summary>
        /// Name and address pairs for one download click, in address-line order; btOK_Click fills
        /// it and empties it again.
        /// </summary>
        List<KeyValuePair<string, string>> listOfNameAndAddress = new List<KeyValuePair<string, string>>();
        
        static string stKey = "";
        static string stValue = "";
        /// <summary>
        /// Download addresses collected by the rewriting helpers for the page being processed. It
        /// is static, so every DownloadForm shares one list; btOK_Click clears it before a batch
        /// and again after each page's downloads.
        /// </summary>
        static List<string> listAdres = new List<string>();
        /// <summary>
        /// Holder reused for each name/address pair just before the pair is added to
        /// listOfNameAndAddress.
        /// </summary>
        KeyValuePair<string, string> sreplace = new KeyValuePair<string, string>(stKey, stValue);
        List<string> listOfImages = new List<string>();
  
        #region
            public DownloadForm(string sLabelText)
            {
                InitializeComponent();
                // label1 exists only after InitializeComponent, so this line has to follow it; the
                // caller's text replaces the designer's example hint above the two boxes.
                label1.Text = sLabelText;
            }
        #endregion
    
         #region
            private void OpenDocumentDow()
             {
                   OpenFileDialog dlgOpen = new OpenFileDialog();
                   DialogResult eVysledek = dlgOpen.ShowDialog();
                   if (eVysledek == DialogResult.OK)
                   {
                       string jmenoSouboru = dlgOpen.InitialDirectory;
                   }
             }
        #endregion

        #region
            /// <summary>
            /// The folder (with its trailing separator) and the extension (with its dot) of the
            /// chosen file go into stFolderSaveName and stExtension. "D:\w\site.html" gives "D:\w\"
            /// and ".html". The window title shows the chosen path, or the suggested name when the
            /// dialog is cancelled.
            /// </summary>
            private void saveFileAs(string stfileSaveName)
            {
                SaveFileDialog dlgSoubor = new SaveFileDialog();
                // btOK_Click passes "page_1", so the dialog suggests that name; only an empty
                // argument falls back to "page_1.html".
                if (stfileSaveName.Length > 0)
                {
                    dlgSoubor.FileName = stfileSaveName;
                }
                else
                {
                    dlgSoubor.FileName = "page_1.html";
                }
                dlgSoubor.Filter = "HTML Files|*.html;*.htm;*.html|All Files|*.*";
                dlgSoubor.AddExtension = true;

                // On cancel neither stFolderSaveName, stExtension nor the current directory
                // changes, so the download goes on with whatever an earlier choice left, or with
                // empty values on the first click.
                if (dlgSoubor.ShowDialog() == DialogResult.OK)
                {
                    stfileSaveName = dlgSoubor.FileName;
                    // Keeping the separator in the substring lets callers append a name straight
                    // away: "D:\w\site.html" gives posl 4 and the folder "D:\w\".
                    int posl = stfileSaveName.LastIndexOf(Path.DirectorySeparatorChar);
                    if (posl != -1)
                    {
                        stFolderSaveName = stfileSaveName.Substring(0, posl+1);
                        // btOK_Click downloads each resource to a bare file name, so the chosen
                        // folder becomes the current directory.
                        Directory.SetCurrentDirectory(stFolderSaveName);
                    }
                    // The last dot of the whole chosen name is used, so "site.html" gives ".html";
                    // a name with no dot leaves stExtension as it was.
                    posl = stfileSaveName.LastIndexOf(".");
                    if (posl != -1)
                    {
                        stExtension = stfileSaveName.Substring(posl, stfileSaveName.Length - posl);
                    }
                }
                Text = stfileSaveName;
            }
        #endregion

        #region
            public void CreateDirFC(string stDir, string stNewFolderName)
            {
                 
                    // No separator is added here, so stDir must already end with one. btOK_Click
                    // passes stFolderSaveName, which saveFileAs ends with the separator, so
                    // "D:\w\" and "Home" give "D:\w\Home".
                    stDir += stNewFolderName;
                  
                try {
              
               
                  // CreateDirectory also succeeds when the folder already exists, so a repeated
                  // page name reuses its folder. Only IOException is shown in a message box; any
                  // other exception leaves the method.
                  Directory.CreateDirectory(stDir);
                }
                 catch (IOException e)
                {
                   MessageBox.Show(e.Message);
                }
            }
        #endregion

        #region
             /// <summary>
             /// Removes surrounding whitespace, then every space, LF and CR wherever they are. Tag
             /// fragments then compare equal however they are spaced: " src = \"" gives "src=\"".
             /// Tabs inside the text are kept.
             /// </summary>
             private static string RemoveEmpty(string st)
            {
                st = st.Trim(); // vymazat mezery mezi prvnim nebo poslednim slovem
                st = st.Replace(" ", "");
                st = st.Replace("\n", "");
                st = st.Replace("\r", "");
                return st;
            }
        #endregion

        #region
            /// <summary>
            /// Trims the text and turns each inner space into an underscore, so "My page" gives
            /// "My_page"; btOK_Click uses the result as the folder name of a page.
            /// </summary>
            private static string ReplaceEmpty_(string st)
            {
                 
                st = st.Trim(); // vymazat mezery mezi prvnim nebo poslednim slovem
                st = st.Replace(" ", "_");
              
                 
                return st;
              
            }
        #endregion
            #region

            /// <summary>
            /// Rewrites every attribute value that follows stFind when the compacted text up to its
            /// opening quote equals stCompare. The value becomes stFolderForEverySite plus its last
            /// path segment, and all other text is copied unchanged. With " src" and "src=\"",
            /// &lt;img src="img/a.png"&gt; and folder "Home/" become &lt;img src="Home/a.png"&gt;,
            /// and stHTTP + "img/a.png" is queued in listAdres.
            /// </summary>
            private static string GetfromStringAreturnNewString(string st, string stHTTP, string stFind, string stCompare, string stFolderForEverySite)
            {
                string stGetPlain = "";
                string stGet = "";
                string stNewString = "";
                int posledni = 0;

                int pozice = st.IndexOf(stFind);

                int posl = 0;
                // The page comes back unchanged when stFind is absent.
                if (pozice == -1)
                {
                    return st;
                }
                while (pozice != -1)
                {
                    // The compacted text from this occurrence up to the next quote is what gets
                    // compared, so "src =  \"" matches as well as "src=\"".
                    posl = st.IndexOf("\"", pozice);

                    // With no double quote after this occurrence nothing can match any more.
                    stGetPlain = (posl == -1) ? "" : st.Substring(pozice, posl + 1 - pozice);
                    stGetPlain = RemoveEmpty(stGetPlain);
                    if (stGetPlain.Equals(stCompare))
                    {
                        
                        // znak keeps the opening quote; posl then moves to the closing one, and
                        // the value lies strictly between the two.
                        int znak = posl;
                        posl = st.IndexOf("\"", posl + 1);


                        if (posl != -1)
                        {
                            stGet = st.Substring(znak + 1, (posl - (znak+1)));
                            
                            stGet = RemoveEmpty(stGet);
                            string stChangingName = "";
                            // Only the part after the last "/" is kept, so "../img/a.png" and
                            // "img/a.png" both become the folder plus "a.png".
                            int slashX = stGet.LastIndexOf("/");
                            if (slashX != -1)
                            {
                                stChangingName = stGet.Substring(slashX + 1, stGet.Length - (slashX + 1));
                                stChangingName = stFolderForEverySite + stChangingName;
                            }
                            else
                            {
                                stChangingName = stFolderForEverySite + stGet;
                            }
                         
                            
                            

                            // The copy runs from the previous closing quote, or from the start,
                            // through this opening quote, so the old value is left out and its
                            // closing quote starts the next copied chunk.
                            if (posledni == 0) stNewString += st.Substring(posledni, znak + 1); else stNewString += st.Substring(posledni, znak + 1 - posledni);
                            stNewString += stChangingName;
                            posledni = posl;
                          
                          
                            // Values of four characters or fewer are still rewritten above but are
                            // never queued for download.
                            if (stGet.Length > 4)
                            { // doplnit http:// na zacatek
                            string stTestHTTP = stGet.Substring(0, 4);
                            // A value that starts with "http", which also covers "https", is
                            // rewritten to the local name but not queued, so that file is not
                            // downloaded.
                            if (stTestHTTP.Equals("http"))
                            {
                                stGet = "";
                               
                            }
                            else
                            {
                                while ((stGet[0].Equals('.')) || (stGet[0].Equals('/')))
                                {

                                    if (stGet.Length > 1)
                                        stGet = stGet.Remove(0, 1);
                                    else
                                    {
                                        break;
                                    }

                                }
                             
                                string stLinkAdresa = stHTTP + stGet;
                                listAdres.Add(stLinkAdresa);
                                stGet = "";
                               
                            }
                            }
                           
                                
                                // The next search starts at this value's opening quote, which lies
                                // after the " src" that just matched, so that occurrence is not
                                // found again.
                                pozice = st.IndexOf(stFind, znak);
                        }
                    }
                    else
                    {
                        // Not a match: the search goes on one character further.
                        pozice = st.IndexOf(stFind, pozice + 1);
                    }                

                    if (pozice == -1)
                    {
                        
                            // When no match is left, the rest of the page from the closing quote
                            // of the last replaced value onward is appended, or the whole page
                            // when nothing was replaced.
                            stNewString += st.Substring(posledni, st.Length - posledni);
                        
                    }
                }
                return stNewString;
            }

            #endregion

            #region

            /// <summary>
            /// stInput is split at "\n" and each line is appended to listS. Text with no "\n"
            /// becomes one entry if it is not empty. A final "\n" adds no empty entry, so "a\nb\n"
            /// gives "a" and "b", and an empty line inside the text is an empty entry: "a\n\nb"
            /// gives "a", "" and "b".
            /// </summary>
            private void VyberEditPoRadcichDoListu(ref List<string> listS, string stInput)
            {

                string stNew = "";
                int poz = 0;
                int posl2;

                posl2 = stInput.IndexOf("\n", poz);
                if ((posl2 == -1) && (stInput.Length > 0))
                {
                    listS.Add(stInput);
                }

                while (posl2 != -1)
                {
                    stNew = stInput.Substring(poz, (posl2 - poz));

                    listS.Add(stNew);
                    poz = posl2 + 1;
                    if (poz < stInput.Length)
                        posl2 = stInput.IndexOf("\n", poz);
                    if (poz == stInput.Length)// skonci
                        return;
                    // After the last "\n", the rest of the text is added as the final line, and
                    // posl2 stays -1, which ends the loop.
                    if ((posl2 == -1) && (poz < stInput.Length))
                    {// pokud je delka delsi nez poslednim radku je text
                        stNew = stInput.Substring(poz, stInput.Length - poz);
                        listS.Add(stNew);
                    }

                }

            }

            #endregion
            #region
             private static string ImageGetFromString(string st, String stHTTP, string stFolderForEverySite)
            {
                string stGetPlain = "";
                string stGet = "";
                string stNewString = "";
                int posledni = 0;
                
                int pozice = st.IndexOf(" src");
               
                int posl = 0;
                while (pozice != -1)
                {
                    posl = st.IndexOf("\"", pozice);

                    stGetPlain = st.Substring(pozice, posl + 1 - pozice);
                    stGetPlain = RemoveEmpty(stGetPlain);
                    if (stGetPlain.Equals("src=\""))
                    {
                        
                        int znak = posl;
                        posl = st.IndexOf("\"", posl + 1);


                        if (posl != -1)
                        {
                            stGet = st.Substring(znak + 1, (posl - (znak+1)));
                            
                            stGet = RemoveEmpty(stGet);
                            string stChangingName = "";
                            int slashX = stGet.LastIndexOf("/");
                            if (slashX != -1)
                            {
                                stChangingName = stGet.Substring(slashX + 1, stGet.Length - (slashX + 1));
                                stChangingName = stFolderForEverySite + stChangingName;
                            }
                            else
                            {
                                stChangingName = stFolderForEverySite + stGet;
                            }
                           
                           

                            if (posledni == 0) stNewString += st.Substring(posledni, znak + 1); else stNewString += st.Substring(posledni, znak + 1 - posledni);
                            stNewString += stChangingName;
                            posledni = posl;
                         
                         
                            if (stGet.Length > 4)
                            { // doplnit http:// na zacatek
                            string stTestHTTP = stGet.Substring(0, 4);
                            if (stTestHTTP.Equals("http"))
                            {
                                stGet = "";
                               
                            }
                            else
                            {
                                while ((stGet[0].Equals('.')) || (stGet[0].Equals('/')))
                                {

                                    if (stGet.Length > 1)
                                        stGet = stGet.Remove(0, 1);
                                    else
                                    {
                                        break;
                                    }
                                }
                               
                                string stLinkSrc = stHTTP + stGet;
                                listAdres.Add(stLinkSrc);
                                stGet = "";
                             
                            }
                            }
                                pozice = st.IndexOf(" src", znak);
                        }
                    }
                    else
                    {
                        pozice = st.IndexOf(" src", pozice + 1);
                    }                

                    if (pozice == -1)
                    {
                        
                            stNewString += st.Substring(posl, st.Length - posl);
                        
                    }
                }
                return stNewString;
            }

            #endregion
            #region
             private static string GetCSS(string st, String stHTTP, string stFind, string stCompare)
            {
                string stGetPlain = "";
                string stGet = "";
                string stNewString = "";
                int posledni = 0;

                int posl1 = 0;
                int posl = 0;
                int pozice = st.IndexOf(stFind);
               
                
                while ((pozice != -1)&&(st.Contains(".css")))
                {
                    int znak = 0;
                    posl = st.IndexOf("\"", pozice);

                    posl1 = pozice;
                    pozice = st.LastIndexOf("<", pozice);
                    stGetPlain = st.Substring(pozice, posl + 1 - pozice);
                    stGetPlain = RemoveEmpty(stGetPlain);
                    if (stGetPlain.Equals("<linkhref=\""))
                    {
                        znak = posl;






                        posl = st.IndexOf("\"", posl + 1);


                        if (posl != -1)
                        {
                            stGet = st.Substring(znak + 1, (posl - (znak+1)));
                           
                            stGet = RemoveEmpty(stGet);
                            string stChangingName = "";
                            int slashX = stGet.LastIndexOf("/");
                            if (slashX != -1)
                            {
                                stChangingName = stGet.Substring(slashX + 1, stGet.Length - (slashX + 1));
                                stChangingName = "image/" + stChangingName;
                            }
                            else
                            {
                                stChangingName = "image/" + stGet;
                            }
                          
                           

                            if (posledni == 0) stNewString += st.Substring(posledni, znak + 1); else stNewString += st.Substring(posledni, znak + 1 - posledni);
                            stNewString += stChangingName;
                            posledni = posl;
                          
                           
                            if (stGet.Length > 4)
                            { // doplnit http:// na zacatek
                            string stTestHTTP = stGet.Substring(0, 4);
                            if (stTestHTTP.Equals("http"))
                            {
                                stGet = "";
                               
                            }
                            else
                            {
                                while ((stGet[0].Equals('.')) || (stGet[0].Equals('/')))
                                {

                                    if (stGet.Length > 1)
                                        stGet = stGet.Remove(0, 1);
                                    else
                                    {
                                        break;
                                    }

                                    
                                }

                                string stLink2 = stHTTP + stGet;
                                listAdres.Add(stLink2);
                                stGet = "";
                                
                            }
                            }
                           
                                
                                pozice = st.IndexOf(stFind, znak);
                        }
                    }
                    else
                    {
                        pozice = st.IndexOf(stFind, posl1 + 1);
                    }

                    if (pozice == -1)
                    {
                      
                            stNewString += st.Substring(posl, st.Length - posl);
                        
                    }
                }
                return stNewString;
            }

            #endregion

            #region
             /// <summary>
             /// Turns a link value into a path under the page's folder. Values of four characters
             /// or fewer give "". Values starting with "http" come back unchanged. All others lose
             /// their leading dots and slashes, so "../css/s.css" gives "css/s.css".
             /// </summary>
             private static string upravNazev(string stName)
            {
                 string stOut = "";
                if (stName.Length > 4)
                {
                    string stTestHTTP = stName.Substring(0, 4);
                    if (stTestHTTP.Equals("http"))
                    {
                        stOut = stName;

                    }
                    else
                    {
                        while ((stName[0].Equals('.')) || (stName[0].Equals('/')))
                        {

                            if (stName.Length > 1)
                                stName = stName.Remove(0, 1);
                            else
                            {
                                break;
                            }

                        }

                        
                       
                        stOut = stName;
                        

                    }
                 
                }
                return stOut;
            }
            #endregion
            #region
             /// <summary>
             /// This returns the text after the last "/", or the whole name when there is none.
             /// "css/s.css" and "s.css" both give "s.css".
             /// </summary>
             private static string jmenoSouboru(string stName)
             {
                 string stOut = stName;
                 int o = stName.LastIndexOf("/");
                 if (o != -1)
                     stOut = stName.Substring(o+1, stName.Length - (o+1));
                 return stOut;
             }
            #endregion
             #region
             private static string getMaleJpgaHref(string sInput, string stHTTP)
             {
                 string stOut = "";
                 string stGet1 = "";
                 String stGetPlain = "";
                 
                 int posledni = 0;
                 int posl1 = 0;
                 int posl2 = 0;
                 int posl3 = 0;
                 int posl4 = 0;
                 posl1 = sInput.IndexOf(".jpg");
                 
                 while (posl1 != -1)
                 {
                     posl2 = sInput.LastIndexOf("<", posl1); // najde pocatek odkaz
                     posl3 = sInput.LastIndexOf("\"", posl1); // najde pocatek linku
                     posl4 = sInput.IndexOf("\"", posl1);

                     if ((posl1 != -1) && (posl2 != -1))
                     {

                         stGetPlain = sInput.Substring(posl2, posl4 - posl2);
                         stGetPlain = RemoveEmpty(stGetPlain);
                         if (stGetPlain.Length > 11)
                         {
                             string strTestOdkaz = stGetPlain.Substring(0, 8);
                             if (strTestOdkaz.ToLower().Equals("<ahref=\""))
                             {

                                 stGet1 = sInput.Substring(posl3 + 1, (posl4 - (posl3 + 1)));


                                 stGet1 = upravNazev(stGet1);
                               
                                 stOut += sInput.Substring(posledni, posl3 + 1-posledni);
                                 stOut = stOut + "image/" + jmenoSouboru(stGet1);

                                 listAdres.Add(stHTTP + stGet1);

                                 posledni = posl4;
                                 posl1 = sInput.IndexOf(".jpg", posl1 + 1);
                                 if (posl1 == -1)
                                 {

                                     stOut += sInput.Substring(posledni, sInput.Length - posledni);

                                 }
                             }
                             else
                             {
                                 stOut += sInput.Substring(posledni, posl4+1 -posledni);
                                 posl1 = sInput.IndexOf(".jpg", posl1 + 1);
                                 if (posl1 == -1)
                                 {

                                     stOut += sInput.Substring(posledni, sInput.Length - posledni);

                                 }
                             }
                         }
                     }


                 }

                 return stOut;

             }
             #endregion
            #region
             private static string getVelkeJPGaHref(string sInput, string stHTTP)
            {
                string stOut = "";
                string stGet1 = "";
                String stGetPlain = "";
                
                int posledni = 0;
                int posl1 = 0;
                int posl2 = 0;
                int posl3 = 0;
                int posl4 = 0;
                posl1 = sInput.IndexOf(".JPG");
               
                while (posl1 != -1)
                {
                    posl2 = sInput.LastIndexOf("<", posl1); // najde pocatek odkaz
                    posl3 = sInput.LastIndexOf("\"", posl1); // najde pocatek linku
                    posl4 = sInput.IndexOf("\"", posl1);
                    
                    if ((posl1 != -1) && (posl2 != -1))
                    {

                        stGetPlain = sInput.Substring(posl2, posl4 - posl2);
                        stGetPlain = RemoveEmpty(stGetPlain);
                        if (stGetPlain.Length > 11)
                        {
                            string strTestOdkaz = stGetPlain.Substring(0, 8);
                            if (strTestOdkaz.ToLower().Equals("<ahref=\""))
                            {
                               
                                stGet1 = sInput.Substring(posl3 + 1, (posl4 - (posl3 + 1)));
                                
                                 
                                stGet1 = upravNazev(stGet1);
                                stOut += sInput.Substring(posledni, posl3 + 1-posledni);
                                stOut = stOut + "image/" + jmenoSouboru(stGet1);

                                listAdres.Add(stHTTP + stGet1);

                                posledni = posl4;
                                posl1 = sInput.IndexOf(".JPG", posl1 + 1);
                                if (posl1 == -1)
                                {

                                    stOut += sInput.Substring(posledni, sInput.Length - posledni);

                                }
                            }
                            else
                            {
                                stOut += sInput.Substring(posledni, posl4+1 -posledni);
                                posl1 = sInput.IndexOf(".JPG", posl1 + 1);
                                if (posl1 == -1)
                                {

                                    stOut += sInput.Substring(posledni, sInput.Length - posledni);

                                }
                            }
                        }
                    }   


                }
                
                return stOut;

            }
             #endregion

            #region
             /// <summary>
             /// Rewrites each tag whose compacted text starts with &lt;linkhref=" and whose href
             /// value holds ".css". The value is pointed at stFolderForEverySite plus its file
             /// name, and stHTTP plus the cleaned value is queued in listAdres. Because href must
             /// come first, &lt;link rel="stylesheet" href="s.css"&gt; is copied unchanged. Text
             /// with no ".css" is returned as it is.
             /// </summary>
             private static string getLink(string sInput, string stHTTP, string stFolderForEverySite)
            {
                string stOut = "";
                string stGet1 = "";
                String stGetPlain = "";
              
                int posledni = 0;
                int posl1 = 0;
                int posl2 = 0;
                int posl3 = 0;
                int posl4 = 0;
                posl1 = sInput.IndexOf(".css");
                if (posl1 == -1)
                {
                    stOut = sInput;
                }
              
                while (posl1 != -1)
                {
                    // For each ".css", the nearest "<" before it counts as the tag start. The
                    // nearest quote before it counts as the opening quote of the value, and the
                    // next quote after it as the closing one.
                    posl2 = sInput.LastIndexOf("<", posl1); // najde pocatek odkaz
                    posl3 = sInput.LastIndexOf("\"", posl1); // najde pocatek linku
                    posl4 = sInput.IndexOf("\"", posl1);

                    if ((posl1 != -1) && (posl2 != -1))
                    {

                        // With no double quote after the ".css" there is no link to rewrite.
                        stGetPlain = (posl4 == -1) ? "" : sInput.Substring(posl2, posl4 - posl2);
                        stGetPlain = RemoveEmpty(stGetPlain);
                        if (stGetPlain.Length > 11)
                        {
                            // Only the first eleven compacted characters are compared, and the
                            // comparison is case-sensitive, so an upper-case <LINK HREF=" tag is
                            // copied unchanged.
                            string strTestOdkaz = stGetPlain.Substring(0, 11);
                            if (strTestOdkaz.Equals("<linkhref=\""))
                            {

                                stGet1 = sInput.Substring(posl3 + 1, (posl4 - (posl3 + 1)));

                                stGet1 = upravNazev(stGet1);
                                // For <link href="css/s.css"> and folder "Home/", the text through
                                // the opening quote is copied and "Home/s.css" follows. posledni
                                // keeps the closing quote, which then starts the next copy.
                                stOut += sInput.Substring(posledni, posl3 + 1-posledni);
                                stOut = stOut + stFolderForEverySite + jmenoSouboru(stGet1);
                               
                                listAdres.Add(stHTTP + stGet1);

                                posledni = posl4;
                                posl1 = sInput.IndexOf(".css", posl1 + 1);
                                if (posl1 == -1)
                                {

                                    stOut += sInput.Substring(posledni, sInput.Length - posledni);

                                }
                            }
                            else
                            {
                                // A tag that does not match is copied through its closing quote,
                                // and posledni moves past that quote so the next copy does not
                                // repeat it.
                                stOut += sInput.Substring(posledni, posl4+1 -posledni);
                                posledni = posl4 + 1;
                                posl1 = sInput.IndexOf(".css", posl1 + 1);
                                if (posl1 == -1)
                                {
                                    stOut += sInput.Substring(posledni, sInput.Length - posledni);
                                }
                            }
                        }
                        else
                        {
                            // Tag text too short to be a link: the search moves on, so the loop
                            // ends.
                            posl1 = sInput.IndexOf(".css", posl1 + 1);
                            if (posl1 == -1)
                            {
                                stOut += sInput.Substring(posledni, sInput.Length - posledni);
                            }
                        }
                    }


                }
                return stOut;

            }

             #endregion

            #region
             /// <summary>
             /// Works like getLink, but for anchors. Each occurrence of stGet inside a tag whose
             /// compacted text starts with &lt;ahref=", in any letter case, points the href value
             /// at stFolderForEverySite plus its file name and queues stHTTP plus the value. The
             /// stGet search is case-sensitive, so btOK_Click calls this once each for ".jpg",
             /// ".JPG" and ".jpeg". &lt;a href="big/p.jpg"&gt; with "Home/" becomes &lt;a
             /// href="Home/p.jpg"&gt;.
             /// </summary>
             private static string getJPGaHref(string sInput, string stHTTP, string stGet, string stFolderForEverySite)
            {
                string stOut = "";
                string stGet1 = "";
                String stGetPlain = "";
                int posledni = 0;
                int posl1 = 0;
                int posl2 = 0;
                int posl3 = 0;
                int posl4 = 0;
                posl1 = sInput.IndexOf(stGet);
                if (posl1 == -1)
                {
                    stOut = sInput;
                }
                else
                    while (posl1 != -1)
                    {
                        posl2 = sInput.LastIndexOf("<", posl1); // najde pocatek odkaz
                        posl3 = sInput.LastIndexOf("\"", posl1); // najde pocatek linku
                        posl4 = sInput.IndexOf("\"", posl1);
                        if ((posl1 != -1) && (posl2 != -1))
                        {

                            stGetPlain = sInput.Substring(posl2, posl4 - posl2);
                            stGetPlain = RemoveEmpty(stGetPlain);
                            // The compacted tag text must be longer than eleven characters before
                            // its first eight are compared with <ahref="; shorter text only moves
                            // the search on.
                            if (stGetPlain.Length > 11)
                            {
                                string strTestOdkaz = stGetPlain.Substring(0, 8);
                                // An <img> whose src was rewritten earlier still contains ".jpg",
                                // but its tag starts with <img, so it goes to the else branch and
                                // is copied unchanged.
                                if (strTestOdkaz.ToLower().Equals("<ahref=\""))
                                {

                                    stGet1 = sInput.Substring(posl3 + 1, (posl4 - (posl3 + 1)));

                                    stGet1 = upravNazev(stGet1);
                                    stOut += sInput.Substring(posledni, posl3 + 1 - posledni);
                                    stOut = stOut + stFolderForEverySite + jmenoSouboru(stGet1);

                                    listAdres.Add(stHTTP + stGet1);

                                    posledni = posl4;
                                    posl1 = sInput.IndexOf(stGet, posl1 + 1);
                                    if (posl1 == -1)
                                    {

                                        stOut += sInput.Substring(posledni, sInput.Length - posledni);

                                    }
                                }
                                else
                                {
                                    // The unmatched tag is copied through its closing quote and
                                    // posledni moves past it. When no occurrence is left, the rest
                                    // after that quote ends the output.
                                    stOut += sInput.Substring(posledni, posl4 + 1 - posledni);
                                    posl1 = sInput.IndexOf(stGet, posl1 + 1);

                                    posledni = posl4 + 1;

                                    if ((posl1 == -1) && (posl4 != -1) && (sInput.Length > posl4))
                                    {

                                        stOut += sInput.Substring(posl4 + 1, sInput.Length - (posl4 + 1));

                                    }
                                }
                            }
                            else
                            {
                                posl1 = sInput.IndexOf(stGet, posl1 + 1);
                                if (posl1 == -1)
                                {
                                    stOut += sInput.Substring(posledni, sInput.Length - posledni);
                                }
                            }
                        }


                    }

                return stOut;

            }
             #endregion
            #region
             /// <summary>
             /// Removes every trailing dot: "index.html.." gives "index.html" and "..." gives "".
             /// The loop reads the length again after each removal, and the length test stops it on
             /// an empty string before any character is read.
             /// </summary>
             private static string OdstranTeckuNaKonci(string sJmena)
             {
                 for (int i = sJmena.Length; ((sJmena.Length > 0) && sJmena[i - 1].Equals('.')); sJmena = sJmena.Remove(sJmena.Length - 1, 1), i = sJmena.Length)
                     ;

                 return sJmena;
             }
            #endregion

            #region
             private void btOK_Click(object sender, EventArgs e)
             {
                 // One entry per line of each box: listHorny holds the page names and listDolny
                 // the addresses.
                 List<string> listHorny = new List<string>();
                 List<string> listDolny = new List<string>();
                 stHorniName = richName.Text;
                 stDolniAddress = richAddress.Text;
                 // A click that stopped on an exception left its pairs and resources behind; they
                 // are dropped so this batch is built from the text boxes alone.
                 listOfNameAndAddress.Clear();
                 listAdres.Clear();

                 VyberEditPoRadcichDoListu(ref listHorny, richName.Text); // do seznamu dej text se zoznamem / z dialogu
                 VyberEditPoRadcichDoListu(ref listDolny, richAddress.Text);
                 #region
                 int pocitadlo = 0;
                 string stPageName;
                 int pocitadlo1;
                 // Address line N is paired with name line N. The inner loop walks through all
                 // names and keeps the one at the same index.
                 foreach (string stSite in listDolny)
                 {
                     // A blank address line fetches nothing but still counts as a line, so the
                     // names below it stay paired with their own addresses.
                     if (stSite.Length == 0) { pocitadlo++; continue; }
                     stPageName = "";
                     pocitadlo1 = 0;
                     foreach (string stCompare in listHorny)
                     {

                         if (pocitadlo1 == pocitadlo)
                         {
                             stPageName = stCompare;
                             #region
                             // The name is compacted and loses its trailing dots, so "Home page."
                             // gives "Homepage".
                             stPageName = RemoveEmpty(stPageName); //odstrani nenaj znaky
                             #endregion
                             stPageName = OdstranTeckuNaKonci(stPageName);

                         }
                         pocitadlo1++;
                     }
                     // When there is no name line at this index, or it is empty after cleanup, the
                     // page is named after the zero-based address line, so a second address with
                     // no name is saved as "page_1".
                     if (stPageName.Length > 0)
                     {
                         sreplace = new KeyValuePair<string, string>(stPageName, stSite);
                         listOfNameAndAddress.Add(sreplace);
                     }
                     else
                     {
                         sreplace = new KeyValuePair<string, string>("page_" + pocitadlo.ToString(), stSite);// pokud by neexistovalo tak vytvorit page_+poradove cislo
                         listOfNameAndAddress.Add(sreplace);
                     }
                     pocitadlo++;
                 }
                 #endregion
                 // Asked once per click, before any download, so every page of the batch shares
                 // the save folder, the extension and the current directory chosen here.
                 saveFileAs("page_1");

                 #region
                 foreach (KeyValuePair<string, string> sNew in listOfNameAndAddress)
                 {
                     // A relative or malformed address throws here, and a failing request on the
                     // next lines throws too. Either one ends the click, and no later page is
                     // processed.
                     Uri URI = new Uri(sNew.Value);
                     WebRequest Request = WebRequest.Create(URI);
                     WebResponse Response = Request.GetResponse();
                     Encoding enc = null;
                     try
                     {
                         // The response's character set names the encoding. A non-HTTP response
                         // fails the cast, and a name GetEncoding cannot resolve makes it throw;
                         // both fall back to windows-1250. The same encoding is used later to
                         // write the saved page.
                         enc = Encoding.GetEncoding(((HttpWebResponse)Response).CharacterSet);
                     }
                     catch
                     {
                         enc = Encoding.GetEncoding("windows-1250");
                     }
                     Stream ReceiveStream = Response.GetResponseStream();
                     StreamReader Reader = new StreamReader(ReceiveStream, enc);



                     // The whole page is read into one string, because the rewriting passes below
                     // search it back and forth.
                     string sCode = Reader.ReadToEnd();
                     Reader.Close();
                     ReceiveStream.Close();

                     #region
                     string stHTTP = "";
                     int positionLomitko = 0;
                     // The base of the page's links is the folder that holds the page: its address
                     // without the query, up to and including the last slash. Uri gives a bare
                     // host its slash, so "http://host" gives "http://host/".
                     string stPageAddress = URI.GetLeftPart(UriPartial.Path);
                     for (int i = 0; i < stPageAddress.Length; i++)
                     {

                         positionLomitko = stPageAddress.IndexOf("/", positionLomitko);
                         if (positionLomitko != -1)
                         {

                             stHTTP = stPageAddress.Substring(0, positionLomitko + 1);
                         }
                         else
                         {
                             break;
                         }
                         positionLomitko++; // protoze pro dalsi loop tr#eba smazat hodnotu
                     }

                     
                     // Folder for this page's resources. It is used both as the prefix of the
                     // rewritten links and as the directory created below next to the saved page,
                     // so the links resolve from the page's own location.
                     string stFolderWebPage = ReplaceEmpty_(sNew.Key);
                   
                     // The passes run in order, each on the output of the one before: src values
                     // first, then style sheet links, then anchors to JPEG files in three
                     // spellings. Each pass adds its addresses to listAdres.
                     sCode = GetfromStringAreturnNewString(sCode, stHTTP, " src", "src=\"", stFolderWebPage + "/");
                     sCode = getLink(sCode, stHTTP, stFolderWebPage+"/");
                     #region
                     sCode = getJPGaHref(sCode, stHTTP, ".jpg", stFolderWebPage + "/");
                     sCode = getJPGaHref(sCode, stHTTP, ".JPG", stFolderWebPage + "/");
                     sCode = getJPGaHref(sCode, stHTTP, ".jpeg", stFolderWebPage + "/"); //.jpeg
                     #endregion
                     // je potreba vytvorit adresar podle jmena webove stranky v adresari v zadanem
                     CreateDirFC(stFolderSaveName, stFolderWebPage);
                  
                     string stSaveWebPage = stFolderSaveName;
                     // The page file is the save folder, the cleaned name and the chosen
                     // extension, e.g. "D:\w\" + "Home" + ".html".
                     stSaveWebPage = stSaveWebPage + sNew.Key + stExtension;
                     // FileMode.Create overwrites a page of the same name; disposing the
                     // StreamWriter at the end of the using block also closes this FileStream.
                     FileStream fileSave = new FileStream(stSaveWebPage, FileMode.Create);
                     using (StreamWriter streamSave = new StreamWriter(fileSave, enc))
                     {
                         streamSave.Write(sCode);
                        

                     }
                     
                     #endregion
                     // Sorting puts equal addresses next to each other, so skipping each item
                     // equal to the one before leaves one copy of each: b, a, b sorts to a, b, b
                     // and gives a, b.
                     listAdres.Sort();

                     List<string> listTemp = new List<string>();
                     string stCompareTemp = "";
                     foreach (string item in listAdres)
                     {
                         if (stCompareTemp != item)
                         {
                             listTemp.Add(item); // vyber pouze jine polozky
                         }
                         stCompareTemp = item;
                     }

                     foreach (string item in listTemp)
                     {
                         // Fixed fallback name, kept only when the address contains no "/".
                         string stFileName = "prineria.JPG";
                         string stExtend = "";
                         // The type is the text after the last dot, in lower case, and only jpg,
                         // jpeg, gif, png, js and css are fetched. An address such as "a.png?v=2"
                         // gives "png?v=2" and is skipped.
                         int posDot = item.LastIndexOf(".");
                         if (posDot != -1)
                             stExtend = item.Substring(posDot + 1, item.Length - (posDot + 1));
                         stExtend = stExtend.ToLower();
                         stExtend = RemoveEmpty(stExtend); //odstrani nenajzale znaky
                         if ((stExtend.Equals("jpg")) || (stExtend.Equals("gif")) || (stExtend.Equals("png")) || (stExtend.Equals("js")) || (stExtend.Equals("css")) || (stExtend.Equals("jpeg"))) //css .js   .jpeg
                         {
                             int posl = item.LastIndexOf("/");
                             if (posl != -1) stFileName = item.Substring(posl + 1, item.Length - (posl + 1));
                             // GetFileName drops anything up to a separator that is still in the
                             // name, so the download target is a bare file name.
                             stFileName = Path.GetFileName(stFileName);
                             WebClient wCli = new WebClient();
                                 try
                                 {
                                     // DownloadFile gets a bare file name, so the file lands in
                                     // the current directory. After a confirmed choice saveFileAs
                                     // makes that directory the chosen save folder. The File.Exists
                                     // check below expects exactly that.
                                     wCli.DownloadFile(item, stFileName);
                                 }
                                 catch (WebException exDownload)
                                 {
                                     MessageBox.Show(exDownload.ToString());
                                 }
                                 // Fi points at the bare name in the current directory, which is
                                 // where DownloadFile wrote it.
                                 FileInfo Fi = new FileInfo(stFileName);
                                 // Destination inside the page folder, e.g. "D:\w\" + "Home" + "\"
                                 // + "a.png".
                                 string stFileToSave = stFolderSaveName + "" + stFolderWebPage + "\\" + stFileName;
                                 // The download moves only when the destination is still free and
                                 // the file is in the save folder; otherwise it is deleted. So a
                                 // file already in the page folder keeps its earlier copy, and a
                                 // failed download leaves nothing for Delete to remove.
                                 if ((!File.Exists(stFileToSave)) && File.Exists(stFolderSaveName + "\\" + stFileName))
                                 {
                                     Fi.MoveTo(stFileToSave);
                                 }
                                 else Fi.Delete();// smazani pri chybe
                         }
                     }

                     // Emptied so the next page queues only its own resources.
                     listAdres.Clear();
                     listTemp.Clear(); // smaz druhu casit seznamu

                 }
                 #endregion

       
               

                 // The pairs of this batch are dropped once every page has been processed.
                 listOfNameAndAddress.Clear();
                
             }
       
             #endregion
            
             #region
                      #region
                        /// <summary>
                        /// Builds contents sitemap text from the name box alone: one &lt;LI&gt;
                        /// object per non-empty line, in line order, inside a single &lt;UL&gt;. No
                        /// file is written, and the text goes to OutputFr.
                        /// </summary>
                        private void btnListCreate_Click(object sender, EventArgs e)
                        {
                            List<string> listHorny = new List<string>();
                            string stHorni = richName.Text;
                            string stSave = "";
                             
                            VyberEditPoRadcichDoListu(ref listHorny, stHorni); // do seznamu dej text se zoznamem / z dialogu

                            #region
                            // Fixed header and site-properties object, written once before any
                            // entry.
                            stSave = "<!DOCTYPE HTML PUBLIC \"-//IETF//DTD HTML//EN\">\n"; 
                            stSave +="<HTML>\n";
                            stSave +="<HEAD>\n";
                            stSave +="<meta name=\"GENERATOR\" content=\"Microsoft&reg; HTML Help Workshop 4.1\">\n";
                            stSave += "<!-- Sitemap 1.0 -->\n";
                            stSave += "</HEAD><BODY>\n";
                            stSave += "<OBJECT type=\"text/site properties\">\n";
                            stSave +="\t<param name=\"ImageType\" value=\"Folder\">\n";
                            stSave += "</OBJECT>\n";
                            stSave += "<UL>\n";
                            stSave += "\n";
                            stSave += "\n";

                            string namefile = "";
                            string basicNameFileHtml = "";
                            int maxLength = 0;
                            string stTemp = "";
                            foreach (string item in listHorny)
                            {
                                // An empty line names no page.
                                if (item.Length == 0) continue;
                                namefile = "";
                                basicNameFileHtml = item;

                                #region
                                stTemp = basicNameFileHtml;

                                 
                                // The line is compacted and loses trailing dots the same way
                                // btOK_Click cleans page names, so Local names the file that click
                                // saves when the chosen extension is ".html".
                                stTemp = RemoveEmpty(stTemp);
                              
                                stTemp = OdstranTeckuNaKonci(stTemp);
                                #endregion
                                // The display name is the text before the last dot, or all of it:
                                // "Intro.htm" gives the Name "Intro" and the Local
                                // "Intro.htm.html".
                                maxLength = stTemp.LastIndexOf(".");
                                if (maxLength != -1)
                                {
                                    namefile = stTemp.Substring(0, maxLength);

                                }
                                else namefile = stTemp;
                            #region
                                stSave += "\t<LI> <OBJECT type=\"text/sitemap\">\n";
                                stSave += "\t\t<param name=\"Name\" value=\"" + namefile +"\">\n";
                                stSave += "\t\t<param name=\"Local\" value=\"" + stTemp +".html\">\n";
                                stSave += "\t\t</OBJECT> \n";
                            #endregion
                            }
                            stSave += "</UL>\n";
                            stSave += "</BODY>\n";
                            stSave += "</HTML>\n";

                            #endregion

                            OutputFr testOut = new OutputFr(stSave);
                            testOut.Show();
                        }
                      #endregion




                      #region
                        /// <summary>
                        /// Builds index sitemap text. Each name line is split at its spaces, and
                        /// every kept word becomes an entry whose Local points at the page named by
                        /// the whole line. "Quick start guide" gives the entries Quick, start and
                        /// guide, each pointing at "Quickstartguide.html".
                        /// </summary>
                        private void btnIndex_Click(object sender, EventArgs e)
                        {
                            List<string> listHorny = new List<string>();
                            string stHorni = richName.Text;
                            string stSave = "";

                            VyberEditPoRadcichDoListu(ref listHorny, stHorni); // do seznamu dej text se zoznamem / z dialogu

                            #region
                            stSave = "<!DOCTYPE HTML PUBLIC \"-//IETF//DTD HTML//EN\">\n";
                            stSave += "<HTML>\n";
                            stSave += "<HEAD>\n";
                            stSave += "<meta name=\"GENERATOR\" content=\"Microsoft&reg; HTML Help Workshop 4.1\">\n";
                            stSave += "<!-- Sitemap 1.0 -->\n";
                            stSave += "</HEAD><BODY>\n";
                            stSave += "<UL>\n";

                            List<string> listHornyUrl = new List<string>();
                            string namefile = "";
                            string basicNameFileHtml = "";
                            int maxLength = 0;
                            string stTemp = "";
                            foreach (string item in listHorny)
                            {
                                #region
                              
                                // The word list is rebuilt for each line, so entries never carry
                                // words from a previous line.
                                listHornyUrl.Clear();
                                string stWordToadd = "";
                                string stShowName = "";
                                string stFindSpaceInLineCharacter = item;

                                // A word before a space is kept only when it is longer than two
                                // characters, while the word after the last space is added
                                // whatever its length. A line with no space never enters the loop
                                // and adds no entry.
                                int posSpace = stFindSpaceInLineCharacter.IndexOf(" ");
                                int previousStation = 0;
                                while (posSpace != -1)
                                {
                                    stWordToadd = stFindSpaceInLineCharacter.Substring(previousStation, posSpace - previousStation);
                                    if (stWordToadd.Length > 2)
                                        listHornyUrl.Add(stWordToadd);

                                    if (posSpace + 1 < stFindSpaceInLineCharacter.Length)
                                    {
                                        previousStation = posSpace + 1;
                                        posSpace = stFindSpaceInLineCharacter.IndexOf(" ", posSpace + 1);
                                    }
                                    if (posSpace + 1 == stFindSpaceInLineCharacter.Length) break; // ukonci 
                                    if (posSpace == -1) 
                                    {
                                        if (previousStation < stFindSpaceInLineCharacter.Length)
                                        {
                                            stWordToadd = stFindSpaceInLineCharacter.Substring(previousStation, stFindSpaceInLineCharacter.Length - previousStation);
                                            listHornyUrl.Add(stWordToadd);
                                        }
                                    }



                                }

                                #region
                                foreach (string itemHrefList in listHornyUrl)
                                {
                                    stShowName = RemoveEmpty(itemHrefList);
                                    basicNameFileHtml = item;

                                    #region
                                    stTemp = basicNameFileHtml;

                                    // Local comes from the whole line, not from the word, cleaned
                                    // as in btOK_Click, so all the words of one line lead to the
                                    // same page.
                                    stTemp = RemoveEmpty(stTemp);
                                    stTemp = OdstranTeckuNaKonci(stTemp);
                                    #endregion
                                    maxLength = stTemp.LastIndexOf(".");
                                    if (maxLength != -1)
                                    {
                                        namefile = stTemp.Substring(0, maxLength);

                                    }
                                    else namefile = stTemp; // pokud nenajde zadany html
                                    #region
                                    stSave += "\t<LI> <OBJECT type=\"text/sitemap\">\n";
                                    stSave += "\t\t<param name=\"Name\" value=\"" + stShowName + "\">\n";
                                    stSave += "\t\t<param name=\"Name\" value=\"" + "" + "\">\n";
                                    stSave += "\t\t<param name=\"Local\" value=\"" + stTemp + ".html\">\n";
                                    stSave += "\t\t</OBJECT> \n";
                                    #endregion
                                }
                                #endregion
                                #endregion
                            }
                            stSave += "</UL>\n";
                            stSave += "</BODY>\n";
                            stSave += "</HTML>\n";

                            #endregion

                            OutputFr testOut = new OutputFr(stSave);
                            testOut.Show();
                        }
                      #endregion
            #endregion
    }
    
}
