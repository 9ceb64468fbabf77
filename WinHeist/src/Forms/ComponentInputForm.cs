/*
 * Edits one component record. The form loads a record by id, offers category, sub-category,
 * location and supplier from repository-bound drop-downs, and writes the record back through
 * ComponentRepository, adding a default price row when the record is new. Assigning
 * CurrentComponentId drives loading through PopulateControls. ResetForm, and a lookup that finds
 * no record, clear the form to a new entry with id 0. The shared _isInitializing flag makes change
 * handlers return early while code fills controls, so filling does not mark the form dirty or
 * rebuild the name. Attachments, notes and prices are edited in child dialogs that need a saved
 * id, and OnUpdateParent and OnFormClosedNotification tell the owner when data changed or the form
 * closed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using static WinHeist.DBAccess.MasterRepository;
using WinHeist.Model;
using WinHeist.CustomEventArgs;
using WinHeist.Controls;
using WinHeist.Utils;

namespace WinHeist.Forms
{
    /// <summary>
    /// Form for handling Component attributes related data
    /// </summary>

    public partial class ComponentInputForm : Form
    {
        /// <summary>
        /// Bit flags that select which drop-downs BindControls and UpdateControls touch. The value
        /// all is 1|2|4|8 = 15, so every flag test passes for it; for example supplier alone is 8,
        /// and 8 &amp; 1 is 0, so the category block is skipped.
        /// </summary>
        private enum BIND_ACTION
        {
            cat = 1,
            scat = 2,
            loc = 4,
            supplier = 8,
            all = 15,
        }
        
        /// <summary>
        /// Copied from RegisterAccess.AutoGenerateName by InitializeNameFormatList. When false,
        /// UpdateName leaves the name box alone.
        /// </summary>
        private bool _autoGenNames = true;
        /// <summary>
        /// Raw name format from settings. After cleanup its closing braces become '|' separators
        /// before it is split into _nameFormatList.
        /// </summary>
        private string _nameFormat = string.Empty;
        /// <summary>
        /// Lowercased field keys in format order. UpdateName walks this list and acts only on the
        /// entries "cat", "sub" and "pval".
        /// </summary>
        private List<string> _nameFormatList = new List<string>();
        /// <summary>
        /// True while code fills or rebinds controls. Change handlers, SetDirty and UpdateName
        /// return early while it is set, so programmatic changes neither mark the form dirty nor
        /// overwrite the name.
        /// </summary>
        private bool _isInitializing = true;
        /// <summary>
        /// Remembers whether CollapseGroupBox has already shrunk the form, so that repeated calls
        /// do not move the panel twice.
        /// </summary>
        private bool _isCollapsed = false;        
        
        /// <summary>
        /// Default Constructor
        /// </summary>
        public ComponentInputForm()
        {
           
            InitializeComponent();


            
            // Runs after InitializeComponent because it binds and enables controls that must
            // already exist.
            Initialize();
        }

        /// <summary>
        /// Custom Constructor used for loading the param Component Id from resute grid.
        /// </summary>
        /// <param name="compId">
        /// Integer denoting Component's Object Id.
        /// </param>
        public ComponentInputForm(long compId)
        {
            InitializeComponent();
            // Sets the field rather than the property, so PopulateControls does not run here.
            // BindControls in Initialize then hands this id to the supplier drop-down.
            _currentComponentId = compId;
            Initialize();
        }

        /// <summary>
        /// Raised for every close, whether it comes from the Done button, the split button or the
        /// window frame, so the owner can refresh its display.
        /// </summary>
        private void ComponentInputForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            //Notify wireframe to update display
            if (OnFormClosedNotification != null)
            {
                OnFormClosedNotification(this, new EventArgs());

            }

        }

        private void splitButton1_OnSplitButtonClick(object sender, EventArgs e)
        {
            // Clicking the main part of the split button saves and closes. A failed validation
            // keeps the form open with the input intact. The save options reached through the
            // drop-down arrow come from contextMenuStrip1.
            if (SaveComponent())
            {
                //Everything is ok..form be closed
                Close();
            }
        }
        

        #region helper functions

        /// <summary>
        /// initializes the form
        /// </summary>
        private void Initialize()
        {
            // Set before binding so the selection changes raised by BindControls return early in
            // their handlers. It is cleared only after the tooltip setting is applied.
            _isInitializing = true;
            InitializeNameFormatList();
            BindControls(BIND_ACTION.all);
            if (RegisterAccess.TooltipHelpActive)
            {
                toolTip1.Active = true;
            }
            else
            {

                toolTip1.Active = false;
            }

            _isInitializing = false;
            

        }

        /// <summary>
        /// Processes format name string and other autoname fields values
        /// say name ="{cat} {val}" , populates _nameFormatList with cat and val list items 
        /// which are used by @UpdateName()
        /// </summary>
        private void InitializeNameFormatList()
        {
            // The auto-name setting also decides whether the three inputs that feed the generated
            // name can be edited at all.
            _autoGenNames = RegisterAccess.AutoGenerateName;
            if (_autoGenNames)
            {
                categoryComboBox.Enabled = true;
                subCategoryComboBox.Enabled = true;
                tbCompValue.Enabled = true;
            }
            else
            {
                categoryComboBox.Enabled = false;
                subCategoryComboBox.Enabled = false;
                tbCompValue.Enabled = false;
            }
            // Cleared first so that calling this again rebuilds the list instead of appending
            // duplicate keys.
            _nameFormatList.Clear();
            _nameFormat = RegisterAccess.NameGenFormat;

            //Cleanup format string (drop opening braces, turn closing braces into separators)
            _nameFormat = Regex.Replace(_nameFormat, @"{", "");
            // Worked example: "{cat}{sub}{pval}" becomes "cat}sub}pval}" and then "cat|sub|pval|".
            // Splitting that gives "cat", "sub", "pval" and a trailing empty entry.
            _nameFormat = Regex.Replace(_nameFormat, @"}", "|");

            //Populate name format list;
            string[] words = _nameFormat.Split('|');
            foreach (string word in words)
            {
                // Drops the empty entries, such as the trailing one left after the final
                // separator.
                if (word!=null && word != string.Empty)
	            {
                    // Lowercased so the keys match the lowercase case labels in UpdateName.
                    _nameFormatList.Add(word.ToLower());
	            }
            }
           
        }


        /// <summary>
        /// Enum BIND_ACTION defines the action to be taken.
        /// </summary>
        /// <param name="action">
        /// Flags selecting which controls are bound.
        /// </param>
        private void BindControls(BIND_ACTION action)
        {
            //Bind CategoryComboBox
            if ((action & BIND_ACTION.cat) == BIND_ACTION.cat || action == BIND_ACTION.all)
            {
                // The DataSource is set to null before the fresh table is assigned, which detaches
                // the old table.
                categoryComboBox.DataSource = null;
                categoryComboBox.DataSource = CategoryRepository.GetAllRecords();
                categoryComboBox.DisplayMember="Title";
                if (categoryComboBox.Items.Count > 0)
                {
                    // Picks the first category so that the sub-category block below has a parent
                    // row to read.
                    categoryComboBox.SelectedIndex = 0;
                }
                
            }

            //Bind subCategoryComboBox
            if ((action & BIND_ACTION.scat) == BIND_ACTION.scat || action == BIND_ACTION.all)
            {
                // Reads the category chosen just above, so the category block must run before this
                // one when both flags are given.
                DataRowView drv = categoryComboBox.SelectedItem as DataRowView;
                if (drv != null)
                {
                    subCategoryComboBox.DataSource = null;
                    long pid = long.Parse(drv.Row["ObjectId"].ToString());
                    // DisplayMember goes first: setting DataSource to null cleared it, and binding
                    // selects the first row by its Title.
                    subCategoryComboBox.DisplayMember = "Title";
                    subCategoryComboBox.DataSource = SubCategoryRepository.GetSubCategoriesByParentId(pid);

                }
                
            }

            //Bind Supplier
            if ((action & BIND_ACTION.supplier) == BIND_ACTION.supplier || action == BIND_ACTION.all)
            {
                // The component id is given to the supplier drop-down before its list is rebound.
                customComboBox1.ComponentId = _currentComponentId;
                customComboBox1.DataSource = null;
                customComboBox1.DataSource = SupplierRepository.GetAllRecords();
                
            }

            //Bind Location
            if ((action & BIND_ACTION.loc) == BIND_ACTION.loc|| action == BIND_ACTION.all)
            {
                // For location, DisplayMember is set before the DataSource, the same order used
                // for sub-categories.
                locationComboBox.DataSource = null;
                locationComboBox.DisplayMember="Title";
                locationComboBox.DataSource = LocationRepository.GetAllRecords();
            }
           

            
        }

        /// <summary>
        /// Update Supplier related values when a component is populated with existing component data
        /// </summary>
        private void UpdateSupplier()
        {
            //update price of selected supplier
            Dictionary<string, string> partInfo;
            
            // Loads cost, part number, link and preferred badge for the selected supplier. It does
            // nothing when no supplier row is selected. Its result depends on _currentComponentId
            // and on the supplier row picked.
            DataRowView drv = customComboBox1.SelectedItem as DataRowView;
            bool partNumberOk = true;
            Price price=null;
            if (drv != null && drv.Row!=null)
            {
                DataView tbl = null;
                // Stored so that btnPriceEdit_Click can pass the same supplier to PriceInputForm.
                _currentSupplierId = long.Parse(drv.Row["ObjectId"].ToString());
                
                // Looks up the price row linking this component to this supplier. An empty view
                // sends the labels to their defaults below.
                tbl = PriceRepository.GetPriceByComponentAndSupplier(_currentComponentId, _currentSupplierId);
                if (tbl.Count > 0)
                {
                    //Retrieve Price information
                    price = new Price(tbl[0].Row);
                    // Formats the cost with two decimals in the current culture; for example 3.5
                    // is shown as "3.50".
                    lblPrice.Text = price.Cost.ToString("N2");

                    //process PartNumber
                    partInfo = Helper.ProcessPartNumber(price.PartNumber);
                    // An empty result from Helper.ProcessPartNumber counts as missing part number
                    // data. In that case the part number label gets its default but the cost just
                    // shown stays.
                    if (partInfo.Count > 0)
                    {
                        // A "PN" entry fills the part number label. A "LINK" entry enables the
                        // link button and stores the target in its Tag, and any other key disables
                        // the button and clears the Tag, so the button ends as the last entry
                        // visited leaves it.
                        foreach (KeyValuePair<string, string> item in partInfo)
                        {
                            if (item.Key == "PN")
                            {
                                lblPartNumber.Text = item.Value;
                            }
                            if (item.Key == "LINK")
                            {
                                //Enable Link button
                                btnPartNumberLink.Enabled = true;
                                btnPartNumberLink.Tag = item.Value;
                            }
                            else
                            {
                                //Disable Link button
                                btnPartNumberLink.Enabled = false;
                                btnPartNumberLink.Tag = null;
                            }
                        }
                    }
                    else
                    {
                        partNumberOk = false;
                    }
                    //Handle preffered badge
                    if (price.ParentId > 0)
                    {
                        // The indices refer to imageList2, loaded in InitializeComponent as
                        // Blank16, Check and Favorite. A price with a positive ParentId gets
                        // Favorite, and any other price gets Check.
                        lblPreferredStatus.ImageIndex = 2; //FAVORITE
                    }
                    else
                    {
                        lblPreferredStatus.ImageIndex = 1;  //CHECK CHECK
                    }
                }
                else 
                {
                    //data view count is not > 0 mark for initialization
                    partNumberOk = false;                
                }
                // With no price row, or no part number data, the part number label falls back to
                // its resource default; the cost does so only when there is no price row.
                if (!partNumberOk)
                {
                    //Initialize missing PartNumber information                
                    if (price == null)
                        lblPrice.Text = Properties.Resources.ResourceManager.GetString("PriceCostDefault", CultureInfo.CurrentUICulture);
                    lblPartNumber.Text = Properties.Resources.ResourceManager.GetString("PartNumberDefault", CultureInfo.CurrentCulture);
                    //Disable Link button
                    btnPartNumberLink.Enabled = false;

                    //Handle preffered badge
                    if(price ==null)
                    {
                        // The blank image is used only when no price row exists. A price with no
                        // part number data keeps the badge chosen above.
                        lblPreferredStatus.ImageIndex = 0; //CLEAR
                    }

                }

            }
        }

        /// <summary>
        /// Populates the values of an existing Component. 
        /// CurrentComponentId supplies the primary key value required to populate the data.
        /// It is filled in from the column of the grid the user has selected.
        /// If no component exists for it, the form displays empty values for a new record.
        /// This allows the wireframe to use a common form for both add and edit operations.
        /// </summary>
        private void PopulateControls()
        {
            // Suppresses the change handlers while controls are filled. PopulateControls clears
            // the flag itself at the end, so it can be reached from the property setter at any
            // time.
            _isInitializing = true;
            decimal tmpNum = 0;
            //Retrieve the Component record using the RecordRepository Class
            Component comp = ComponentRepository.GetComponentById(this.CurrentComponentId);
            if (comp != null)
            {                
                UpdateControls(BIND_ACTION.all, comp);

                // The count is parsed through its string form. If it parses, the value is assigned
                // directly, so a count outside the control's 0 to 1000 range would make the
                // assignment throw.
                if (decimal.TryParse(comp.Count.ToString(), out tmpNum))
                {
                    countNumericUpDown.Value = tmpNum;
                }
                else
                { //Defaults to 1 if some non numeric value was stored in object count.
                    countNumericUpDown.Value = 1;
                }

                // Both count values must fit the NumericUpDown range set in InitializeComponent;
                // its Maximum is 1000.
                countAlertNumericUpDown.Value = comp.CountAlert;
                nameTextBox.Text = comp.Title;
                descriptionTextBox.Text = comp.Description;
                tbCompValue.Text = comp.PrimaryValue;

                UpdateAttachment();
                UpdateNotes();

                // The supplier steps run after attachments and notes: select the component's
                // default supplier, rebind the supplier list, then UpdateSupplier reads whichever
                // row is selected.
                UpdateControls(BIND_ACTION.supplier, comp);
                BindControls(BIND_ACTION.supplier);
                // HandleEnableState(true) follows because a loaded record may edit prices and
                // suppliers.
                UpdateSupplier();
                HandleEnableState(true);
            }
            else
            {
                // A new record starts from empty values, also when an open form is retargeted
                // from another component.
                ResetForm();
                //Select the first supplier
                customComboBox1.SelectedIndex = 0;
            }
            // Hides the pricing area when pricing is turned off in settings. CollapseGroupBox
            // ignores a repeated state, so reloading does not shift the layout again.
            CollapseGroupBox(!RegisterAccess.UsePricing);
            // Puts the cursor in the value box. With auto-naming on, typing there rebuilds the
            // name.
            this.ActiveControl = tbCompValue;
            _isInitializing = false;
            SetDirty(false);

        }

        /// <summary>
        /// Turns the supplier drop-down and the price edit button on or off together. They are
        /// enabled after a load or a save and disabled by ResetForm, when no saved id exists.
        /// </summary>
        private void HandleEnableState(bool state)
        {
            customComboBox1.Enabled = state;
            btnPriceEdit.Enabled = state;
        }

        private void UpdateControls(BIND_ACTION action, Component comp)
        {
            // Shows a record's stored choices as drop-down captions and selections. It does
            // nothing for a null component.
            if (comp == null) { return; }

            Category cat = null;
            // The category found here is kept in cat. The sub-category block below runs only when
            // this block also ran in the same call and found the category.
            if ((action & BIND_ACTION.cat) == BIND_ACTION.cat || action == BIND_ACTION.all)
            {
                cat = CategoryRepository.GetCategoryById(comp.CategoryId);
                if (cat != null)
                {
                    categoryComboBox.ButtonText = cat.Title;
                }
            }

            // Rebinds the sub-category list to the record's category before showing the stored
            // sub-category's title.
            if ((action & BIND_ACTION.scat) == BIND_ACTION.scat || action == BIND_ACTION.all)
            {
                if (cat != null)
                {
                    //get Subcategory list
                    subCategoryComboBox.DataSource = SubCategoryRepository.GetSubCategoriesByParentId(cat.ObjectId);
                    SubCategory scat = SubCategoryRepository.GetSubCategoryById(comp.SubCategoryId);
                    if (scat != null)
                    {
                        subCategoryComboBox.ButtonText = scat.Title;
                    }
                    else if (subCategoryComboBox.Items.Count == 0)
                    {
                        // A category with no sub-categories leaves the caption empty.
                        subCategoryComboBox.ButtonText = string.Empty;
                    }
                }
            }

            // An unknown location id empties the caption rather than keeping the previous record's
            // title.
            if ((action & BIND_ACTION.loc) == BIND_ACTION.loc || action == BIND_ACTION.all)
            {
                Location loc = LocationRepository.GetLocationById(comp.LocationId);

                if (loc != null)
                {
                    locationComboBox.ButtonText = loc.Title;
                }
                else
                {
                    locationComboBox.ButtonText = String.Empty;
                }

            }
            //Bind Supplier
            if ((action & BIND_ACTION.supplier) == BIND_ACTION.supplier || action == BIND_ACTION.supplier)
            {
                // Selects the supplier of the component's default price row by matching its Title
                // text. Nothing changes when the component has no default price.
                DataView supplier = PriceRepository.GetDefaultPriceByComponent(_currentComponentId);
                if (supplier.Count > 0)
                {
                    customComboBox1.SelectedIndex = customComboBox1.FindStringExact(supplier[0].Row["Title"].ToString());
                }
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Shared by the Done and Reset buttons. Unsaved changes go through one confirmation first,
        /// and the button's Name then decides the action.
        /// </summary>
        private void genericFormActionButtonClick(object sender, EventArgs e)
        {
            Button currentSender = sender as Button;
            DialogResult userFeedback = DialogResult.Cancel;
            bool doNotProceed = false;
            if (IsDirty)
            {
                userFeedback = Helper.GetFeedback(Properties.Resources.ResourceManager.GetString("LoseWorkMsg", CultureInfo.CurrentUICulture), true);                
                // Cancel aborts the action. Yes saves before continuing (a refused save aborts
                // too, so the input stays for correction), and any other answer continues
                // without saving.
                if (userFeedback == DialogResult.Cancel)
                {
                    doNotProceed = true;
                }
                else if (userFeedback == DialogResult.Yes)
                {                    
                    doNotProceed = !SaveComponent();
                }
            }
            if (!doNotProceed)
            {
                // The switch depends on the designer Names "doneButton" and "resetButton".
                // Renaming either button in the designer would send it to the empty default
                // branch.
                switch (currentSender.Name)
                {
                    case "doneButton":
                        Close();
                        break;

                    case "resetButton":
                        ResetForm();
                        break;

                    default:
                        //Never come here
                        break;
                }
            }
           
        }

        
        /// <summary>
        /// Handles the two save entries of the split button's menu, told apart by their Name. Save
        /// and continue keeps the form open whatever the outcome.
        /// </summary>
        private void genericFormActionMenuItemClick(object sender, EventArgs e)
        {
            ToolStripMenuItem currentSender = sender as ToolStripMenuItem;

            switch (currentSender.Name)
            {
                case "tsmiSaveAndContinue":
                    SaveComponent();
                    break;
                                       
                case "tsmiSaveAndNew":
                    // Clears the form for a new entry only after a successful save, so rejected
                    // input stays on screen.
                    if (SaveComponent())
                    {
                        ResetForm();
                    }    
                    break;
                                
                default:
                    break;
            }
            
        }

        /// <summary>
        /// Dispatches the attachment and note buttons by their Name. Both targets refuse to open
        /// until the record has been saved.
        /// </summary>
        private void genericButtonClick(object sender, EventArgs e)
        {
            Button currentSender = sender as Button;
            switch (currentSender.Name)
            {
                case "attachmentButton":
                    SelectAttachment();
                    break;
                case "noteButton":
                    SelectNote();
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Component retrieval /insert /update

        /// <summary>
        /// Validates, then inserts or updates the record and notifies the owner. It returns false,
        /// with nothing written, when ValidateInput rejects the input; callers use that value to
        /// decide whether to close or reset the form.
        /// </summary>
        private bool SaveComponent()
        {
            bool ok = true;
            long categoryId = 0;
            long subCatId = 0;
            long locId = 0;
            string catTitle=string.Empty;
            string subCatTitle=string.Empty;
            string locTitle = string.Empty;
            long newId=0;

            // Moves focus to the name box before values are read, taking it away from the control
            // being edited.
            this.ActiveControl = nameTextBox;
            // Mono's NumericUpDown can miss a typed number (the first keystroke after it showed a
            // number set in code), so each count box takes the number it shows.
            foreach (NumericUpDown box in new[] { countNumericUpDown, countAlertNumericUpDown })
                typeof(UpDownBase).GetMethod("ValidateEditText", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(box, null);
            // The user's answer to the count question, and the name check, both feed into this
            // single result.
            ok =  ValidateInput();

            if (ok)
            {

                //get ids and values from comboboxes
                DataRowView drv = categoryComboBox.SelectedItem as DataRowView;
                // A drop-down with no selected row leaves its id at 0 and its title empty, and
                // those values are still written with the record.
                if (drv != null && drv.Row != null)
                {
                    categoryId = long.Parse(drv.Row["ObjectId"].ToString());
                    catTitle = drv.Row["Title"].ToString();
                }

                drv = subCategoryComboBox.SelectedItem as DataRowView;
                if (drv != null)
                {
                    
                    subCatId = long.Parse(drv.Row["ObjectId"].ToString());
                    subCatTitle = drv.Row["Title"].ToString();
                }

                drv = locationComboBox.SelectedItem as DataRowView;
                if (drv != null)
                {
                    locId = long.Parse(drv.Row["ObjectId"].ToString());
                    locTitle = drv.Row["Title"].ToString();
                }
                // The record is looked up again instead of relying on the cached id alone. An id
                // with no row, including 0, takes the insert path.
                Component comp = ComponentRepository.GetComponentById(CurrentComponentId);
                if (comp == null)
                {
                    // The default price row is added before CurrentComponentId is assigned through
                    // the property, whose setter calls PopulateControls and reloads the whole form
                    // (price area included) from the new database rows.
                    newId = ComponentRepository.AddComponent(0, nameTextBox.Text.Trim(), descriptionTextBox.Text, categoryId, catTitle, subCatId, subCatTitle, locId, locTitle, tbCompValue.Text, (int)countNumericUpDown.Value, (int)countAlertNumericUpDown.Value);

                    //Insert a default supplier
                    PriceRepository.AddPrice(1, "Default", newId, 1, string.Empty, string.Empty, 0, false);
                    CurrentComponentId = newId;
                }
                else
                {
                    // Updating keeps the stored ObjectId and ParentId. The casts to int are within
                    // range because both count boxes stop at 1000.
                    ComponentRepository.UpdateComponent(comp.ObjectId, comp.ParentId, nameTextBox.Text.Trim(), descriptionTextBox.Text, categoryId, subCatId, locId, tbCompValue.Text, (int)countNumericUpDown.Value, (int)countAlertNumericUpDown.Value);
                }
                //call OnUpdateParent event with current component id
                if (OnUpdateParent != null)
                {
                    // CurrentComponentId here is the new id after an insert, so the owner can
                    // refresh or select the saved row.
                    OnUpdateParent(this, new UpdateParentEventArgs(CurrentComponentId));
                }
                SetDirty(false);
                HandleEnableState(true);
            }

            // The dirty flag and the enabled state change only on success; after a failure the
            // form stays dirty.
            return ok;
        }
        
        /// <summary>
        /// Checks the counts and the name, showing a message for each problem. The name check runs
        /// even when the count question was answered Yes, so an empty name still fails.
        /// </summary>
        private bool ValidateInput()
        {
            bool ok = true;
            string testItem = nameTextBox.Text.Trim();
           
            #region Check for Count Alert Error
            // Worked example: count 5 with alert 5 asks the user. Only a Yes answer lets the count
            // check pass; count 6 with alert 5 passes without asking.
            if (countNumericUpDown.Value <= countAlertNumericUpDown.Value)
            {
                DialogResult goOn = Helper.GetFeedback(Properties.Resources.ResourceManager.GetString("AlertCountError", CultureInfo.CurrentUICulture), false);
                if (goOn == System.Windows.Forms.DialogResult.Yes)
                {
                    ok = true;
                }
                else
                {
                    ok = false;
                }
            }

            #endregion Check for Count Alert Error

            //Name
            if (testItem == string.Empty)
            {
                Helper.Alert(Helper.ResolveResource(Properties.Resources.ResourceManager.GetString("ValueMissingError", CultureInfo.CurrentUICulture),"value","Name"));
                ok = false;
            }            

            // The result is true only when the name is non-blank after trimming and the count
            // check passed or was confirmed.
            return ok;
        }

        /// <summary>
        /// Clears the form to a new entry. It is used by the Reset button, by save-and-new, and by
        /// PopulateControls when no record is found.
        /// </summary>
        private void ResetForm()
        {
            _isInitializing = true;
            // Writes the field, not the property, because the property setter would call
            // PopulateControls and reload the form.
            _currentComponentId = 0;
            countAlertNumericUpDown.Value = countAlertNumericUpDown.Minimum;
            countNumericUpDown.Value = 1;
            descriptionTextBox.Text = string.Empty;
            tbCompValue.Text = string.Empty;
            customComboBox1.Text = Properties.Resources.ResourceManager.GetString("SupplierNameDefault", CultureInfo.CurrentUICulture);
            lblPrice.Text = Properties.Resources.ResourceManager.GetString("PriceCostDefault", CultureInfo.CurrentUICulture);
            lblPartNumber.Text = string.Empty;
            lblPreferredStatus.ImageIndex = 0;
            // With id 0 there is nothing to price, so the supplier and price controls are turned
            // off until a save.
            HandleEnableState(false);
            nameTextBox.Text = string.Empty;
            
            // Rebinding the lists also selects the first category and binds its sub-categories.
            // This happens while _isInitializing is set, so the name is not rebuilt yet.
            BindControls(BIND_ACTION.all);
            _isInitializing = false;
            // Runs after the flag is cleared so that the dirty marker appears. PopulateControls
            // calls SetDirty(false) afterwards, so a form opened on a new record starts clean.
            SetDirty(true);  
        }

        /// <summary>
        /// Keeps IsDirty and the visibility of the dirty marker in step. It is ignored while
        /// controls are being filled.
        /// </summary>
        private void SetDirty(bool val)
        {
            if (_isInitializing) { return; }
            IsDirty = val;
            if (IsDirty)
            {
                lblDirty.Visible = true;
            }
            else
            {
                lblDirty.Visible = false;
            }
        }

        #endregion Component retrieval /insert /update

        #region Compnent Related Helper Forms
        /// <summary>
        /// Opens the fixed help page with the system's default handler for web addresses.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://help.example/HelpHostPage.aspx?id=100");
            
        }

        /// <summary>
        /// Attachments belong to a saved record, so id 0 shows the save-first message instead of
        /// opening the dialog.
        /// </summary>
        private void SelectAttachment()
        {
            if (_currentComponentId == 0)
            {
                Helper.Alert(Properties.Resources.ResourceManager.GetString("SaveBeforeActionMsg", CultureInfo.CurrentUICulture));
                return;
            }
            AttachmentForm frm = new AttachmentForm();
            frm.CurrentComponentID = _currentComponentId;
            // Subscribed only while the dialog is open, so the attachment count refreshes live on
            // each change.
            frm.OnAttachmentChangedEvent += new AttachmentForm.OnAttachmentChangedEventHandler(frm_OnAttachmentChangedEvent);
            frm.ShowDialog();
            // Unsubscribed before Dispose so the disposed dialog keeps no handler pointing back to
            // this form. The final UpdateAttachment covers changes made without the event.
            frm.OnAttachmentChangedEvent -= frm_OnAttachmentChangedEvent;
            frm.Dispose();
            UpdateAttachment();
        }
        
        void frm_OnAttachmentChangedEvent(object sender, EventArgs args)
        {
            UpdateAttachment();
        }

        /// <summary>
        /// Shows the attachment count for the current id; for example 3 gives "Attachments: (3)".
        /// The owner is notified only outside of loading.
        /// </summary>
        private void UpdateAttachment()
        {
            int count = AttachmentRepository.GetAttachmentCountByParentId(_currentComponentId);
            this.lblAttachments.Text = "Attachments: (" + count.ToString() + ")";
            // During PopulateControls only the label is refreshed, with no OnUpdateParent call for
            // a record that is merely being shown.
            if (_isInitializing) { return; }
            
            if (OnUpdateParent != null)
            {
                OnUpdateParent(this, new UpdateParentEventArgs(_currentComponentId));
            }
        }
        
        /// <summary>
        /// Same save-first rule as attachments. The note count is refreshed once after the dialog
        /// closes, since no change event is wired.
        /// </summary>
        private void SelectNote()
        {
            if (_currentComponentId == 0)
            {
                Helper.Alert(Properties.Resources.ResourceManager.GetString("SaveBeforeActionMsg", CultureInfo.CurrentUICulture));
                return;
            }
            NoteForm frm = new NoteForm();
            frm.ComponentId=_currentComponentId;
            
            frm.ShowDialog();
            UpdateNotes();
            frm.Dispose();
        }

        /// <summary>
        /// For example 2 notes give "Notes(2)". No owner notification is raised here.
        /// </summary>
        private void UpdateNotes()
        {
            int count = NoteRepository.GetNoteCountByParentId(_currentComponentId);
            this.lblNotes.Text= "Notes(" + count.ToString() + ")";
         
        }



        /// <summary>
        /// Opens the price editor for the current component and supplier, then reselects and
        /// reloads the supplier shown.
        /// </summary>
        private void btnPriceEdit_Click(object sender, EventArgs e)
        {
            if (_currentComponentId == 0)
            {
                Helper.Alert(Properties.Resources.ResourceManager.GetString("SaveBeforeActionMsg", CultureInfo.CurrentUICulture));
                return;
            }

            //Just check if customComboBox1 has the selecteditem. Do not use that data. Pass on the underlying id values
            DataRowView drv = customComboBox1.SelectedItem as DataRowView;
            // The selected row only proves that a supplier is chosen. The ids passed on are
            // _currentComponentId and the _currentSupplierId stored by UpdateSupplier.
            if (drv == null || drv.Row == null)
            {
                Helper.Alert(Properties.Resources.ResourceManager.GetString("SupplierError", CultureInfo.CurrentUICulture));                
                return;
            }                       
            // The dialog is modal, so SelectedItem is read after the user closes it and before
            // Dispose.
            PriceInputForm frm = new PriceInputForm(_currentComponentId, _currentSupplierId);                        
            frm.ShowDialog();
            drv = frm.SelectedItem as DataRowView;
            frm.Dispose();
            if (drv != null)
            {
                // Reselects, by its Title, the supplier that was chosen in the price editor, when
                // there is one.
                customComboBox1.SelectedIndex = customComboBox1.FindStringExact(drv.Row["Title"].ToString());
            }
            // Rebinds and refreshes even if nothing was chosen, so edits made in the dialog show
            // in the labels.
            BindControls(BIND_ACTION.supplier);
            UpdateSupplier();
        }
        #endregion

        #region ControlEvents
        /// <summary>
        /// When the user picks a category, this rebinds the sub-categories for it, chooses which
        /// sub-category caption to show, and rebuilds the name.
        /// </summary>
        private void categoryComboBox_OnSelectedIndexChangedEvent(object sender, OnSelectedIndexChangedEventArgs e)
        {
            if (_isInitializing) { return; }
            SubCategory scat = null;
            // The picked row comes from the event arguments, not from the control's SelectedItem.
            DataRowView drv = e.Item as DataRowView;
            if (drv != null)
            {
                long pid = long.Parse(drv.Row["ObjectId"].ToString());
                subCategoryComboBox.DataSource = SubCategoryRepository.GetSubCategoriesByParentId(pid);
                //When trying to bind the subcategory dropdown
                //Table would empty unless you initialize it to the first value. The default behavior is ok on form load.
                Component comp = ComponentRepository.GetComponentById(CurrentComponentId);
                if (comp != null)
                {
                    scat = SubCategoryRepository.GetSubCategoryById(comp.SubCategoryId);
                }
                // The stored sub-category is kept only if it belongs to the newly picked category,
                // which is checked through its ParentId.
                if (scat != null && scat.ParentId == pid)
                {
                    subCategoryComboBox.ButtonText = scat.Title;
                }
                else if (subCategoryComboBox.Items.Count > 0)
                {
                    // The first sub-category is selected when the stored sub-category is not one
                    // of the chosen category's, or for a new record.
                    subCategoryComboBox.SelectedIndex = 0;
                }
                else
                {
                    // A category with no sub-categories leaves the caption empty.
                    subCategoryComboBox.ButtonText = string.Empty;
                }
            }
            // Runs even when the event carried no row, so the name follows the captions as they
            // are now.
            UpdateName();
        }

       
        /// <summary>
        /// For a saved record, changing the supplier reloads its cost, part number and badge. For
        /// id 0 it does nothing.
        /// </summary>
        private void supplierComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {            
            if (_isInitializing) { return; }
            // A new record has no price rows yet, so there is nothing to show for a supplier.
            if (CurrentComponentId != 0)
            {
                if (customComboBox1.SelectedItem != null)
                {
                    DataRowView drv = customComboBox1.SelectedItem as DataRowView;
                    if (drv != null)
                    {
                        customComboBox1.SelectedIndex = customComboBox1.FindStringExact(drv.Row["Title"].ToString());
                    }
                    //Update Supplier information
                    UpdateSupplier();
                }
            }
            
        }
       

        /// <summary>
        /// A location does not feed the generated name, so it only marks the form dirty.
        /// </summary>
        private void locationComboBox_OnSelectedIndexChangedEvent(object sender, OnSelectedIndexChangedEventArgs e)
        {
            if (_isInitializing) { return; }
            SetDirty(true);
        }
              

        /// <summary>
        /// A sub-category change rebuilds the name, and that rebuild marks the form dirty.
        /// </summary>
        private void subCategoryComboBox_OnSelectedIndexChangedEvent(object sender, OnSelectedIndexChangedEventArgs e)
        {
            if (_isInitializing) { return; }
            UpdateName();
        }

        /// <summary>
        /// There is no guard here because UpdateName checks _isInitializing itself.
        /// </summary>
        private void tbCompValue_TextChanged(object sender, EventArgs e)
        {
            UpdateName();
        }


        /// <summary>
        /// Wired to the description box and both count boxes. User edits show the dirty marker.
        /// </summary>
        private void generic_ControlChanged(object sender, EventArgs e)
        {
            if (_isInitializing) { return; }
            SetDirty(true);
        }

        #endregion ControlEvents

        #region AutoName and formatting utilities
        /// <summary>
        /// Builds the name from _nameFormatList. Worked example: keys cat, sub and pval with
        /// captions "Resistor" and "SMD" and value "10k" give "Resistor SMD 10k". Unknown keys add
        /// nothing.
        /// </summary>
        private void UpdateName()
        {
            StringBuilder sb = new StringBuilder();
            
            // Does nothing while auto-naming is off or controls are being filled, so a loaded
            // record keeps its stored name.
            if (_autoGenNames && !_isInitializing)
            {
                foreach (string word in _nameFormatList)
                {
                    switch (word)
                    {
                        case "cat":                            
                            // Category and sub-category captions are each followed by a space; the
                            // value is appended without one.
                            sb.Append(categoryComboBox.ButtonText + " ");
                            break;

                        case "sub":
                            sb.Append(subCategoryComboBox.ButtonText + " ");
                            break;

                        case "pval":
                            sb.Append(tbCompValue.Text);
                            break;

                        default:
                            break;
                    }
                }

                // The name box is overwritten in full, which replaces any name the user typed.
                nameTextBox.Text = sb.ToString();
                SetDirty(true);
            }
        }

        /// <summary>
        /// Shrinks or restores the form by 90 pixels. Worked example: a panel at Y 300 moves to 210
        /// and the form loses 90 pixels of height, and expanding adds both back.
        /// </summary>
        private void CollapseGroupBox(bool state)
        {
            int collapseBy = 90;
            // Each call with the state already in place changes nothing, so the area collapses
            // once and expands once however often PopulateControls runs.
            if (state && !_isCollapsed)
            {
                // The buttons panel is moved up over the pricing area, and the price label is sent
                // behind it.
                panel1.Location = new Point(panel1.Location.X, panel1.Location.Y - collapseBy);
                this.Height -= collapseBy;
                lblPrice.SendToBack();
            }
            else if (!state && _isCollapsed)
            {
                panel1.Location = new Point(panel1.Location.X, panel1.Location.Y + collapseBy);
                this.Height += collapseBy;
                lblPrice.BringToFront();
            }
            _isCollapsed = state;

        }

        /// <summary>
        /// Opens the part number link that UpdateSupplier stored in the button's Tag. Any failure
        /// to start it shows the bad-address message instead of an exception.
        /// </summary>
        private void btnPartNumberLink_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks both the enabled state and the Tag, so a cleared link does nothing.
                if (btnPartNumberLink.Enabled && btnPartNumberLink.Tag != null)
                {

                    System.Diagnostics.Process.Start(btnPartNumberLink.Tag.ToString());
                }
            }
            catch
            {
                Helper.Alert(Properties.Resources.ResourceManager.GetString("BadURL", CultureInfo.CurrentUICulture));
            }

        }
        #endregion AutoName and formatting utilities

        /// <summary>
        /// Assigning reloads the whole form through PopulateControls, even when the value is
        /// unchanged. An id with no record resets the form and sets the id back to 0.
        /// </summary>
        public long CurrentComponentId
        {
            get { return _currentComponentId; }
            set
            {
                _currentComponentId = value;
                PopulateControls();
            }
        }
        /// <summary>
        /// 0 means no saved record. The attachment, note and price actions all refuse to run on it.
        /// </summary>
        long _currentComponentId=0;
        /// <summary>
        /// Set by UpdateSupplier from the selected supplier row and passed to PriceInputForm.
        /// </summary>
        long _currentSupplierId = 0;


        /// <summary>
        /// True when there are unsaved changes. It is set through SetDirty and read before the Done
        /// and Reset actions to decide whether to ask first.
        /// </summary>
        public bool IsDirty
        {
            set;
            get;
        }

        #region Events Handling 
        /// <summary>
        /// OnUpdateParentEventHandler delegate for delegating db update
        /// from value changes in the input form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void OnUpdateParentEventHandler(object sender, UpdateParentEventArgs e);
        /// <summary>
        /// Event Keyword which is used by event subscribers.
        /// </summary>
        [System.ComponentModel.Description("Updates the parent as needed supplying Current Component ID"), System.ComponentModel.Category("WinHeist")]
        public event OnUpdateParentEventHandler OnUpdateParent;

        /// <summary>
        /// OnFormClosedNotificationEventHandler is required to notify the parent form about the form being closed.
        /// This then allows the parent form to re-initialize any parent form control resources as needed.
        /// </summary>
       

        public delegate void OnFormClosedNotificationEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Event Keyword which is used by event subscribers.
        /// </summary>
        [System.ComponentModel.Description("Triggered when form is closed.  Necessary to notify parent when the form is closing so can do cleanup"), System.ComponentModel.Category("WinHeist")]
        public event OnFormClosedNotificationEventHandler OnFormClosedNotification;


        #endregion

    }
}
