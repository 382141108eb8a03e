/*
 * Adds tables at the end of the document, writes text into their cells, and holds the table and
 * text formatters that work on these same tables. Each new table is stored in Document.Tables
 * under the caller's id, and later calls look it up by that id.
 */
using Word = Microsoft.Office.Interop.Word;
using System;
using System.Windows.Forms;

namespace LC_WordDocument
{
    public class Tabela
    {
        private Document d;
        public FormatujTabele FormatujTabele;
        public FormatujTekst FormatujTekst;
        public Tabela(Document document)
        {
            d = document;
            FormatujTabele = new FormatujTabele(d);
            FormatujTekst = new FormatujTekst(d);
        }

        public void _WstawTabele(int tableID, int rowNumbers, int columnNumbers, string fontName = "Calibri", float fontSize = 11f, Color fontColor = Color.Black) //Ficzer 20200301
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            Word.Table newTable; Word.Range wrdRng;
            d.para = d.document.Paragraphs.Add();
            wrdRng = d.para.Range;
            newTable = wrdRng.Tables.Add(d.para.Range, rowNumbers, columnNumbers);
            newTable.Range.Font.Size = fontSize;
            newTable.Range.Font.Name = fontName;
            newTable.Range.Font.Color = d.Commands.GetColor(fontColor);
            // Bold 0 clears bold in every cell, so _Pogrubienie is needed to make headers bold.
            newTable.Range.Bold = 0;
            newTable.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
            newTable.Rows.Alignment = Word.WdRowAlignment.wdAlignRowCenter;
            newTable.Borders.InsideLineStyle = Word.WdLineStyle.wdLineStyleSingle;
            newTable.Borders.OutsideLineStyle = Word.WdLineStyle.wdLineStyleSingle;
            newTable.Range.ParagraphFormat.SpaceAfter = 0;
            newTable.Range.ParagraphFormat.SpaceBefore = 0;
            newTable.Range.Cells.VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
            // Adds a paragraph after the table's paragraph, so later content has a place outside
            // the table.
            d.para.Range.InsertParagraphAfter();
            d.Tables.Add(new TableInfo { Id = tableID, Tbl = newTable });
        }
        /// <summary>
        /// The arguments come column first, but Table.Cell takes the row first, so (id, 2, 1, text)
        /// writes to row 1, column 2. Numbers start at 1.
        /// </summary>
        public void _WpiszWartoscDoKomorki(int tableID, int columnNumber, int rowNumber, string text) //Ficzer 20200301, row and column type int
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            TableInfo tableInfo = d.Tables.Find(x => x.Id == tableID);
            Word.Table table = tableInfo.Tbl;
            table.Cell(rowNumber, columnNumber).Range.Text = text;
        }
    }
}
