// Stand-in for the third-party GridViewExtensions library (no registry serves it): the grid's filter row.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GridViewExtensions
{
    /// <summary>
    /// A row of text boxes in the 20 pixels above the grid, one over each bound column. Typing in a
    /// box narrows the grid's DataView to the rows whose column text contains the typed text (all
    /// boxes ANDed, no case), on top of the row filter the grid's owner has set.
    /// </summary>
    public class DataGridFilterExtender : Component, ISupportInitialize
    {
        private const int RowHeight = 20;

        private readonly Dictionary<DataGridViewColumn, TextBox> _boxes = new Dictionary<DataGridViewColumn, TextBox>();
        private DataView _view;
        private string _ownerFilter = string.Empty;
        private string _appliedFilter = string.Empty;

        public DataGridFilterExtender(IContainer container)
        {
            container.Add(this);
        }

        public DataGridView DataGridView { get; set; }

        /// <summary>
        /// Kept for the designer; the stand-in's filters are always text filters.
        /// </summary>
        public GridFilterFactories.DefaultGridFilterFactory FilterFactory { get; set; }

        /// <summary>
        /// The stand-in shows no "Filter" caption, as when this is false.
        /// </summary>
        public bool FilterTextVisible { get; set; }

        public event EventHandler AfterFiltersChanged;

        public void BeginInit()
        {
        }

        /// <summary>
        /// The designer has added the columns and put the grid into its parent by now.
        /// </summary>
        public void EndInit()
        {
            foreach (DataGridViewColumn column in DataGridView.Columns)
            {
                if (string.IsNullOrEmpty(column.DataPropertyName))
                    continue;
                TextBox box = new TextBox();
                box.BorderStyle = BorderStyle.FixedSingle;
                box.TextChanged += new EventHandler(box_TextChanged);
                _boxes.Add(column, box);
                DataGridView.Parent.Controls.Add(box);
            }
            DataGridView.Paint += new PaintEventHandler(grid_Paint);
            DataGridView.DataSourceChanged += new EventHandler(grid_DataSourceChanged);
        }

        /// <summary>
        /// Every change of the grid's bounds, column widths, column visibility or scrolling
        /// repaints the grid, so the boxes follow the columns from here.
        /// </summary>
        private void grid_Paint(object sender, PaintEventArgs e)
        {
            foreach (KeyValuePair<DataGridViewColumn, TextBox> pair in _boxes)
            {
                Rectangle cell = DataGridView.GetColumnDisplayRectangle(pair.Key.Index, false);
                pair.Value.Visible = pair.Key.Visible && cell.Width > 0;
                pair.Value.Bounds = new Rectangle(DataGridView.Left + cell.X, DataGridView.Top - RowHeight, cell.Width, RowHeight);
            }
        }

        private void grid_DataSourceChanged(object sender, EventArgs e)
        {
            if (_view != null)
                _view.ListChanged -= new ListChangedEventHandler(view_ListChanged);
            _view = DataGridView.DataSource as DataView;
            if (_view != null)
            {
                _view.ListChanged += new ListChangedEventHandler(view_ListChanged);
                TakeOwnerFilter();
            }
        }

        private void view_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset && _view.RowFilter != _appliedFilter)
                TakeOwnerFilter();
        }

        /// <summary>
        /// The owner has set a row filter of its own (a rebind, the alarmed-only view): keep it and
        /// put the typed filters back on top of it.
        /// </summary>
        private void TakeOwnerFilter()
        {
            _ownerFilter = _view.RowFilter;
            ApplyFilters();
        }

        private void box_TextChanged(object sender, EventArgs e)
        {
            if (_view == null)
                return;
            ApplyFilters();
            if (AfterFiltersChanged != null)
                AfterFiltersChanged(this, EventArgs.Empty);
        }

        private void ApplyFilters()
        {
            List<string> parts = new List<string>();
            if (!string.IsNullOrEmpty(_ownerFilter))
                parts.Add("(" + _ownerFilter + ")");
            foreach (KeyValuePair<DataGridViewColumn, TextBox> pair in _boxes)
            {
                if (pair.Value.Text.Length > 0 && _view.Table.Columns.Contains(pair.Key.DataPropertyName))
                {
                    parts.Add("CONVERT([" + pair.Key.DataPropertyName + "], 'System.String') LIKE '*" + EscapeLike(pair.Value.Text) + "*'");
                }
            }
            _appliedFilter = string.Join(" AND ", parts.ToArray());
            _view.RowFilter = _appliedFilter;
        }

        /// <summary>
        /// Quotes are doubled; the LIKE wildcards and brackets are put in brackets to match as text.
        /// </summary>
        private static string EscapeLike(string text)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char c in text)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
    }
}

namespace GridViewExtensions.GridFilterFactories
{
    public class DefaultGridFilterFactory
    {
        public bool CreateDistinctGridFilters { get; set; }
        public Type DefaultGridFilterType { get; set; }
        public bool DefaultShowDateInBetweenOperator { get; set; }
        public bool DefaultShowNumericInBetweenOperator { get; set; }
        public bool HandleEnumerationTypes { get; set; }
        public int MaximumDistinctValues { get; set; }
    }
}

namespace GridViewExtensions.GridFilters
{
    public class TextGridFilter
    {
    }
}
