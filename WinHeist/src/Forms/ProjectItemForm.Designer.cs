namespace WinHeist.Forms
{
  partial class ProjectItemForm
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectItemForm));
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      this.countNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.label8 = new System.Windows.Forms.Label();
      this.componentLabel = new System.Windows.Forms.Label();
      this.newComponentButton = new System.Windows.Forms.Button();
      this.doneButton = new System.Windows.Forms.Button();
      this.projectLabel = new System.Windows.Forms.Label();
      this.toolStrip2 = new System.Windows.Forms.ToolStrip();
      this.tsb_PI_Add = new System.Windows.Forms.ToolStripButton();
      this.tsb_PI_Remove = new System.Windows.Forms.ToolStripButton();
      this.dataGridView1 = new System.Windows.Forms.DataGridView();
      this.nameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.countCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.availLabel = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.countNumericUpDown)).BeginInit();
      this.toolStrip2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
      this.SuspendLayout();
      // 
      // countNumericUpDown
      // 
      resources.ApplyResources(this.countNumericUpDown, "countNumericUpDown");
      this.countNumericUpDown.Name = "countNumericUpDown";
      this.countNumericUpDown.ValueChanged += new System.EventHandler(this.countNumericUpDown_ValueChanged);
      // 
      // label8
      // 
      resources.ApplyResources(this.label8, "label8");
      this.label8.Name = "label8";
      // 
      // componentLabel
      // 
      this.componentLabel.BackColor = System.Drawing.Color.Gainsboro;
      this.componentLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this.componentLabel, "componentLabel");
      this.componentLabel.Name = "componentLabel";
      // 
      // newComponentButton
      // 
      this.newComponentButton.Image = global::WinHeist.Properties.Resources.Lookup;
      resources.ApplyResources(this.newComponentButton, "newComponentButton");
      this.newComponentButton.Name = "newComponentButton";
      this.newComponentButton.UseVisualStyleBackColor = true;
      this.newComponentButton.Click += new System.EventHandler(this.generic_newButtonClick);
      // 
      // doneButton
      // 
      resources.ApplyResources(this.doneButton, "doneButton");
      this.doneButton.Name = "doneButton";
      this.doneButton.UseVisualStyleBackColor = true;
      this.doneButton.Click += new System.EventHandler(this.doneButton_Click);
      // 
      // projectLabel
      // 
      this.projectLabel.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.projectLabel, "projectLabel");
      this.projectLabel.Name = "projectLabel";
      // 
      // toolStrip2
      // 
      resources.ApplyResources(this.toolStrip2, "toolStrip2");
      this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
      this.tsb_PI_Add,
      this.tsb_PI_Remove});
      this.toolStrip2.Name = "toolStrip2";
      // 
      // tsb_PI_Add
      // 
      this.tsb_PI_Add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsb_PI_Add.Image = global::WinHeist.Properties.Resources.AddFeature;
      resources.ApplyResources(this.tsb_PI_Add, "tsb_PI_Add");
      this.tsb_PI_Add.Name = "tsb_PI_Add";
      this.tsb_PI_Add.Click += new System.EventHandler(this.generic_TSB_PI_Click);
      // 
      // tsb_PI_Remove
      // 
      this.tsb_PI_Remove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsb_PI_Remove.Image = global::WinHeist.Properties.Resources.RemoveItem;
      resources.ApplyResources(this.tsb_PI_Remove, "tsb_PI_Remove");
      this.tsb_PI_Remove.Name = "tsb_PI_Remove";
      this.tsb_PI_Remove.Click += new System.EventHandler(this.generic_TSB_PI_Click);
      // 
      // dataGridView1
      // 
      this.dataGridView1.AllowUserToAddRows = false;
      this.dataGridView1.AllowUserToDeleteRows = false;
      this.dataGridView1.AllowUserToResizeRows = false;
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.PeachPuff;
      this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
      this.dataGridView1.BackgroundColor = System.Drawing.Color.DimGray;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.InactiveCaption;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
      this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
      this.nameCol,
      this.countCol});
      this.dataGridView1.EnableHeadersVisualStyles = false;
      resources.ApplyResources(this.dataGridView1, "dataGridView1");
      this.dataGridView1.Name = "dataGridView1";
      this.dataGridView1.ReadOnly = true;
      this.dataGridView1.RowHeadersVisible = false;
      this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
      // 
      // nameCol
      // 
      this.nameCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.nameCol.DataPropertyName = "Component";
      this.nameCol.Frozen = true;
      resources.ApplyResources(this.nameCol, "nameCol");
      this.nameCol.Name = "nameCol";
      this.nameCol.ReadOnly = true;
      // 
      // countCol
      // 
      this.countCol.DataPropertyName = "Count";
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.countCol.DefaultCellStyle = dataGridViewCellStyle3;
      resources.ApplyResources(this.countCol, "countCol");
      this.countCol.Name = "countCol";
      this.countCol.ReadOnly = true;
      // 
      // availLabel
      // 
      this.availLabel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
      this.availLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this.availLabel, "availLabel");
      this.availLabel.Name = "availLabel";
      // 
      // ProjectItemForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.availLabel);
      this.Controls.Add(this.dataGridView1);
      this.Controls.Add(this.toolStrip2);
      this.Controls.Add(this.projectLabel);
      this.Controls.Add(this.countNumericUpDown);
      this.Controls.Add(this.label8);
      this.Controls.Add(this.componentLabel);
      this.Controls.Add(this.newComponentButton);
      this.Controls.Add(this.doneButton);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Name = "ProjectItemForm";
      this.ShowIcon = false;
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.projectItemForm_Paint);
      ((System.ComponentModel.ISupportInitialize)(this.countNumericUpDown)).EndInit();
      this.toolStrip2.ResumeLayout(false);
      this.toolStrip2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.NumericUpDown countNumericUpDown;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label componentLabel;
    private System.Windows.Forms.Button newComponentButton;
    private System.Windows.Forms.Button doneButton;
    private System.Windows.Forms.Label projectLabel;
    private System.Windows.Forms.ToolStrip toolStrip2;
    private System.Windows.Forms.ToolStripButton tsb_PI_Add;
    private System.Windows.Forms.ToolStripButton tsb_PI_Remove;
    private System.Windows.Forms.DataGridView dataGridView1;
    private System.Windows.Forms.Label availLabel;
    private System.Windows.Forms.DataGridViewTextBoxColumn nameCol;
    private System.Windows.Forms.DataGridViewTextBoxColumn countCol;
  }
}
