using Word = Microsoft.Office.Interop.Word;
using System;
using System.Windows.Forms;

namespace LC_WordDocument
{
    /// <summary>
    /// Adds text and paragraph breaks at the end of the document.
    /// </summary>
    public class Paragraf
    {
        private Document d;
        public Paragraf(Document dokument)
        {
            d = dokument;
        }
        public void _PodzialStrony()
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            d.Commands.podzialStrony(d.document);
        }
        /// <summary>
        /// Zero or negative lineNumbers adds nothing.
        /// </summary>
        public void _Enter(int lineNumbers) //Ficzer 20200301
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            // The range covers the whole document, so each break is appended after the last
            // paragraph.
            Word.Range rng = d.document.Range();

            if (lineNumbers != 0)
            {
                for (int i = 0; i < lineNumbers; i++)
                {
                    rng.InsertParagraphAfter();
                }
            }
        }
        public void _DopiszTekstDoParagrafu(string tekst, bool bold = false, bool underline = false, bool italics = false, Color fontColor = Color.None, Color backgroundColor = Color.None, float fontSize = 0f, string fontName = "") //Ficzer 20200301
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 

            // StoryLength minus 1 puts a collapsed range just before the final paragraph mark, so
            // text goes into the last paragraph.
            object lastParagraphEnd = d.document.Range().StoryLength - 1;
            Word.Range rng = d.document.Range(ref lastParagraphEnd, ref lastParagraphEnd);

            // Text replaces the collapsed range, and the range then spans the new text, so the
            // formatting below touches only it.
            rng.Text = tekst;

            rng.Select();

            d.Commands.SetSelectionBold(bold, d.WordApp);
            d.Commands.SetSelectionItalics(italics, d.WordApp);
            d.Commands.SetSelectionUnderline(underline, d.WordApp);
            // Color.None, zero size and an empty font name mean keep the current formatting.
            if (fontColor != Color.None)
            {
                d.Commands.SetSelectionTextColor(fontColor, d.WordApp);
            }
            if (backgroundColor != Color.None)
            {
                d.Commands.SetSelectionBackgroundColor(backgroundColor, d.WordApp);
            }
            if (fontSize != 0f)
            {
                d.Commands.SetSelectionFontSize(fontSize, d.WordApp);
            }
            if (fontName != "")
            {
                d.Commands.SetSelectionFontName(fontName, d.WordApp);
            }
        }
    }
}
