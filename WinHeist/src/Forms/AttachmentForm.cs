/*
 * A dialog that lists the attachments of one component, given by CurrentComponentID, in a grid
 * bound to a view from MasterRepository.AttachmentRepository. Grid events keep
 * _selectedAttachmentID on the chosen row, and the Add, Edit and Remove toolbar buttons act on it
 * through editor dialogs. Each successful add or remove recounts the component's attachments and
 * stores the count with ComponentRepository. LoadAttachments then rebinds the grid and raises
 * OnAttachmentChangedEvent. Clicking the view icon opens the attachment's path and closes the
 * dialog.
 */
namespace WinHeist.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows.Forms;
    using System.Data;
    using System.Diagnostics;
    using WinHeist.DBAccess;
    using WinHeist.Utils;
    using WinHeist.Model;
    using System.Globalization;

    public partial class AttachmentForm : Form
    {
        public delegate void OnAttachmentChangedEventHandler(Object sender, EventArgs args);
        /// <summary>
        /// Raised at the end of each load with a non-zero component id, including the first load in
        /// OnLoad.
        /// </summary>
        public event OnAttachmentChangedEventHandler OnAttachmentChangedEvent;
        
        
        /// <summary>
        /// A value of 0 means no component, and LoadAttachments then binds nothing.
        /// </summary>
        private long _currentComponentID;   // The record of the component that we are viewing
        // attachments of
        public Int64 CurrentComponentID
        {
            get { return _currentComponentID; }
            set { _currentComponentID = value; }
        }
        
        /// <summary>
        /// Set by selection changes, cell clicks and each load, and used by Edit and Remove. When
        /// the grid has no rows, it keeps its earlier value.
        /// </summary>
        private long _selectedAttachmentID; // Record of the currently selected attachment
        
        public AttachmentForm()
        {
            InitializeComponent();
            CurrentComponentID = 0;
        }

        public AttachmentForm(Int64 cid)
        {
            InitializeComponent();
            CurrentComponentID = cid;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The grid is bound only when the form loads, so CurrentComponentID must be set before
            // then.
            LoadAttachments();
        }

        // Button-related methods
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }


        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Any click first reads the selected row. With no selection, the index throws and
                // the catch shows the message.
                DataRowView drv = dataGridView1.SelectedRows[0].DataBoundItem as DataRowView;
                _selectedAttachmentID = Int64.Parse(drv.Row["ObjectId"].ToString());
                if (dataGridView1.Columns[e.ColumnIndex].Name == "colView")
                {
                    // When the view column is clicked, the path comes from the clicked row, not
                    // from the selected one.
                    drv = dataGridView1.Rows[e.RowIndex].DataBoundItem as DataRowView;
                    string path = drv.Row["AttachmentPath"].ToString();
                    // Process.Start opens the path with its associated program, and then the
                    // dialog closes.
                    Process.Start(path);
                    Close();
                }
            }
            catch (Exception ex)
            {
                Helper.Alert(ex.Message);
            }
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // While a row is being removed, Mono raises this for the row with no DataBoundItem left.
            if (dataGridView1.SelectedRows.Count > 0 && dataGridView1.SelectedRows[0].DataBoundItem != null)
            {
                DataRowView drv = dataGridView1.SelectedRows[0].DataBoundItem as DataRowView;
                _selectedAttachmentID = Int64.Parse(drv.Row["ObjectId"].ToString());
            }
        }

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Mono leaves the view cells' Value null rather than falling back to the column's Image.
            if (e.ColumnIndex == colView.Index)
            {
                e.Value = colView.Image;
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            EditAttachment();
        }

        // Add | Edit | Remove
        private void genericToolStripButton_Click(object sender, System.EventArgs e)
        {
            ToolStripButton tbtn = sender as ToolStripButton;
            // Dispatches on the button's Name, so a button whose name matches no case does
            // nothing.
            switch (tbtn.Name)
            {
                case "tsbAdd":
                    AddAttachment();
                    break;
                case "tsbEdit":
                    EditAttachment();
                    break;
                case "tsbRemove":
                    RemoveAttachment();
                    break;
            }
        }

        #region Attachment related Operations
        private void LoadAttachments()
        {
            if (CurrentComponentID != 0)
            {
                // The columns come from the designer and are bound by DataPropertyName.
                dataGridView1.AutoGenerateColumns = false;
                dataGridView1.DataSource = MasterRepository.AttachmentRepository.GetAttachmentsByParentId(CurrentComponentID);
                if (dataGridView1.Rows.Count > 0)
                {
                    // Selects the first row and records its ObjectId, so Edit and Remove have a
                    // target right after a reload.
                    dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells["colTitle"];
                    DataRowView drv = dataGridView1.Rows[0].DataBoundItem as DataRowView;
                    _selectedAttachmentID = Int64.Parse(drv.Row["ObjectId"].ToString());
                }
                if (OnAttachmentChangedEvent != null)
                {
                    OnAttachmentChangedEvent(this, EventArgs.Empty);
                }
            }
        }

        private void AddAttachment()
        {
            AttachmentEditorForm dlg = new AttachmentEditorForm();
            try
            {
                // Nothing is written when the editor is cancelled.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Add a new Attachment object
                    MasterRepository.AttachmentRepository.AddAttachment(CurrentComponentID, dlg.Title, dlg.Url);

                    // Update the number of Attachments in the parent Component object
                    int count = MasterRepository.AttachmentRepository.GetAttachmentCountByParentId(_currentComponentID);
                    // The count is taken after the add, so it includes the new attachment, and it
                    // is stored on the parent component.
                    MasterRepository.ComponentRepository.UpdateComponentAttachmentCount(_currentComponentID, count);

                    // Refresh the view
                    LoadAttachments();
                }
            }
            catch (Exception ex)
            {
                Helper.Alert(WinHeist.Properties.Resources.ResourceManager.GetString("AddObjectError", CultureInfo.CurrentUICulture) + ex.Message);
            }
            finally
            {
                // The editor is disposed whether the add succeeds, fails or is cancelled.
                dlg.Dispose();
            }
        }

        private void EditAttachment()
        {
            AttachmentEditorForm dlg = null;
            Attachment attachment = null;
            // An edit needs at least one row. The count is not updated because an edit does not
            // change it.
            if (this.dataGridView1.Rows.Count > 0)
            {
                attachment = MasterRepository.AttachmentRepository
                                .GetAttachmentById(_selectedAttachmentID);
                if (attachment != null)
                {
                    dlg = new AttachmentEditorForm();
                    dlg.Title = attachment.Title;
                    dlg.Url = attachment.AttachmentPath;
                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        MasterRepository.AttachmentRepository.UpdateAttachment(
                            attachment.ObjectId, dlg.Title, dlg.Url);

                        // Refresh the view
                        LoadAttachments();
                    }
                    dlg.Dispose();
                }
            }
        }

        private void RemoveAttachment()
        {
            // A value of 0 means no attachment has been selected in this dialog since it opened.
            if (_selectedAttachmentID == 0)
            {
                Helper.Alert(Helper.ResolveResource(WinHeist.Properties.Resources.ResourceManager.GetString(
                    "NoSelectionErrorMsg", CultureInfo.CurrentUICulture),
                    "value", "Title"));
                return;
            }

            if (this.dataGridView1.SelectedRows.Count > 0)
            {
                // When Helper.ValidateDelete returns false, nothing is deleted.
                if (!Helper.ValidateDelete("Attachment"))
                {
                    return;
                }

                // Delete the selected Attachment
                MasterRepository.AttachmentRepository.DeleteRecordById(
                      _selectedAttachmentID);

                // Update the number of Attachments in the parent Component object
                int count = MasterRepository.AttachmentRepository.GetAttachmentCountByParentId(_currentComponentID);
                // As in AddAttachment, the recount runs after the delete, so the component gets
                // the new total.
                MasterRepository.ComponentRepository.UpdateComponentAttachmentCount(
                    _currentComponentID, count);
                    
                // Refresh the view
                LoadAttachments();

            }
            else
            {
                Helper.Alert(Helper.ResolveResource(WinHeist.Properties.Resources.ResourceManager.GetString(
                    "NoSelectionErrorMsg", CultureInfo.CurrentUICulture),
                    "value", "Title"));
            }
        }
        #endregion
    }
}
