/*
 * Starts a Word instance with one blank document and holds the state that every helper class
 * shares: the Word application and document, its built-in styles, the last added paragraph, and
 * the id lists for tables, pictures and tables of contents. The constructor starts Word before it
 * builds the helpers and applies default styles. If Word cannot start, a message box shows the
 * error, WordApp stays null and every helper method returns without acting.
 */
using Word = Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace LC_WordDocument
{
    public class Document
    {

        internal Word.Application WordApp { get; set; }
        internal Word.Document document { get; set; }
        /// <summary>
        /// Holds Missing.Value, so optional COM arguments can be passed by ref and left at Word's
        /// defaults.
        /// </summary>
        internal object misValue;
        internal Word.ListGallery myGallery { get; set; }
        internal Word.ListTemplate myList { get; set; }
        internal Word.Style Heading1 { get; set; }
        internal Word.Style Heading2 { get; set; }
        internal Word.Style Heading3 { get; set; }
        internal Word.Style Heading4 { get; set; }
        internal Word.Style Normal { get; set; }
        internal Word.Style Caption { get; set; }
        internal Word.Style PageNumbers { get; set; }
        /// <summary>
        /// Holds the most recently added paragraph; _WstawObraz, _WstawTabele and _WstawSpisTresci
        /// each replace it with a new one.
        /// </summary>
        internal Word.Paragraph para { get; set; }
        public Obraz Obraz { get; set; }
        public Ustawienia Ustawienia { get; set; }
        public Przypis Przypis { get; set; }
        public Tabela Tabela { get; set; }
        public Paragraf Paragraf { get; set; }
        internal Commands Commands { get; set; } = new Commands();
        /// <summary>
        /// Caller-chosen ids are stored as given, with no duplicate check. Lookups use List.Find,
        /// so a repeated id resolves to the first entry.
        /// </summary>
        internal List<TableInfo> Tables = new List<TableInfo>();
        internal List<ShapeInfo> Shapes = new List<ShapeInfo>();
        internal List<SpisTresciInfo> SpisTresci = new List<SpisTresciInfo>();

        public Document()
        {
            UtworzNowyDokument();
            Ustawienia = new Ustawienia(this);
            Obraz = new Obraz(this);
            Przypis = new Przypis(this);
            Tabela = new Tabela(this);
            Paragraf = new Paragraf(this);
            Ustawienia._UstawStyle("Calibri", 11f, Color.Black, 14f, 12f, 11f, 11f, Color.Black, 9f, Color.Black,
                false, false, false, "Calibri", 11f);
        }

        private void UtworzNowyDokument()
        {
            try
            {

                WordApp = new Word.Application();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Program Word nie został poprawnie zainstalowany!!!" +"\n\n" + "BŁĄD: " + ex, "WordDocumentGenerator", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            WordApp.WindowState = Word.WdWindowState.wdWindowStateNormal;

            misValue = System.Reflection.Missing.Value;
            document = WordApp.Documents.Add(ref misValue, ref misValue, ref misValue, ref misValue);
            // -1 is Word's True. Each section therefore gets a separate first-page header and
            // footer, which the first-page methods of Ustawienia fill.
            WordApp.ActiveDocument.PageSetup.DifferentFirstPageHeaderFooter = -1;
        }

        public void _ZamknijOrazUsunProces()
        {
            // Close and Quit both pass false, so the document is discarded unsaved. The casts pick
            // these methods over the events of the same name.
            if (WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            ((Word._Document)document).Close(false, Type.Missing, Type.Missing);
            ((Word._Application)WordApp).Quit(false, Type.Missing, Type.Missing);
            
            if (document != null && Marshal.IsComObject(document)) Marshal.ReleaseComObject(document);
            if (WordApp != null && Marshal.IsComObject(WordApp)) Marshal.ReleaseComObject(WordApp);

            // With both fields null, every helper method returns early from here on.
            document = null;
            WordApp = null;

            GC.Collect();
        }
    }
}
