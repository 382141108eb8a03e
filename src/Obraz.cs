/*
 * Inserts a picture from a file into a new paragraph at the end of the document, sizes it, and
 * records it in Document.Shapes under a caller-chosen id, which Przypis uses to caption it.
 */
using Word = Microsoft.Office.Interop.Word;
using System;
using System.Windows.Forms;

namespace LC_WordDocument
{
    public class Obraz
    {
        private Document d;
        public Obraz(Document dokument)
        {
            d = dokument;
        }
        public void _WstawObraz(string filePath, int pictureID, HorizontalAligment aligment = HorizontalAligment.center, float width = 0f, float height = 0f, float scaleRatio = 0f)
        {
            if (d.WordApp == null) return; //Jezeli program nie zadzialal to nie wykonywac reszty 
            d.para = d.document.Paragraphs.Add();
            Word.Range paraRange = d.para.Range;
            // false and true mean nothing is linked to the file and a copy is saved in the
            // document.
            Word.InlineShape inlineShape = paraRange.InlineShapes.AddPicture(filePath, false, true, d.para.Range);
            d.Commands.SetRngAligment(paraRange, aligment);
            // A non-zero scaleRatio is a percentage that overrides width and height: a 400 x 300
            // pt picture at 50 becomes 200 x 150.
            if (scaleRatio == 0f)
            {
                if (width != 0f)
                {
                    inlineShape.Width = width;
                }
                if (height != 0f)
                {
                    inlineShape.Height = height;
                }
            }
            else
            {
                inlineShape.Width = (inlineShape.Width * scaleRatio) / 100f;
                inlineShape.Height = (inlineShape.Height * scaleRatio) / 100f;
            }

            d.Shapes.Add(new ShapeInfo { Id = pictureID, shape = inlineShape });

        }
    }
}
