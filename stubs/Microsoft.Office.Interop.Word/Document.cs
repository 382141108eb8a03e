// Stand-in for Microsoft Word: the document with its main story, sections, styles and tables of
// contents, and the plain-text printout that stands for Word's window.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public interface _Document
    {
        void Close(object SaveChanges, object OriginalFormat, object RouteDocument);
    }

    /// <summary>
    /// The main story is a list of paragraphs and tables. Positions count as Word counts them: each
    /// run's text and each paragraph mark, and in a table each cell's text plus one mark. The
    /// document's own bag keeps the page setup.
    /// </summary>
    public class Document : Node, _Document
    {
        private bool closed;
        internal readonly Application App;
        internal readonly List<Node> Items = new List<Node>();
        internal readonly Dictionary<object, int> Captions = new Dictionary<object, int>();

        internal Document(Application app)
        {
            App = app;
            Items.Add(new Paragraph(this));
            TablesOfContents = new TablesOfContents(this);
        }

        public List<Section> Sections { get; } = new List<Section> { new Section() };
        public Styles Styles { get; } = new Styles();
        public PageSetup PageSetup => new PageSetup(this);
        public Paragraphs Paragraphs => new Paragraphs(this);
        public TablesOfContents TablesOfContents { get; }

        public Range Range()
        {
            object start = 0, end = int.MaxValue;
            return Range(ref start, ref end);
        }

        public Range Range(ref object Start, ref object End)
        {
            if (closed) throw new InvalidOperationException("The document is closed.");
            int start = Convert.ToInt32(Start), end = Convert.ToInt32(End);
            if (start < 0 || end < 0) throw new ArgumentOutOfRangeException(nameof(Start), "Value out of range.");
            int length = StoryText().Length;
            return new Range(this, Math.Min(start, length), Math.Min(end, length));
        }

        /// <summary>
        /// SaveChanges and the other arguments are ignored here, while Word acts on them when it
        /// closes a document, saving or prompting.
        /// </summary>
        public void Close(object SaveChanges, object OriginalFormat, object RouteDocument) => closed = true;

        /// <summary>
        /// Word also gives each table row an end-of-row mark, which this stub leaves out, so
        /// positions after a table come out lower than in Word.
        /// </summary>
        internal string StoryText() => string.Concat(Items.Select(item => item is Paragraph p
            ? string.Concat(p.Runs.Select(r => r.Text)) + "\r"
            : string.Concat(((Table)item).CellList.Select(c => c.Text + "\a"))));

        /// <summary>Every run, paragraph, cell and table, with its first position and the one after it.</summary>
        internal IEnumerable<(Node node, int start, int end)> Walk()
        {
            int pos = 0;
            foreach (Node item in Items)
            {
                int start = pos;
                if (item is Paragraph p)
                {
                    foreach (Run r in p.Runs) yield return (r, pos, pos += r.Text.Length);
                    pos++;
                }
                else foreach (Cell c in ((Table)item).CellList) yield return (c, pos, pos += c.Text.Length + 1);
                yield return (item, start, pos);
            }
        }

        /// <summary>The paragraph or table that holds the position.</summary>
        internal Node ItemAt(int position) => Walk().First(x => Items.Contains(x.node) && x.end > position).node;

        internal void InsertBefore(int position, Node item) => Items.Insert(Items.IndexOf(ItemAt(position)), item);

        internal Range RangeOf(Node node)
        {
            var (_, start, end) = Walk().First(x => x.node == node);
            return new Range(this, start, end);
        }

        /// <summary>Puts a run (text, a picture or a break) at a position inside a paragraph.</summary>
        internal void Insert(int position, Run run)
        {
            var (paragraph, start, _) = Walk().First(x => x.node is Paragraph && x.end > position);
            List<Run> runs = ((Paragraph)paragraph).Runs;
            int offset = position - start, i = 0;
            for (; i < runs.Count && offset > 0; i++)
            {
                Run r = runs[i];
                if (offset < r.Text.Length)
                {
                    runs.Insert(i + 1, new Run { Text = r.Text.Substring(offset), Bag = new Dictionary<string, object>(r.Bag) });
                    r.Text = r.Text.Substring(0, offset);
                }
                offset -= r.Text.Length;
            }
            runs.Insert(i, run);
        }

        internal void Print(TextWriter w)
        {
            foreach (Style s in Styles.All.Values) w.WriteLine("style " + s.Name + s.Format());
            w.WriteLine("page setup" + Format());
            foreach (Section s in Sections)
                foreach (HeaderFooter hf in s.Headers.All.Values.Concat(s.Footers.All.Values))
                    w.WriteLine(hf.Name + " \"" + hf.Text + "\"" + hf.Format());
            foreach (Node item in Items)
            {
                if (item is Paragraph p)
                {
                    w.WriteLine("paragraph" + p.Format());
                    foreach (Run r in p.Runs) w.WriteLine("  " + (r.Label ?? "\"" + r.Text + "\"") + r.Format());
                    continue;
                }
                Table t = (Table)item;
                w.WriteLine("table " + t.RowNodes.Count + "x" + t.ColumnNodes.Count + t.Format());
                for (int i = 0; i < t.RowNodes.Count; i++) w.WriteLine("  row " + (i + 1) + t.RowNodes[i].Format());
                for (int i = 0; i < t.ColumnNodes.Count; i++) w.WriteLine("  column " + (i + 1) + t.ColumnNodes[i].Format());
                foreach (Cell c in t.CellList) w.WriteLine("  cell " + c.Row + "," + c.Column + " \"" + c.Text + "\"" + c.Format());
            }
        }
    }

    /// <summary>A piece of a paragraph: text, or a picture, break or table of contents named by Label.</summary>
    internal class Run : Node
    {
        internal string Label;
    }

    public class Paragraph : Node
    {
        private readonly Document doc;
        internal readonly List<Run> Runs = new List<Run>();

        internal Paragraph(Document doc)
        {
            this.doc = doc;
        }

        public Range Range => doc.RangeOf(this);
    }

    public class Paragraphs
    {
        private readonly Document doc;

        internal Paragraphs(Document doc)
        {
            this.doc = doc;
        }

        /// <summary>Adds an empty paragraph at the end of the document.</summary>
        public Paragraph Add()
        {
            var paragraph = new Paragraph(doc);
            doc.Items.Add(paragraph);
            return paragraph;
        }
    }

    public class Section
    {
        public HeadersFooters Headers { get; } = new HeadersFooters("header");
        public HeadersFooters Footers { get; } = new HeadersFooters("footer");
    }

    public class HeadersFooters
    {
        private readonly string kind;
        internal readonly Dictionary<WdHeaderFooterIndex, HeaderFooter> All = new Dictionary<WdHeaderFooterIndex, HeaderFooter>();

        internal HeadersFooters(string kind)
        {
            this.kind = kind;
        }

        public HeaderFooter this[WdHeaderFooterIndex index]
        {
            get
            {
                if (!All.TryGetValue(index, out HeaderFooter hf)) All[index] = hf = new HeaderFooter { Name = kind + " " + index };
                return hf;
            }
        }
    }

    /// <summary>A header or footer: a story of its own, whose bag keeps its formatting, field and page numbers.</summary>
    public class HeaderFooter : Node
    {
        internal string Name;
        public Range Range => new Range(this);
        public PageNumbers PageNumbers => new PageNumbers(this);
    }

    public class PageNumbers
    {
        private readonly HeaderFooter hf;

        internal PageNumbers(HeaderFooter hf)
        {
            this.hf = hf;
        }

        /// <summary>
        /// This stub only records the arguments, while Word also inserts a page-number field into
        /// the header or footer.
        /// </summary>
        public void Add(object PageNumberAlignment, object FirstPage)
        {
            hf.Bag["PageNumberAlignment"] = PageNumberAlignment;
            hf.Bag["FirstPage"] = FirstPage;
        }
    }

    public class Styles
    {
        internal readonly Dictionary<object, Style> All = new Dictionary<object, Style>();

        public Style this[object index]
        {
            get
            {
                // An unknown key makes a new style here, while Word raises an error for a style
                // that doesn't exist.
                if (!All.TryGetValue(index, out Style style)) All[index] = style = new Style { Name = index.ToString() };
                return style;
            }
        }
    }

    public class Style : Node
    {
        internal string Name;
        public Font Font => new Font(new[] { this });
        public ParagraphFormat ParagraphFormat => new ParagraphFormat(new[] { this });
    }

    public class TablesOfContents
    {
        private readonly Document doc;

        internal TablesOfContents(Document doc)
        {
            this.doc = doc;
        }

        /// <summary>Puts the table of contents in a paragraph of its own before the range's paragraph.</summary>
        public TableOfContents Add(Range Range, object UseHeadingStyles, object UpperHeadingLevel, object LowerHeadingLevel,
            object UseFields, object TableID, object RightAlignPageNumbers, object IncludePageNumbers, object AddedStyles,
            object UseHyperlinks, object HidePageNumbersInWeb, object UseOutlineLevels)
        {
            // Only the heading levels are kept here. Word also applies the other arguments, builds
            // entries from the headings and puts the table at the range, whereas here the contents
            // stay one placeholder run.
            var run = new Run { Text = "\v", Label = "table of contents" };
            run.Bag["UpperHeadingLevel"] = UpperHeadingLevel;
            run.Bag["LowerHeadingLevel"] = LowerHeadingLevel;
            var paragraph = new Paragraph(doc);
            paragraph.Runs.Add(run);
            doc.InsertBefore(Range.Start, paragraph);
            return new TableOfContents(run);
        }
    }

    public class TableOfContents
    {
        private readonly Node run;

        internal TableOfContents(Node run)
        {
            this.run = run;
        }

        /// <summary>
        /// Update only sets a flag here, while Word rebuilds the entries from the current headings.
        /// </summary>
        public void Update() => run.Bag["Updated"] = true;
    }

    public class ListGallery { }

    public class ListTemplate { }
}
