using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WinHeist.Forms
{
	partial class OrderForm
	{
		public OrderForm ( )
		{
			this.InitializeComponent ( );

			this.popup =
			  new PopupControl.Popup ( this.notePopup = new Controls.NoteControl ( ) );
			this.notePopup.Context = NoteContext;

			this.dataGridView1.AutoGenerateColumns = false;

			this.BindControls ( BIND_ACTION.all );

			if ( this.dataGridView1.Rows.Count > 0 )
			{
				this.dataGridView1.Rows[ 0 ].Selected = true;
				var ord = ( Model.Order ) this.dataGridView1.SelectedRows[ 0 ].DataBoundItem;
				if ( ord != null )
					this.SetControlValues ( ord );
			}

		}

		private enum BIND_ACTION { all, status, supplier, grid }

		#region EVENT HANDLER


		private void OrderForm_FormClosed ( object sender, FormClosedEventArgs e )
		{
			if ( this.notePopup != null )
			{
				this.notePopup.Dispose ( );
			}
		}

		#region BINDING

		private void BindControls ( BIND_ACTION action )
		{
			#region status
			if ( action == BIND_ACTION.status || action == BIND_ACTION.all )
			{
				this.orderStatusComboBox.DataSource =
				  DBAccess.MasterRepository.OrderStatusRepository.GetAllOrderStatus ( );
				this.orderStatusComboBox.DisplayMember = "title";

				( ( CurrencyManager ) this.orderStatusComboBox.BindingContext[ this.orderStatusComboBox.DataSource ] )
				  .Refresh ( );
			}
			#endregion

			#region supplier
			if ( action == BIND_ACTION.supplier || action == BIND_ACTION.all )
			{
				this.supplierComboBox.DataSource =
				  DBAccess.MasterRepository.SupplierRepository.GetAllRecords ( );
				this.supplierComboBox.DisplayMember = "title";

				( ( CurrencyManager ) this.supplierComboBox.BindingContext[ this.supplierComboBox.DataSource ] )
				  .Refresh ( );
			}
			#endregion

			#region orders
			if ( action == BIND_ACTION.grid || action == BIND_ACTION.all )
			{
				if ( this.showComitCheckBox.Checked )
				{
					this.dataGridView1.DataSource = DBAccess.MasterRepository.OrderRepository.GetAllOrders ( );
				}
				else
				{
					this.dataGridView1.DataSource =
						DBAccess.MasterRepository.OrderRepository.GetAllNoncomittedOrders ( );
				}
				
				( ( CurrencyManager ) this.dataGridView1.BindingContext[ this.dataGridView1.DataSource ] )
				  .Refresh ( );
			}
			#endregion
		}
		#endregion

		private void generic_TSB_ORD_Click ( object sender, EventArgs e )
		{
			var clickedTool = sender as ToolStripButton;

			switch ( clickedTool.Name )
			{
				case "tsb_ORD_Add":
					this.SaveOrder ( ); break;
				case "tsb_ORD_Edit":
					this.EditItem ( ); break;
				case "tsb_ORD_Remove":
					if ( this.dataGridView1.SelectedRows.Count > 0 )
					{
						Model.Order ord = ( ( Model.Order ) this.dataGridView1.SelectedRows[ 0 ].DataBoundItem );
						if ( ord != null )
						{
							if ( Utils.Helper.ValidateDelete ( ord.Title ) )
							{
								DBAccess.MasterRepository.OrderRepository.DeleteOrderById ( ord.ObjectId );

								//update total
								this.UpdateOrderTotal ( ord );
							}
						}
					}
					break;
			}

			this.BindControls ( BIND_ACTION.grid );
		}
		#endregion


		#region BUSINESS LOGIC

		private void SaveOrder ( )
		{
			var total = new decimal(0);

			if ( this.ValidateInput ( ) )
			{
				var ord = DBAccess.MasterRepository.OrderRepository.GetOrderByName ( this.nameTextBox.Text );

				if ( ord == null )
				{
					//store new order
					ord = new Model.Order ( Guid.Empty,
						this.nameTextBox.Text, this.orderStatusComboBox.Text,
						this.orderedDateTimePicker.Value, this.rcvdDateTimePicker.Value,
						this.supplierComboBox.Text);

					DBAccess.MasterRepository.OrderRepository.StoreRecord ( ord );

					this.BindControls ( BIND_ACTION.grid );

				}
				else
				{
					//update existing record if there are no commited items
					if(!ord.Commited)
					{
						//update
						DBAccess.MasterRepository.OrderRepository.UpdateOrder ( ord.ObjectId,
							this.nameTextBox.Text, this.orderStatusComboBox.Text,
							this.orderedDateTimePicker.Value, this.rcvdDateTimePicker.Value,
							this.supplierComboBox.Text, total, false );

						this.UpdateOrderTotal ( ord );

						this.BindControls ( BIND_ACTION.grid );
					}
					else
					{
						MessageBox.Show( Properties.Resources.CommittedMsg, 
							Properties.Resources.ErrorMsg,
							MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

				}
			}

		}
		
		private void UpdateOrderTotal(Model.Order order)
		{
			Model.Price p = null;
			var total = new decimal(0);

			var items = DBAccess.MasterRepository.OrderItemRepository.GetOrderItemsByParentId( order.ObjectId );

			foreach ( var item in items )
			{
				//prefer supplier price first
				p = DBAccess.MasterRepository.PriceRepository.
					GetPriceByComponentAndSupplier ( item.Component, order.Supplier );

				if ( p == null )
				{
					//pick a price
					p = DBAccess.MasterRepository.PriceRepository.GetDefaultPriceByComponent(item.Component);
				}

				if ( p != null )
				{
					total = total + ( p.Cost * item.Count );

					DBAccess.MasterRepository.OrderItemRepository.
						UpdateOrderItemCost(item.ObjectId, p.Cost);
				}
				else
				{
					MessageBox.Show ( Properties.Resources.NoPriceConfigured,
					  Properties.Resources.InformationMsg, MessageBoxButtons.OK,
					  MessageBoxIcon.Information );
					return;
				}

			}
			
			//update order total
			DBAccess.MasterRepository.OrderRepository.UpdateOrderTotal(order.ObjectId, total);

			this.BindControls ( BIND_ACTION.grid );
		}

		private bool ValidateInput ( )
		{
			bool valid = true;

			if ( this.nameTextBox.Text == string.Empty )
			{

				MessageBox.Show(Utils.Helper.ResolveResource(Properties.Resources.ValueMissingError,"value","Name"), Properties.Resources.ErrorMsg,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
				valid = false;
			}

			return valid;
		}
		#endregion

		private void commitButton_Click ( object sender, EventArgs e )
		{
			List<Model.OrderItem> items = null;
			Model.Component component = null;
			 
			
			if ( this.dataGridView1.SelectedRows.Count > 0 )
			{
				var result = MessageBox.Show ( Properties.Resources.CommitWarning, 
					Properties.Resources.InputRequestMsg,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question );

				if ( result == System.Windows.Forms.DialogResult.Yes )
				{
					//commit order quantities to stock
					var ord = ( Model.Order ) this.dataGridView1.SelectedRows[ 0 ].DataBoundItem;

					// A committed order is in stock already.
					if ( ord != null && !ord.Commited )
					{
						items = DBAccess.MasterRepository.OrderItemRepository.
							GetOrderItemsByParentId ( ord.ObjectId );

						if ( items.Count > 0 )
						{
							foreach ( Model.OrderItem item in items )
							{

								component = DBAccess.MasterRepository.ComponentRepository.
									GetComponentByName ( item.Component );

								if ( component != null )
								{
									component.Count = component.Count + item.Count;
									item.OrderItemStatus = "Received";

									DBAccess.MasterRepository.ComponentRepository.UpdateComponent ( component );
								}

								DBAccess.MasterRepository.OrderItemRepository.StoreRecord ( item );

							}

							//Update Order to committed
							DBAccess.MasterRepository.OrderRepository.UpdateOrderCommitStatus(ord.ObjectId, true);
						}
						else
						{
							MessageBox.Show ( Properties.Resources.NoOrderItemMsg, Properties.Resources.ErrorMsg,
						  MessageBoxButtons.OK, MessageBoxIcon.Information );
						}
					}

					this.BindControls ( BIND_ACTION.grid );
					
				}
			}
			else
			{
				MessageBox.Show ( Properties.Resources.NoOrderError, Properties.Resources.ErrorMsg,
					MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		private void doneButton_Click ( object sender, EventArgs e )
		{
			this.Close ( );
		}

		private void clearButton_Click ( object sender, EventArgs e )
		{
			this.nameTextBox.Text = string.Empty;
			this.orderStatusComboBox.SelectedIndex = 0;	//default
			this.supplierComboBox.SelectedIndex = 0;
			this.orderedDateTimePicker.Value = DateTime.Now;
			this.rcvdDateTimePicker.Value = DateTime.Now;
		}

		private void noteButton_Click ( object sender, EventArgs e )
		{
			popup.Show ( sender as Button );
		}

		private void SetControlValues ( Model.Order order )
		{
			this.CurrentOrderID = order.ObjectId;

			this.notePopup.SelectedParentID = CurrentOrderID;

            List<Model.Note> notes = DBAccess.MasterRepository.NoteRepository.GetNotesByParentIdAndContext(CurrentOrderID, NoteContext);
            if (notes.Count == 0)
            {
                this.noteButton.Image = this.imageList1.Images[0];
            }
            else
            {
                this.noteButton.Image = this.imageList1.Images[1];
            }

			this.nameTextBox.Text = order.Title;
			this.orderStatusComboBox.Text = order.OrderStatus;
			this.orderedDateTimePicker.Value = order.OrderDate;
			this.rcvdDateTimePicker.Value = order.ReceivedDate;
			this.supplierComboBox.Text = order.Supplier;

			if ( order.Commited )
				this.commitButton.Enabled = false;
			else
				this.commitButton.Enabled = true;

			
		}

		private void dataGridView1_CellClick ( object sender, DataGridViewCellEventArgs e )
		{
			if ( this.dataGridView1.SelectedRows.Count == 0 ) return;
			var order = ( Model.Order ) this.dataGridView1.SelectedRows[ 0 ].DataBoundItem;

			if ( order != null )
			{
				this.SetControlValues ( order );
			}
		}

		private void dataGridView1_CellDoubleClick ( object sender, DataGridViewCellEventArgs e )
		{
			this.EditItem();
		}

		private void EditItem()
		{
			if ( this.dataGridView1.SelectedRows.Count > 0 )
			{
				Model.Order ord =
				  ( Model.Order ) this.dataGridView1.SelectedRows[ 0 ].DataBoundItem;
				if ( ord != null )
				{
					OrderItemForm f = new OrderItemForm ( ord.ObjectId );
					f.ShowDialog ( );
					f.Dispose ( );

					this.BindControls ( BIND_ACTION.grid );
					this.SetControlValues ( ord );

					//update order total
					this.UpdateOrderTotal ( ord );
				}

			}
		}



		private void showComitCheckBox_CheckedChanged ( object sender, EventArgs e )
		{
			this.BindControls ( BIND_ACTION.grid );
		}

		private void unCommitButton_Click ( object sender, EventArgs e )
		{
			if ( this.dataGridView1.SelectedRows.Count > 0 )
			{
				var ord = ( Model.Order ) this.dataGridView1.SelectedRows[ 0 ].DataBoundItem;

				if(ord != null && ord.Commited)
				{
					//take the committed quantities out of stock again
					foreach ( Model.OrderItem item in DBAccess.MasterRepository.OrderItemRepository.GetOrderItemsByParentId ( ord.ObjectId ) )
					{
						Model.Component component = DBAccess.MasterRepository.ComponentRepository.GetComponentByName ( item.Component );
						if ( component != null )
						{
							component.Count = component.Count - item.Count;
							DBAccess.MasterRepository.ComponentRepository.UpdateComponent ( component );
						}
					}
					DBAccess.MasterRepository.OrderRepository.UpdateOrderCommitStatus ( ord.ObjectId, false );
				}
			}

			this.BindControls ( BIND_ACTION.grid );
		}

		private void button1_Click ( object sender, EventArgs e )
		{
			PriceCompareForm f = null;

			if ( DBAccess.MasterRepository.OrderItemRepository.GetOrderItemsByParentId ( CurrentOrderID ).Count > 0 )
			{
				f = new PriceCompareForm ( CurrentOrderID );
				f.ShowDialog ( );
				f.Dispose ( );
			}
			else
			{
				MessageBox.Show ( Properties.Resources.NoOrderItemMsg, Properties.Resources.ErrorMsg,
				  MessageBoxButtons.OK, MessageBoxIcon.Information );
				return;
			}
		}

		
	}
}
