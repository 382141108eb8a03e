// Stand-in for Microsoft Word: ranges of the main story or of a header or footer, and what is
// added through them (tables, pictures, fields, paragraphs and breaks).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public class Range
    {
        internal readonly Document Doc;
        internal readonly HeaderFooter Story;

        internal Range(Document doc, int start, int end)
        {
            Doc = doc;
            Start = start;
            End = end;
        }

        internal Range(HeaderFooter story)
        {
            Story = story;
            End = story.Text.Length;
        }

        public int Start { get; }
        public int End { get; private set; }
        public int StoryLength => Story == null ? Doc.StoryText().Length : Story.Text.Length + 1;

        /// <summary>
        /// Set on a cell, it replaces the cell's text; in a header or footer, its text and field;
        /// elsewhere it goes in at Start as a new run, and the range then spans just that run.
        /// </summary>
        public string Text
        {
            get => Story == null ? Doc.StoryText().Substring(Start, End - Start) : Story.Text;
            set
            {
                if (Story != null)
                {
                    Story.Text = value;
                    Story.Bag.Remove("Field");
                    return;
                }
                Node cell = Nodes<Cell>().FirstOrDefault();
                if (cell != null) cell.Text = value;
                else Doc.Insert(Start, new Run { Text = value });
                End = Start + value.Length + (cell != null ? 1 : 0);
            }
        }

        public int Bold { get => Font.Bold; set => Font.Bold = value; }
        public Font Font => new Font(Nodes<Run>());
        public ParagraphFormat ParagraphFormat => new ParagraphFormat(Nodes<Paragraph>());
        public Cells Cells => new Cells(Nodes<Cell>());
        public Tables Tables => new Tables(Doc);
        public InlineShapes InlineShapes => new InlineShapes(Doc);
        public Fields Fields => new Fields();

        /// <summary>Adds an empty paragraph after the paragraph or table where the range ends, and takes it in.</summary>
        public void InsertParagraphAfter()
        {
            Doc.Items.Insert(Doc.Items.IndexOf(Doc.ItemAt(End - 1)) + 1, new Paragraph(Doc));
            End++;
        }

        public void InsertBreak(object Type) => Doc.Insert(Start, new Run { Text = "\f", Label = Type.ToString() });

        public void Select() => Doc.App.Selection.Range = this;

        /// <summary>
        /// What a formatting object of type T acts on: the runs or paragraphs that the range
        /// touches, and in a table every cell of the rectangle between the first and last cell touched.
        /// </summary>
        internal List<Node> Nodes<T>()
        {
            if (Story != null) return new List<Node> { Story };
            int end = Math.Max(End, Start + 1);
            List<Node> touched = Doc.Walk().Where(x => x.start < end && x.end > Start).Select(x => x.node).ToList();
            List<Node> nodes = touched.Where(n => n is T && !(n is Cell)).ToList();
            List<Cell> cells = touched.OfType<Cell>().ToList();
            if (cells.Count > 0)
            {
                Cell first = cells[0], last = cells[cells.Count - 1];
                nodes.AddRange(first.Table.CellList.Where(c => c.Row >= first.Row && c.Row <= last.Row
                    && c.Column >= Math.Min(first.Column, last.Column) && c.Column <= Math.Max(first.Column, last.Column)));
            }
            return nodes;
        }
    }

    public class Fields
    {
        public void Add(Range Range, object Type) => Range.Story.Bag["Field"] = Type;
    }

    public class Tables
    {
        private readonly Document doc;

        internal Tables(Document doc)
        {
            this.doc = doc;
        }

        /// <summary>Puts an empty table before the range's paragraph.</summary>
        public Table Add(Range Range, int NumRows, int NumColumns)
        {
            var table = new Table(doc, NumRows, NumColumns);
            doc.InsertBefore(Range.Start, table);
            return table;
        }
    }

    public class InlineShapes
    {
        private readonly Document doc;

        internal InlineShapes(Document doc)
        {
            this.doc = doc;
        }

        /// <summary>Reads the picture's size in points and puts it at the start of the given range.</summary>
        public InlineShape AddPicture(string FileName, object LinkToFile, object SaveWithDocument, object Range)
        {
            var run = new Run { Text = "/", Label = "picture " + Path.GetFileName(FileName) };
            using (var image = System.Drawing.Image.FromFile(FileName))
            {
                run.Bag["Width"] = image.Width * 72f / image.HorizontalResolution;
                run.Bag["Height"] = image.Height * 72f / image.VerticalResolution;
            }
            doc.Insert(((Range)Range).Start, run);
            return new InlineShape(doc, run);
        }
    }

    public class InlineShape : Props
    {
        private readonly Document doc;

        internal InlineShape(Document doc, Node run) : base(new[] { run })
        {
            this.doc = doc;
        }

        public float Width { get => Get<float>(); set => Set(value); }
        public float Height { get => Get<float>(); set => Set(value); }

        public void Select() => doc.RangeOf(Nodes[0]).Select();
    }
}
