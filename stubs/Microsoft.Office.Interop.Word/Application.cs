// Stand-in for Microsoft Word, which cannot run here. LC_WordDocument drives Word through these
// types; this assembly keeps one document in memory, does to it what each called member asks, and
// prints it as plain text when Application.Visible becomes true. With Word installed, the library
// references Word's own interop assembly instead.
using System;

namespace Microsoft.Office.Interop.Word
{
    public interface _Application
    {
        void Quit(object SaveChanges, object OriginalFormat, object RouteDocument);
    }

    public class Application : _Application
    {
        private bool quit, visible;
        private readonly Documents documents;

        public Application()
        {
            documents = new Documents(this);
        }

        public WdWindowState WindowState { get; set; }
        public Documents Documents => Alive(documents);
        public Document ActiveDocument => Alive(documents.Active);
        public Selection Selection { get; } = new Selection();

        /// <summary>Showing Word's window prints the active document.</summary>
        public bool Visible
        {
            get => visible;
            set
            {
                if (Alive(value) && !visible) documents.Active.Print(Console.Out);
                visible = value;
            }
        }

        public void Quit(object SaveChanges, object OriginalFormat, object RouteDocument) => quit = true;

        private T Alive<T>(T value) => quit ? throw new InvalidOperationException("Word has quit.") : value;
    }

    public class Documents
    {
        private readonly Application app;
        internal Document Active;

        internal Documents(Application app)
        {
            this.app = app;
        }

        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible) =>
            Active = new Document(app);
    }

    public class Selection
    {
        public Range Range { get; internal set; }
        public Font Font => Range.Font;
        public ParagraphFormat ParagraphFormat => Range.ParagraphFormat;
        public Cells Cells => Range.Cells;

        /// <summary>
        /// Numbers captions per label and puts the caption in a paragraph of its own above
        /// (Position 0) or below the selected table or picture; the caption is then selected.
        /// </summary>
        public void InsertCaption(object Label, object Title, object TitleAutoText, object Position, object ExcludeLabel)
        {
            Document doc = Range.Doc;
            doc.Captions.TryGetValue(Label, out int number);
            doc.Captions[Label] = ++number;
            var caption = new Paragraph(doc);
            caption.Bag["Style"] = WdBuiltinStyle.wdStyleCaption;
            // wdCaptionFigure gives the label "Figure", wdCaptionTable "Table".
            caption.Runs.Add(new Run { Text = Label.ToString().Substring(9) + " " + number + Title });
            doc.Items.Insert(doc.Items.IndexOf(doc.ItemAt(Range.Start)) + (Convert.ToInt32(Position) == 0 ? 0 : 1), caption);
            caption.Range.Select();
        }
    }
}
