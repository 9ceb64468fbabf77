/*
 * Builds the order window's controls and declares the state the order logic in the designer file
 * relies on. InitializeComponent creates every control, takes layout and text from the form's
 * resource file, binds the seven grid columns to Model.Order properties by name, and connects each
 * button, the grid and the checkbox to their handlers. The constructor calls it before anything
 * else, so the fields declared here exist before BindControls fills the combo boxes and grid. The
 * popup, notePopup and CurrentOrderID fields are set later, when the constructor runs and whenever
 * a row is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PopupControl;
using WinHeist.Controls;

namespace WinHeist.Forms
{
	public partial class OrderForm : Form
	{
		/// <summary>
		/// Built in the constructor around notePopup; noteButton_Click shows it anchored to the
		/// clicked button.
		/// </summary>
		private PopupControl.Popup popup;
		/// <summary>
		/// Receives the selected order's id in SetControlValues so notes shown in the popup belong
		/// to that order. FormClosed disposes it, because it is not part of the components
		/// container.
		/// </summary>
		private NoteControl notePopup;

        /// <summary>
        /// The note control's Context and the note lookup in SetControlValues both use this value,
        /// so the note icon and the popup count the same notes.
        /// </summary>
        private const String NoteContext = "Order";
        /// <summary>
        /// Owns imageList1, which is the only component created with this container. Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox nameTextBox;
        private Button doneButton;
        private ComboBox orderStatusComboBox;
        private ComboBox supplierComboBox;
        private DataGridView dataGridView1;
        private ToolStrip toolStrip1;
        private DateTimePicker orderedDateTimePicker;
        private DateTimePicker rcvdDateTimePicker;
        private ToolStripButton tsb_ORD_Add;
        private ToolStripButton tsb_ORD_Remove;
        private ToolStripButton tsb_ORD_Edit;
        private Button commitButton;
        private Button clearButton;
        private Button unCommitButton;
        private Button noteButton;
        /// <summary>
        /// SetControlValues shows image 0 when the order has no notes and image 1 when it has any.
        /// The keys at the end of InitializeComponent fix that order, so swapping the images
        /// reverses what the note button shows.
        /// </summary>
        private ImageList imageList1;
        /// <summary>
        /// The constructor sets AutoGenerateColumns to false, so these seven columns are the only
        /// ones the grid shows. Each column reads its value from the Model.Order property named in
        /// its DataPropertyName.
        /// </summary>
        private DataGridViewCheckBoxColumn commitedCol;
        private DataGridViewTextBoxColumn nameCol;
        private DataGridViewTextBoxColumn statusCol;
        private DataGridViewTextBoxColumn totalCol;
        private DataGridViewTextBoxColumn supplierCol;
        private DataGridViewTextBoxColumn orderDateCol;
        private DataGridViewTextBoxColumn rcvdDateCol;
            
		/// <summary>
		/// Set only in SetControlValues. Until a row has been shown it stays Guid.Empty, and
		/// button1_Click then looks up order items for Guid.Empty.
		/// </summary>
		private Guid CurrentOrderID = Guid.Empty;

        /// <summary>
        /// Opens PriceCompareForm for CurrentOrderID, but only when that order has at least one
        /// item.
        /// </summary>
        private Button button1;
        /// <summary>
        /// Checked makes BindControls load every order into the grid. Unchecked loads only orders
        /// that are not committed. Changing it rebinds the grid at once.
        /// </summary>
        private CheckBox showComitCheckBox;

		/// <summary>
		/// Releases only what is in components. The popup control is disposed separately in
		/// OrderForm_FormClosed.
		/// </summary>
		protected override void Dispose ( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose ( );
			}
			base.Dispose ( disposing );
		}

		/// <summary>
		/// Must run before BindControls and SetControlValues, since those assign to the controls
		/// created here.
		/// </summary>
		private void InitializeComponent ( )
		{
			this.components = new System.ComponentModel.Container ( );
			// ApplyResources uses this to copy each control's saved properties (location, size,
			// text) from the form's resource file. The key is the control's name, so renaming a
			// control also requires renaming its resource entries.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager ( typeof ( OrderForm ) );
			System.Windows.Forms.DataGridViewCellStyle alternatingRowStyle = new System.Windows.Forms.DataGridViewCellStyle ( );
			System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle ( );
			System.Windows.Forms.DataGridViewCellStyle totalStyle = new System.Windows.Forms.DataGridViewCellStyle ( );
			this.label1 = new System.Windows.Forms.Label ( );
			this.label2 = new System.Windows.Forms.Label ( );
			this.label3 = new System.Windows.Forms.Label ( );
			this.label4 = new System.Windows.Forms.Label ( );
			this.label5 = new System.Windows.Forms.Label ( );
			this.nameTextBox = new System.Windows.Forms.TextBox ( );
			this.doneButton = new System.Windows.Forms.Button ( );
			this.orderStatusComboBox = new System.Windows.Forms.ComboBox ( );
			this.supplierComboBox = new System.Windows.Forms.ComboBox ( );
			this.dataGridView1 = new System.Windows.Forms.DataGridView ( );
			this.commitedCol = new System.Windows.Forms.DataGridViewCheckBoxColumn ( );
			this.nameCol = new System.Windows.Forms.DataGridViewTextBoxColumn ( );
			this.statusCol = new System.Windows.Forms.DataGridViewTextBoxColumn ( );
			this.totalCol = new System.Windows.Forms.DataGridViewTextBoxColumn ( );
			this.supplierCol = new System.Windows.Forms.DataGridViewTextBoxColumn ( );
			this.orderDateCol = new System.Windows.Forms.DataGridViewTextBoxColumn ( );
			this.rcvdDateCol = new System.Windows.Forms.DataGridViewTextBoxColumn ( );
			this.toolStrip1 = new System.Windows.Forms.ToolStrip ( );
			this.tsb_ORD_Add = new System.Windows.Forms.ToolStripButton ( );
			this.tsb_ORD_Edit = new System.Windows.Forms.ToolStripButton ( );
			this.tsb_ORD_Remove = new System.Windows.Forms.ToolStripButton ( );
			this.orderedDateTimePicker = new System.Windows.Forms.DateTimePicker ( );
			this.rcvdDateTimePicker = new System.Windows.Forms.DateTimePicker ( );
			this.commitButton = new System.Windows.Forms.Button ( );
			this.clearButton = new System.Windows.Forms.Button ( );
			this.unCommitButton = new System.Windows.Forms.Button ( );
			this.noteButton = new System.Windows.Forms.Button ( );
			this.imageList1 = new System.Windows.Forms.ImageList ( this.components );
			this.button1 = new System.Windows.Forms.Button ( );
			this.showComitCheckBox = new System.Windows.Forms.CheckBox ( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.dataGridView1 ) ).BeginInit ( );
			this.toolStrip1.SuspendLayout ( );
			this.SuspendLayout ( );
			// 
			// label1
			// 
			resources.ApplyResources ( this.label1, "label1" );
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources ( this.label2, "label2" );
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources ( this.label3, "label3" );
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources ( this.label4, "label4" );
			this.label4.Name = "label4";
			// 
			// label5
			// 
			resources.ApplyResources ( this.label5, "label5" );
			this.label5.Name = "label5";
			// 
			// nameTextBox
			// 
			this.nameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources ( this.nameTextBox, "nameTextBox" );
			this.nameTextBox.Name = "nameTextBox";
			// 
			// doneButton
			// 
			resources.ApplyResources ( this.doneButton, "doneButton" );
			this.doneButton.Name = "doneButton";
			this.doneButton.UseVisualStyleBackColor = true;
			this.doneButton.Click += new System.EventHandler ( this.doneButton_Click );
			// 
			// orderStatusComboBox
			// 
			this.orderStatusComboBox.FormattingEnabled = true;
			resources.ApplyResources ( this.orderStatusComboBox, "orderStatusComboBox" );
			this.orderStatusComboBox.Name = "orderStatusComboBox";
			// 
			// supplierComboBox
			// 
			this.supplierComboBox.FormattingEnabled = true;
			resources.ApplyResources ( this.supplierComboBox, "supplierComboBox" );
			this.supplierComboBox.Name = "supplierComboBox";
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AllowUserToResizeRows = false;
			alternatingRowStyle.BackColor = System.Drawing.Color.PeachPuff;
			this.dataGridView1.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
			this.dataGridView1.BackgroundColor = System.Drawing.Color.DimGray;
			headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			headerStyle.BackColor = System.Drawing.SystemColors.InactiveCaption;
			headerStyle.Font = new System.Drawing.Font ( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
			headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			// The order given here is the left-to-right column order. The first two columns are
			// frozen.
			this.dataGridView1.Columns.AddRange ( new System.Windows.Forms.DataGridViewColumn[] {
				this.commitedCol,
				this.nameCol,
				this.statusCol,
				this.totalCol,
				this.supplierCol,
				this.orderDateCol,
				this.rcvdDateCol} );
			this.dataGridView1.EnableHeadersVisualStyles = false;
			resources.ApplyResources ( this.dataGridView1, "dataGridView1" );
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler ( this.dataGridView1_CellDoubleClick );
			this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler ( this.dataGridView1_CellClick );
			// 
			// commitedCol
			// 
			this.commitedCol.DataPropertyName = "Commited";
			// Frozen columns stay in view when the grid scrolls sideways, so the committed flag
			// and the name are always visible.
			this.commitedCol.Frozen = true;
			resources.ApplyResources ( this.commitedCol, "commitedCol" );
			this.commitedCol.Name = "commitedCol";
			this.commitedCol.ReadOnly = true;
			// 
			// nameCol
			// 
			this.nameCol.DataPropertyName = "Title";
			this.nameCol.Frozen = true;
			resources.ApplyResources ( this.nameCol, "nameCol" );
			this.nameCol.Name = "nameCol";
			this.nameCol.ReadOnly = true;
			// 
			// statusCol
			// 
			this.statusCol.DataPropertyName = "OrderStatus";
			resources.ApplyResources ( this.statusCol, "statusCol" );
			this.statusCol.Name = "statusCol";
			this.statusCol.ReadOnly = true;
			// 
			// totalCol
			// 
			this.totalCol.DataPropertyName = "Total";
			// With format C2, a Total of 12.5 is shown as a currency amount with two decimals,
			// using the current culture's currency symbol.
			totalStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			totalStyle.Format = "C2";
			totalStyle.NullValue = null;
			this.totalCol.DefaultCellStyle = totalStyle;
			resources.ApplyResources ( this.totalCol, "totalCol" );
			this.totalCol.Name = "totalCol";
			this.totalCol.ReadOnly = true;
			// 
			// supplierCol
			// 
			this.supplierCol.DataPropertyName = "Supplier";
			resources.ApplyResources ( this.supplierCol, "supplierCol" );
			this.supplierCol.Name = "supplierCol";
			this.supplierCol.ReadOnly = true;
			// 
			// orderDateCol
			// 
			this.orderDateCol.DataPropertyName = "OrderDate";
			resources.ApplyResources ( this.orderDateCol, "orderDateCol" );
			this.orderDateCol.Name = "orderDateCol";
			this.orderDateCol.ReadOnly = true;
			// 
			// rcvdDateCol
			// 
			this.rcvdDateCol.DataPropertyName = "ReceivedDate";
			resources.ApplyResources ( this.rcvdDateCol, "rcvdDateCol" );
			this.rcvdDateCol.Name = "rcvdDateCol";
			this.rcvdDateCol.ReadOnly = true;
			// 
			// toolStrip1
			// 
			resources.ApplyResources ( this.toolStrip1, "toolStrip1" );
			// generic_TSB_ORD_Click handles all three toolbar buttons and chooses the action by
			// switching on the sender's Name. The Name values assigned below must therefore stay
			// equal to the case labels "tsb_ORD_Add", "tsb_ORD_Edit" and "tsb_ORD_Remove", or a
			// click only rebinds the grid.
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange ( new System.Windows.Forms.ToolStripItem[] {
				this.tsb_ORD_Add,
				this.tsb_ORD_Edit,
				this.tsb_ORD_Remove} );
			this.toolStrip1.Name = "toolStrip1";
			// 
			// tsb_ORD_Add
			// 
			this.tsb_ORD_Add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsb_ORD_Add.Image = global::WinHeist.Properties.Resources.AddFeature;
			resources.ApplyResources ( this.tsb_ORD_Add, "tsb_ORD_Add" );
			this.tsb_ORD_Add.Name = "tsb_ORD_Add";
			// Add actually runs SaveOrder. SaveOrder inserts a new order when no order has the
			// typed name, and otherwise updates the existing one if it is not committed.
			this.tsb_ORD_Add.Click += new System.EventHandler ( this.generic_TSB_ORD_Click );
			// 
			// tsb_ORD_Edit
			// 
			this.tsb_ORD_Edit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsb_ORD_Edit.Image = global::WinHeist.Properties.Resources.Pencil;
			resources.ApplyResources ( this.tsb_ORD_Edit, "tsb_ORD_Edit" );
			this.tsb_ORD_Edit.Name = "tsb_ORD_Edit";
			this.tsb_ORD_Edit.Click += new System.EventHandler ( this.generic_TSB_ORD_Click );
			// 
			// tsb_ORD_Remove
			// 
			this.tsb_ORD_Remove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsb_ORD_Remove.Image = global::WinHeist.Properties.Resources.RemoveItem;
			resources.ApplyResources ( this.tsb_ORD_Remove, "tsb_ORD_Remove" );
			this.tsb_ORD_Remove.Name = "tsb_ORD_Remove";
			this.tsb_ORD_Remove.Click += new System.EventHandler ( this.generic_TSB_ORD_Click );
			// 
			// orderedDateTimePicker
			// 
			resources.ApplyResources ( this.orderedDateTimePicker, "orderedDateTimePicker" );
			// A custom format shows the pattern held in CustomFormat instead of a preset format.
			// No pattern is set in this method apart from what ApplyResources may supply.
			this.orderedDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.orderedDateTimePicker.Name = "orderedDateTimePicker";
			// 
			// rcvdDateTimePicker
			// 
			resources.ApplyResources ( this.rcvdDateTimePicker, "rcvdDateTimePicker" );
			this.rcvdDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.rcvdDateTimePicker.Name = "rcvdDateTimePicker";
			// 
			// commitButton
			// 
			resources.ApplyResources ( this.commitButton, "commitButton" );
			this.commitButton.Name = "commitButton";
			this.commitButton.UseVisualStyleBackColor = true;
			// commitButton_Click adds each item's count to its component's stock and marks the
			// order committed. SetControlValues disables this button for orders that are already
			// committed.
			this.commitButton.Click += new System.EventHandler ( this.commitButton_Click );
			// 
			// clearButton
			// 
			this.clearButton.Image = global::WinHeist.Properties.Resources.NewObject;
			resources.ApplyResources ( this.clearButton, "clearButton" );
			this.clearButton.Name = "clearButton";
			this.clearButton.UseVisualStyleBackColor = true;
			this.clearButton.Click += new System.EventHandler ( this.clearButton_Click );
			// 
			// unCommitButton
			// 
			resources.ApplyResources ( this.unCommitButton, "unCommitButton" );
			this.unCommitButton.Name = "unCommitButton";
			this.unCommitButton.UseVisualStyleBackColor = true;
			// unCommitButton_Click subtracts the item counts from stock again and clears the
			// committed flag, but only when the selected order is committed.
			this.unCommitButton.Click += new System.EventHandler ( this.unCommitButton_Click );
			// 
			// noteButton
			// 
			this.noteButton.Image = global::WinHeist.Properties.Resources.Note;
			resources.ApplyResources ( this.noteButton, "noteButton" );
			this.noteButton.Name = "noteButton";
			this.noteButton.UseVisualStyleBackColor = true;
			this.noteButton.Click += new System.EventHandler ( this.noteButton_Click );
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ( ( System.Windows.Forms.ImageListStreamer ) ( resources.GetObject ( "imageList1.ImageStream" ) ) );
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName ( 0, "Note.ico" );
			this.imageList1.Images.SetKeyName ( 1, "NoteAlert.ico" );
			// 
			// button1
			// 
			this.button1.Image = global::WinHeist.Properties.Resources.EditDoc;
			resources.ApplyResources ( this.button1, "button1" );
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler ( this.button1_Click );
			// 
			// showComitCheckBox
			// 
			resources.ApplyResources ( this.showComitCheckBox, "showComitCheckBox" );
			this.showComitCheckBox.Name = "showComitCheckBox";
			this.showComitCheckBox.UseVisualStyleBackColor = true;
			this.showComitCheckBox.CheckedChanged += new System.EventHandler ( this.showComitCheckBox_CheckedChanged );
			// 
			// OrderForm
			// 
			resources.ApplyResources ( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			// Controls added first sit highest in the z-order, so where two controls overlap, the
			// one added earlier is drawn on top.
			this.Controls.Add ( this.showComitCheckBox );
			this.Controls.Add ( this.button1 );
			this.Controls.Add ( this.noteButton );
			this.Controls.Add ( this.unCommitButton );
			this.Controls.Add ( this.clearButton );
			this.Controls.Add ( this.commitButton );
			this.Controls.Add ( this.rcvdDateTimePicker );
			this.Controls.Add ( this.orderedDateTimePicker );
			this.Controls.Add ( this.toolStrip1 );
			this.Controls.Add ( this.dataGridView1 );
			this.Controls.Add ( this.supplierComboBox );
			this.Controls.Add ( this.orderStatusComboBox );
			this.Controls.Add ( this.doneButton );
			this.Controls.Add ( this.nameTextBox );
			this.Controls.Add ( this.label5 );
			this.Controls.Add ( this.label4 );
			this.Controls.Add ( this.label3 );
			this.Controls.Add ( this.label2 );
			this.Controls.Add ( this.label1 );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "OrderForm";
			this.ShowIcon = false;
			// OrderForm_FormClosed disposes notePopup, which the Dispose override does not reach.
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler ( this.OrderForm_FormClosed );
			( ( System.ComponentModel.ISupportInitialize ) ( this.dataGridView1 ) ).EndInit ( );
			// ResumeLayout(false) ends the suspension without laying out at once. The following
			// PerformLayout then applies all pending layout in a single pass.
			this.toolStrip1.ResumeLayout ( false );
			this.toolStrip1.PerformLayout ( );
			this.ResumeLayout ( false );
			this.PerformLayout ( );
		}

	}
}
