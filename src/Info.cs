using Word = Microsoft.Office.Interop.Word;

namespace LC_WordDocument
{
    /// <summary>
    /// A table stored under the caller's ID in Document.Tables.
    /// </summary>
    internal class TableInfo
    {
        public int Id { get; set; }
        public Word.Table Tbl { get; set; }
    }

    /// <summary>
    /// A picture stored under the caller's ID in Document.Shapes.
    /// </summary>
    internal class ShapeInfo
    {
        public int Id { get; set; }
        public Word.InlineShape shape { get; set; }
    }

    /// <summary>
    /// A table of contents stored under the caller's ID in Document.SpisTresci.
    /// </summary>
    internal class SpisTresciInfo
    {
        public int Id { get; set; }
        public Word.TableOfContents tblOfContents { get; set; }
    }
}
