/*
 * Sets document-wide layout: style fonts and spacing, headers and footers, page numbers, the table
 * of contents and the visibility of the Word window. _UstawStyle, which the Document constructor
 * calls with defaults, loads the built-in Normal, Heading 1 to 4, Caption and Page Number styles
 * into Document's fields. _UstawOdstepyNaglowkow then changes those same style objects, so it
 * relies on that call having run. The header, footer and page-number methods loop over every
 * section. Tables of contents are kept in Document.SpisTresci by id so they can be refreshed
 * later.
 */
using Word = Microsoft.Office.Interop.Word;
using System;
using System.Windows.Forms;

namespace LC_WordDocument
{
    public class Ustawienia
    {
        private Document d;
        public Ustawienia(Document document)
        {
            d = document;
        }
        /// <summary>
        /// Takes Word's built-in styles into Document and sets their fonts: N_ is Normal, H1_ to H4_
        /// the headings (H_fontColor for all four), C_ the captions and PN_ the page numbers.
        /// </summary>
        public void _UstawStyle(string N_fontName, float N_fontSize, Color N_fontColor,
            float H1_fontSize, float H2_fontSize, float H3_fontSize, float H4_fontSize, Color H_fontColor,
            float C_fontSize, Color C_fontColor, bool C_bold, bool C_underline, bool C_italics,
            string PN_fontName, float PN_fontSize)
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            // Indexing Styles with WdBuiltinStyle finds the style whatever language Word is
            // installed in.
            d.Normal = d.document.Styles[Word.WdBuiltinStyle.wdStyleNormal];
            d.Heading1 = d.document.Styles[Word.WdBuiltinStyle.wdStyleHeading1];
            d.Heading2 = d.document.Styles[Word.WdBuiltinStyle.wdStyleHeading2];
            d.Heading3 = d.document.Styles[Word.WdBuiltinStyle.wdStyleHeading3];
            d.Heading4 = d.document.Styles[Word.WdBuiltinStyle.wdStyleHeading4];
            // Caption is the style that InsertCaption in Przypis uses, so the C_ values set the
            // look of picture and table captions.
            d.Caption = d.document.Styles[Word.WdBuiltinStyle.wdStyleCaption];
            d.PageNumbers = d.document.Styles[Word.WdBuiltinStyle.wdStylePageNumber];
            d.Normal.Font.Name = N_fontName;
            d.Normal.Font.Size = N_fontSize;
            d.Normal.Font.Color = d.Commands.GetColor(N_fontColor);
            d.Heading1.Font.Size = H1_fontSize;
            d.Heading2.Font.Size = H2_fontSize;
            d.Heading3.Font.Size = H3_fontSize;
            d.Heading4.Font.Size = H4_fontSize;
            d.Heading1.Font.Color = d.Commands.GetColor(H_fontColor);
            d.Heading2.Font.Color = d.Commands.GetColor(H_fontColor);
            d.Heading3.Font.Color = d.Commands.GetColor(H_fontColor);
            d.Heading4.Font.Color = d.Commands.GetColor(H_fontColor);
            d.Caption.Font.Size = C_fontSize;
            d.Caption.Font.Color = d.Commands.GetColor(C_fontColor);
            // Font.Bold and Font.Italic are ints in the interop, so the bools become 1 or 0.
            d.Caption.Font.Bold = C_bold ? 1 : 0;
            d.Caption.Font.Underline = C_underline ? Word.WdUnderline.wdUnderlineSingle : Word.WdUnderline.wdUnderlineNone;
            d.Caption.Font.Italic = C_italics ? 1 : 0;
            d.PageNumbers.Font.Name = PN_fontName;
            d.PageNumbers.Font.Size = PN_fontSize;
        }
        /// <summary>
        /// Word created through COM starts hidden; this shows the window.
        /// </summary>
        public void _PokazDokument()
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            d.WordApp.Visible = true;
        }
        /// <summary>
        /// Values are in points. Each argument left at 0 keeps the style's current value; for
        /// example, passing only H1_after = 6f changes just the space after Heading 1, to 6 pt.
        /// </summary>
        public void _UstawOdstepyNaglowkow(float N_before = 0f, float N_lineSpacing = 0f, float N_after = 0f,
            float H1_before = 0f, float H1_lineSpacing = 0f, float H1_after = 0f,
            float H2_before = 0f, float H2_lineSpacing = 0f, float H2_after = 0f,
            float H3_before = 0f, float H3_lineSpacing = 0f, float H3_after = 0f,
            float H4_before = 0f, float H4_lineSpacing = 0f, float H4_after = 0f)
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            if (N_before != 0f) d.Normal.ParagraphFormat.SpaceBefore = N_before;
            if (N_lineSpacing != 0f) d.Normal.ParagraphFormat.LineSpacing = N_lineSpacing;
            if (N_after != 0f) d.Normal.ParagraphFormat.SpaceAfter = N_after;
            if (H1_before != 0f) d.Heading1.ParagraphFormat.SpaceBefore = H1_before;
            if (H1_lineSpacing != 0f) d.Heading1.ParagraphFormat.LineSpacing = H1_lineSpacing;
            if (H1_after != 0f) d.Heading1.ParagraphFormat.SpaceAfter = H1_after;
            if (H2_before != 0f) d.Heading2.ParagraphFormat.SpaceBefore = H2_before;
            if (H2_lineSpacing != 0f) d.Heading2.ParagraphFormat.LineSpacing = H2_lineSpacing;
            if (H2_after != 0f) d.Heading2.ParagraphFormat.SpaceAfter = H2_after;
            if (H3_before != 0f) d.Heading3.ParagraphFormat.SpaceBefore = H3_before;
            if (H3_lineSpacing != 0f) d.Heading3.ParagraphFormat.LineSpacing = H3_lineSpacing;
            if (H3_after != 0f) d.Heading3.ParagraphFormat.SpaceAfter = H3_after;
            if (H4_before != 0f) d.Heading4.ParagraphFormat.SpaceBefore = H4_before;
            if (H4_lineSpacing != 0f) d.Heading4.ParagraphFormat.LineSpacing = H4_lineSpacing;
            if (H4_after != 0f) d.Heading4.ParagraphFormat.SpaceAfter = H4_after;
        }
        /// <summary>
        /// Writes the same text into the primary header of every section. That header appears on
        /// every page except the first, because Document turned on a separate first page.
        /// </summary>
        public void _NaglowekGlowny(string text, float fontSize = 9f, string fontName = "Calibri", HorizontalAligment aligment = HorizontalAligment.left, Color fontColor = Color.Black) //Ficzer 20200301
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 

            foreach (Word.Section wordSection in d.document.Sections)
            {
                Word.Range headerRange = wordSection.Headers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range;
                // The PAGE field lasts only until headerRange.Text is assigned at the end of the
                // loop.
                headerRange.Fields.Add(headerRange, Word.WdFieldType.wdFieldPage);
                d.Commands.SetRngAligment(headerRange, aligment);
                d.Commands.SetRngTextColor(fontColor, headerRange);
                headerRange.Font.Size = fontSize;
                headerRange.Font.Name = fontName;
                headerRange.Text = text;
            }
        }
        /// <summary>
        /// Same steps as _NaglowekGlowny, but for the first-page header, which each section has
        /// since Document turned on a different first page.
        /// </summary>
        public void _NaglowekNaPierwszejStronie(string text, float fontSize = 9f, string fontName = "Calibri", HorizontalAligment aligment = HorizontalAligment.left, Color fontColor = Color.Black) //Ficzer 20200301
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            foreach (Word.Section wordSection in d.document.Sections)
            {
                Word.Range headerRange = wordSection.Headers[Word.WdHeaderFooterIndex.wdHeaderFooterFirstPage].Range;
                headerRange.Fields.Add(headerRange, Word.WdFieldType.wdFieldPage);
                d.Commands.SetRngAligment(headerRange, aligment);
                d.Commands.SetRngTextColor(fontColor, headerRange);
                headerRange.Font.Size = fontSize;
                headerRange.Font.Name = fontName;
                headerRange.Text = text;
            }
        }
        /// <summary>
        /// Writes the primary footer of every section. For example, _StopkaGlowna("Raport") leaves
        /// the footer of every page after the first reading Raport.
        /// </summary>
        public void _StopkaGlowna(string text, float fontSize = 9f, string fontName = "Calibri", HorizontalAligment aligment = HorizontalAligment.left, Color fontColor = Color.Black) //Ficzer 20200301
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 

            foreach (Word.Section wordSection in d.document.Sections)
            {
                Word.Range footerRange = wordSection.Footers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range;
                footerRange.Fields.Add(footerRange, Word.WdFieldType.wdFieldPage);
                d.Commands.SetRngAligment(footerRange, aligment);
                d.Commands.SetRngTextColor(fontColor, footerRange);
                footerRange.Font.Size = fontSize;
                footerRange.Font.Name = fontName;
                footerRange.Text = text;
            }

        }
        /// <summary>
        /// Fills the first-page footer of every section, separately from the primary footer written
        /// by _StopkaGlowna.
        /// </summary>
        public void _StopkaNaPierwszejStronie(string text, float fontSize = 9f, string fontName = "Calibri", HorizontalAligment aligment = HorizontalAligment.left, Color fontColor = Color.Black) //Ficzer 20200301
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 

            foreach (Word.Section wordSection in d.document.Sections)
            {
                Word.Range footerRange = wordSection.Footers[Word.WdHeaderFooterIndex.wdHeaderFooterFirstPage].Range;
                footerRange.Fields.Add(footerRange, Word.WdFieldType.wdFieldPage);
                d.Commands.SetRngAligment(footerRange, aligment);
                d.Commands.SetRngTextColor(fontColor, footerRange);
                footerRange.Font.Size = fontSize;
                footerRange.Font.Name = fontName;
                footerRange.Text = text;
            }
        }
        /// <summary>
        /// Adds a page number to the primary footer of each section. firstPageNumber decides
        /// whether the first page shows a number too.
        /// </summary>
        public void _NumeracjaStron(bool firstPageNumber, HorizontalAligment aligment) //Ficzer 20200301
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            foreach (Word.Section wordSection in d.document.Sections)
            {
                Word.HeaderFooter footer = wordSection.Footers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary];
                // justify has no page-number counterpart and is placed in the centre, the same as
                // center. default is reached only by values outside the four declared ones, and
                // then nothing is added.
                switch (aligment)
                {
                    case HorizontalAligment.center:
                        footer.PageNumbers.Add(Word.WdPageNumberAlignment.wdAlignPageNumberCenter, firstPageNumber);
                        break;
                    case HorizontalAligment.left:
                        footer.PageNumbers.Add(Word.WdPageNumberAlignment.wdAlignPageNumberLeft, firstPageNumber);
                        break;
                    case HorizontalAligment.right:
                        footer.PageNumbers.Add(Word.WdPageNumberAlignment.wdAlignPageNumberRight, firstPageNumber);
                        break;
                    case HorizontalAligment.justify:
                        footer.PageNumbers.Add(Word.WdPageNumberAlignment.wdAlignPageNumberCenter, firstPageNumber);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Inserts a new table of contents at the end of the document, built from Heading styles
        /// between the two levels; the defaults 1 and 3 take Heading 1 to Heading 3. The arguments
        /// after the levels give no TC fields, right-aligned page numbers, page numbers shown,
        /// hyperlinked entries, numbers kept in web view and no outline levels.
        /// </summary>
        public void _WstawSpisTresci(int tableOfContentsID, int upperHeadingLevel = 1, int lowerHeadingLevel = 3) //Ficzer 20200301
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            d.para = d.document.Paragraphs.Add();
            Word.Range tableOfContentsRange = d.para.Range;
            Word.TableOfContents tblOfContents = d.document.TablesOfContents.Add(tableOfContentsRange,true, upperHeadingLevel, lowerHeadingLevel, false, d.misValue, true, true, d.misValue, true, false, false);
            // Stored under the caller's id so _AktualizujSpisTresci can find it again.
            d.SpisTresci.Add(new SpisTresciInfo { Id = tableOfContentsID, tblOfContents = tblOfContents });
        }
        /// <summary>
        /// A table of contents lists only the headings that existed when it was built. If it is
        /// inserted first and headings are added later, it lacks them until this runs. An unknown
        /// id makes Find return null, and the next line then throws.
        /// </summary>
        public void _AktualizujSpisTresci(int tableOfContentsID) //Ficzer 20200301
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            SpisTresciInfo tblOfContentsInfo = d.SpisTresci.Find(x => x.Id == tableOfContentsID);
            Word.TableOfContents tblOfContents = tblOfContentsInfo.tblOfContents;
            tblOfContents.Update();
        }
    }
}
