/*
 * Offers a two-list picker: the left ListView holds descriptors not yet chosen, and the right one
 * holds the chosen ones in an order the user sets. SetLists stores the lists and fills
 * availableItems with each descriptor whose Name is not selected. The Load handler sets the
 * captions and calls UpdateLists, so SetLists must run before the control loads, or UpdateLists
 * must be called again afterwards. Add, Remove, Up and Down move rows, and after each move
 * RefreshSelectedItems rebuilds selectedItems from the right list's texts. AvailableItemsEvent
 * reports when the right list becomes non-empty (true) or empty (false).
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Common.Controls
{
    /// <summary>
    /// Summary description for DataItemDiscriptorListControl.
    /// </summary>
    public class DataItemDescriptorListControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button AddButton;
        /// <summary>
        /// Every descriptor that can be chosen; RefreshSelectedItems looks up the right list's
        /// texts here, so it must be set before any row is added or removed.
        /// </summary>
        private DataItemDiscriptorList allItems;
        /// <summary>
        /// Chosen descriptors in the order shown in the right list; RefreshSelectedItems clears and
        /// refills this object, so a list passed to SetLists is changed in place.
        /// </summary>
        private DataItemDiscriptorList selectedItems;
        /// <summary>
        /// Descriptors from allItems that SetLists found not selected; UpdateLists fills the left
        /// list from these.
        /// </summary>
        private DataItemDiscriptorList availableItems = new DataItemDiscriptorList();
        /// <summary>
        /// In RefreshSelectedItems only whether this is null matters: a non-null list turns on the
        /// scene renumbering there.
        /// </summary>
        private DataItemDiscriptorList specialItems;
        private System.Windows.Forms.Button RemoveButton;
        private System.Windows.Forms.Label labelAvailable;
        private System.Windows.Forms.Label labelSelected;
        private System.Windows.Forms.ListView ListViewSelectedItems;
        private System.Windows.Forms.ListView ListViewAvailableItems;
        private System.Windows.Forms.Button UpButton;
        private System.Windows.Forms.Button DownButton;

        /// <summary>
        /// All four buttons start disabled; they are turned on only by the click handlers of the
        /// two ListViews, which pick them by the list clicked and the focused row's position.
        /// </summary>
        public DataItemDescriptorListControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Initialize the Enable state of all buttons.
            AddButton.Enabled    = false;
            RemoveButton.Enabled = false;
            UpButton.Enabled     = false;
            DownButton.Enabled   = false;
        }

        /// <summary>
        /// Special event handler.
        /// </summary>
        public delegate void AvailableItemsEventHandler(bool buttonOK);
        /// <summary>
        /// Backing delegate of AvailableItemsEvent; it is null while nobody has subscribed, which
        /// is why each raise checks it first.
        /// </summary>
        private AvailableItemsEventHandler availableItemsEvent;
        public event AvailableItemsEventHandler AvailableItemsEvent
        {
            add { availableItemsEvent += value; }
            remove{ availableItemsEvent -= value; }
        }

        /// <summary>
        /// This event originates when the dialog box loads.
        /// </summary>
        private void DataItemDescriptorListControl_Load(object sender, System.EventArgs e)
        {
            // Captions first, then the lists; UpdateLists shows nothing until SetLists or the
            // properties have supplied allItems and selectedItems.
            UpdateText();
            UpdateLists();
        }

        /// <summary>
        /// Update all text with the corresponding entries of the resource file.
        /// </summary>
        private void UpdateText()
        {
            // The designer stores the resource keys as placeholder captions; each is replaced by
            // its looked-up text here.
            this.AddButton.Text      = Resource.GetString("IDS_Add");
            this.RemoveButton.Text   = Resource.GetString("IDS_Remove");
            this.labelAvailable.Text = Resource.GetString("IDS_Available");
            this.labelSelected.Text  = Resource.GetString("IDS_Selected");
            this.UpButton.Text       = Resource.GetString("IDS_Up");
            this.DownButton.Text     = Resource.GetString("IDS_Down");
        }


        /// <summary>
        /// Get the selected items.
        /// </summary>
        public DataItemDiscriptorList SelectedItems
        {
            // Returns the list that RefreshSelectedItems keeps in step with the right ListView;
            // the setter replaces it without redrawing, so UpdateLists has to follow.
            get { return selectedItems; }
            set { selectedItems = value; }
        }

        /// <summary>
        /// Get the all items.
        /// </summary>
        public DataItemDiscriptorList AllItems
        {
            // Setting this does not recompute availableItems; only SetLists does that.
            get { return allItems; }
            set { allItems = value; }
        }
        
		/// <summary>
		/// The button "Add" was pressed.
		/// </summary>
		private void AddButton_Click(object sender, System.EventArgs e)
		{
			// Nothing happens unless the left list has a focused row, as after a click into it.
			if (ListViewAvailableItems.FocusedItem != null)
			{
				// Because a second analysis is not saved yet.
				if (ListViewSelectedItems.Items.Count == 0 && availableItemsEvent != null)	
				{
					 // Raised only while the right list is still empty, so the owner hears true
					 // once per change from no selection to some.
					 availableItemsEvent(true);
				}
				// Each selected row is copied by text to the right list and removed from the left
				// one; the right list is unsorted, so new rows go to the bottom.
				foreach (ListViewItem lvi in ListViewAvailableItems.SelectedItems)
				{
					ListViewSelectedItems.Items.Add(lvi.Text);
					ListViewAvailableItems.Items.Remove(lvi);

					// After the removal the focused row, if any, is marked selected and the list
					// is refocused, so a further Add works without another click.
					if (ListViewAvailableItems.FocusedItem != null)
					{
						ListViewAvailableItems.FocusedItem.Selected = true;
					}
					
					ListViewAvailableItems.Select();
					
					// Build selectedItems-List again.
					RefreshSelectedItems();
				}
				
				// With the left list empty, Add stays off until something is removed back into it.
				if (ListViewAvailableItems.Items.Count == 0)
				{
					AddButton.Enabled = false;
				}
			}
		}


        /// <summary>
        /// The button "Remove" was pressed.
        /// </summary>
        private void RemoveButton_Click(object sender, System.EventArgs e)
        {
            // Mirrors AddButton_Click in the other direction; the left list was set to ascending
            // sorting by UpdateLists, so each returned row lands in its sorted place.
            if (ListViewSelectedItems.FocusedItem != null)
            {
                foreach (ListViewItem lvi in ListViewSelectedItems.SelectedItems)
                {
                    ListViewAvailableItems.Items.Add(lvi.Text);
                    ListViewSelectedItems.Items.Remove(lvi);

                    if (ListViewSelectedItems.FocusedItem != null)
                    { 
                        ListViewSelectedItems.FocusedItem.Selected = true; 
                    }
                        
                    ListViewSelectedItems.Select();

                    // Build selectedItems-List again.
                    RefreshSelectedItems();
                }
                // When the right list empties, Remove turns off and the owner gets false, pairing
                // the true sent by AddButton_Click.
                if (ListViewSelectedItems.Items.Count == 0)
                {
                    RemoveButton.Enabled = false;
                    if (availableItemsEvent != null)
                    {
                        availableItemsEvent(false);
                    }
                }
                // Up and Down are turned off when the row now focused sits at an end of the list.
                if (ListViewSelectedItems.FocusedItem != null)
                {
                    if (ListViewSelectedItems.FocusedItem.Index == ListViewSelectedItems.Items.Count - 1)
                    {
                        DownButton.Enabled = false;
                    }
                    if (ListViewSelectedItems.FocusedItem.Index == 0)
                    {
                        UpButton.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// The button "Up" was pressed.
        /// </summary>
        private void UpButton_Click(object sender, System.EventArgs e)
        {
            if (ListViewSelectedItems.FocusedItem != null)
            {
                // The index and the item are kept before RemoveAt, since the row leaves the list
                // before it is reinserted.
                int indexAktItem = ListViewSelectedItems.FocusedItem.Index;
                ListViewItem lviAktItem = ListViewSelectedItems.FocusedItem;

                // Example: with rows A, B, C and C focused at 2, RemoveAt(2) then Insert(1, C)
                // gives A, C, B, and C keeps focus and selection. A row at index 0 is not moved.
                if (indexAktItem > 0)
                {
                    ListViewSelectedItems.Items.RemoveAt(indexAktItem);
                    ListViewSelectedItems.Items.Insert(indexAktItem - 1, lviAktItem);
                    ListViewSelectedItems.FocusedItem = lviAktItem;
                    ListViewSelectedItems.FocusedItem.Selected = true;
                }
                // Returns keyboard focus to the list so the moved row stays highlighted for the
                // next click.
                ListViewSelectedItems.Select();

                // Build selectedItems-List again.
                RefreshSelectedItems();

                // Down is enabled unconditionally here; Up goes off once the row reaches index 0.
                DownButton.Enabled = true;

                if (ListViewSelectedItems.FocusedItem.Index == 0)
                {
                    UpButton.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The button "Down" was pressed.
        /// </summary>
        private void DownButton_Click(object sender, System.EventArgs e)
        {
            if (ListViewSelectedItems.FocusedItem != null)
            {
                int indexAktItem = ListViewSelectedItems.FocusedItem.Index;
                ListViewItem lviAktItem = ListViewSelectedItems.FocusedItem;

                // Example: with rows A, B, C and A focused at 0, RemoveAt(0) then Insert(1, A)
                // gives B, A, C. The last row is left where it is.
                if (indexAktItem < ListViewSelectedItems.Items.Count - 1)
                {
                    ListViewSelectedItems.Items.RemoveAt(indexAktItem);
                    ListViewSelectedItems.Items.Insert(indexAktItem + 1, lviAktItem);
                    ListViewSelectedItems.FocusedItem = lviAktItem;
                    ListViewSelectedItems.FocusedItem.Selected = true;
                }
                ListViewSelectedItems.Select();

                // Build selectedItems-List again.
                RefreshSelectedItems();

                // Up is enabled unconditionally here; Down goes off once the row is last.
                UpButton.Enabled = true;

                if (ListViewSelectedItems.FocusedItem.Index == ListViewSelectedItems.Items.Count - 1)
                {
                    DownButton.Enabled = false;
                }
            }
        }

        /// <summary>
        /// This event occurs when the mouse clicks on the listView.
        /// </summary>
        private void ListViewAvailableItems_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Clicking the left list switches the buttons to adding: only Add can be on, since Up,
            // Down and Remove act on the right list.
            if (ListViewAvailableItems.SelectedItems.Count != 0)
            {
                if (ListViewAvailableItems.FocusedItem != null)
                {
                    UpButton.Enabled     = false;
                    DownButton.Enabled   = false;
                    RemoveButton.Enabled = false;
                    AddButton.Enabled    = true;
                }
            }
            else
            {
                // A click that leaves no row selected turns Add off.
                AddButton.Enabled = false;
            }
        }

        /// <summary>
        /// The mouse clicks on the right ListView.
        /// </summary>
        private void ListViewSelectedItems_Click(object sender, System.EventArgs e)
        {
            // Button states follow the focused row. For example, with three rows and row 2
            // focused, Up is on and Down is off; with row 0 focused, Up is off and Down is on.
            if (ListViewSelectedItems.SelectedItems.Count != 0)
            {
                if (ListViewSelectedItems.FocusedItem.Index != 0)
                {
                    UpButton.Enabled = true;
                }
                else
                {
                    UpButton.Enabled = false;
                }

                if (ListViewSelectedItems.FocusedItem.Index < ListViewSelectedItems.Items.Count - 1)
                {
                    DownButton.Enabled = true;
                }
                else
                {
                    DownButton.Enabled = false;
                }
                RemoveButton.Enabled = true;
                // Add is off while the right list is the active one, the reverse of the left
                // list's click handler.
                AddButton.Enabled    = false;
            }
            else
            {
                // No row is selected, so every button acting on the right list turns off.
                RemoveButton.Enabled = false;
                UpButton.Enabled     = false;
                DownButton.Enabled   = false;
            }
        }

        /// <summary>
        /// The mouse double clicks on the left ListView.
        /// </summary>
        private void ListViewAvailableItems_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A double-click goes through the same path as the button, including its checks and
            // the AvailableItemsEvent raise.
            AddButton.PerformClick();
        }

        /// <summary>
        /// The mouse double clicks on the right ListView.
        /// </summary>
        private void ListViewSelectedItems_DoubleClick(object sender, System.EventArgs e)
        {
            // Likewise, a double-click on the right list removes through RemoveButton_Click.
            RemoveButton.PerformClick();
        }

        /// <summary>
        /// Updates the selected items. 
        /// </summary>
        private void RefreshSelectedItems()
        {
            // Created here when SetLists was given no selected list.
            if (selectedItems == null)
            {
                selectedItems = new DataItemDiscriptorList();
            }
            // Rebuilt even when the selected list shows no item.
            {
                // Rebuilding from scratch keeps selectedItems in the current row order of the
                // right list, including after Up or Down.
                selectedItems.Clear();	//	lösche alle aktiven DataItemDiscriptoren

                // Each row is matched to descriptors by Text, not by Name; every descriptor in
                // allItems whose Text equals the looked-up text is added, so two descriptors
                // sharing a Text are both added.
                foreach (ListViewItem lvi in ListViewSelectedItems.Items)
                {
					// Without specialItems, the row text is looked up as shown.
					if(specialItems == null)
                    { 
						foreach (DataItemDiscriptor dataItemDescriptor in allItems)
						{
							if (dataItemDescriptor.Text == lvi.Text)
							{ 
							selectedItems.AddItem(dataItemDescriptor);
							}
						}
					}
					else
					{
						// With specialItems set and the startWithOne option on, a row reading the
						// IDS_Scene text followed by 1 to 16 is looked up one lower. For example,
						// a row shown as scene 3 selects the descriptor whose Text ends in 2.
						string replacingValue = string.Empty;
                        if (Options.PropOptionData.startWithOne.Wert == true)
                        {
                            if (lvi.Text == Resource.GetString("IDS_Scene") + " " + (1).ToString())
                            {
                                replacingValue = Resource.GetString("IDS_Scene") + " " + (0).ToString();
                            }
                            if (lvi.Text == Resource.GetString("IDS_Scene") + " " + (2).ToString())
                            {
                                replacingValue = Resource.GetString("IDS_Scene") + " " + (1).ToString();
                            }
                            if (lvi.Text == Resource.GetString("IDS_Scene") + " " + (3).ToString())
                            {
                                replacingValue = Resource.GetString("IDS_Scene") + " " + (2).ToString();
                            }
                            if (lvi.Text == Resource.GetString("IDS_Scene") + " " + (4).ToString())
                            {
                                replacingValue = Resource.GetString("IDS_Scene") + " " + (3).ToString();
                            }
                            if (lvi.Text == Resource.GetString("IDS_Scene") + " " + (5).ToString())
                            {
                                replacingValue = Resource.GetString("IDS_Scene") + " " + (4).ToString();
                            }
                            if (lvi.Text == Resource.GetString("IDS_Scene") + " " + (6).ToString())
                            {
                                replacingValue = Resource.GetString("IDS_Scene") + " " + (5).ToString();
                            }
                            if (lvi.Text == Resource.GetString("IDS_Scene") + " " + (7).ToString())
                            {
                                replacingValue = Resource.GetString("IDS_Scene") + " " + (6).ToString();
                            }
                            if (lvi.Text == Resource.GetString("IDS_Scene") + " " + (8).ToString())
                            {
                                replacingValue = Resource.GetString("IDS_Scene") + " " + (7).ToString();
                            }
                            if (lvi.Text == Resource.GetString("IDS_Scene") + " " + (9).ToString())
                            {
                                replacingValue = Resource.GetString("IDS_Scene") + " " + (8).ToString();
                            }
                            if (lvi.Text == Resource.GetString("IDS_Scene") + " " + (10).ToString())
                            {
                                replacingValue = Resource.GetString("IDS_Scene") + " " + (9).ToString();
                            }
                            if (lvi.Text == Resource.GetString("IDS_Scene") + " " + (11).ToString())
                            {
                                replacingValue = Resource.GetString("IDS_Scene") + " " + (10).ToString();
                            }
                            if (lvi.Text == Resource.GetString("IDS_Scene") + " " + (12).ToString())
                            {
                                replacingValue = Resource.GetString("IDS_Scene") + " " + (11).ToString();
                            }
                            if (lvi.Text == Resource.GetString("IDS_Scene") + " " + (13).ToString())
                            {
                                replacingValue = Resource.GetString("IDS_Scene") + " " + (12).ToString();
                            }
                            if (lvi.Text == Resource.GetString("IDS_Scene") + " " + (14).ToString())
                            {
                                replacingValue = Resource.GetString("IDS_Scene") + " " + (13).ToString();
                            }
                            if (lvi.Text == Resource.GetString("IDS_Scene") + " " + (15).ToString())
                            {
                                replacingValue = Resource.GetString("IDS_Scene") + " " + (14).ToString();
                            }
                            if (lvi.Text == Resource.GetString("IDS_Scene") + " " + (16).ToString())
                            {
                                replacingValue = Resource.GetString("IDS_Scene") + " " + (15).ToString();
                            }

                            // No scene pattern matched, so the row's own text is used.
                            if (replacingValue == "")
                            {
                                replacingValue = lvi.Text;
                            }                           
                        }
                        else
                        {
                            // With the option off, the row text is used unchanged.
                            replacingValue = lvi.Text;
                        }                        

                        // allItems has to be non-null here; a text that matches no descriptor adds
                        // nothing.
                        foreach (DataItemDiscriptor dataItemDescriptor in allItems)
                        {
                            if (dataItemDescriptor.Text == replacingValue)
                            {
                                selectedItems.AddItem(dataItemDescriptor);
                            }
                        }
                    }					
                }
            }
        }


        /// <summary>
        /// Update both ListViews.
        /// </summary>
        public void UpdateLists()
        {   
            // Show available items.
            if (allItems != null)
            {
                // Only the left list sorts; the right list keeps the order of selectedItems, so Up
                // and Down stay meaningful.
                ListViewAvailableItems.Sorting = SortOrder.Ascending;
                // Both lists are cleared before refilling, so calling UpdateLists again does not
                // double the rows.
                ListViewAvailableItems.Items.Clear();

                // The left list is filled from availableItems, the complement built by SetLists,
                // not from allItems.
                foreach (DataItemDiscriptor dataItemDescriptor in availableItems)
                {
					// With the startWithOne option on, rows are added through ReplaceTexts instead
					// of directly.
					if(Options.PropOptionData.startWithOne.Wert==false)
					{
						ListViewAvailableItems.Items.Add(dataItemDescriptor.Text);
					}
					else
					{
						ReplaceTexts(ListViewAvailableItems,dataItemDescriptor);
					}
                }
            }

            // Show selected items.
            if (selectedItems != null)
            {
                // Rows appear in selectedItems order, which the user changes with Up and Down.
                ListViewSelectedItems.Items.Clear();
            
                foreach (DataItemDiscriptor dataItemDescriptor in selectedItems)
                {
					if(Options.PropOptionData.startWithOne.Wert==false)
					{
						ListViewSelectedItems.Items.Add(dataItemDescriptor.Text);
					}
					else
					{
						ReplaceTexts(ListViewSelectedItems,dataItemDescriptor);
					}
                }		
            }
        }

		/// <summary>
		/// Creates the two ListViews.
		/// </summary>
		public void SetLists(DataItemDiscriptorList allItems, DataItemDiscriptorList selectedItems)
		{
			// Stores both lists without touching the ListViews; UpdateLists, run on Load, displays
			// them.
			this.allItems      = allItems;
			this.selectedItems = selectedItems;
			
			// Show all items.
            if (allItems != null)
            {
				// Items are selected.
				if (selectedItems != null)
				{
					// Items are compared by Name. Example: allItems A, B, C with B selected adds A
					// and C to availableItems.
					foreach (DataItemDiscriptor all in allItems)
					{
						bool found = false;
						foreach (DataItemDiscriptor selected in selectedItems)
						{
							if (selected.Name == all.Name)
							{
								found = true;
							}
						}
                        if (found == false)
						{
							availableItems.AddItem(all);
						}
					}
				}
				
				// No one item was selected.
				else
				{
					// With no selection, every descriptor is available.
					foreach (DataItemDiscriptor all in allItems)
					{
						availableItems.AddItem(all);
					}
				}
			}
		}	

		/// <summary>
		/// Creates the two ListViews.
		/// </summary>
		public void SetLists(DataItemDiscriptorList allItems, DataItemDiscriptorList selectedItems, DataItemDiscriptorList specialItems)
		{
			// Works like the two-argument overload and also stores specialItems, which switches
			// RefreshSelectedItems to the scene renumbering.
			this.allItems      = allItems;
			this.selectedItems = selectedItems;
			this.specialItems  = specialItems;
			
			// Show all items.
            if (allItems != null)
            {
				// Items are selected.
				if (selectedItems != null)
				{
					foreach (DataItemDiscriptor all in allItems)
					{
						bool found = false;
						foreach (DataItemDiscriptor selected in selectedItems)
						{
							if (selected.Name == all.Name)
							{
								found = true;
							}
						}
                        if (found == false)
						{
							availableItems.AddItem(all);
						}
					}
				}
				
				// No one item was selected.
				else
				{
					foreach (DataItemDiscriptor all in allItems)
					{
						availableItems.AddItem(all);
					}
				}
			}
		}	

		/// <summary>
		/// Adds the descriptor's Text as a new row of listView.
		/// </summary>
		private void ReplaceTexts(ListView listView, DataItemDiscriptor item)
		{
			if(specialItems == null || !specialItems.Contains(item.Name))
			{ 
				listView.Items.Add(item.Text);
			}
			else
			{
                listView.Items.Add(item.Text);
            }
		}

		public override string ToString()
		{
			// Returns a fixed identifier instead of the type name.
			return "DataItemDescriptorListControl_1.0";
		}

        #region Windows.Forms Designer

        protected override void Dispose( bool disposing )
        {
            // Disposes the designer's component container only on an explicit Dispose, not from
            // the finalizer.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

#region Component Designer generated code
/// <summary> 
/// Required method for Designer support - do not modify 
/// the contents of this method with the code editor.
/// </summary>
        
        private void InitializeComponent()
        {
        this.AddButton = new System.Windows.Forms.Button();
        this.RemoveButton = new System.Windows.Forms.Button();
        this.labelAvailable = new System.Windows.Forms.Label();
        this.labelSelected = new System.Windows.Forms.Label();
        this.ListViewSelectedItems = new System.Windows.Forms.ListView();
        this.ListViewAvailableItems = new System.Windows.Forms.ListView();
        this.UpButton = new System.Windows.Forms.Button();
        this.DownButton = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // AddButton
        // 
        this.AddButton.Location = new System.Drawing.Point(310, 80);
        this.AddButton.Name = "AddButton";
        this.AddButton.Size = new System.Drawing.Size(76, 23);
        this.AddButton.TabIndex = 2;
        this.AddButton.Text = "IDS_Add";
        this.AddButton.UseVisualStyleBackColor = true;
        this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
        // 
        // RemoveButton
        // 
        this.RemoveButton.Location = new System.Drawing.Point(310, 130);
        this.RemoveButton.Name = "RemoveButton";
        this.RemoveButton.Size = new System.Drawing.Size(76, 23);
        this.RemoveButton.TabIndex = 4;
        this.RemoveButton.Text = "IDS_Remove";
        this.RemoveButton.UseVisualStyleBackColor = true;
        this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
        // 
        // labelAvailable
        // 
        this.labelAvailable.AutoSize = true;
        this.labelAvailable.Location = new System.Drawing.Point(10, 15);
        this.labelAvailable.Name = "labelAvailable";
        this.labelAvailable.Size = new System.Drawing.Size(74, 13);
        this.labelAvailable.TabIndex = 6;
        this.labelAvailable.Text = "IDS_Available";
        // 
        // labelSelected
        // 
        this.labelSelected.AutoSize = true;
        this.labelSelected.Location = new System.Drawing.Point(406, 15);
        this.labelSelected.Name = "labelSelected";
        this.labelSelected.Size = new System.Drawing.Size(73, 13);
        this.labelSelected.TabIndex = 7;
        this.labelSelected.Text = "IDS_Selected";
        // 
        // ListViewSelectedItems
        // 
        this.ListViewSelectedItems.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
        this.ListViewSelectedItems.Location = new System.Drawing.Point(406, 40);
        this.ListViewSelectedItems.Name = "ListViewSelectedItems";
        this.ListViewSelectedItems.Size = new System.Drawing.Size(280, 350);
        this.ListViewSelectedItems.TabIndex = 12;
        this.ListViewSelectedItems.UseCompatibleStateImageBehavior = false;
        this.ListViewSelectedItems.View = System.Windows.Forms.View.List;
        this.ListViewSelectedItems.DoubleClick += new System.EventHandler(this.ListViewSelectedItems_DoubleClick);
        this.ListViewSelectedItems.Click += new System.EventHandler(this.ListViewSelectedItems_Click);
        // 
        // ListViewAvailableItems
        // 
        this.ListViewAvailableItems.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
        this.ListViewAvailableItems.Location = new System.Drawing.Point(10, 40);
        this.ListViewAvailableItems.Name = "ListViewAvailableItems";
        this.ListViewAvailableItems.Size = new System.Drawing.Size(280, 350);
        this.ListViewAvailableItems.TabIndex = 13;
        this.ListViewAvailableItems.UseCompatibleStateImageBehavior = false;
        this.ListViewAvailableItems.View = System.Windows.Forms.View.List;
        this.ListViewAvailableItems.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListViewAvailableItems_MouseDoubleClick);
        this.ListViewAvailableItems.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ListViewAvailableItems_MouseClick);
        // 
        // UpButton
        // 
        this.UpButton.Location = new System.Drawing.Point(310, 180);
        this.UpButton.Name = "UpButton";
        this.UpButton.Size = new System.Drawing.Size(76, 23);
        this.UpButton.TabIndex = 14;
        this.UpButton.Text = "IDS_Up";
        this.UpButton.UseVisualStyleBackColor = true;
        this.UpButton.Click += new System.EventHandler(this.UpButton_Click);
        // 
        // DownButton
        // 
        this.DownButton.Location = new System.Drawing.Point(310, 230);
        this.DownButton.Name = "DownButton";
        this.DownButton.Size = new System.Drawing.Size(76, 23);
        this.DownButton.TabIndex = 15;
        this.DownButton.Text = "IDS_Down";
        this.DownButton.UseVisualStyleBackColor = true;
        this.DownButton.Click += new System.EventHandler(this.DownButton_Click);
        // 
        // DataItemDescriptorListControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.Controls.Add(this.DownButton);
        this.Controls.Add(this.UpButton);
        this.Controls.Add(this.ListViewAvailableItems);
        this.Controls.Add(this.ListViewSelectedItems);
        this.Controls.Add(this.labelSelected);
        this.Controls.Add(this.labelAvailable);
        this.Controls.Add(this.RemoveButton);
        this.Controls.Add(this.AddButton);
        this.Name = "DataItemDescriptorListControl";
        this.Size = new System.Drawing.Size(696, 400);
        this.Load += new System.EventHandler(this.DataItemDescriptorListControl_Load);
        this.ResumeLayout(false);
        this.PerformLayout();

        }
#endregion
        #endregion
        
    }
}
