// Stand-in for Microsoft Word: tables, their rows, columns and cells.
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>The table's bag keeps its borders and row alignment; each row, column and cell has a bag of its own.</summary>
    public class Table : Node
    {
        internal readonly Document Doc;
        internal readonly List<Node> RowNodes, ColumnNodes;
        internal readonly List<Cell> CellList = new List<Cell>();

        internal Table(Document doc, int rows, int columns)
        {
            Doc = doc;
            RowNodes = Enumerable.Range(0, rows).Select(i => new Node()).ToList();
            ColumnNodes = Enumerable.Range(0, columns).Select(i => new Node()).ToList();
            for (int r = 1; r <= rows; r++)
                for (int c = 1; c <= columns; c++) CellList.Add(new Cell { Table = this, Row = r, Column = c });
        }

        public Range Range => Doc.RangeOf(this);
        public Rows Rows => new Rows(this);
        public Columns Columns => new Columns(this);
        public Borders Borders => new Borders(new[] { this });

        /// <summary>
        /// A row or column outside the table makes First throw InvalidOperationException here,
        /// whereas Word raises a COM error.
        /// </summary>
        public Cell Cell(int Row, int Column) => CellList.First(c => c.Row == Row && c.Column == Column);

        public void Select() => Range.Select();
    }

    public class Cell : Node
    {
        internal Table Table;
        internal int Row, Column;
        public Range Range => Table.Doc.RangeOf(this);
    }

    public class Rows : Props
    {
        private readonly Table table;

        internal Rows(Table table) : base(new[] { table })
        {
            this.table = table;
        }

        public WdRowAlignment Alignment { get => Get<WdRowAlignment>(); set => Set(value); }
        public Row this[int index] => new Row(table.RowNodes[index - 1]);
    }

    public class Row : Props
    {
        internal Row(Node row) : base(new[] { row }) { }
        public float Height { get => Get<float>(); set => Set(value); }
    }

    public class Columns
    {
        private readonly Table table;

        internal Columns(Table table)
        {
            this.table = table;
        }

        public Column this[int index] => new Column(table.ColumnNodes[index - 1]);

        /// <summary>Each column becomes as wide as its longest cell text: 7 points a character and 10 of margin.</summary>
        public void AutoFit()
        {
            for (int i = 0; i < table.ColumnNodes.Count; i++)
                table.ColumnNodes[i].Bag["Width"] = table.CellList.Where(c => c.Column == i + 1).Max(c => c.Text.Length) * 7f + 10f;
        }
    }

    public class Column : Props
    {
        internal Column(Node column) : base(new[] { column }) { }
        public float Width { get => Get<float>(); set => Set(value); }
    }
}
