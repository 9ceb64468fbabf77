/*
 * Lets the user manage the items of one project: choosing a component through a lookup dialog,
 * setting a count, and adding, updating or removing ProjectItem records through MasterRepository.
 * The form keeps three pieces of state: the project loaded at construction, the item selected in
 * the grid, and the id of the component whose stock caps the count. Grid clicks copy the selected
 * item into the editing controls, the add button stores a new item or updates the one with the
 * same component name, and each save or removal reloads the grid from the repository. A committed
 * project has its editing controls disabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinHeist.Model;
using WinHeist.Utils;
using WinHeist.DBAccess;
using WinHeist.Properties;
using Db4objects.Db4o.TA;
using System.Drawing.Drawing2D;

namespace WinHeist.Forms
{
  public partial class  ProjectItemForm : Form
  {
    /// <summary>
    /// Loaded once in Initialize; stays null if no project has the given id.
    /// </summary>
    Project CurrentProject;
    /// <summary>
    /// Set by ComponentLookup and by the item shown from the grid; 0 (no component yet) switches
    /// off the stock cap on the count.
    /// </summary>
    long CurrentComponentId = 0;
    ProjectItem CurrentItem;

    /// <summary>
    /// Selects what BindControls reloads; both values reload the grid.
    /// </summary>
    enum BIND_ACTION
    {
      all,
      grid
    }

    #region Constructors

    public ProjectItemForm()
    {
      InitializeComponent();
      Initialize(Guid.Empty);
    }

    public ProjectItemForm(Guid projectId)
    {
      InitializeComponent();
      Initialize(projectId);
    }


    private void Initialize(Guid id)
    {
      // Only the two designer columns appear, bound through their DataPropertyName, so other
      // ProjectItem properties get no column.
      dataGridView1.AutoGenerateColumns = false;

      CurrentProject = MasterRepository.ProjectRepository.GetProjectById(id);
      if (CurrentProject != null)
      {
        if (CurrentProject.Commited == true)    // disable parent form controls to prevent modification of master record
          EnableControls(false);
        else
          EnableControls(true);
        projectLabel.Text = CurrentProject.Title;
      }

      // BindControls queries items by CurrentProject.ObjectId, so a project must have been loaded
      // above.
      BindControls(BIND_ACTION.all);
      if (dataGridView1.Rows.Count > 0)
      {
        // Selecting and showing the first row puts the form in edit mode for an existing item from
        // the start.
        dataGridView1.Rows[0].Selected = true;
        CurrentItem = dataGridView1.SelectedRows[0].DataBoundItem as ProjectItem;
        SetControlValues();
      }

    }


    #endregion


    #region Edit Methods

 
    private void projectItemForm_Paint(object sender, PaintEventArgs e)
    {
      // Draws a 3-pixel strip 10 pixels below the project title, inset 16 pixels on each side; on
      // a 400-pixel-wide form it runs from x 16 to x 384.
      Rectangle r = new Rectangle(16, projectLabel.Location.Y + projectLabel.Height + 10, this.Width -32, 3);
      // The gradient fades left to right from translucent black (alpha 100) to fully transparent
      // white.
      Brush b = new LinearGradientBrush(r, Color.FromArgb(100, Color.Black), Color.FromArgb(0, Color.White), 0f);
      e.Graphics.FillRectangle(b, r);
      b.Dispose();
    }

    private void doneButton_Click(object sender, EventArgs e)
    {
      Close();
    }

    #endregion


    #region Event Handlers

    void generic_newButtonClick(object sender, EventArgs e)
    {
      Button btn = sender as Button;
      // Dispatches on the control Name, so renaming the button in the designer stops this case
      // from matching.
      switch (btn.Name)
      {
        case "newComponentButton":
          ComponentLookup();
          BindControls(BIND_ACTION.grid);
          break;
      }

    }

    void generic_TSB_PI_Click(object sender, EventArgs e)
    {
      ToolStripButton tsb = sender as ToolStripButton;
      // Both toolbar buttons share this handler; the Name set in the designer picks the action.
      switch (tsb.Name)
      {
        case "tsb_PI_Add":
             SaveItem();
          break;

        case "tsb_PI_Remove":
              RemoveItem();
          break;
      }
    }

    #endregion



    #region Event Handlers


    /// <summary>
    /// Validate that all required values have been entered
    /// </summary>

    private bool ValidateInput()
    {
      Boolean valid = true;
      // Only the component is checked; the count comes from the numeric control and is not
      // validated here.
      if (componentLabel.Text == string.Empty)
      {
        MessageBox.Show(Helper.ResolveResource(Resources.ValueMissingError, "value", "Component"), Resources.ErrorMsg, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        valid = false;
      }


      return valid;
    }

    void RemoveItem()
    {
      // Nothing is deleted without a selected item and a true answer from Helper.ValidateDelete;
      // the grid is then reloaded.
      if (CurrentItem != null)
      {
        if (Helper.ValidateDelete(CurrentItem.Title))
        {
          MasterRepository.ProjectItemRepository.DeleteProjectItemById(CurrentItem.ObjectId);
          BindControls(BIND_ACTION.grid);
        }
      }
    }

    void SaveItem()
    {
      ProjectItem pi = null;
      if (ValidateInput())
      {
        // Items are matched by project id and component name, so adding a component already in the
        // project updates its count instead of creating a second row.
        pi = MasterRepository.ProjectItemRepository.GetProjectItemByIDAndComponent(CurrentProject.ObjectId, componentLabel.Text);
        CurrentItem = pi;
        if (pi == null)
        {
          // New items get the fixed title "Item" and the count cast to int.
          pi = new ProjectItem(CurrentProject.ObjectId, "Item", componentLabel.Text, (int)countNumericUpDown.Value);
          MasterRepository.ProjectItemRepository.StoreRecord(pi);
          BindControls(BIND_ACTION.grid);
        }
        else
        {
          // The stored title is kept; only component and count are written.
          MasterRepository.ProjectItemRepository.UpdateProjectItem(pi.ObjectId, pi.Title, componentLabel.Text, (int)countNumericUpDown.Value);
          BindControls(BIND_ACTION.grid);
        }
      }
    }


    #endregion

    #region Event handlers


    private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      if (dataGridView1.SelectedRows.Count > 0)
      {
        // With full-row selection, the selected row's bound ProjectItem becomes the item being
        // edited.
        CurrentItem = dataGridView1.SelectedRows[0].DataBoundItem as ProjectItem;
        SetControlValues();
      }
    }

    private void countNumericUpDown_ValueChanged(object sender, EventArgs e)
    {
      // Clamps the count to the component's stock: with 5 in stock, entering 8 resets the value to
      // 5, which raises this event again and then passes. When no component is found for
      // CurrentComponentId, the value is left as entered.
      Model.Component comp = MasterRepository.ComponentRepository.GetComponentById(CurrentComponentId);
      if (comp != null)
      {
        if (countNumericUpDown.Value > comp.Count)
          countNumericUpDown.Value = (decimal)comp.Count;
      }
    }


    #endregion

    #region Utility Methods

    void EnableControls(Boolean state)
    {
      // Walks only the form's top-level controls; toolbar buttons are toggled one by one, and the
      // name matching below is by case-sensitive substring.
      foreach (Control c in Controls)
      {
        if (c.Name.Contains("toolStrip"))   // disable the navigation bar
        {
          foreach (ToolStripButton tsb in (c as ToolStrip).Items)
            tsb.Enabled = state;
        }
        else if (!(c.Name.Contains("dataGridView") || c.Name.Contains("done") || c.Name.Contains("label")))
          c.Enabled = state;

      }

    }


    void BindControls(BIND_ACTION action)
    {
      if ((action == BIND_ACTION.grid) || (action == BIND_ACTION.all))
      {
        // The list is fetched again and the CurrencyManager refreshed so the grid shows rows added
        // or removed since the last bind.
        dataGridView1.DataSource = MasterRepository.ProjectItemRepository.GetProjectItemsByParentId(CurrentProject.ObjectId);
        (dataGridView1.BindingContext[dataGridView1.DataSource] as CurrencyManager).Refresh();
      }
    }

    void SetControlValues()
    {
      if ((CurrentProject != null) && (CurrentItem != null))
      {
        componentLabel.Text = CurrentItem.Component;
        // The count of the shown item is not capped by a component chosen earlier.
        CurrentComponentId = 0;
        countNumericUpDown.Value = CurrentItem.Count;

        // For a stored item the component is looked up by name to restore the stock cap and show
        // its available count; if no component has that name, the cap stays off.
        if (CurrentItem.ObjectId != Guid.Empty)
        {
          Model.Component comp = MasterRepository.ComponentRepository.GetComponentByName(CurrentItem.Component);
          if (comp != null)
          {
            CurrentComponentId = comp.ObjectId;
            componentLabel.Text = comp.Title;
            availLabel.Text = comp.Count.ToString();
          }
        }
      }
    }

    void ResetControls()
    {
      // Clears the editing controls before a new lookup; CurrentComponentId is left for
      // ComponentLookup to overwrite.
      CurrentItem = null;

      availLabel.Text = "0";
      countNumericUpDown.Value = 1;
      componentLabel.Text = string.Empty;
    }

    #endregion

    #region Component Lookup

    /// <summary>
    /// Launch the Component Lookup form
    /// </summary>

    void ComponentLookup()
    {
      ResetControls();
      ComponentLookupForm cpf = new ComponentLookupForm();
     cpf.ShowDialog();

      // Whatever id the dialog reports becomes the cap source; if no component matches it, the
      // labels stay as ResetControls left them.
      CurrentComponentId = cpf.SelectedComponentID;
      cpf.Dispose();

      Model.Component comp = MasterRepository.ComponentRepository.GetComponentById(CurrentComponentId);
      if (comp != null)
      {
        componentLabel.Text = comp.Title;
        availLabel.Text = comp.Count.ToString();
        // CurrentItem is cleared so a later remove does not act on the row selected before the
        // lookup.
        CurrentItem = null;
      }
    }
    #endregion
  }
}
