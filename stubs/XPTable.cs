// Stand-in for the XPTable grid library: a small table control with only the members FormMain
// uses. It draws a header and the rows, shows button cells as buttons and raises
// CellButtonClicked when one is clicked; it has no in-place editors.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using XPTable.Events;
using XPTable.Renderers;

namespace XPTable.Models
{
    public enum ColumnAlignment { Left, Center, Right }

    public abstract class Column
    {
        protected Column(string text, int width)
        {
            Text = text;
            Width = width;
        }

        public string Text { get; set; }
        public int Width { get; set; }
        /// <summary>
        /// No code here reads Column.Editable; in XPTable, false keeps the cells of that column
        /// from being edited.
        /// </summary>
        public bool Editable { get; set; } = true;
        public ColumnAlignment Alignment { get; set; }
    }

    public class TextColumn : Column
    {
        public TextColumn(string text, int width) : base(text, width)
        {
        }
    }

    public class ButtonColumn : Column
    {
        public ButtonColumn(string text, int width) : base(text, width)
        {
        }
    }

    public class ColumnModel
    {
        public ColumnModel(Column[] columns)
        {
            Columns = columns;
        }

        public Column[] Columns { get; }
    }

    public class Cell
    {
        private string text;

        public Cell(string text)
        {
            this.text = text;
        }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                Row?.Changed();
            }
        }

        /// <summary>
        /// This value is stored but never read here, so it changes nothing; in XPTable, false stops
        /// this cell from being edited.
        /// </summary>
        public bool Editable { get; set; } = true;
        public Row Row { get; internal set; }
    }

    public class CellCollection
    {
        private readonly List<Cell> cells = new List<Cell>();
        private readonly Row owner;

        internal CellCollection(Row owner)
        {
            this.owner = owner;
        }

        public int Count => cells.Count;
        public Cell this[int index] => cells[index];

        public void Add(Cell cell)
        {
            cell.Row = owner;
            cells.Add(cell);
            owner.Changed();
        }

        public void AddRange(Cell[] cells)
        {
            foreach (Cell cell in cells)
            {
                Add(cell);
            }
        }

        public void Clear()
        {
            cells.Clear();
            owner.Changed();
        }
    }

    public class Row
    {
        public Row()
        {
            Cells = new CellCollection(this);
        }

        public CellCollection Cells { get; }
        public object Tag { get; set; }
        public int Index => Model == null ? -1 : Model.Rows.IndexOf(this);
        internal TableModel Model { get; set; }

        internal void Changed()
        {
            Model?.Changed();
        }
    }

    public class RowCollection
    {
        private readonly List<Row> rows = new List<Row>();
        private readonly TableModel owner;

        internal RowCollection(TableModel owner)
        {
            this.owner = owner;
        }

        public int Count => rows.Count;
        public Row this[int index] => rows[index];

        public void Add(Row row)
        {
            row.Model = owner;
            rows.Add(row);
            owner.Changed();
        }

        public void AddRange(Row[] rows)
        {
            foreach (Row row in rows)
            {
                Add(row);
            }
        }

        public void Clear()
        {
            rows.Clear();
            owner.Changed();
        }

        internal int IndexOf(Row row)
        {
            return rows.IndexOf(row);
        }
    }

    public class TableModel
    {
        private int rowHeight = 20;

        public TableModel()
        {
            Rows = new RowCollection(this);
        }

        public RowCollection Rows { get; }

        public int RowHeight
        {
            get { return rowHeight; }
            set
            {
                rowHeight = value;
                Changed();
            }
        }

        internal Table Table { get; set; }

        internal void Changed()
        {
            Table?.Redraw();
        }
    }

    /// <summary>
    /// The grid: a header drawn by HeaderRenderer, then one line per row of TableModel with one
    /// cell per column of ColumnModel. A scroll bar appears when the rows don't fit.
    /// </summary>
    public class Table : Control
    {
        private ColumnModel columnModel;
        private TableModel tableModel;
        private int updating;
        private Cell pressed;
        /// <summary>
        /// Only a vertical scroll bar exists here, so columns wider than the control are cut off;
        /// XPTable can also scroll horizontally.
        /// </summary>
        private readonly VScrollBar vScroll = new VScrollBar();

        public Table()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.Window;
            vScroll.Dock = DockStyle.Right;
            vScroll.Visible = false;
            vScroll.ValueChanged += (s, e) => Invalidate();
            Controls.Add(vScroll);
        }

        public event CellButtonEventHandler CellButtonClicked;
        // FormMain handles BeginEditing, but with no in-place editors nothing raises it.
#pragma warning disable 0067
        public event CellEditEventHandler BeginEditing;
#pragma warning restore 0067

        public GradientHeaderRenderer HeaderRenderer { get; set; } = new GradientHeaderRenderer();
        public int ColumnCount => columnModel == null ? 0 : columnModel.Columns.Length;

        public ColumnModel ColumnModel
        {
            get { return columnModel; }
            set
            {
                columnModel = value;
                Redraw();
            }
        }

        public TableModel TableModel
        {
            get { return tableModel; }
            set
            {
                if (tableModel != null)
                {
                    tableModel.Table = null;
                }
                tableModel = value;
                if (tableModel != null)
                {
                    tableModel.Table = this;
                }
                Redraw();
            }
        }

        private int HeaderHeight => Font.Height + 8;

        public void BeginUpdate()
        {
            updating++;
        }

        public void EndUpdate()
        {
            if (updating > 0)
            {
                updating--;
            }
            Redraw();
        }

        public virtual void OnCellButtonClicked(CellButtonEventArgs e)
        {
            CellButtonClicked?.Invoke(this, e);
        }

        internal void Redraw()
        {
            if (updating > 0)
            {
                return;
            }
            int rows = tableModel == null ? 0 : tableModel.Rows.Count;
            int visible = tableModel == null ? 1 : Math.Max(1, (ClientSize.Height - HeaderHeight) / tableModel.RowHeight);
            vScroll.LargeChange = visible;
            vScroll.Maximum = Math.Max(0, rows - 1);
            vScroll.Visible = rows > visible;
            if (!vScroll.Visible)
            {
                vScroll.Value = 0;
            }
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Redraw();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (columnModel == null)
            {
                return;
            }
            int top = HeaderHeight;
            if (tableModel != null)
            {
                for (int r = vScroll.Value; r < tableModel.Rows.Count && top < ClientSize.Height; r++)
                {
                    Row row = tableModel.Rows[r];
                    int x = 0;
                    for (int c = 0; c < ColumnCount; c++)
                    {
                        Column column = columnModel.Columns[c];
                        Rectangle bounds = new Rectangle(x, top, column.Width, tableModel.RowHeight);
                        string text = c < row.Cells.Count && row.Cells[c] != null ? row.Cells[c].Text : "";
                        if (column is ButtonColumn)
                        {
                            Rectangle face = Rectangle.Inflate(bounds, -2, -2);
                            ControlPaint.DrawButton(g, face, pressed != null && c < row.Cells.Count && pressed == row.Cells[c] ? ButtonState.Pushed : ButtonState.Normal);
                            TextRenderer.DrawText(g, text, Font, face, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                        }
                        else
                        {
                            DrawText(g, text, Font, ForeColor, bounds, column.Alignment);
                        }
                        g.DrawRectangle(SystemPens.ControlLight, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                        x += column.Width;
                    }
                    top += tableModel.RowHeight;
                }
            }
            int left = 0;
            foreach (Column column in columnModel.Columns)
            {
                HeaderRenderer?.Paint(g, new Rectangle(left, 0, column.Width, HeaderHeight), column, Font);
                left += column.Width;
            }
        }

        internal static void DrawText(Graphics g, string text, Font font, Color color, Rectangle bounds, ColumnAlignment alignment)
        {
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            flags |= alignment == ColumnAlignment.Center ? TextFormatFlags.HorizontalCenter : alignment == ColumnAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left;
            TextRenderer.DrawText(g, text, font, Rectangle.Inflate(bounds, -3, 0), color, flags);
        }

        /// <summary>
        /// A press here only tracks button cells; unlike XPTable, this class has no row or cell
        /// selection and no focus handling.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            pressed = ButtonCellAt(e.Location, out int column);
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Cell cell = ButtonCellAt(e.Location, out int column);
            bool clicked = cell != null && cell == pressed;
            pressed = null;
            Invalidate();
            if (clicked)
            {
                OnCellButtonClicked(new CellButtonEventArgs(cell, column));
            }
        }

        private Cell ButtonCellAt(Point p, out int column)
        {
            column = -1;
            if (columnModel == null || tableModel == null || p.Y < HeaderHeight)
            {
                return null;
            }
            int r = vScroll.Value + (p.Y - HeaderHeight) / tableModel.RowHeight;
            int x = 0;
            for (int c = 0; c < ColumnCount; c++)
            {
                x += columnModel.Columns[c].Width;
                if (p.X < x)
                {
                    if (!(columnModel.Columns[c] is ButtonColumn) || r >= tableModel.Rows.Count || c >= tableModel.Rows[r].Cells.Count)
                    {
                        return null;
                    }
                    column = c;
                    return tableModel.Rows[r].Cells[c];
                }
            }
            return null;
        }
    }
}

namespace XPTable.Renderers
{
    using XPTable.Models;

    /// <summary>
    /// Draws one column header: a light vertical gradient with a border and the column's text.
    /// </summary>
    public class GradientHeaderRenderer
    {
        internal void Paint(Graphics g, Rectangle bounds, Column column, Font font)
        {
            using (LinearGradientBrush brush = new LinearGradientBrush(bounds, SystemColors.Window, SystemColors.ControlDark, LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, bounds);
            }
            g.DrawRectangle(SystemPens.ControlDarkDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            Table.DrawText(g, column.Text, font, SystemColors.ControlText, bounds, column.Alignment);
        }
    }
}

namespace XPTable.Editors
{
    /// <summary>
    /// This class only holds a list: nothing here shows it or uses it on a cell, whereas XPTable's
    /// ComboBoxCellEditor opens a drop-down in the cell for choosing one of its Items.
    /// </summary>
    public class ComboBoxCellEditor
    {
        public List<object> Items { get; } = new List<object>();
    }
}

namespace XPTable.Events
{
    using XPTable.Models;

    public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);

    public delegate void CellButtonEventHandler(object sender, CellButtonEventArgs e);

    public class CellEditEventArgs : EventArgs
    {
        public CellEditEventArgs(object editor, int column)
        {
            Editor = editor;
            Column = column;
        }

        public object Editor { get; }
        public int Column { get; }
    }

    public class CellButtonEventArgs : EventArgs
    {
        public CellButtonEventArgs(Cell cell, int column)
        {
            Cell = cell;
            Column = column;
        }

        public Cell Cell { get; }
        public int Column { get; }
    }
}
