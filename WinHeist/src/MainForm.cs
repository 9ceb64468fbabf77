/*
 * Runs the main window over component records: the grid lists the records MasterRepository
 * returns, the toolbar creates, opens or backs up the database, and a modeless ComponentInputForm
 * adds and edits components. Load reads the registry and config, and InitializeDB then loops until
 * a database opens or the user aborts. After that the first row is selected, plugins are added to
 * the Tools menu and the grid pass is started. Rebinding, filtering, sorting and the input form's
 * update event call RunWorker, whose pass runs on the UI thread to set datasheet icons and alarm
 * colours and to count rows for the status strip. CurrentComponentID is the shared selection:
 * clicks, binding and the input form's closing set it, and Edit and Remove read it.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WinHeist.Utils;
using WinHeist.Forms;
using WinHeist.Plugin;
using WinHeist.Model;
using WinHeist.CustomEventArgs;
using WinHeist.Properties;
using WinHeist.DBAccess;
using WinHeist.Config;


namespace WinHeist
{
    public partial class MainForm : Form
    {
        #region PRIVATE DATA
        /// <summary>
        /// Which calculator panel sits above the grid; with none the grid panel fills the space
        /// between toolbar and status strip.
        /// </summary>
        private enum ControlOnDisplay { none, res, cap };
        private enum ControlSizingActions { Track, Collapse, ExpandResistor, ExpandCapacitor}
        /// <summary>
        /// InitializeDB returns success or abort, and Load exits the application on abort.
        /// </summary>
        public enum InitializeDBReturnCode { success, abort, cancel }

        /// <summary>
        /// True while a grid pass runs; it is cleared in RunWorkerCompleted, and a DoWork that
        /// starts while it is set only queues a rerun.
        /// </summary>
        private bool _threadActive;
        /// <summary>
        /// Set when a pass is requested while one is busy; RunWorkerCompleted clears it and starts
        /// exactly one more run.
        /// </summary>
        private bool _workQueued;
        private const string AttachmentIndicator = "_ATT";
        /// <summary>
        /// ExpandCalcArea compares this with _previousControl, so asking for the panel already
        /// shown collapses it.
        /// </summary>
        private ControlOnDisplay  _currentControl;
        private ControlOnDisplay  _previousControl;
        /// <summary>
        /// True while the grid is bound to the alarmed-only records; RemoveComponent resets it
        /// because it rebinds to every record.
        /// </summary>
        private bool _toggledAlarmState;
        /// <summary>
        /// ObjectId of the selected component, or 0 for none; Edit passes it to the input form and
        /// Remove looks it up.
        /// </summary>
        private long CurrentComponentID;

        /// <summary>
        /// The one input form, or null when none is open; CreateEditComponent reuses it, and its
        /// closed notification disposes it and sets it back to null.
        /// </summary>
        private ComponentInputForm frmComponentInput;

        /// <summary>
        /// Lets UpdateUI post itself to the UI thread with both counts.
        /// </summary>
        private delegate void UpdateUIDelegate(int itemCnt, int alarmCnt);

        /// <summary>
        /// Filled by PluginInit; tsmi_Click finds a plugin here by the name of the menu item that
        /// was clicked.
        /// </summary>
        public static PluginServices Plugins = new PluginServices();
        #endregion

        #region FORM EVENTS
        /// <summary>
        /// The designer leaves the sandbox button visible by default, so it is hidden here, after
        /// InitializeComponent has built it.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            tsb_Sandbox.Visible = false;

        }

        /// <summary>
        /// This runs on every activation, not only the first. SplashForm.Close is therefore called
        /// each time the window regains focus, each time after blocking the UI thread for 200 ms.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            Thread.Sleep(200);
            SplashForm.Close();
        }

        /// <summary>
        /// Loops until a database is open or the user aborts. The first try creates a new database
        /// if the registry says it was never configured; otherwise it opens the stored path. After
        /// any failure, NewOpenAbortForm lets the user choose new, open or abort. Any other dialog
        /// result leaves success false, so the dialog comes back.
        /// </summary>
        private InitializeDBReturnCode InitializeDB()
        {
            InitializeDBReturnCode returnCode = InitializeDBReturnCode.success;
            bool success = false;
            // Read once, so the dialog keeps showing the stored path even after later attempts on
            // other files fail.
            string fullpath = RegisterAccess.DBPath;

            while (success == false)
            {
                if (RegisterAccess.HasBeenConfigured == false)
                {
                    success = NewDB();
                }
                else
                {
                    success = OpenDB(fullpath);
                }
                if (success == false)
                {
                    NewOpenAbortForm frmNewOpenAbort = new NewOpenAbortForm();
                    frmNewOpenAbort.FullPath = fullpath;
                    DialogResult result = frmNewOpenAbort.ShowDialog();
                    frmNewOpenAbort.Dispose();
                    switch (result)
                    {
                        // The dialog's OK result stands for "new" and its Cancel result for
                        // "open"; passing null to OpenDB makes it show the file picker.
                        case DialogResult.OK: //NEW
                            success = NewDB();
                            break;
                        case DialogResult.Cancel: //OPEN
                            success = OpenDB(null);
                            break;
                        case DialogResult.Abort:
                            {
                                // success is set only to leave the loop; returnCode carries the
                                // abort to Load.
                                success = true;
                                returnCode = InitializeDBReturnCode.abort;
                                break;
                            }

                    }
                }
            }
            // Load checks this flag after InitializeDB and exits with FatalError if it is still
            // false.
            if (returnCode != InitializeDBReturnCode.abort)
                RegisterAccess.HasBeenConfigured = true;
            return returnCode;
        }

        /// <summary>
        /// Returns true only when the user confirms NewDBInputForm and MasterRepository.Initialize
        /// succeeds at the chosen path. In that case the path is shown in the status bar and saved
        /// to the registry, the first row is bound and selected, and the pass runs. Cancelling
        /// returns false with no alert. A failed Initialize or an exception shows DBCreateError;
        /// the inner catch adds the exception message, and the outer one covers failures of the
        /// dialog itself.
        /// </summary>
        private bool NewDB()
        {
            NewDBInputForm frmNewDB = null;
            String fullpath;
            bool success = false;

            // The finally block restores the default cursor on every exit path.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                frmNewDB = new NewDBInputForm();
                if (frmNewDB.ShowDialog() == DialogResult.OK)
                {
                    fullpath = frmNewDB.FullPath;
                    try
                    {
                        if (MasterRepository.Initialize(fullpath))
                        {
                            toolStripStatusLabel1.Text = fullpath;
                            RegisterAccess.DBPath = fullpath;
                            BindControls(0);
                            RunWorker();
                            success = true;
                        }
                        else
                            Helper.Alert(Resources.ResourceManager.GetString("DBCreateError", CultureInfo.CurrentUICulture) + fullpath);
                    }
                    catch (System.Exception e)
                    {
                        Helper.Alert(Resources.ResourceManager.GetString("DBCreateError", CultureInfo.CurrentUICulture) + e.Message);
                    }
               }
            }
            catch
            {
                Helper.Alert(Resources.ResourceManager.GetString("DBCreateError", CultureInfo.CurrentUICulture));
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                frmNewDB.Dispose();
            }
            return success;
        }

        /// <summary>
        /// With a null path the user picks a file. On success the path is stored in the registry
        /// and the pass starts. With a given path, which is the stored path at startup, the file is
        /// opened silently. That branch neither rewrites the registry nor starts the worker, since
        /// Load calls RunWorker itself. A failure there shows no alert; it returns false so
        /// InitializeDB can offer its dialog.
        /// </summary>
        private bool OpenDB(string path)
        {
            bool success = false;

            Cursor.Current = Cursors.WaitCursor;
            if (path == null)
            {
                openFileDialog1.FileName = string.Empty;
                if ((openFileDialog1.ShowDialog() == DialogResult.OK) &&
                    (openFileDialog1.CheckPathExists == true))
                {
                    path = openFileDialog1.FileName;
                    if (MasterRepository.Initialize(path))
                    {
                        toolStripStatusLabel1.Text = path;
                        RegisterAccess.DBPath = path;
                        BindControls(0);
                        RunWorker();
                        success = true;
                    }
                    else
                        Helper.Alert(Resources.ResourceManager.GetString("DBOpenError", CultureInfo.CurrentUICulture) + path);
                }
            }
            else
            {
                // A missing file fails here, before MasterRepository.Initialize is called.
                if (FileExists(path) == true)
                {
                    toolStripStatusLabel1.Text = path;
                    if (MasterRepository.Initialize(path))
                    {
                        BindControls(0);
                        success = true;
                    }
                }
            }
            Cursor.Current = Cursors.Default;
            return success;
        }

        private bool FileExists(string file)
        {
            return System.IO.File.Exists(file);
        }

        /// <summary>
        /// The order matters: columns and config first, then the database, then the selection, then
        /// plugins and the first pass. Each of the three exits calls Application.Exit and returns,
        /// so nothing after it runs.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
            {
                System.Version ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                this.Text = "WinHeist " + ver.ToString();
                // With auto-generation off, only the designer's columns appear, each filled
                // through its DataPropertyName.
                dataGridView1.AutoGenerateColumns = false;

                RegisterAccess.ConfigureRegistry();
                if (!ConfigAccess.Initialize())
                {
                    Application.Exit();
                    return;
                }
                // Applies the stored name-column visibility before the first binding.
                UpdateConfigSettings();
                MainForm.InitializeDBReturnCode ret = InitializeDB();
                if (ret== InitializeDBReturnCode.abort)
                {
                    Application.Exit();
                    return;
                }

                if (RegisterAccess.HasBeenConfigured == false)
                {
                    Helper.Alert(Resources.ResourceManager.GetString("FatalError", CultureInfo.CurrentUICulture));
                    Application.Exit();
                    return;
                }

                // categoryCol is used rather than colName, which may be hidden, because a cell in
                // a hidden column cannot become current. Selecting row 0 makes CurrentComponentID
                // match the highlighted row.
                if (dataGridView1.Rows.Count > 0)
                {
                    dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells["categoryCol"];

                    DataRowView dr = dataGridView1.SelectedRows[0].DataBoundItem as DataRowView;
                    // ObjectId comes from the underlying DataRow, not from a grid column, and is
                    // parsed from its string form.
                    CurrentComponentID = long.Parse(dr.Row["ObjectId"].ToString());
                }
                // Starts collapsed: both calculators are hidden and _previousControl becomes none.
                ExpandCalcArea(ControlOnDisplay.none);
                PluginInit();
                RunWorker();
        }

        /// <summary>
        /// The panel is 16 px narrower than the form. Its height leaves room for the toolbar, the
        /// status strip and 37 px when collapsed, or 94 px when a calculator shows. Example: form
        /// height 600, toolbar 25, status strip 22 gives 600 - 84 = 516 collapsed and 600 - 141 =
        /// 459 expanded.
        /// </summary>
        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            panel1.Width = this.Width - 16;
            if (_currentControl == ControlOnDisplay.none)
            {
                panel1.Height = this.Height - (toolStrip1.Height + statusStrip1.Height + 37);
            }
            else
            {
                panel1.Height = this.Height - (toolStrip1.Height + statusStrip1.Height + 94);
            }
            resistorControl1.Width = this.Width;
            capacitorControl1.Width = this.Width;
        }

        /// <summary>
        /// Keeps a 20 px band above the grid inside the panel. Example: a panel 516 px high gives a
        /// grid 494 px high starting at y = 20.
        /// </summary>
        private void panel1_SizeChanged(object sender, EventArgs e)
        {
            dataGridView1.Location = new System.Drawing.Point(0,20);
            dataGridView1.Width = panel1.Width;
            dataGridView1.Height = panel1.Height - 22;
        }


        #endregion

        #region PRIVATE METHODS

        /// <summary>
        /// Raised by the input form with the component's id. A nonzero id only rebinds the grid to
        /// all records and leaves CurrentComponentID as it was; the pass then reapplies icons and
        /// colours to the new rows.
        /// </summary>
        private void comp_UpdateParent(object sender, UpdateParentEventArgs e)
        {
            BindControls(e.ComponentID);
            RunWorker();
        }

        private void frmComponentInput_FormClosedNotification(object sender, EventArgs e)
        {
            // Handlers are removed before Dispose so the disposed form holds no references back to
            // this window. Setting the field to null makes the next CreateEditComponent build a
            // new form.
            frmComponentInput.OnUpdateParent -= new ComponentInputForm.OnUpdateParentEventHandler(comp_UpdateParent);
            frmComponentInput.OnFormClosedNotification -= new ComponentInputForm.OnFormClosedNotificationEventHandler(frmComponentInput_FormClosedNotification);
            frmComponentInput.Dispose();
            frmComponentInput = null;

            //When the input form closes, select the first row to make the update current component
            if (dataGridView1.Rows.Count > 0)
            {
                dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells["categoryCol"];
                DataRowView dr = dataGridView1.SelectedRows[0].DataBoundItem as DataRowView;
                if (dr!=null)
                    CurrentComponentID = long.Parse(dr.Row["ObjectId"].ToString());
            }
        }

        /// <summary>
        /// Always rebinds to all records. Only when cid is 0 is the first row selected and
        /// CurrentComponentID taken from it through a Component built from that row. An empty table
        /// skips the selection, so CurrentComponentID keeps its previous value.
        /// </summary>
        private void BindControls(long cid)
        {
            Component co = null;


            
            dataGridView1.DataSource = MasterRepository.ComponentRepository.GetAllRecords();
            if (cid == 0)
            {
                
                // Counts through the binding's currency manager, so an empty result never reaches
                // Rows[0].
                if (dataGridView1.BindingContext[dataGridView1.DataSource].Count > 0)
                {
                    dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells["categoryCol"];
                    DataRowView dr = dataGridView1.SelectedRows[0].DataBoundItem as DataRowView;
                    co = new Component(dr.Row);
                    cid = CurrentComponentID = co.ObjectId;
                }
            }
        }

        /// <summary>
        /// Swaps the data source only; callers reset CurrentComponentID and rerun the pass
        /// themselves.
        /// </summary>
        private void BindControls(bool bShowAlarmed)
        {
            if (bShowAlarmed)
            {
                dataGridView1.DataSource = MasterRepository.ComponentRepository.GetAllAlarmed();
            }
            else
            {
                dataGridView1.DataSource = MasterRepository.ComponentRepository.GetAllRecords();
            }
        }

        /// <summary>
        /// Shared by toolbar buttons and the Tools calculator menu item, hence the cast to
        /// ToolStripItem. Each case matches a designer Name string, and an unmatched name does
        /// nothing.
        /// </summary>
        private void genericSystemButtonClick(object sender, EventArgs e)
        {
            ToolStripItem tsb = sender as ToolStripItem;
            switch (tsb.Name)
            {
                case "newToolStripButton":
                    NewDB();
                    break;
                case "openToolStripButton":
                    OpenDB(null);
                    break;
                case "configToolStripButton":
                    ConfigForm frmConfig = new ConfigForm();
                    frmConfig.ShowDialog();
                    frmConfig.Dispose();
                    // The config dialog may change the stored name-column setting, so it is
                    // applied again.
                    this.UpdateConfigSettings();
                    break;
                case "tsb_MAIN_Backup":
                    Utils.FileAccess.CreateBackup();
                    break;
                case "tsb_MAIN_Calcs":
                    // Pressing the same calculator button a second time collapses the panel; see
                    // ExpandCalcArea.
                    ExpandCalcArea(ControlOnDisplay.res);
                    break;
                case "tsb_MAIN_Cap":
                    ExpandCalcArea(ControlOnDisplay.cap);
                    break;
                 case "tsb_MAIN_NameColVisible":
                    // Flips the column and saves the new state, so UpdateConfigSettings restores
                    // it on the next start.
                    bool bShow = !dataGridView1.Columns["colName"].Visible;
                    dataGridView1.Columns["colName"].Visible = bShow;
                    RegisterAccess.SetRegistryValue("ShowNameColumn",bShow);
                    break;
                case "tsb_MAIN_ToggleAlarmed":
                    // The alarmed-only view is a toggle held only in memory. Each press rebinds
                    // the grid and reruns the worker. Edit and Remove then act on the row the grid
                    // highlights, or on none when no row is shown.
                    _toggledAlarmState = !_toggledAlarmState;
                    if (_toggledAlarmState)
                    {
                        BindControls(true);
                    }
                    else
                        BindControls(false);
                    CurrentComponentID = 0;
                    // CellClick ignores its arguments, so null is passed; CurrentComponentID stays
                    // 0 when no row is selected.
                    dataGridView1_CellClick(sender, null);
                    RunWorker();
                    break;
                case "tsmiCalculator":
                    // Starts the process named calc through the shell.
                    Process.Start(@"calc");
                    break;
                case "tsb_Sandbox":
                    SandboxForm sbf = new SandboxForm();
                    sbf.ShowDialog();
                    sbf.Dispose();
                    break;
            }
        }

        /// <summary>
        /// Add passes id 0, which the input form receives as a new component; Edit passes the
        /// current selection.
        /// </summary>
        private void generic_toolstripButtonClick(object sender, EventArgs e)
        {
            ToolStripButton tsb = sender as ToolStripButton;
            switch (tsb.Name)
            {
                case "tsb_COMP_Add":
                    CreateEditComponent(0);
                    break;
                case "tsb_COMP_Edit":
                    CreateEditComponent(CurrentComponentID);
                    break;
                case "tsb_COMP_Remove":
                    RemoveComponent();
                    break;
            }
        }

        private void UpdateConfigSettings()
        {
            dataGridView1.Columns["colName"].Visible = RegisterAccess.ShowNameColumn;
        }

        /// <summary>
        /// Shows one calculator above the grid or collapses the area. Example: Calcs with previous
        /// none expands and shows the resistor, and previous becomes res. Calcs again matches
        /// previous, so the area collapses and both values become none. Cap while the resistor
        /// shows differs from res, so it switches to the capacitor without collapsing.
        /// </summary>
        private void ExpandCalcArea(ControlOnDisplay ctrl)
        {
            _currentControl = ctrl;
            if (_currentControl==_previousControl || _currentControl==ControlOnDisplay.none)
            {
                // The collapsed panel sits 23 px down, just under the toolbar, with the same
                // height rule as the collapsed case in MainForm_SizeChanged.
                panel1.Bounds = new Rectangle(new Point(0, 23), new Size(panel1.Width, this.Height - (toolStrip1.Height + statusStrip1.Height + 37)));
                resistorControl1.Visible = false;
                capacitorControl1.Visible = false;
                _currentControl = ControlOnDisplay.none;
            }
            else
            {
                // The expanded panel starts at y = 80, leaving space for the calculator. Its
                // height comes from the client area rather than the whole form.
                panel1.Bounds = new Rectangle(new Point(0, 80), new Size(panel1.Width, this.ClientRectangle.Height - (toolStrip1.Height + statusStrip1.Height + 56)));

                if (_currentControl == ControlOnDisplay.cap)
                {
                    capacitorControl1.Visible = true;
                    resistorControl1.Visible = false;
                }
                else    //Default to the resistor
                {
                    resistorControl1.Visible = true;
                    capacitorControl1.Visible = false;
                }
            }
            // Remembered so the next call can tell a repeated request from a switch.
            _previousControl = _currentControl;
        }

        private void SetToolStripState(bool state)
        {
            foreach (ToolStripItem item in toolStrip1.Items)
            {
                if (item.Name!="tsddbHelp")
                item.Enabled = state;
            }
        }

        /// <summary>
        /// Keeps at most one input form. If it is already open, it is pointed at the new id and
        /// brought to the front. The form is modeless, so the grid stays usable while it reports
        /// back through its two events.
        /// </summary>
        private void CreateEditComponent(long id)
        {
            if (frmComponentInput == null)
            {
                frmComponentInput = new ComponentInputForm(id);
                frmComponentInput.OnUpdateParent += new ComponentInputForm.OnUpdateParentEventHandler(comp_UpdateParent);
                frmComponentInput.OnFormClosedNotification += new ComponentInputForm.OnFormClosedNotificationEventHandler(frmComponentInput_FormClosedNotification);
                frmComponentInput.CurrentComponentId = id;
                frmComponentInput.Show();
            }
            else
            {
                frmComponentInput.CurrentComponentId = id;
                frmComponentInput.Activate();
            }
        }

        /// <summary>
        /// Refuses while the input form is visible. Otherwise it deletes the selected component
        /// after confirmation: prices, attachments and notes that belong to it first, then the
        /// component itself. If no component matches CurrentComponentID, for example 0 after a
        /// toggle with no rows, the user is told to select one.
        /// </summary>
        private void RemoveComponent()
        {
            if (frmComponentInput!=null && frmComponentInput.Visible)
            {
                //If so, alert the user and return
                Helper.Alert(Resources.ResourceManager.GetString("CloseBeforeOperation", CultureInfo.CurrentUICulture));
            }
            else
            {
                Component co = MasterRepository.ComponentRepository.GetComponentById(CurrentComponentID);
                if (co != null)
                {
                    if (Helper.ValidateDelete("Component") == true)
                    {
                        MasterRepository.PriceRepository.DeleteAllRecordsByParentId(co.ObjectId);
                        MasterRepository.AttachmentRepository.DeleteAllRecordsByParentId(co.ObjectId);
                        MasterRepository.NoteRepository.DeleteAllRecordsByParentId(co.ObjectId);
                        MasterRepository.DeleteComponent(co.ObjectId);
                        // The grid then shows every component, so the toggle leaves the alarmed view.
                        _toggledAlarmState = false;
                        // Rebinding with 0 selects the first remaining row, so CurrentComponentID
                        // no longer points at the deleted id.
                        BindControls(0);
                        RunWorker();
                    }
                }
                else
                {
                    Helper.Alert(Helper.ResolveResource(Resources.ResourceManager.GetString("NoSelectionErrorMsg", CultureInfo.CurrentUICulture),
                        "value", "Select a component first."));
                }
            }
        }

        /// <summary>
        /// Dispatches by menu item Name. About is modal; the online help page is opened through the
        /// shell, and any failure is shown as an alert.
        /// </summary>
        private void genericHelp_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            switch (item.Name)
            {
                case "aboutToolStripMenuItem":
                    AboutForm aboutForm = new AboutForm();
                    aboutForm.ShowDialog();
                    aboutForm.Dispose();
                    break;
                case "onlineHelpToolStripMenuItem":
                    try
                    {
                        Process.Start("http://docs.example/HelpHostPage.aspx?id=100");
                    }
                    catch (Exception ex)
                    {
                        Helper.Alert(ex.Message);
                    }
                    break;
           }
        }

        #endregion


        #region GRIDVIEW BEHAVIOR
        /// <summary>
        /// Reads the single selected row; MultiSelect is off and selection is by full row. With no
        /// selection CurrentComponentID keeps its value, which callers that first set it to 0 rely
        /// on.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.SelectedRows.Count > 0)
            {
                DataRowView dr = dataGridView1.SelectedRows[0].DataBoundItem as DataRowView;
                CurrentComponentID = long.Parse(dr.Row["ObjectId"].ToString());

            }

        }

        /// <summary>
        /// Opens the double-clicked row in the input form. If that form is open with unsaved
        /// changes, the user is asked first, and only Yes loads the new row.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DialogResult dr = DialogResult.Yes;
            if (dataGridView1.SelectedRows.Count > 0)
            {
                if (frmComponentInput!=null && frmComponentInput.Visible && frmComponentInput.IsDirty)
                {
                    //Question whether to save this work?
                    dr = Helper.GetFeedback(Resources.ResourceManager.GetString("LoseWorkYesNo", CultureInfo.CurrentUICulture), false);
                }
                if (dr== DialogResult.Yes)
                {
                    DataRowView drv = dataGridView1.SelectedRows[0].DataBoundItem as DataRowView;
                    CurrentComponentID = long.Parse(drv.Row["ObjectId"].ToString());
                    this.CreateEditComponent(CurrentComponentID);
                }
            }
        }

        /// <summary>
        /// Acts only on the datasheet column. With several attachments the user picks one in a form
        /// opened at the mouse, and cancelling yields an empty name. With one attachment its
        /// AttachmentPath is used, and with none nothing opens. A non-empty name is opened through
        /// the shell; any exception becomes an alert.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataView result=null;        
            DataRowView drv = null;
            long pid = 0;
            string fullname = string.Empty;
            try
            {
                if (dataGridView1.Columns[e.ColumnIndex].Name == "datasheetCol")
                {
                    drv = dataGridView1.Rows[e.RowIndex].DataBoundItem as DataRowView;
                    if (drv!= null)
                    {
                        pid = long.Parse(drv.Row["ObjectId"].ToString());
                        result = MasterRepository.AttachmentRepository.GetAttachmentsByParentId(pid);
                        if (result.Count > 1)
                        {
                            //Offer to open multiple documents
                            AttachmentSelectForm asf = new AttachmentSelectForm();

                            asf.Location = Control.MousePosition;
                            asf.ComponentID = pid;
                            if (asf.ShowDialog() == DialogResult.OK)
                            {
                                fullname = asf.ResultFilename;
                            }
                            else
                                fullname = string.Empty;
                            asf.Dispose();
                        }
                        else if (result.Count == 1)
                        {
                            fullname = result[0].Row["AttachmentPath"].ToString();
                        }
                        if (fullname != string.Empty)
                            Process.Start(fullname); 
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.Alert(ex.Message);
            }
        }
  
        /// <summary>
        /// Header cells carry index -1 and are skipped. A datasheet cell shows the hand cursor only
        /// when its image is wider than 1 px. The pass stores Resources.Blank in cells without
        /// attachments, so this test relies on that image being no wider.
        /// </summary>
        private void dataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if ( (e.RowIndex < 0) || (e.ColumnIndex < 0))
                return;
            if (dataGridView1.Columns[e.ColumnIndex].Name == "datasheetCol")
            {
                Bitmap img = (Bitmap)dataGridView1[e.ColumnIndex, e.RowIndex].Value;
                if (img.Width > 1)
                {
                    Cursor = Cursors.Hand;
                }
                else
                {
                    Cursor = Cursors.Default;
                }
            }
            else
            {
                Cursor = Cursors.Default;
            }
        }


        #endregion

        #region PLUGIN
        private void PluginInit()
        {
            // Searches the Plugins folder under the startup folder.
            Plugins.FindPlugins(Application.StartupPath + @"\Plugins");

            ToolStripItem tsmi = null;
            foreach (AvailablePlugin ap in Plugins.AvailablePlugins)
            {
                tsmi = new ToolStripMenuItem();
                // The item is named after the plugin so tsmi_Click can look the plugin up by that
                // name.
                tsmi.Name = ap.Instance.Name;
                tsmi.Text = ap.Instance.MenuItemCaption;
                tsmi.Click += new EventHandler(tsmi_Click);
                tsb_MAIN_Tools.DropDown.Items.Add(tsmi);
            }
        }

        /// <summary>
        /// Hosts the plugin's control in a modal PluginForm sized from the plugin plus 40 px of
        /// height, with the plugin's border style and description as title.
        /// </summary>
        private void tsmi_Click(object sender, EventArgs e)
        {
            ToolStripItem tsmi = sender as ToolStripItem;
            PluginForm pluginForm = null;
            UserControl uc = null;

            AvailablePlugin ap = Plugins.AvailablePlugins.Find(tsmi.Name);
            if (ap != null)
            {
                pluginForm = new PluginForm();
                pluginForm.Size = ap.Instance.FormSize;
                pluginForm.Height = pluginForm.Height + 40;
                pluginForm.FormBorderStyle = ap.Instance.ControlBorderStyle;
                pluginForm.Text = ap.Instance.Description;


                uc = ap.Instance.MainInterface;
                uc.Location = new System.Drawing.Point(0, 0);
                pluginForm.Controls.Add(uc);
                pluginForm.ShowDialog();
                // The control is removed before Dispose, because disposing a form disposes its
                // child controls, and the plugin's instance would then be unusable the next time.
                pluginForm.Controls.Remove(uc);
                pluginForm.Dispose();
            }
        }


        #endregion

        #region BACKGROUND_WORKER
        /// <summary>
        /// RunWorkerAsync throws while the worker is busy, so a request then only marks the rerun
        /// that RunWorkerCompleted starts.
        /// </summary>
        private void RunWorker()
        {
            if (backgroundWorker1.IsBusy)
                _workQueued = true;
            else
                backgroundWorker1.RunWorkerAsync();
        }

        void UpdateUI(int itemCnt, int alarmCnt)
        {
            // Off the UI thread, BeginInvoke posts the update without blocking the caller, and
            // the posted call then takes the direct path below.
            if (InvokeRequired)
            {
                BeginInvoke(new UpdateUIDelegate((itmCnt, almCnt) =>
                {
                    UpdateUI(itmCnt, almCnt);
                }), new object[] { itemCnt, alarmCnt });

                return;
            }

            tsslItemCount.Text = "Item Count: " + itemCnt.ToString();
            tsslAlarmCount.Text = "Alarm Count: " + alarmCnt.ToString();
        }

        /// <summary>
        /// Raised on the worker thread, it immediately re-invokes itself on the UI thread and
        /// waits, so the whole pass runs on the UI thread. RunWorkerCompleted follows once that
        /// call returns.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            DataRowView dr=null;
            Component co = null;
            int itmCnt = 0;
            int almCnt = 0;

            // The grid belongs to the UI thread, so the worker runs the pass there.
            if (InvokeRequired)
            {
                Invoke(new System.ComponentModel.DoWorkEventHandler(backgroundWorker1_DoWork), sender, e);
                return;
            }

            // Requests are coalesced by RunWorker: while the worker is busy, a request only sets
            // _workQueued, so any number of requests during one pass lead to a single rerun,
            // which RunWorkerCompleted starts.
            if (_threadActive)
            {
                _workQueued = true;
                return;
            }

            _threadActive = true;

            // Rows.Count holds only bound rows because AllowUserToAddRows is off, so every
            // DataBoundItem here is a data row. Filtering limits the pass and the counts to the
            // rows shown.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                dr = dataGridView1.Rows[i].DataBoundItem as DataRowView;
                co = new Component(dr.Row);

                //Level 1 indicates an attachment is present
                if (co.AttachmentCount > 0)
                {
                    dataGridView1.Rows[i].Cells["datasheetCol"].Value = Resources.Lookup1;
                }
                else
                {
                    // Rows without attachments get the column's Blank image, which CellMouseEnter
                    // treats as having no datasheet. Mono leaves such a cell's Value null rather
                    // than falling back to the column's Image, so it is set here.
                    dataGridView1.Rows[i].Cells["datasheetCol"].Value = Resources.Blank;
                }

                //Level 2 indicates that a sublevel component needs to be reordered
                if (co.Count <= co.CountAlert)
                {
                    // A row alarms when Count is at or below CountAlert. Example: Count 3 with
                    // CountAlert 5 alarms, 5 with 5 alarms as well, and 6 with 5 does not.
                    dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.LightCoral;
                    dataGridView1.Rows[i].DefaultCellStyle.SelectionBackColor = Color.RosyBrown;
                    dataGridView1.Rows[i].DefaultCellStyle.SelectionForeColor = Color.Black;
                    almCnt = almCnt + 1;
                }

                // Counts every row passed over, so the item total equals the grid's row count.
                itmCnt = itmCnt + 1;
            }
            //Update Total Counts

            UpdateUI(itmCnt, almCnt);
        }

        /// <summary>
        /// Runs on the UI thread once the pass ends. Clearing _threadActive lets the queued rerun,
        /// or the next request, do a full pass.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            _threadActive = false;
            // The pass set the row colours; they show once the grid repaints.
            dataGridView1.Invalidate();
            if (_workQueued)
            {
                _workQueued = false;
                backgroundWorker1.RunWorkerAsync();
            }

        }
        #endregion


        private void dataGridFilterExtender1_AfterFiltersChanged(object sender, EventArgs e)
        {
            // Filtering rebuilds the visible rows as well, so icons, alarm colours and the status
            // counts are recomputed for the rows now shown. Edit and Remove then act on the row
            // the grid highlights, or on none when no row is shown.
            CurrentComponentID = 0;
            // CellClick ignores its arguments, so passing null is harmless.
            dataGridView1_CellClick(sender, null);
            RunWorker();

        }

        private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Sorting rebuilds the grid rows and drops the datasheet icons and alarm colours the
            // worker set, so the pass is run again. Edit and Remove follow the row it highlights.
            dataGridView1_CellClick(sender, null);
            RunWorker();
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            Process.Start(@"http://www.docs.example/HelpHostPage.aspx?id=100");
        }
    }
}
