// Stand-in for the third-party GridViewExtensions library (no registry serves it): the grid's filter row.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GridViewExtensions
{
    public class DataGridFilterExtender : Component, ISupportInitialize
    {
        public DataGridFilterExtender(IContainer container) { container.Add(this); }
        public DataGridView DataGridView { get; set; }
        public GridFilterFactories.DefaultGridFilterFactory FilterFactory { get; set; }
        public bool FilterTextVisible { get; set; }
        public event EventHandler AfterFiltersChanged;
        public void BeginInit() { }
        public void EndInit() { }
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
