using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;

namespace VarCom10
{
    /// <summary>
    /// The grid of a list state. A cell keeps the value the state set (as its Tag) and shows it
    /// through the state's cell formatter; the state decides which cells can be edited and learns
    /// which row the user selects.
    /// </summary>
    public class VStateGrid : DataGridView
    {
        private IGridState mState;
        private bool mSilent;

        public VStateGrid()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
        }

        public object AdditionalExcelInfo { get; set; }

        public bool AdvanceOnEnter { get; set; }

        public StringCollection ColumnHidden { get; set; }

        public StringCollection ColumnHide { get; set; }

        public bool EditorMode { get; set; }

        public int FixedCols { get; set; }

        public ImageList GridImages { get; set; }

        public int RowsCount { get; set; }

        public bool ShowMaxMinDate { get; set; }

        public bool ShowZero { get; set; }

        public int VFixedColumns { get; set; }

        public bool VRowSelection { get; set; }

        /// <summary>
        /// For a grid without a list state (a grid of a detail page): which cells can be edited,
        /// how a cell is formatted and shown.
        /// </summary>
        public Func<int, int, bool> IsCellEditable { get; set; }

        public Func<int, int, VCellFormatter> GetFormatter { get; set; }

        public VGetFormatEventHandler GetFormat { get; set; }

        public void SetState(VState state)
        {
            mState = state as IGridState;
        }

        public void HideInplaceEdit()
        {
            EndEdit();
        }

        public void HideColumn(int col)
        {
            Columns[col].Visible = false;
        }

        public void SetRowCount(int count)
        {
            Silently(() =>
            {
                Rows.Clear();
                if (count > 0)
                {
                    Rows.Add(count);
                }
            });
        }

        public void SetCellValue(int col, int row, object value)
        {
            DataGridViewCell cell = this[col, row];
            cell.Tag = value;
            cell.Value = Format(col, row, value);
            cell.ReadOnly = !(mState?.GridIsCellEditable(col, row) ?? IsCellEditable?.Invoke(col, row) ?? false);
        }

        private string Format(int col, int row, object value)
        {
            VCellFormatter formatter = FormatterAt(col, row);
            if (formatter != null)
            {
                return formatter.Format(value, this);
            }
            switch (value)
            {
                case null:
                    return "";
                case VDate date:
                    return new VDateCellFormatter().Format(date, this);
                case VFixed number:
                    return number.GetValue() == 0 && !ShowZero ? "" : number.ToString(2, true);
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// The value of a cell's text, as the cell's formatter reads it.
        /// </summary>
        public object ParseCellValue(int col, int row, string text)
        {
            VCellFormatter formatter = FormatterAt(col, row);
            return formatter == null ? text : formatter.Parse(text);
        }

        private VCellFormatter FormatterAt(int col, int row) =>
            mState != null ? mState.GridGetCellFormatter(col, row) : GetFormatter?.Invoke(col, row) ?? FormatterOf(col, row);

        /// <summary>
        /// The formatter that the grid's GetFormat asks for: a date, a time or a number.
        /// </summary>
        private VCellFormatter FormatterOf(int col, int row)
        {
            VFormatType format = VFormatType.CTY_STRING;
            int decimalPlaces = 0;
            GetFormat?.Invoke(col, row, ref format, ref decimalPlaces);
            switch (format)
            {
                case VFormatType.CTY_DATE:
                case VFormatType.CTY_DATETIME:
                    return new VDateCellFormatter();
                case VFormatType.CTY_NUMERIC:
                    VFixedCellFormatter number = new VFixedCellFormatter();
                    number.SetDecimalPlaces(decimalPlaces);
                    return number;
                default:
                    return null;
            }
        }

        public object GetCellValue(int col, int row) => this[col, row].Tag;

        /// <summary>
        /// Adds an empty row at the end.
        /// </summary>
        public void AppendRow()
        {
            Silently(() => Rows.Add());
        }

        public void RemoveRow(int row)
        {
            Silently(() => Rows.RemoveAt(row));
        }

        /// <summary>
        /// Leaves one empty row.
        /// </summary>
        public void Empty()
        {
            SetRowCount(1);
        }

        public int GetSelectedRowIndex() => CurrentCell?.RowIndex ?? -1;

        public void SelectCellAt(int col, int row)
        {
            Silently(() => CurrentCell = this[col, row]);
        }

        /// <summary>
        /// The grid neither sorts nor moves columns, so a cell's place is its data's place.
        /// </summary>
        public int CellToDataRowIndex(int row) => row;

        public int CellToDataColumnIndex(int col) => col;

        public void Repaint(int col)
        {
            InvalidateColumn(col);
        }

        public void EndUpdate()
        {
            Refresh();
        }

        public VDate GetCellValueAsVDate(int col, int row) => GetCellValue(col, row) as VDate;

        public VFixed GetCellValueAsFixed(int col, int row) => GetCellValue(col, row) as VFixed ?? new VFixed(0);

        public string GetCellValueAsString(int col, int row) => GetCellValue(col, row)?.ToString() ?? "";

        public void SelectRow(int row)
        {
            Silently(() =>
            {
                DataGridViewColumn column = Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
                if (row >= 0 && row < RowCount && column != null)
                {
                    CurrentCell = this[column.Index, row];
                }
            });
        }

        private void Silently(Action action)
        {
            bool silent = mSilent;
            mSilent = true;
            try
            {
                action();
            }
            finally
            {
                mSilent = silent;
            }
        }

        /// <summary>
        /// Only the cells the state lets the user edit get an editor.
        /// </summary>
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            e.Cancel = !(mState?.GridIsCellEditable(e.ColumnIndex, e.RowIndex) ?? IsCellEditable?.Invoke(e.ColumnIndex, e.RowIndex) ?? false);
            base.OnCellBeginEdit(e);
        }

        /// <summary>
        /// What the user typed becomes the cell's value, through the cell's formatter.
        /// </summary>
        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = this[e.ColumnIndex, e.RowIndex];
            cell.Tag = ParseCellValue(e.ColumnIndex, e.RowIndex, cell.Value as string ?? "");
            cell.Value = Format(e.ColumnIndex, e.RowIndex, cell.Tag);
            base.OnCellEndEdit(e);
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (!mSilent && CurrentCell != null)
            {
                mState?.GridRowChanged(CurrentCell.RowIndex);
            }
        }

        /// <summary>
        /// A print of the grid's visible columns. They share the page width as they share the
        /// grid's width; a value too long for its column wraps, and its row grows.
        /// </summary>
        public PrintDocument CreatePrintDocument(string title)
        {
            PrintDocument document = new PrintDocument { DocumentName = title };
            int next = 0;
            document.PrintPage += (sender, e) =>
            {
                // Mono places text given in 1/100 inch as if in points; in points, all agree.
                e.Graphics.PageUnit = GraphicsUnit.Point;
                RectangleF page = new RectangleF(e.MarginBounds.X * 0.72f, e.MarginBounds.Y * 0.72f, e.MarginBounds.Width * 0.72f, e.MarginBounds.Height * 0.72f);
                DataGridViewColumn[] columns = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).ToArray();
                float scale = page.Width / columns.Sum(c => c.Width);
                float[] widths = columns.Select(c => c.Width * scale).ToArray();
                // Text takes the share of a column that it takes on the screen.
                float shown;
                using (Graphics screen = CreateGraphics())
                {
                    shown = screen.MeasureString("0123456789", Font).Width * scale;
                }
                using (Font font = new Font(Font.FontFamily, Font.SizeInPoints * Math.Min(1, shown / e.Graphics.MeasureString("0123456789", Font).Width), Font.Style))
                {
                    float y = page.Top;
                    bool DrawRow(Func<DataGridViewColumn, object> value)
                    {
                        string[] texts = columns.Select(c => Convert.ToString(value(c))).ToArray();
                        float height = texts.Select((text, i) => e.Graphics.MeasureString(text, font, (int)widths[i]).Height).Max();
                        if (y + height > page.Bottom)
                        {
                            return false;
                        }
                        float x = page.Left;
                        for (int i = 0; i < columns.Length; x += widths[i], i++)
                        {
                            e.Graphics.DrawString(texts[i], font, Brushes.Black, new RectangleF(x, y, widths[i], height));
                        }
                        y += height + 2;
                        return true;
                    }
                    e.Graphics.DrawString(title, font, Brushes.Black, page.Left, y);
                    y += 2 * font.GetHeight(e.Graphics);
                    DrawRow(c => c.HeaderText);
                    while (next < RowCount && DrawRow(c => this[c.Index, next].Value))
                    {
                        next++;
                    }
                }
                e.HasMorePages = next < RowCount;
            };
            return document;
        }
    }
}
