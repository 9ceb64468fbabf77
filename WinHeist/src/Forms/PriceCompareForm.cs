/*
 * A read-only grid with one row per item of an order and one price column per supplier, filled by
 * hand rather than bound. All columns are added before any row, so each row's cell array lines up
 * with them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WinHeist.DBAccess;
using WinHeist.Model;

namespace WinHeist.Forms
{
    /// <summary>
    /// Each item of one order with its price at every supplier side by side; a supplier without a
    /// price for the component leaves its cell blank.
    /// </summary>
    public class PriceCompareForm : Form
    {
        private DataGridView dataGridView1;
        private Button doneButton;

        public PriceCompareForm(Guid orderId)
        {
            InitializeComponent();
            FillGrid(orderId);
        }

        private void InitializeComponent()
        {
            dataGridView1 = new DataGridView();
            dataGridView1.Location = new Point(12, 12);
            dataGridView1.Size = new Size(536, 220);
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersVisible = false;

            doneButton = new Button();
            doneButton.Location = new Point(473, 242);
            doneButton.Size = new Size(75, 24);
            doneButton.Text = "Done";
            doneButton.DialogResult = DialogResult.OK;

            ClientSize = new Size(560, 278);
            Controls.Add(dataGridView1);
            Controls.Add(doneButton);
            AcceptButton = doneButton;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Price Compare";
        }

        private void FillGrid(Guid orderId)
        {
            DataView suppliers = new DataView(MasterRepository.SupplierRepository.Table);
            dataGridView1.Columns.Add("Component", "Component");
            dataGridView1.Columns.Add("Count", "Count");
            foreach (DataRowView sup in suppliers)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = sup["Title"].ToString();
                // N2 shows a cost such as 12.5 as 12.50.
                col.DefaultCellStyle.Format = "N2";
                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns.Add(col);
            }

            foreach (OrderItem item in MasterRepository.OrderItemRepository.GetOrderItemsByParentId(orderId))
            {
                // Two leading cells plus one per supplier; with three suppliers, supplier index 1
                // fills cells[3].
                object[] cells = new object[suppliers.Count + 2];
                cells[0] = item.Component;
                cells[1] = item.Count;
                for (int i = 0; i < suppliers.Count; i++)
                {
                    // Prices are matched by component and supplier title, one lookup per cell.
                    Price p = MasterRepository.PriceRepository.GetPriceByComponentAndSupplier(item.Component, suppliers[i]["Title"].ToString());
                    // A missing price leaves the cell null, which the grid shows as blank.
                    if (p != null)
                        cells[i + 2] = p.Cost;
                }
                dataGridView1.Rows.Add(cells);
            }
        }
    }
}
