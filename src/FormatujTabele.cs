/*
 * Changes the look of tables registered in Document.Tables, each addressed by the id given to
 * Tabela._WstawTabele. Row height, column width and autofit take the Word.Table straight from that
 * list. Borders, shading and merging get the cell range spanning two given cells from
 * Commands.FindTableAndCellsRange, select it, and then act on Word's Selection, so each of these
 * calls moves the selection in the Word window.
 */
using Word = Microsoft.Office.Interop.Word;

namespace LC_WordDocument
{
    public class FormatujTabele
    {
        private Document d;
        public FormatujTabele(Document document)
        {
            d = document;
        }

        /// <summary>
        /// Row numbers start at 1, as in Word, and height is in points. The id must belong to a
        /// registered table; otherwise Find returns null and the next line throws
        /// NullReferenceException.
        /// </summary>
        public void _UstawWysokoscWierszy(int tableID, int rowNumber, int height)    //Dotyczy komórek - ficzer 20200301
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            TableInfo tableInfo = d.Tables.Find(x => x.Id == tableID);
            Word.Table table = tableInfo.Tbl;
            table.Rows[rowNumber].Height = height;
        }
        /// <summary>
        /// Width is in points. Word cannot reach a single column once the table has mixed cell
        /// widths, such as after a horizontal _ScalKomorki, so set widths before merging.
        /// </summary>
        public void _UstawSzerokoscKolumny(int tableID, int columnNumber, int width) //Dotyczy komórek - ficzer 20200301
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            TableInfo tableInfo = d.Tables.Find(x => x.Id == tableID);
            Word.Table table = tableInfo.Tbl;
            table.Columns[columnNumber].Width = width;
        }
        public void _DopasujSzerokoscKolumn(int tableID) //Dotyczy komórek - ficzer 20200301
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            TableInfo tableInfo = d.Tables.Find(x => x.Id == tableID);
            Word.Table table = tableInfo.Tbl;
            // Resizes the columns to fit their content, replacing widths set by
            // _UstawSzerokoscKolumny.
            table.Columns.AutoFit();
        }
        /// <summary>
        /// Draws only the outer edge of the block. The defaults are a black, single, 0.5 pt line.
        /// </summary>
        public void _ObramowanieZewnetrzneKomorek(int tableID, int cell1_RowNumber, int cell1_ColumnNumber, int cell2_RowNumber, int cell2_ColumnNumber, Color lineColor = Color.Black, LineStyle lineStyle = LineStyle.single, LineWidth lineWidth = LineWidth.width_050pkt) //Dotyczy komórek - ficzer 20200301
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            Word.Range cellsRange = d.Commands.FindTableAndCellsRange(d,tableID, cell1_RowNumber, cell1_ColumnNumber, cell2_RowNumber, cell2_ColumnNumber);
            // Selecting is required because the next three lines set borders through Selection,
            // not through cellsRange.
            cellsRange.Select();
            d.WordApp.Selection.Cells.Borders.OutsideLineStyle = d.Commands.GetLineStyle(lineStyle);
            d.WordApp.Selection.Cells.Borders.OutsideColor = d.Commands.GetColor(lineColor);
            d.WordApp.Selection.Cells.Borders.OutsideLineWidth = d.Commands.GetLineWidth(lineWidth);
        }
        /// <summary>
        /// Draws only the lines between cells inside the block, so a one-cell block gets none.
        /// </summary>
        public void _ObramowanieWewnetrzneKomorek(int tableID, int cell1_RowNumber, int cell1_ColumnNumber, int cell2_RowNumber, int cell2_ColumnNumber, Color lineColor = Color.Black, LineStyle lineStyle = LineStyle.single, LineWidth lineWidth = LineWidth.width_050pkt) //Dotyczy komórek - ficzer 20200301
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            Word.Range cellsRange = d.Commands.FindTableAndCellsRange(d, tableID, cell1_RowNumber, cell1_ColumnNumber, cell2_RowNumber, cell2_ColumnNumber);
            cellsRange.Select();
            d.WordApp.Selection.Cells.Borders.InsideLineStyle = d.Commands.GetLineStyle(lineStyle);
            d.WordApp.Selection.Cells.Borders.InsideColor = d.Commands.GetColor(lineColor);
            d.WordApp.Selection.Cells.Borders.InsideLineWidth = d.Commands.GetLineWidth(lineWidth);
        }
        public void _KolorKomorek(int tableID, int cell1_RowNumber, int cell1_ColumnNumber, int cell2_RowNumber, int cell2_ColumnNumber, Color cellBackgroundColor) //Dotyczy komórek - ficzer 20200301
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            Word.Range cellsRange = d.Commands.FindTableAndCellsRange(d, tableID, cell1_RowNumber, cell1_ColumnNumber, cell2_RowNumber, cell2_ColumnNumber);
            cellsRange.Select();
            d.WordApp.Selection.Cells.Shading.BackgroundPatternColor = d.Commands.GetColor(cellBackgroundColor);
        }
        /// <summary>
        /// After a merge, the cells to the right in the same row renumber. Merging (1,1) to (1,2)
        /// in a 3-column row turns the old cell (1,3) into (1,2), so later coordinates must follow
        /// the new layout.
        /// </summary>
        public void _ScalKomorki(int tableID, int cell1_RowNumber, int cell1_ColumnNumber, int cell2_RowNumber, int cell2_ColumnNumber) //Dotyczy komórek - ficzer 20200301
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            Word.Range cellsRange = d.Commands.FindTableAndCellsRange(d, tableID, cell1_RowNumber, cell1_ColumnNumber, cell2_RowNumber, cell2_ColumnNumber);
            cellsRange.Select();
            d.WordApp.Selection.Cells.Merge();
        }
    }
}
