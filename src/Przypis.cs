using Word = Microsoft.Office.Interop.Word;

namespace LC_WordDocument
{
    /// <summary>
    /// Inserts Word captions under stored pictures and tables, which are looked up by the ID given
    /// when they were added.
    /// </summary>
    public class Przypis
    {
        private Document d;
        public Przypis(Document document)
        {
            d = document;
        }
        public void _WstawPrzypisDoObrazka(string text, int pictureID, HorizontalAligment aligment = HorizontalAligment.center)
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            // An unknown pictureID makes Find return null, so this line throws.
            d.Shapes.Find(x => x.Id == pictureID).shape.Select();
            // Caption text follows the Figure label and number; the fourth argument is the position,
            // so true puts the caption below the picture, and false in the table caption puts it above.
            d.WordApp.Selection.InsertCaption(Word.WdCaptionLabelID.wdCaptionFigure, text, d.misValue, true, d.misValue);
            d.Commands.SetSelectionAligment(d.WordApp, aligment);
        }
        public void _WstawPrzypisDoTabeli(string text, int tableID, HorizontalAligment aligment = HorizontalAligment.center)
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            // An unknown tableID makes Find return null, so this line throws.
            d.Tables.Find(x => x.Id == tableID).Tbl.Select();
            d.WordApp.Selection.InsertCaption(Word.WdCaptionLabelID.wdCaptionTable, text, d.misValue, false, d.misValue);
            d.Commands.SetSelectionAligment(d.WordApp, aligment);
        }
    }
}
