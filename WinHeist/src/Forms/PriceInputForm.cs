/*
 * Shows and edits one component's price from each supplier through a PriceDialogControl, reading
 * and writing through MasterRepository. OnLoad fills the control's supplier list, loads the price
 * for the ComponentId and SupplierId given to the constructor, and sets the title. Picking another
 * supplier in the control reloads that supplier's price through UpdateControl. The control's
 * accept, clear and remove buttons lead to Save, the control's Clear and DeleteItem, and every
 * click then rebinds the supplier list. The control's IsInitializing flag is held true until
 * OnLoad has filled it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using WinHeist.Model;
using WinHeist.DBAccess;
using WinHeist.CustomEventArgs;

namespace WinHeist.Forms
{
    public partial class PriceInputForm : Form
    {
        /// <summary>
        /// _isDirty is set only by SetDirty, which generic_Change calls once OnLoad has cleared
        /// _initializing.
        /// </summary>
        private bool _isDirty;
        private object _selectedItem;
        private bool _initializing = true;
        /// <summary>
        /// These fields mirror the control's last reported selection; they stay -1 and null until
        /// the first selection event.
        /// </summary>
        private int _selectedIndex = -1;

        /// <summary>Gets or sets the component id.</summary>
        /// <value>The component id.</value>
        public long ComponentId { get; set; }
        /// <summary>Gets or sets the supplier id.</summary>
        /// <value>The supplier id.</value>
        public long SupplierId { get; set; }

        /// <summary>Gets the index of the selected.</summary>
        /// <value>The index of the selected.</value>
        public int SelectedIndex { get { return _selectedIndex; } }
        /// <summary>Gets the selected item.</summary>
        /// <value>The selected item.</value>
        public object SelectedItem { get { return _selectedItem; } }
        
        /// <summary>Initializes a new instance of the <see cref="PriceInputForm"/> class.</summary>
        public PriceInputForm()
        {
            InitializeComponent();
        }

        /// <summary>Initializes a new instance of the <see cref="PriceInputForm"/> class.</summary>
        /// <param name="compId">The comp id.</param>
        /// <param name="supid">The supid.</param>
        public PriceInputForm(long compId, long supid)
        {
            // The ids are stored before InitializeComponent. The control's flags must come after
            // it, because the control does not exist until then and the designer sets
            // IsInitializing to false.
            ComponentId = compId;
            SupplierId = supid;
            InitializeComponent();
            
            priceDialogControl1.IsInitializing = true;
            priceDialogControl1.ComponentId = compId;
        }

        /// <summary>Raises the <see cref="E:Load"/> event.</summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Set again here so the flag is true during loading whichever constructor built the
            // form; the parameterless one never sets it.
            priceDialogControl1.IsInitializing = true;
            priceDialogControl1.DataSource = MasterRepository.SupplierRepository.GetAllRecords();

            // When no price exists for this pair, the price fields are left untouched. When
            // several rows match, only the first is shown. Index 0 is used only if UpdateControl
            // cannot find that price by id.
            DataView dv = MasterRepository.PriceRepository.GetPriceByComponentAndSupplier(this.ComponentId, this.SupplierId);

            if (dv.Count > 0)
            {
                UpdateControl(dv[0], 0);
            }

            Model.Component comp = MasterRepository.ComponentRepository.GetComponentById(this.ComponentId);
            if (comp != null)
            {
                priceDialogControl1.Title = comp.Title;
            }
            else
            {
                priceDialogControl1.Title = "Unknow Component";
            }

            // Balloon help shows only when TooltipHelpActive is set.
            if (Utils.RegisterAccess.TooltipHelpActive)
            {
                toolTip1.Active = true;
            }
            else
            {
                toolTip1.Active = false;
            }

            this._initializing = false;
            priceDialogControl1.IsInitializing = false;
        }

        /// <summary>
        /// Closes without saving; only the control's accept button writes.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void generic_Change(object sender, EventArgs e)
        {
            if (this._initializing) return;

            this.SetDirty(true);
        }

        private void priceDialogControl1_OnSelectedIndexChangedEvent(object sender, OnSelectedIndexChangedEventArgs e)
        {
            // e.Item is taken as the supplier's DataRowView, whose ObjectId column is the supplier
            // id. Null is passed when this component has no price from that supplier, so the
            // fields are cleared.
            DataRowView dv = e.Item as DataRowView;
            this._selectedItem = e.Item;
            this._selectedIndex = e.Index;

            DataView price = MasterRepository.PriceRepository.GetPriceByComponentAndSupplier(this.ComponentId, 
                long.Parse(dv.Row["ObjectId"].ToString()));

            if (price.Count > 0)
            {
                UpdateControl(price[0], e.Index);
            }
            else
            {
                UpdateControl(null, e.Index);
            }
        }

        /// <summary>
        /// The row's ObjectId is a price id, and the Price fetched by it supplies cost, title, part
        /// number and link; a ParentId above 0 shows as a checked box. With no row, or no Price for
        /// that id, the fields are cleared and the control's selection moves to index, while
        /// SelectedText is left as it was.
        /// </summary>
        private void UpdateControl(DataRowView drv, int index)
        {
            string partnumber = string.Empty;
            Dictionary<string, string> partInfo;
            bool canUpdate = true;
            Price p = null;

            if (drv != null)
            {
                p = MasterRepository.PriceRepository.GetPriceById(long.Parse(drv["ObjectId"].ToString()));

                if (p != null)
                {
                    priceDialogControl1.Cost = p.Cost;
                    priceDialogControl1.CheckBoxState = p.ParentId > 0;
                    priceDialogControl1.SelectedText = p.Title;

                    // onto the part number 
                    partInfo = Utils.Helper.ProcessPartNumber(p.PartNumber);
                    priceDialogControl1.PartNumber = string.Empty;
                    priceDialogControl1.PartURL = string.Empty;

                    // The stored part number holds a "PN" and a "LINK" entry. Other keys are
                    // ignored, and an absent key leaves that field empty.
                    if (partInfo.Count > 0)
                    {
                        foreach (KeyValuePair<string, string> kv in partInfo)
                        {
                            if (kv.Key == "PN")
                            {
                                priceDialogControl1.PartNumber = kv.Value;
                            }

                            if (kv.Key == "LINK")
                            {
                                priceDialogControl1.PartURL = kv.Value;
                            }
                        }
                    }
                }
                else
                {
                    canUpdate = false;
                }
            }
            else
            {
                canUpdate = false;
            }

            if (!canUpdate)
            {
                priceDialogControl1.PartNumber = string.Empty;
                priceDialogControl1.PartURL = string.Empty;
                priceDialogControl1.Cost = 0;
                priceDialogControl1.CheckBoxState = false;
                priceDialogControl1.SelectedIndex = index;
            } 
        }

        private void priceDialogControl1_OnClickEvent(object sender, OnClickEventArgs e)
        {
            // Only a saved or deleted price reaches the success message.
            bool sucess = false;

            switch (e.WhichButton) 
            {
                case ButtonWho.accept :
                    sucess = Save();

                    break;

                case ButtonWho.clear :
                    priceDialogControl1.Clear();

                    break;

                case ButtonWho.remove :
                    sucess = DeleteItem();

                    break;
            }

            if (sucess)
            {
                Utils.Helper.Alert(Properties.Resources.ResourceManager.GetString("SuccessMsg", System.Globalization.CultureInfo.CurrentUICulture));
            }

            // force a reading of the supplier dictionary
            priceDialogControl1.DataSource = null;
            // Rebinding runs after every button, including a rejected save or a clear.
            priceDialogControl1.DataSource = MasterRepository.SupplierRepository.GetAllRecords();

        }

        /// <summary>
        /// Deletes the price of the supplier selected in the control. Returns true only after the
        /// user confirms and the row is deleted. No selection, no price, a false CanDelete (which
        /// shows an alert) or a declined prompt all return false.
        /// </summary>
        private bool DeleteItem()
        {
            DataRowView dv = priceDialogControl1.SelectedItem as DataRowView;

            // get the supplier to delete from price table 
            if (dv != null && dv.Row != null)
            {
                long supid = long.Parse(dv.Row["ObjectId"].ToString());
                
                DataView dvPrice = MasterRepository.PriceRepository.GetPriceByComponentAndSupplier(this.ComponentId, supid); 
                if (dvPrice.Count > 0)
                {
                    // CanDelete is read as text and parsed, so the column must hold text that
                    // bool.Parse accepts, such as True or False.
                    bool deleteable = bool.Parse(dvPrice[0].Row["CanDelete"].ToString());
                    long priceId = long.Parse(dvPrice[0].Row["ObjectId"].ToString());
                    
                    if (deleteable)
                    {
                        // ask the question if the user is sure
                        if (Utils.Helper.ValidateDelete("Price delete validation"))
                        {
                            DBAccess.MasterRepository.PriceRepository.DeleteRecordById(priceId);

                            // When no default price is found after the delete,
                            // SetDefaultAsPreferredSupplier is called for the component.
                            dvPrice = DBAccess.MasterRepository.PriceRepository.GetDefaultPriceByComponent(this.ComponentId);
                            if (dvPrice.Count == 0)
                            {
                                DBAccess.MasterRepository.PriceRepository.SetDefaultAsPreferredSupplier(this.ComponentId);
                            }
                            priceDialogControl1.Clear();
                            return true;
                        }
                    }
                    else
                    {
                      Utils.Helper.Alert(Properties.Resources.ResourceManager.GetString("CannotDelete", System.Globalization.CultureInfo.CurrentUICulture));
                    }
                }
            }
            return false;
        }

        private void SetDirty(bool state)
        {
            this._isDirty = state;
        }

        /// <summary>
        /// Adds a price row when none exists for this component and supplier and updates the row
        /// otherwise. preferred is 1 for a checked box and 0 otherwise, and it is compared against
        /// the stored ParentId. Nothing is written and false is returned when the control is
        /// invalid, no supplier is selected, or the user unchecks a price whose stored ParentId is
        /// above 0.
        /// </summary>
        private bool Save()
        {
            long preferred = priceDialogControl1.CheckBoxState ? 1 : 0;
            long supid = 0;
            long storedPreferred = 0;
            bool sucess = true;

            if (!ValidateForm())
            {
                Utils.Helper.Alert(Properties.Resources.ResourceManager.GetString("ValidationErrorMsg", System.Globalization.CultureInfo.CurrentUICulture));
                return false;
            }

            if (priceDialogControl1.SelectedItem == null)
            {
                Utils.Helper.Alert(Properties.Resources.ResourceManager.GetString("SaveErrorMsg", System.Globalization.CultureInfo.CurrentUICulture));
                return false;
            }

            // Called only when the box is checked. In that case the update branch below is always
            // taken, so this reset is always followed by a write.
            if (priceDialogControl1.CheckBoxState)
            {
                DBAccess.MasterRepository.PriceRepository.ResetPreferredValues(this.ComponentId);
            }

            // SelectedItem is known to be non-null here; its ObjectId column is the supplier id.
            DataRowView selected = priceDialogControl1.SelectedItem as DataRowView;
            supid = long.Parse(selected.Row["ObjectId"].ToString());

            // find the price 
            DataView dv = MasterRepository.PriceRepository.GetPriceByComponentAndSupplier(this.ComponentId, supid);
            if (dv.Count == 0)
            {
                DBAccess.MasterRepository.PriceRepository.AddPrice(preferred, priceDialogControl1.SelectedText,
                    ComponentId, supid, priceDialogControl1.PartNumber, priceDialogControl1.PartURL, 
                    priceDialogControl1.Cost, true);
            }
            else
            {
                long priceId = long.Parse(dv[0].Row["ObjectId"].ToString());
                storedPreferred = long.Parse(dv[0].Row["ParentId"].ToString());

                // Example: a stored ParentId of 1 with the box now unchecked shows the warning,
                // writes nothing and returns false. With the box checked, preferred is 1 and
                // UpdatePrice runs.
                if (!priceDialogControl1.CheckBoxState && storedPreferred > 0)
                {
                    
                    // print out a warning message to the user indicating that they can't uncheck the preferred value
                    Utils.Helper.Alert(Properties.Resources.ResourceManager.GetString("UpplierPreferredWarning", System.Globalization.CultureInfo.CurrentUICulture));
                    preferred = storedPreferred;
                    sucess = false;
                }
                else
                {
                    DBAccess.MasterRepository.PriceRepository.UpdatePrice(priceId, preferred, ComponentId, supid,
                        priceDialogControl1.SelectedText, priceDialogControl1.PartNumber, priceDialogControl1.PartURL,
                        priceDialogControl1.Cost);
                }
            }

            return sucess;
        }

        /// <summary>
        /// Validity is whatever the control's IsValid reports; the form adds no checks of its own.
        /// </summary>
        private bool ValidateForm()
        {
            return priceDialogControl1.IsValid;
        }
    }
}
