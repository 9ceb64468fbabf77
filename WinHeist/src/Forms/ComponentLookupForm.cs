/*
 * Builds a fixed-size dialog entirely in code that lists every current component sorted by title.
 * OK or a double-click stores the selected row's ObjectId and closes the dialog. Cancel or Esc
 * closes it through DialogResult alone.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WinHeist.DBAccess;

namespace WinHeist.Forms
{
    /// <summary>
    /// Picks one component; SelectedComponentID holds its id after OK and stays 0 otherwise.
    /// </summary>
    public class ComponentLookupForm : Form
    {
        private ListBox componentListBox;
        private Button okButton;
        private Button cancelButton;

        public ComponentLookupForm()
        {
            componentListBox = new ListBox();
            componentListBox.Location = new Point(12, 12);
            componentListBox.Size = new Size(260, 238);
            // With a null filter the view keeps all current rows, which leaves deleted ones out,
            // and sorts them by Title. Because it wraps the repository's table directly, it shows
            // that table's rows as they stand.
            componentListBox.DataSource = new DataView(MasterRepository.ComponentRepository.Table, null, "Title", DataViewRowState.CurrentRows);
            componentListBox.DisplayMember = "Title";
            componentListBox.ValueMember = "ObjectId";
            // A double-click is routed to the same handler as OK, so both paths behave the same.
            componentListBox.DoubleClick += new EventHandler(okButton_Click);

            okButton = new Button();
            okButton.Location = new Point(116, 258);
            okButton.Size = new Size(75, 24);
            okButton.Text = "OK";
            okButton.Click += new EventHandler(okButton_Click);

            cancelButton = new Button();
            cancelButton.Location = new Point(197, 258);
            cancelButton.Size = new Size(75, 24);
            cancelButton.Text = "Cancel";
            // Cancel needs no click handler: its DialogResult closes the form, and CancelButton
            // makes Esc do the same.
            cancelButton.DialogResult = DialogResult.Cancel;

            ClientSize = new Size(284, 294);
            Controls.Add(componentListBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Components";
        }

        public long SelectedComponentID { get; set; }

        private void okButton_Click(object sender, EventArgs e)
        {
            // With no selection, for example when the list is empty, nothing happens and the
            // dialog stays open.
            if (componentListBox.SelectedValue != null)
            {
                // Convert.ToInt64 turns the bound ObjectId into a long, whatever numeric type the
                // column holds.
                SelectedComponentID = Convert.ToInt64(componentListBox.SelectedValue);
                DialogResult = DialogResult.OK;
            }
        }
    }
}
