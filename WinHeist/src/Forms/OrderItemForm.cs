/*
 * A dialog listing one order's items in a read-only grid bound to the repository's items for that
 * order. Add stores a new item built from the chosen component and count, and Remove deletes the
 * selected item after confirmation. Both then rebind the grid so it shows what is stored.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WinHeist.DBAccess;
using WinHeist.Model;
using WinHeist.Utils;

namespace WinHeist.Forms
{
    /// <summary>
    /// The items of one order: component, count, status and price, with add and remove. The
    /// prices are filled in by the order form, which recomputes the order total when this closes.
    /// </summary>
    public class OrderItemForm : Form
    {
        private Guid _orderId;
        private DataGridView dataGridView1;
        private ComboBox componentComboBox;
        /// <summary>
        /// Range 1 to 100000, so the int cast when adding always fits.
        /// </summary>
        private NumericUpDown countNumericUpDown;
        private Button addButton;
        private Button removeButton;
        private Button doneButton;

        public OrderItemForm(Guid orderId)
        {
            _orderId = orderId;
            // The order id is set first and the controls are built before BindItems, which reads
            // both.
            InitializeComponent();
            BindItems();
        }

        private void InitializeComponent()
        {
            dataGridView1 = new DataGridView();
            dataGridView1.Location = new Point(12, 12);
            dataGridView1.Size = new Size(436, 200);
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Columns.Add(NewColumn("Component", "Component", 180));
            dataGridView1.Columns.Add(NewColumn("Count", "Count", 60));
            dataGridView1.Columns.Add(NewColumn("OrderItemStatus", "Status", 100));
            dataGridView1.Columns.Add(NewColumn("Price", "Price", 80));
            dataGridView1.Columns[3].DefaultCellStyle.Format = "N2";
            dataGridView1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            componentComboBox = new ComboBox();
            componentComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            componentComboBox.Location = new Point(12, 222);
            componentComboBox.Size = new Size(230, 21);
            componentComboBox.DataSource = new DataView(MasterRepository.ComponentRepository.Table);
            componentComboBox.DisplayMember = "Title";

            countNumericUpDown = new NumericUpDown();
            countNumericUpDown.Location = new Point(250, 222);
            countNumericUpDown.Size = new Size(60, 20);
            countNumericUpDown.Minimum = 1;
            countNumericUpDown.Maximum = 100000;

            addButton = new Button();
            addButton.Location = new Point(318, 220);
            addButton.Size = new Size(62, 24);
            addButton.Text = "Add";
            addButton.Click += new EventHandler(addButton_Click);

            removeButton = new Button();
            removeButton.Location = new Point(386, 220);
            removeButton.Size = new Size(62, 24);
            removeButton.Text = "Remove";
            removeButton.Click += new EventHandler(removeButton_Click);

            doneButton = new Button();
            doneButton.Location = new Point(373, 256);
            doneButton.Size = new Size(75, 24);
            doneButton.Text = "Done";
            doneButton.DialogResult = DialogResult.OK;

            ClientSize = new Size(460, 292);
            Controls.Add(dataGridView1);
            Controls.Add(componentComboBox);
            Controls.Add(countNumericUpDown);
            Controls.Add(addButton);
            Controls.Add(removeButton);
            Controls.Add(doneButton);
            AcceptButton = doneButton;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Order Items";
        }

        private static DataGridViewTextBoxColumn NewColumn(string property, string header, int width)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = property;
            col.HeaderText = header;
            col.Width = width;
            return col;
        }

        private void BindItems()
        {
            dataGridView1.DataSource = MasterRepository.OrderItemRepository.GetOrderItemsByParentId(_orderId);
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            // Null when the component table is empty, in which case nothing is added.
            DataRowView row = componentComboBox.SelectedItem as DataRowView;
            if (row != null)
            {
                OrderItem item = new OrderItem(_orderId, "Item", row["Title"].ToString(), "Ordered", (int)countNumericUpDown.Value, 0);
                MasterRepository.OrderItemRepository.StoreRecord(item);
                BindItems();
            }
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count > 0)
            {
                // A row not bound to an OrderItem gives null and is left alone.
                OrderItem item = dataGridView1.SelectedRows[0].DataBoundItem as OrderItem;
                if (item != null && Helper.ValidateDelete(item.Component))
                {
                    MasterRepository.OrderItemRepository.DeleteOrderItemById(item.ObjectId);
                    BindItems();
                }
            }
        }
    }
}
