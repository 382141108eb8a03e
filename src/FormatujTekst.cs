/*
 * Sets the font and alignment of a block of cells in a table registered in Document.Tables. Each
 * method gets the range spanning the two given cells from Commands.FindTableAndCellsRange and
 * selects it. It then changes Word's Selection, mostly through Commands helpers, so the formatting
 * lands on whatever the selection covers, and the selection in the Word window moves with every
 * call.
 */
using Word = Microsoft.Office.Interop.Word;

namespace LC_WordDocument
{

    public class FormatujTekst
    {
        private Document d;
        public FormatujTekst(Document document)
        {
            d = document;
        }
        /// <summary>
        /// The font name goes to Word as given; it is not checked here.
        /// </summary>
        public void _NazwaCzcionki(int tableID, int cell1_RowNumber, int cell1_ColumnNumber, int cell2_RowNumber, int cell2_ColumnNumber, string fontName) //Dotyczy komórek - ficzer 20200301
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            Word.Range tableCellsRange = d.Commands.FindTableAndCellsRange(d,tableID, cell1_RowNumber, cell1_ColumnNumber, cell2_RowNumber, cell2_ColumnNumber);
            // Select comes first because every setter below works on the selection, not on
            // tableCellsRange.
            tableCellsRange.Select();
            d.Commands.SetSelectionFontName(fontName, d.WordApp);
        }
        /// <summary>
        /// fontSize is in points; for example, 11f gives 11 pt text.
        /// </summary>
        public void _RozmiarCzcionki(int tableID, int cell1_RowNumber, int cell1_ColumnNumber, int cell2_RowNumber, int cell2_ColumnNumber, float fontSize) //Dotyczy komórek - ficzer 20200301
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            Word.Range tableCellsRange = d.Commands.FindTableAndCellsRange(d, tableID, cell1_RowNumber, cell1_ColumnNumber, cell2_RowNumber, cell2_ColumnNumber);
            tableCellsRange.Select();
            d.Commands.SetSelectionFontSize(fontSize, d.WordApp);
        }
        /// <summary>
        /// _WstawTabele sets Bold to 0 for every cell, so true here is how a block such as a header
        /// row becomes bold; false clears it again.
        /// </summary>
        public void _Pogrubienie(int tableID, int cell1_RowNumber, int cell1_ColumnNumber, int cell2_RowNumber, int cell2_ColumnNumber, bool bold) //Dotyczy komórek - ficzer 20200301
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            Word.Range tableCellsRange = d.Commands.FindTableAndCellsRange(d, tableID, cell1_RowNumber, cell1_ColumnNumber, cell2_RowNumber, cell2_ColumnNumber);
            tableCellsRange.Select();
            d.Commands.SetSelectionBold(bold, d.WordApp);
        }
        /// <summary>
        /// Works like _Pogrubienie: true sets italics on the whole block, and false clears it.
        /// </summary>
        public void _Kursywa(int tableID, int cell1_RowNumber, int cell1_ColumnNumber, int cell2_RowNumber, int cell2_ColumnNumber, bool italics) //Dotyczy komórek - ficzer 20200301
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            Word.Range tableCellsRange = d.Commands.FindTableAndCellsRange(d, tableID, cell1_RowNumber, cell1_ColumnNumber, cell2_RowNumber, cell2_ColumnNumber);
            tableCellsRange.Select();
            d.Commands.SetSelectionItalics(italics, d.WordApp);
        }
        /// <summary>
        /// true underlines the whole block, and false removes underlining.
        /// </summary>
        public void _Podkreslenie(int tableID, int cell1_RowNumber, int cell1_ColumnNumber, int cell2_RowNumber, int cell2_ColumnNumber, bool underline) //Dotyczy komórek - ficzer 20200301
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            Word.Range tableCellsRange = d.Commands.FindTableAndCellsRange(d, tableID, cell1_RowNumber, cell1_ColumnNumber, cell2_RowNumber, cell2_ColumnNumber);
            tableCellsRange.Select();
            d.Commands.SetSelectionUnderline(underline, d.WordApp);
        }
        /// <summary>
        /// Unlike its neighbours, sets Font.Color directly on the selection, using the value from
        /// Commands.GetColor. This overrides the colour chosen in _WstawTabele.
        /// </summary>
        public void _KorolCzcionki(int tableID, int cell1_RowNumber, int cell1_ColumnNumber, int cell2_RowNumber, int cell2_ColumnNumber, Color fontColor) //Dotyczy komórek - ficzer 20200301
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            Word.Range tableCellsRange = d.Commands.FindTableAndCellsRange(d, tableID, cell1_RowNumber, cell1_ColumnNumber, cell2_RowNumber, cell2_ColumnNumber);
            tableCellsRange.Select();
            d.WordApp.Selection.Font.Color = d.Commands.GetColor(fontColor);
        }
        /// <summary>
        /// Sets the vertical placement in the cells first, then the paragraph alignment, both on
        /// the same selection. For example, right with bottom puts the text in the lower right
        /// corner of each cell.
        /// </summary>
        public void _WyrownanieTekstu(int tableID, int cell1_RowNumber, int cell1_ColumnNumber, int cell2_RowNumber, int cell2_ColumnNumber, HorizontalAligment hAligment, CellVerticalAligment vAligment) //Dotyczy komórek - ficzer 20200301
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            Word.Range tableCellsRange = d.Commands.FindTableAndCellsRange(d, tableID, cell1_RowNumber, cell1_ColumnNumber, cell2_RowNumber, cell2_ColumnNumber);
            tableCellsRange.Select();
            d.Commands.SetCellVerticalAligment(d.WordApp, vAligment);
            d.Commands.SetSelectionAligment(d.WordApp, hAligment);
        }
    }
}
