// Stand-in for Microsoft Word: the formatting objects. Each is a view on the places that a range
// spans; setting a value stores it in the bag of every such place, reading gives the first one's.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>A place of the document with the formatting values set on it, by member name.</summary>
    public class Node
    {
        internal Dictionary<string, object> Bag = new Dictionary<string, object>();
        internal string Text = "";

        internal string Format() => string.Concat(Bag.Select(v => " " + v.Key + "=" + v.Value));
    }

    public class Props
    {
        internal readonly List<Node> Nodes;

        internal Props(IEnumerable<Node> nodes)
        {
            Nodes = nodes.ToList();
        }

        /// <summary>
        /// This reads only the first place's value, and gives default(T) where nothing was set.
        /// Word reports the effective formatting, and wdUndefined, or an empty name, where the
        /// range mixes values.
        /// </summary>
        protected T Get<T>([CallerMemberName] string name = null)
        {
            object value = null;
            if (Nodes.Count > 0) Nodes[0].Bag.TryGetValue(name, out value);
            return value == null ? default(T) : (T)value;
        }

        protected void Set(object value, [CallerMemberName] string name = null)
        {
            foreach (Node node in Nodes) node.Bag[name] = value;
        }
    }

    public class Font : Props
    {
        internal Font(IEnumerable<Node> nodes) : base(nodes) { }
        public string Name { get => Get<string>(); set => Set(value); }
        public float Size { get => Get<float>(); set => Set(value); }
        public WdColor Color { get => Get<WdColor>(); set => Set(value); }
        public int Bold { get => Get<int>(); set => Set(value); }
        public int Italic { get => Get<int>(); set => Set(value); }
        public WdUnderline Underline { get => Get<WdUnderline>(); set => Set(value); }
        public Shading Shading => new Shading(Nodes);
    }

    public class ParagraphFormat : Props
    {
        internal ParagraphFormat(IEnumerable<Node> nodes) : base(nodes) { }
        public WdParagraphAlignment Alignment { get => Get<WdParagraphAlignment>(); set => Set(value); }
        public float SpaceBefore { get => Get<float>(); set => Set(value); }
        public float SpaceAfter { get => Get<float>(); set => Set(value); }
        public float LineSpacing { get => Get<float>(); set => Set(value); }
    }

    public class Cells : Props
    {
        internal Cells(IEnumerable<Node> nodes) : base(nodes) { }
        public WdCellVerticalAlignment VerticalAlignment { get => Get<WdCellVerticalAlignment>(); set => Set(value); }
        public Borders Borders => new Borders(Nodes);
        public Shading Shading => new Shading(Nodes);

        /// <summary>The first cell takes the texts of all; the others stay, empty and marked merged.</summary>
        public void Merge()
        {
            // Word turns the cells into one cell and puts each text in its own paragraph. Here the
            // other cells stay in the table, so its row and column counts do not change.
            Nodes[0].Text = string.Join(" ", Nodes.Select(n => n.Text).Where(t => t != ""));
            foreach (Node node in Nodes.Skip(1))
            {
                node.Text = "";
                node.Bag["Merged"] = true;
            }
        }
    }

    public class Borders : Props
    {
        internal Borders(IEnumerable<Node> nodes) : base(nodes) { }
        public WdLineStyle InsideLineStyle { get => Get<WdLineStyle>(); set => Set(value); }
        public WdLineStyle OutsideLineStyle { get => Get<WdLineStyle>(); set => Set(value); }
        public WdColor InsideColor { get => Get<WdColor>(); set => Set(value); }
        public WdColor OutsideColor { get => Get<WdColor>(); set => Set(value); }
        public WdLineWidth InsideLineWidth { get => Get<WdLineWidth>(); set => Set(value); }
        public WdLineWidth OutsideLineWidth { get => Get<WdLineWidth>(); set => Set(value); }
    }

    public class Shading : Props
    {
        internal Shading(IEnumerable<Node> nodes) : base(nodes) { }
        public WdColor BackgroundPatternColor { get => Get<WdColor>(); set => Set(value); }
    }

    public class PageSetup : Props
    {
        internal PageSetup(Node document) : base(new[] { document }) { }
        public int DifferentFirstPageHeaderFooter { get => Get<int>(); set => Set(value); }
    }
}
