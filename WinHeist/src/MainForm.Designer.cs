namespace WinHeist
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            GridViewExtensions.GridFilterFactories.DefaultGridFilterFactory defaultGridFilterFactory1 = new GridViewExtensions.GridFilterFactories.DefaultGridFilterFactory();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.tsb_MAIN_Backup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_COMP_Add = new System.Windows.Forms.ToolStripButton();
            this.tsb_COMP_Edit = new System.Windows.Forms.ToolStripButton();
            this.tsb_COMP_Remove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_MAIN_NameColVisible = new System.Windows.Forms.ToolStripButton();
            this.tsb_MAIN_ToggleAlarmed = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.configToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsddbHelp = new System.Windows.Forms.ToolStripDropDownButton();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsb_MAIN_Calcs = new System.Windows.Forms.ToolStripButton();
            this.tsb_MAIN_Cap = new System.Windows.Forms.ToolStripButton();
            this.tsb_MAIN_Tools = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiCalculator = new System.Windows.Forms.ToolStripMenuItem();
            this.tsb_Sandbox = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslItemCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslAlarmCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SubCatCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PriCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CountCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.alertCountCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLoc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datasheetCol = new System.Windows.Forms.DataGridViewImageColumn();
            this.descriptionCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.capacitorControl1 = new WinHeist.Controls.CapacitorControl();
            this.resistorControl1 = new WinHeist.Controls.ResistorControl();
            this.dataGridFilterExtender1 = new GridViewExtensions.DataGridFilterExtender(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridFilterExtender1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Gainsboro;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.openToolStripButton,
            this.tsb_MAIN_Backup,
            this.toolStripSeparator,
            this.tsb_COMP_Add,
            this.tsb_COMP_Edit,
            this.tsb_COMP_Remove,
            this.toolStripSeparator3,
            this.tsb_MAIN_NameColVisible,
            this.tsb_MAIN_ToggleAlarmed,
            this.toolStripSeparator6,
            this.toolStripSeparator2,
            this.configToolStripButton,
            this.toolStripSeparator1,
            this.toolStripSeparator4,
            this.tsddbHelp,
            this.tsb_MAIN_Calcs,
            this.tsb_MAIN_Cap,
            this.tsb_MAIN_Tools,
            this.tsb_Sandbox});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.newToolStripButton, "newToolStripButton");
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Click += new System.EventHandler(this.genericSystemButtonClick);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.openToolStripButton, "openToolStripButton");
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Click += new System.EventHandler(this.genericSystemButtonClick);
            // 
            // tsb_MAIN_Backup
            // 
            this.tsb_MAIN_Backup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsb_MAIN_Backup, "tsb_MAIN_Backup");
            this.tsb_MAIN_Backup.Name = "tsb_MAIN_Backup";
            this.tsb_MAIN_Backup.Click += new System.EventHandler(this.genericSystemButtonClick);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            // 
            // tsb_COMP_Add
            // 
            this.tsb_COMP_Add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_COMP_Add.Image = global::WinHeist.Properties.Resources.AddFeature1;
            resources.ApplyResources(this.tsb_COMP_Add, "tsb_COMP_Add");
            this.tsb_COMP_Add.Name = "tsb_COMP_Add";
            this.tsb_COMP_Add.Click += new System.EventHandler(this.generic_toolstripButtonClick);
            // 
            // tsb_COMP_Edit
            // 
            this.tsb_COMP_Edit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsb_COMP_Edit, "tsb_COMP_Edit");
            this.tsb_COMP_Edit.Name = "tsb_COMP_Edit";
            this.tsb_COMP_Edit.Click += new System.EventHandler(this.generic_toolstripButtonClick);
            // 
            // tsb_COMP_Remove
            // 
            this.tsb_COMP_Remove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsb_COMP_Remove, "tsb_COMP_Remove");
            this.tsb_COMP_Remove.Name = "tsb_COMP_Remove";
            this.tsb_COMP_Remove.Click += new System.EventHandler(this.generic_toolstripButtonClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsb_MAIN_NameColVisible
            // 
            this.tsb_MAIN_NameColVisible.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_MAIN_NameColVisible.Image = global::WinHeist.Properties.Resources.NameHide;
            resources.ApplyResources(this.tsb_MAIN_NameColVisible, "tsb_MAIN_NameColVisible");
            this.tsb_MAIN_NameColVisible.Name = "tsb_MAIN_NameColVisible";
            this.tsb_MAIN_NameColVisible.Click += new System.EventHandler(this.genericSystemButtonClick);
            // 
            // tsb_MAIN_ToggleAlarmed
            // 
            this.tsb_MAIN_ToggleAlarmed.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_MAIN_ToggleAlarmed.Image = global::WinHeist.Properties.Resources.AlarmWarning;
            resources.ApplyResources(this.tsb_MAIN_ToggleAlarmed, "tsb_MAIN_ToggleAlarmed");
            this.tsb_MAIN_ToggleAlarmed.Name = "tsb_MAIN_ToggleAlarmed";
            this.tsb_MAIN_ToggleAlarmed.Click += new System.EventHandler(this.genericSystemButtonClick);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // configToolStripButton
            // 
            this.configToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.configToolStripButton.Image = global::WinHeist.Properties.Resources.Options;
            resources.ApplyResources(this.configToolStripButton, "configToolStripButton");
            this.configToolStripButton.Name = "configToolStripButton";
            this.configToolStripButton.Click += new System.EventHandler(this.genericSystemButtonClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsddbHelp
            // 
            this.tsddbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsddbHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.onlineHelpToolStripMenuItem});
            resources.ApplyResources(this.tsddbHelp, "tsddbHelp");
            this.tsddbHelp.Name = "tsddbHelp";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.genericHelp_Click);
            // 
            // onlineHelpToolStripMenuItem
            // 
            this.onlineHelpToolStripMenuItem.Name = "onlineHelpToolStripMenuItem";
            resources.ApplyResources(this.onlineHelpToolStripMenuItem, "onlineHelpToolStripMenuItem");
            this.onlineHelpToolStripMenuItem.Click += new System.EventHandler(this.genericHelp_Click);
            // 
            // tsb_MAIN_Calcs
            // 
            this.tsb_MAIN_Calcs.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tsb_MAIN_Calcs, "tsb_MAIN_Calcs");
            this.tsb_MAIN_Calcs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_MAIN_Calcs.Image = global::WinHeist.Properties.Resources.Resistor;
            this.tsb_MAIN_Calcs.Name = "tsb_MAIN_Calcs";
            this.tsb_MAIN_Calcs.Click += new System.EventHandler(this.genericSystemButtonClick);
            // 
            // tsb_MAIN_Cap
            // 
            this.tsb_MAIN_Cap.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsb_MAIN_Cap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_MAIN_Cap.Image = global::WinHeist.Properties.Resources.Capacitor;
            resources.ApplyResources(this.tsb_MAIN_Cap, "tsb_MAIN_Cap");
            this.tsb_MAIN_Cap.Name = "tsb_MAIN_Cap";
            this.tsb_MAIN_Cap.Click += new System.EventHandler(this.genericSystemButtonClick);
            // 
            // tsb_MAIN_Tools
            // 
            this.tsb_MAIN_Tools.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsb_MAIN_Tools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCalculator});
            this.tsb_MAIN_Tools.Image = global::WinHeist.Properties.Resources.Tools;
            resources.ApplyResources(this.tsb_MAIN_Tools, "tsb_MAIN_Tools");
            this.tsb_MAIN_Tools.Name = "tsb_MAIN_Tools";
            // 
            // tsmiCalculator
            // 
            this.tsmiCalculator.Name = "tsmiCalculator";
            resources.ApplyResources(this.tsmiCalculator, "tsmiCalculator");
            this.tsmiCalculator.Click += new System.EventHandler(this.genericSystemButtonClick);
            // 
            // tsb_Sandbox
            // 
            this.tsb_Sandbox.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsb_Sandbox, "tsb_Sandbox");
            this.tsb_Sandbox.Name = "tsb_Sandbox";
            this.tsb_Sandbox.Click += new System.EventHandler(this.genericSystemButtonClick);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.tsslItemCount,
            this.tsslAlarmCount});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // tsslItemCount
            // 
            this.tsslItemCount.Margin = new System.Windows.Forms.Padding(100, 3, 0, 2);
            this.tsslItemCount.Name = "tsslItemCount";
            resources.ApplyResources(this.tsslItemCount, "tsslItemCount");
            // 
            // tsslAlarmCount
            // 
            this.tsslAlarmCount.Margin = new System.Windows.Forms.Padding(20, 3, 0, 2);
            this.tsslAlarmCount.Name = "tsslAlarmCount";
            resources.ApplyResources(this.tsslAlarmCount, "tsslAlarmCount");
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.DimGray;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.InactiveCaption;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.categoryCol,
            this.SubCatCol,
            this.PriCol,
            this.CountCol,
            this.alertCountCol,
            this.colLoc,
            this.datasheetCol,
            this.descriptionCol});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.InactiveCaption;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.SkyBlue;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.ShowCellErrors = false;
            this.dataGridView1.ShowCellToolTips = false;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.ShowRowErrors = false;
            this.dataGridView1.TabStop = false;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellMouseEnter);
            this.dataGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseClick);
            // 
            // colName
            // 
            this.colName.DataPropertyName = "Title";
            this.colName.Frozen = true;
            resources.ApplyResources(this.colName, "colName");
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // categoryCol
            // 
            this.categoryCol.DataPropertyName = "CategoryStr";
            resources.ApplyResources(this.categoryCol, "categoryCol");
            this.categoryCol.Name = "categoryCol";
            this.categoryCol.ReadOnly = true;
            // 
            // SubCatCol
            // 
            this.SubCatCol.DataPropertyName = "SubCategoryStr";
            resources.ApplyResources(this.SubCatCol, "SubCatCol");
            this.SubCatCol.Name = "SubCatCol";
            this.SubCatCol.ReadOnly = true;
            // 
            // PriCol
            // 
            this.PriCol.DataPropertyName = "PrimaryValue";
            resources.ApplyResources(this.PriCol, "PriCol");
            this.PriCol.MaxInputLength = 40;
            this.PriCol.Name = "PriCol";
            this.PriCol.ReadOnly = true;
            // 
            // CountCol
            // 
            this.CountCol.DataPropertyName = "Count";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            this.CountCol.DefaultCellStyle = dataGridViewCellStyle8;
            this.CountCol.FillWeight = 20F;
            resources.ApplyResources(this.CountCol, "CountCol");
            this.CountCol.Name = "CountCol";
            this.CountCol.ReadOnly = true;
            // 
            // alertCountCol
            // 
            this.alertCountCol.DataPropertyName = "CountAlert";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            this.alertCountCol.DefaultCellStyle = dataGridViewCellStyle9;
            this.alertCountCol.FillWeight = 20F;
            resources.ApplyResources(this.alertCountCol, "alertCountCol");
            this.alertCountCol.Name = "alertCountCol";
            this.alertCountCol.ReadOnly = true;
            // 
            // colLoc
            // 
            this.colLoc.DataPropertyName = "LocationStr";
            this.colLoc.FillWeight = 40F;
            resources.ApplyResources(this.colLoc, "colLoc");
            this.colLoc.Name = "colLoc";
            this.colLoc.ReadOnly = true;
            // 
            // datasheetCol
            // 
            resources.ApplyResources(this.datasheetCol, "datasheetCol");
            this.datasheetCol.Image = global::WinHeist.Properties.Resources.Blank;
            this.datasheetCol.Name = "datasheetCol";
            this.datasheetCol.ReadOnly = true;
            this.datasheetCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // descriptionCol
            // 
            this.descriptionCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.descriptionCol.DataPropertyName = "Description";
            resources.ApplyResources(this.descriptionCol, "descriptionCol");
            this.descriptionCol.Name = "descriptionCol";
            this.descriptionCol.ReadOnly = true;
            // 
            // capacitorControl1
            // 
            this.capacitorControl1.BackColor = System.Drawing.Color.Transparent;
            this.capacitorControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.capacitorControl1, "capacitorControl1");
            this.capacitorControl1.Name = "capacitorControl1";
            // 
            // resistorControl1
            // 
            this.resistorControl1.BackColor = System.Drawing.Color.Transparent;
            this.resistorControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.resistorControl1, "resistorControl1");
            this.resistorControl1.Name = "resistorControl1";
            // 
            // dataGridFilterExtender1
            // 
            this.dataGridFilterExtender1.DataGridView = this.dataGridView1;
            defaultGridFilterFactory1.CreateDistinctGridFilters = false;
            defaultGridFilterFactory1.DefaultGridFilterType = typeof(GridViewExtensions.GridFilters.TextGridFilter);
            defaultGridFilterFactory1.DefaultShowDateInBetweenOperator = false;
            defaultGridFilterFactory1.DefaultShowNumericInBetweenOperator = false;
            defaultGridFilterFactory1.HandleEnumerationTypes = true;
            defaultGridFilterFactory1.MaximumDistinctValues = 20;
            this.dataGridFilterExtender1.FilterFactory = defaultGridFilterFactory1;
            this.dataGridFilterExtender1.FilterTextVisible = false;
            this.dataGridFilterExtender1.AfterFiltersChanged += new System.EventHandler(this.dataGridFilterExtender1_AfterFiltersChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.dataGridView1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.SizeChanged += new System.EventHandler(this.panel1_SizeChanged);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.capacitorControl1);
            this.Controls.Add(this.resistorControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();

            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridFilterExtender1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton newToolStripButton;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton configToolStripButton;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripButton tsb_COMP_Add;
        private System.Windows.Forms.ToolStripButton tsb_COMP_Edit;
        private System.Windows.Forms.ToolStripButton tsb_COMP_Remove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton tsddbHelp;
        private Controls.ResistorControl resistorControl1;
        private System.Windows.Forms.ToolStripButton tsb_MAIN_Calcs;
        private System.Windows.Forms.ToolStripButton tsb_MAIN_Cap;
        private Controls.CapacitorControl capacitorControl1;
        private System.Windows.Forms.ToolStripDropDownButton tsb_MAIN_Tools;
        private System.Windows.Forms.ToolStripButton tsb_MAIN_NameColVisible;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private GridViewExtensions.DataGridFilterExtender dataGridFilterExtender1;
        private System.Windows.Forms.ToolStripMenuItem tsmiCalculator;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ToolStripStatusLabel tsslItemCount;
        private System.Windows.Forms.ToolStripStatusLabel tsslAlarmCount;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripButton tsb_MAIN_ToggleAlarmed;
        private System.Windows.Forms.ToolStripButton tsb_MAIN_Backup;
        private System.Windows.Forms.ToolStripButton tsb_Sandbox;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn SubCatCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn CountCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn alertCountCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLoc;
        private System.Windows.Forms.DataGridViewImageColumn datasheetCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionCol;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem onlineHelpToolStripMenuItem;
    }
}
