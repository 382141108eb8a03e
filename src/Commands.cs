using Word = Microsoft.Office.Interop.Word;
using System;

namespace LC_WordDocument
{
    /// <summary>
    /// Word calls shared by the helper classes: formatting of a range or of the Selection, and the
    /// translation of this library's enums into Word's values.
    /// </summary>
    internal class Commands
    {
        // Word's values in the order of the members of HorizontalAligment, CellVerticalAligment,
        // LineStyle and LineWidth.
        private static readonly Word.WdParagraphAlignment[] aligments = { Word.WdParagraphAlignment.wdAlignParagraphRight,
            Word.WdParagraphAlignment.wdAlignParagraphLeft, Word.WdParagraphAlignment.wdAlignParagraphCenter,
            Word.WdParagraphAlignment.wdAlignParagraphJustify };
        private static readonly Word.WdCellVerticalAlignment[] verticalAligments = { Word.WdCellVerticalAlignment.wdCellAlignVerticalTop,
            Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter, Word.WdCellVerticalAlignment.wdCellAlignVerticalBottom };
        private static readonly Word.WdLineStyle[] lineStyles = { Word.WdLineStyle.wdLineStyleNone, Word.WdLineStyle.wdLineStyleSingle,
            Word.WdLineStyle.wdLineStyleDot, Word.WdLineStyle.wdLineStyleDashSmallGap, Word.WdLineStyle.wdLineStyleDashLargeGap,
            Word.WdLineStyle.wdLineStyleDashDot, Word.WdLineStyle.wdLineStyleDashDotDot, Word.WdLineStyle.wdLineStyleDouble };
        private static readonly Word.WdLineWidth[] lineWidths = { Word.WdLineWidth.wdLineWidth025pt, Word.WdLineWidth.wdLineWidth050pt,
            Word.WdLineWidth.wdLineWidth075pt, Word.WdLineWidth.wdLineWidth100pt, Word.WdLineWidth.wdLineWidth150pt,
            Word.WdLineWidth.wdLineWidth225pt, Word.WdLineWidth.wdLineWidth300pt, Word.WdLineWidth.wdLineWidth450pt,
            Word.WdLineWidth.wdLineWidth600pt };

        internal void SetRngAligment(Word.Range rng, HorizontalAligment aligment)
        {
            rng.ParagraphFormat.Alignment = aligments[(int)aligment];
        }
        internal void SetSelectionAligment(Word.Application app, HorizontalAligment aligment)
        {
            app.Selection.ParagraphFormat.Alignment = aligments[(int)aligment];
        }
        internal void SetRngTextColor(Color fontColor, Word.Range rng)
        {
            rng.Font.Color = GetColor(fontColor);
        }
        internal void SetSelectionBold(bool bold, Word.Application app)
        {
            app.Selection.Font.Bold = bold ? 1 : 0;
        }
        internal void SetSelectionItalics(bool italics, Word.Application app)
        {
            app.Selection.Font.Italic = italics ? 1 : 0;
        }
        internal void SetSelectionUnderline(bool underline, Word.Application app)
        {
            app.Selection.Font.Underline = underline ? Word.WdUnderline.wdUnderlineSingle : Word.WdUnderline.wdUnderlineNone;
        }
        internal void SetSelectionTextColor(Color fontColor, Word.Application app)
        {
            app.Selection.Font.Color = GetColor(fontColor);
        }
        /// <summary>
        /// The shading behind the selected text, not the cell's background.
        /// </summary>
        internal void SetSelectionBackgroundColor(Color backgroundColor, Word.Application app)
        {
            app.Selection.Font.Shading.BackgroundPatternColor = GetColor(backgroundColor);
        }
        internal void SetSelectionFontSize(float fontSize, Word.Application app)
        {
            app.Selection.Font.Size = fontSize;
        }
        internal void SetSelectionFontName(string fontName, Word.Application app)
        {
            app.Selection.Font.Name = fontName;
        }
        internal void SetCellVerticalAligment(Word.Application app, CellVerticalAligment aligment)
        {
            app.Selection.Cells.VerticalAlignment = verticalAligments[(int)aligment];
        }
        /// <summary>
        /// Each member of Color bears the name of Word's colour (LigthBlue is Word's light blue);
        /// None, keep the current colour, is Word's automatic colour.
        /// </summary>
        internal Word.WdColor GetColor(Color color)
        {
            if (color == Color.None) return Word.WdColor.wdColorAutomatic;
            if (color == Color.LigthBlue) return Word.WdColor.wdColorLightBlue;
            return (Word.WdColor)Enum.Parse(typeof(Word.WdColor), "wdColor" + color);
        }
        internal Word.WdLineStyle GetLineStyle(LineStyle lineStyle)
        {
            return lineStyles[(int)lineStyle];
        }
        internal Word.WdLineWidth GetLineWidth(LineWidth lineWidth)
        {
            return lineWidths[(int)lineWidth];
        }
        /// <summary>
        /// From the start of cell (row1, column1) to the end of cell (row2, column2), 1-based;
        /// selected, it is the rectangle between those two cells.
        /// </summary>
        internal Word.Range FindTableAndCellsRange(Document d, int tableID, int row1, int column1, int row2, int column2)
        {
            Word.Table table = d.Tables.Find(x => x.Id == tableID).Tbl;
            object start = table.Cell(row1, column1).Range.Start;
            object end = table.Cell(row2, column2).Range.End;
            return d.document.Range(ref start, ref end);
        }
        /// <summary>
        /// The break goes where Paragraf._DopiszTekstDoParagrafu writes, so what is added next
        /// starts on a new page.
        /// </summary>
        internal void podzialStrony(Word.Document document)
        {
            object breakPosition = document.Range().StoryLength - 1;
            document.Range(ref breakPosition, ref breakPosition).InsertBreak(Word.WdBreakType.wdPageBreak);
        }
    }
}
