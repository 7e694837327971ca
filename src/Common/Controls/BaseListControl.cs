/*
 * Shows the child elements of one Element's container as rows of a details-mode list view, with a
 * leading number column and one column per DataItemDiscriptor. SetContainer connects the
 * MessageListenerHelper to the element and rebuilds every row. After that, ChangeMessage
 * notifications add, remove, refresh, reorder or prune rows one at a time. Most public methods
 * that touch the list view check InvokeRequired and pass the work to a matching Dlg method on the
 * UI thread. Selection is reported through OnSelectionChange and OnSelectionListChange only when
 * it differs from the last reported value. dlgFilter and userXmlNames decide which elements get a
 * row, and the context menu offers clear, column setup and CSV export.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Common.Controls
{
   public class BaseListControl : UserControl
   {
      /// <summary>
      /// The element whose container is shown. Only DlgSetContainer assigns it; it is null when
      /// nothing is connected.
      /// </summary>
      protected Element element;
      /// <summary>
      /// Last element passed to OnSelectionChange. CheckSelectionChange and SelectNextRow compare
      /// against it so that an unchanged selection raises no event.
      /// </summary>
      Element lastSelectedElement;
      /// <summary>
      /// Last container passed to OnSelectionListChange. It is compared with Compare, so a new
      /// container holding the same elements raises no event.
      /// </summary>
      ElementContainer lastSelectedElementContainer;
      /// <summary>
      /// When non-null, only elements for which it returns true get a row, both on a full rebuild
      /// and on a single add.
      /// </summary>
      protected FilterActionHandler dlgFilter;
      /// <summary>
      /// Null means no restriction. Once it holds names, an AddElement message is applied only if
      /// the element's XmlName matches one case-insensitively and the message source is the shown
      /// element.
      /// </summary>
      protected List<string> userXmlNames;
      /// <summary>
      /// Created in the constructor with this control's two handlers. DlgSetContainer points it at
      /// the shown element through SingleConnect.
      /// </summary>
      public MessageListenerHelper messageListener;
      /// <summary>
      /// Decides in DlgAddListItem whether a new row scrolls the list to its end. It starts as
      /// Auto, the enum's first value.
      /// </summary>
      public ScrollState scrollState;

      #region public property
      /// <summary>
      /// Setting it goes through SetContainer, so it is passed to the UI thread and rebuilds the
      /// list unless the element is unchanged.
      /// </summary>
      [Browsable(false)]
      public Element Element
      {
         get { return element; }
         set { SetContainer( value ); }
      }

      bool menuVisible = true;
      /// <summary>
      /// Switches the list between no menu and the designer's contextMenu. Setting it to true
      /// restores that menu even if ListContextMenuStrip replaced it earlier.
      /// </summary>
      public bool MenuVisible
      {
         get { return menuVisible; }
         set
         {
            menuVisible = value;
            if (value == false)
            {
               listView.ContextMenuStrip = null;
            }
            else
            {
               listView.ContextMenuStrip = contextMenu;
            }
         }
      }

      [Browsable(false)]
      public ContextMenuStrip ListContextMenuStrip
      {
         get { return listView.ContextMenuStrip; }
         set { listView.ContextMenuStrip = value; }
      }

      [Browsable( false )]
      public bool ListEmpty
      {
         get { if (listView.Items.Count == 0) return true; else return false; }
      }

      bool indexVisible = false;
      /// <summary>
      /// Read only when DlgUpdateColumnsHeader rebuilds the columns. Changing it does not refresh
      /// existing columns by itself.
      /// </summary>
      public bool IndexVisible
      {
         get { return indexVisible; }
         set { indexVisible = value; }
      }

      bool blockGoAutoToTheFirstLine = false;
      /// <summary>
      /// When false, the first row is selected automatically, both in DlgSetContainer and when the
      /// first row is added to an empty list.
      /// </summary>
      public bool BlockGoAutoToTheFirstLine
      {
         get { return blockGoAutoToTheFirstLine; }
         set { blockGoAutoToTheFirstLine = value; }
      }

      bool firstItemVisible = false;
      /// <summary>
      /// Checked only in DlgSetContainer, which then scrolls row 0 into view after connecting a new
      /// element.
      /// </summary>
      public bool FirstItemVisible
      {
         get { return firstItemVisible; }
         set { firstItemVisible = value; }
      }

      /// <summary>
      /// Column descriptors. Descriptor i fills column and subitem i + 1, because column 0 always
      /// holds the row number.
      /// </summary>
      DataItemDiscriptorList dataItemList = new DataItemDiscriptorList();

      [Browsable( false )]
      public DataItemDiscriptorList DataItemList
      {
         get { return dataItemList; }
         set
         {
            // A null or empty list is ignored and the previous descriptors and columns stay.
            if (value != null && value.Count != 0)
            {
               dataItemList = value;
               UpdateColumnsHeader();
               UpdateList();
            }
         }
      }

      [Browsable( false )]
      public Element SelectElement
      {
         set { DoSelectElement( value ); }
         // Uses only the first selected index, so with MultiSelect the other selected rows are
         // ignored. Returns null when there are no rows or no selection.
         get
         {
            if (listView.Items.Count != 0 && listView.SelectedIndices.Count != 0)
            {
               int index = listView.SelectedIndices[0];
               if (index >= 0)
               {
                  return (Element)listView.Items[index].Tag;
               }
            }
            return null;
         }
      }

      /// <summary>
      /// Returns null, not an empty container, when nothing is selected. An exception during
      /// collection is swallowed and whatever was gathered so far is returned.
      /// </summary>
      public ElementContainer SelectElementMulti
      {
         get
         {
            ElementContainer cont = null;
            try
            {
               if (listView.Items.Count != 0
                   && listView.SelectedIndices.Count != 0)
               {
                  for (int i = 0; i < listView.SelectedIndices.Count; i++)
                  {
                     int index = listView.SelectedIndices[i];
                     if (index >= 0)
                     {
                        if (cont == null) cont = new ElementContainer();
                        cont.Add( (Element)listView.Items[index].Tag );
                     }
                  }
               }
            }
            catch
            {
            }
            return cont;
         }
      }

      string diagnosticName = "BaseListControl";
      /// <summary>
      /// The constructor passes the initial value to the listener. This setter keeps the listener's
      /// copy in step afterwards.
      /// </summary>
      public string DiagnosticName
      {
         set
         {
            diagnosticName = value;
            if (messageListener != null)
            {
               messageListener.diagnosticName = value;
            }
         }
         get { return diagnosticName; }
      }

      /// <summary>
      /// Offset for row numbers, used only while FlagUseStartIndex is set. DlgClear resets it to 0.
      /// </summary>
      int startIndex = 0;
      public int StartIndex
      {
         set
         {
            startIndex = value;
         }
      }

      /// <summary>
      /// Switches CreateItem from plain row-count numbers to numbers offset by StartIndex.
      /// </summary>
      bool flagUseStartIndex = false;
      public bool FlagUseStartIndex
      {
         set
         {
            flagUseStartIndex = value;
         }
      }

      #region MinimalUpdateTime
      private DateTime lastUpdate = DateTime.Now;
      private object timerLock = new object();

      /// <summary>
      /// Default of 150 milliseconds; the TimeSpan arguments are days, hours, minutes, seconds and
      /// milliseconds.
      /// </summary>
      TimeSpan minUpdateTimeSpan = new TimeSpan(0, 0, 0, 0, 150);
      [
        Browsable( true ),
        NotifyParentProperty( true ),
        DisplayName( "Minimal update time" ),
        Description( "Set minimal update time:\n" +
                     "Incoming values won't be displayed faster than that time.\n" +
                     "Set to 0 for imediate update." )
      ]
      public TimeSpan MinimalUpdateTime
      {
         get
         {
            return minUpdateTimeSpan;
         }
         set
         {
            minUpdateTimeSpan = value;
         }
      }
      #endregion

      /// <summary>
      /// Gates both the mouse-down and the mouse-move drag handlers; with it false no drag ever
      /// starts.
      /// </summary>
      [Browsable( false )]
      bool dragEnabled = false;
      public bool DragEnabled
      {
         get { return dragEnabled; }
         set { dragEnabled = value; }
      }

      bool multiSelect = false;
      /// <summary>
      /// Also applied to the list view at once, so the change takes effect on existing rows.
      /// </summary>
      public bool MultiSelect
      {
         get { return multiSelect; }
         set {multiSelect = value;
         listView.MultiSelect = multiSelect;
         }
      }
      #endregion

      #region full control properties

      /// <summary>
      /// When true, every cell with usable text uses TextColor instead of the per-status color.
      /// Empty or hidden-invalid cells stay red with "." either way.
      /// </summary>
      bool fixTextColor = false;

      public bool FixTextColor
      {
         get { return fixTextColor; }
         set { fixTextColor = value; }
      }

      Color textColor = Color.Black;
      public Color TextColor
      {
         get
         {
            return textColor;
         }
         set
         {
            textColor = value;
         }
      }

      /// <summary>
      /// Passes straight through to the list view; GetElementChecked and SetElementChecked read and
      /// write these boxes.
      /// </summary>
      public bool CheckBoxes
      {
         get
         {
            return listView.CheckBoxes;
         }
         set
         {
            listView.CheckBoxes = value;
         }
      }
      #endregion

      #region Events
      /// <summary>
      /// Raised from CheckSelectionChange and SelectNextRow with the first selected element, or
      /// with null when the selection is lost.
      /// </summary>
      public event SelectionChangeEventHandler OnSelectionChange
      {
         add
         {
            m_OnSelectionChange += value;
         }

         remove
         {
            m_OnSelectionChange -= value;
         }
      }
      private event SelectionChangeEventHandler m_OnSelectionChange;

      /// <summary>
      /// Carries every selected element. It gets null only when the list becomes empty, not when
      /// rows remain but none are selected.
      /// </summary>
      public event SelectionListChangeEventHandler OnSelectionListChange
      {
         add
         {
            m_OnSelectionListChange += value;
         }

         remove
         {
            m_OnSelectionListChange -= value;
         }
      }
      private event SelectionListChangeEventHandler m_OnSelectionListChange;

      /// <summary>
      /// Raised on double-click, only when a row is selected.
      /// </summary>
      public event DoubleClickSelectionChangeEventHandler OnDoubleClickSelectionChange
      {
         add
         {
            m_OnDoubleClickSelectionChange += value;
         }

         remove
         {
            m_OnDoubleClickSelectionChange -= value;
         }
      }
      private event DoubleClickSelectionChangeEventHandler m_OnDoubleClickSelectionChange;

      #region drag events
      /// <summary>
      /// Lets a subscriber swap the element about to be dragged, or return null to stop the drag.
      /// </summary>
      public event DragGetElementEventHandler OnDragGetElementEventHandler
      {
         add
         {
            m_OnDragGetElementEventHandler += value;
         }

         remove
         {
            m_OnDragGetElementEventHandler -= value;
         }
      }
      private event DragGetElementEventHandler m_OnDragGetElementEventHandler;
      #endregion
      #endregion

      /// <summary>
      /// InitializeComponent must run first, because the handlers given to the listener use
      /// listView.
      /// </summary>
      public BaseListControl()
      {
         InitializeComponent();
         messageListener = new MessageListenerHelper( this,
                           new ChangeMessageEventHandler( DoChangeMessageEventHandler ),
                           new ChainStartEndEventHandler( DoChainStartEndEventHandler ),
                           diagnosticName );
      }

      #region control methods
      private delegate void TypeDlgSetContainer( Element container );
      /// <summary>
      /// Passes the call to the UI thread through this.Invoke. Unlike Clear and UpdateList, it does
      /// not swallow exceptions from Invoke.
      /// </summary>
      public virtual void SetContainer( Element container )
      {
         if (listView.InvokeRequired)
         {
            TypeDlgSetContainer dlg = new TypeDlgSetContainer( DlgSetContainer );
            this.Invoke( dlg, new object[] { container } );
            return;
         }
         DlgSetContainer( container );
      }

      /// <summary>
      /// Does nothing when the same element is set again, so re-setting it never rebuilds. The
      /// listener is connected first, for null as well, so messages then come from the new element
      /// only.
      /// </summary>
      public void DlgSetContainer( Element container )
      {
         if (element != container)
         {
            messageListener.SingleConnect( container );
            if (container != null)
            {
               element = container;
               // Columns are created only while the list has none, so the columns of an earlier
               // element stay when a different one is connected.
               CheckHeader();
               UpdateList();
               // The Clear menu item is offered only when the element reports IsClearable.
               if (container.IsClearable)
               {
                  menuItem_Clear.Visible = true;
               }
               else
               {
                  menuItem_Clear.Visible = false;
               }
               if (listView.Items.Count > 0)
               {
                  if (blockGoAutoToTheFirstLine == false)
                  {
                     listView.Items[0].Selected = true;
                  }
                  if (firstItemVisible)
                  {
                     listView.EnsureVisible( 0 );
                  }
               }
            }
            else
            {
               element = null;
               Clear();
            }
            // Forced, so subscribers hear about the new element even if the selected element looks
            // unchanged. The second flag scrolls to the top when rows exist but none is selected.
            CheckSelectionChange( true, true );
         }
      }

      /// <summary>
      /// Creates the list on first use and skips a name already present, compared
      /// case-insensitively. From the first call on, AddElement messages are restricted.
      /// </summary>
      public void AddShownXmlName( string xmlName )
      {
         if (userXmlNames == null) userXmlNames = new List<string>();
         if (!StringInXmlNamesList( xmlName ))
         {
            userXmlNames.Add( xmlName );
         }
      }

      /// <summary>
      /// Requires userXmlNames to be non-null; every caller in this class checks that first.
      /// </summary>
      protected bool StringInXmlNamesList( string xmlName )
      {
         foreach (string s in userXmlNames)
         {
            if (String.Compare( s, xmlName, true ) == 0)
            {
               return true;
            }
         }
         return false;
      }


      /// <summary>
      /// Sets the list back to null rather than leaving it empty. An empty list would reject every
      /// AddElement, while null lifts the restriction.
      /// </summary>
      public void ClearShownXmlName()
      {
         if (userXmlNames != null)
         {
            userXmlNames.Clear();
            userXmlNames = null;
         }
      }

      /// <summary>
      /// True while DlgSelectElement changes the selection. It stops listView_SelectedIndexChanged
      /// from checking once per row, and DlgSelectElement checks once itself at the end.
      /// </summary>
      bool flagChangeSelection = false;

      /// <summary>
      /// Rebuilds only when the delegate differs; delegate equality compares target and method.
      /// </summary>
      public void SetFilter( FilterActionHandler dlgFilter )
      {
         if (this.dlgFilter != dlgFilter)
         {
            this.dlgFilter = dlgFilter;
            UpdateList();
         }
      }


      public void RemoveFilter()
      {
         if (dlgFilter != null)
         {
            dlgFilter = null;
            UpdateList();
         }
      }

      /// <summary>
      /// Its count is added into the row number in CreateItem.
      /// </summary>
      List<ListViewItem> tempItems = new List<ListViewItem>();
      protected delegate void TypeDlgClear();

      /// <summary>
      /// Exceptions from the cross-thread Invoke are swallowed, so a call that cannot be passed to
      /// the UI thread does nothing.
      /// </summary>
      public virtual void Clear()
      {
         if (listView.InvokeRequired)
         {
            try
            {
               listView.Invoke( new TypeDlgClear( DlgClear ), null );
            }
            catch
            {
            }
         }
         else
         {
            DlgClear();
         }
      }

      /// <summary>
      /// Also resets the number offset and the auto-scroll counter. It does not touch element or
      /// raise selection events.
      /// </summary>
      private void DlgClear()
      {
         listView.Items.Clear();
         startIndex = 0;
         positionAddDelayCounter = 0;
      }

      private delegate void TypeDlgUpdateColumnsHeader();
      public void UpdateColumnsHeader()
      {
         if (listView.InvokeRequired)
         {
            try
            {
               listView.Invoke( new TypeDlgUpdateColumnsHeader( DlgUpdateColumnsHeader ), null );
            }
            catch
            {
            }
         }
         else
         {
            DlgUpdateColumnsHeader();
         }
      }

      /// <summary>
      /// Column 0 always exists, either as a 50-wide "Nr" column or a zero-width blank one. This
      /// keeps descriptor i in column i + 1, matching the subitem indexes used in
      /// DlgUpdateListeItem.
      /// </summary>
      private void DlgUpdateColumnsHeader()
      {
         listView.Columns.Clear();
         if (indexVisible)
         {
            listView.Columns.Add( "Nr", 50, HorizontalAlignment.Left );
         }
         else
         {
            listView.Columns.Add( "", 0, HorizontalAlignment.Left );
         }
         foreach (DataItemDiscriptor dataItemDiscriptor in dataItemList.list)
         {
            listView.Columns.Add( dataItemDiscriptor.Text, dataItemDiscriptor.Width, HorizontalAlignment.Left );
         }
      }

      /// <summary>
      /// Runs only while there are no columns and an element is set. The descriptors are filled
      /// from the element only if the list is still empty, and columns are built only if at least
      /// one descriptor then exists.
      /// </summary>
      protected void CheckHeader()
      {
         if (listView.Columns.Count == 0 && element != null)
         {
            if (dataItemList.list.Count == 0)
            {
               element.FillDataItemDiscriptorList( dataItemList, true, 2, 1 );
            }
            if (dataItemList.list.Count != 0)
            {
               UpdateColumnsHeader();
            }
         }
      }

      protected delegate void TypeDlgUpdateList();
      public virtual void UpdateList()
      {
         if (listView.InvokeRequired)
         {
            try
            {
               listView.Invoke( new TypeDlgUpdateList( DlgUpdateList ), null );
            }
            catch
            {
            }
         }
         else
         {
            DlgUpdateList();
         }
      }

      /// <summary>
      /// Full rebuild. Without an element or container it just empties the rows and returns,
      /// without raising a selection event.
      /// </summary>
      private void DlgUpdateList()
      {
         int selIndex = -1;
         if (element == null || element.container == null)
         {
            if (listView.Items.Count > 0)
            {
               listView.Items.Clear();
               positionAddDelayCounter = 0;
            }
            return;
         }

         // Selection is kept by index, not by element. For example, with row 7 selected, a rebuild
         // to 10 rows selects row 7 again, while a rebuild to 5 rows selects the last row, index
         // 4.
         if (listView.SelectedIndices.Count != 0)
         {
            selIndex = listView.SelectedIndices[0];
         }
         listView.Items.Clear();
         positionAddDelayCounter = 0;
         if (element.container == null) return;
         // The value the list view reports at this point decides whether the last row is scrolled
         // into view after refilling.
         bool flagEndVisible = listView.IsEndShown();
         // BeginUpdate and EndUpdate suppress redrawing while every row is added. goToEnd is
         // false, so rows do not scroll one by one and the auto-scroll counter stays at 0.
         listView.BeginUpdate();
         for (int i = 0; i < element.container.Count; i++)
         {
            Element item = element.container[i];
            if (dlgFilter != null)
            {
               if (dlgFilter( item ))
               {
                  AddListItem( item, false );
               }
            }
            else
            {
               AddListItem( item, false );
            }
         }
         listView.EndUpdate();

         if (listView.Items.Count != 0)
         {
            if (flagEndVisible)
            {
               listView.EnsureVisible( listView.Items.Count - 1 );
               listView.Invalidate();
            }
         }

         if (selIndex >= 0)
         {
            try
            {
               if (listView.Items.Count > selIndex)
               {
                  if (listView.Items != null && listView.Items[selIndex] != null)
                  {
                     listView.Items[selIndex].Selected = true;
                  }
               }
               else
               {
                  if (listView.Items.Count > 0)
                  {
                     listView.Items[listView.Items.Count - 1].Selected = true;
                  }
               }
            }
            catch
            {
            }
         }
         // Not forced, so subscribers are told only if the selection now differs from the last one
         // reported.
         CheckSelectionChange();
      }

      private delegate void TypeDlgAddListItem( Element item, bool goToEnd );
      /// <summary>
      /// The filter is checked on the calling thread before any passing to the UI thread. A
      /// rejected element gets no row and uses no row number.
      /// </summary>
      public void AddListItem( Element item, bool goToEnd )
      {
         if (dlgFilter != null)
         {
            if (!dlgFilter( item ))
            {
               return;
            }
         }

         if (listView.InvokeRequired)
         {
            try
            {
               listView.Invoke( new TypeDlgAddListItem( DlgAddListItem ), new object[] { item, goToEnd } );
            }
            catch { }
         }
         else
         {
            DlgAddListItem( item, goToEnd );
         }
      }

      /// <summary>
      /// Adds one row. It may follow the end of the list, throttled by positionAddDelayCounter. Any
      /// exception while creating or adding the row is swallowed and the element is left out.
      /// </summary>
      public void DlgAddListItem( Element item, bool goToEnd )
      {
         try
         {
            ListViewItem listViewItem = CreateItem( item );
            bool flagEndIsShown = false;

            // Auto follows only if the end was visible before this row was added, Stop never
            // follows and End always follows.
            switch (scrollState)
            {
               case ScrollState.Auto:
                  flagEndIsShown = listView.IsEndShown();
                  break;
               case ScrollState.Stop:
                  flagEndIsShown = false;
                  break;
               case ScrollState.End:
                  flagEndIsShown = true;
                  break;

            }
            listView.Items.Add( listViewItem );
            // For a burst of following adds, the first five each scroll to the end and count 1 to
            // 5, and the first of them schedules DlgPositionDelay after 30. From the sixth add on,
            // the count stays 5 and no scrolling happens until the recall scrolls once.
            if ((goToEnd == true) && (flagEndIsShown == true) && (listView.Items.Count != 0))
            {
               if (positionAddDelayCounter == 0)
               {
                  ChangeMessageCenter.AddRecallHandler( 30, new RecallItem.RecallEventHandler( DlgPositionDelay ) );
               }
               if (positionAddDelayCounter < 5)
               {
                  listView.EnsureVisible( listView.Items.Count - 1 );
                  positionAddDelayCounter++;
               }
               else
               {
                  positionAddDelayCounter = 5;
               }
            }
            else
            {
               // An add that does not follow resets the throttle, so the next following add
               // scrolls at once and schedules a new recall.
               positionAddDelayCounter = 0;
            }
            // Only the very first row of an empty list is selected automatically.
            if (blockGoAutoToTheFirstLine == false && listView.Items.Count == 1)
            {
               listView.Items[0].Selected = true;
            }
         }
         catch
         {
         }
      }

      /// <summary>
      /// Burst state shared by DlgAddListItem and DlgPositionDelay: 0 means idle, 1 to 4 counts
      /// scrolls that were done, 5 means scrolling is held back, and 6 means one extra recall is
      /// pending.
      /// </summary>
      byte positionAddDelayCounter = 0;
      /// <summary>
      /// When the counter is 5 it scrolls to the end, reschedules and moves to 6. At 6 it scrolls,
      /// reschedules and goes to 0. At 0, or below 5, it only sets 0 and does not reschedule, which
      /// ends the recalls. More adds during the recalls set the count back to 5, so the recalls
      /// continue.
      /// </summary>
      private void DlgPositionDelay( object tag1, object tag2, object tag3 )
      {
         if (positionAddDelayCounter >= 5)
         {
            listView.EnsureVisible( listView.Items.Count - 1 );
            ChangeMessageCenter.AddRecallHandler( 30, new RecallItem.RecallEventHandler( DlgPositionDelay ) );
            if (positionAddDelayCounter == 5)
            {
               positionAddDelayCounter = 6;
            }
            else
            {
               positionAddDelayCounter = 0;
            }
         }
         else
         {
            positionAddDelayCounter = 0;
         }
      }

      /// <summary>
      /// Without FlagUseStartIndex the number is the current row count, so rows are numbered from
      /// 0. With it, for example, StartIndex 100, 3 rows and no temp items give "104".
      /// </summary>
      public ListViewItem CreateItem( Element item )
      {
         int nr = listView.Items.Count;
         if (flagUseStartIndex)
         {
            nr = startIndex + listView.Items.Count + tempItems.Count + 1;
         }

         ListViewItem listViewItem = new ListViewItem( nr.ToString() );
         // Needed so that the per-cell ForeColor set in DlgUpdateListeItem is actually drawn.
         listViewItem.UseItemStyleForSubItems = false;
         // Every lookup by element in this class reads the row's Tag, so each row must carry its
         // Element here.
         listViewItem.Tag = item;
         listViewItem.ForeColor = Color.Black;

         UpdateListeItem( listViewItem, item );

         return listViewItem;
      }

      private delegate void TypeDlgUpdateListeItem( ListViewItem listViewItem, Element item );
      public void UpdateListeItem( ListViewItem listViewItem, Element item )
      {
         if (listView.InvokeRequired)
         {
            try
            {
               listView.Invoke( new TypeDlgUpdateListeItem( DlgUpdateListeItem ), new object[] { listViewItem, item } );
            }
            catch
            {
            }
         }
         else
         {
            DlgUpdateListeItem( listViewItem, item );
         }
      }

      /// <summary>
      /// First adds subitems until there is one per descriptor plus column 0. For example, a fresh
      /// item with 1 subitem and 3 descriptors gains subitems 1, 2 and 3. Then cell i is filled
      /// from descriptor i - 1.
      /// </summary>
      public void DlgUpdateListeItem( ListViewItem listViewItem, Element item )
      {
         try
         {
            if (listViewItem.SubItems.Count < dataItemList.list.Count + 1)
            {
               for (int i = listViewItem.SubItems.Count; i <= dataItemList.list.Count; i++)
               {
                  listViewItem.SubItems.Add( "", Color.Red, listViewItem.BackColor, listViewItem.Font );
               }
            }
            for (int i = 1; i <= dataItemList.list.Count; i++)
            {
               DataItemDiscriptor dataItemDiscriptor = dataItemList.list[i - 1];
               StringObject s = item.GetDataItemStringObject( dataItemDiscriptor );
               // A missing or empty text, or an invalid value whose descriptor hides invalid
               // values, is shown as a red ".".
               if (s == null || s.text == null || s.text == "" || (s.status == TypeStringObjcetState.Invalid && dataItemDiscriptor.ShowInvalid == false))
               {
                  listViewItem.SubItems[i].Text = ".";
                  listViewItem.SubItems[i].ForeColor = Color.Red;
               }
               else
               {
                  // The text is then used as a key into Resource.GetString instead of being shown
                  // as it is.
                  if (dataItemDiscriptor.ContentLanguageSensitive)
                  {
                     listViewItem.SubItems[i].Text = Resource.GetString( s.text );
                  }
                  else
                  {
                     listViewItem.SubItems[i].Text = s.text;
                  }


                  if (fixTextColor == false)
                  {
                     // Maps each status to a fixed color. A status not listed here keeps the
                     // cell's previous color.
                     switch (s.status)
                     {
                        case TypeStringObjcetState.Nothing:
                           listViewItem.SubItems[i].ForeColor = Color.Black;
                           break;
                        case TypeStringObjcetState.Invalid:
                           listViewItem.SubItems[i].ForeColor = Color.Red;
                           break;
                        case TypeStringObjcetState.Valid:
                           listViewItem.SubItems[i].ForeColor = Color.Green;
                           break;

                        case TypeStringObjcetState.Color_1:
                           listViewItem.SubItems[i].ForeColor = Color.DeepSkyBlue;
                           break;
                        case TypeStringObjcetState.Color_2:
                           listViewItem.SubItems[i].ForeColor = Color.Blue;
                           break;
                        case TypeStringObjcetState.Color_3:
                           listViewItem.SubItems[i].ForeColor = Color.MediumSeaGreen;
                           break;
                        case TypeStringObjcetState.Color_4:
                           listViewItem.SubItems[i].ForeColor = Color.DarkGreen;
                           break;
                        case TypeStringObjcetState.Color_5:
                           listViewItem.SubItems[i].ForeColor = Color.Brown;
                           break;
                        case TypeStringObjcetState.Color_6:
                           listViewItem.SubItems[i].ForeColor = Color.DarkGray;
                           break;
                        case TypeStringObjcetState.Color_7:
                           listViewItem.SubItems[i].ForeColor = Color.DarkMagenta;
                           break;
                        case TypeStringObjcetState.Color_8:
                           listViewItem.SubItems[i].ForeColor = Color.Orange;
                           break;
                        case TypeStringObjcetState.Color_9:
                           listViewItem.SubItems[i].ForeColor = Color.Red;
                           break;
                        case TypeStringObjcetState.Color_10:
                           listViewItem.SubItems[i].ForeColor = Color.DarkRed;
                           break;
                     }
                  }
                  else
                  {

                     listViewItem.SubItems[i].ForeColor = textColor;
                  }
               }
            }
         }
         catch
         {
         }
      }

      /// <summary>
      /// Clicking the number column, or a column past the descriptors, passes a null descriptor to
      /// the comparer. Assigning a new sorter makes the list view re-sort its rows.
      /// </summary>
      private void listView_ColumnClick( object sender, ColumnClickEventArgs e )
      {
         try
         {
            DataItemDiscriptor dataItemDiscriptor = null;
            if (e.Column <= dataItemList.Count && e.Column != 0)
            {
               dataItemDiscriptor = dataItemList[e.Column - 1];
            }
            listView.ListViewItemSorter = new ListViewItemComparerUtil( e.Column, dataItemDiscriptor );
         }
         catch
         {
         }
      }

      /// <summary>
      /// Brackets a chain of messages with SuspendLayout and ResumeLayout, so the listener must
      /// send the start and the end as a pair.
      /// </summary>
      private void DoChainStartEndEventHandler( bool parFlagActive )
      {
         if (parFlagActive)
         {
            listView.SuspendLayout();
         }
         else
         {
            listView.ResumeLayout();
         }
      }

      /// <summary>
      /// The ChangeValue and AddElement branches go through methods that pass work to the UI
      /// thread, while the other branches work on listView directly.
      /// </summary>
      public virtual void DoChangeMessageEventHandler( ChangeMessage message )
      {
         switch (message.type)
         {
            case TypeMessage.ChangeValue:
               if (message.element != null)
               {
                  UpdateSingleItemProperty( message.element, message.name );
               }
               break;
            #region AddElement
            case TypeMessage.AddElement:
               // With a name list, an element must match a name and come from the shown element.
               // Without one, every AddElement is shown whatever its source.
               if (userXmlNames != null)
               {
                  if (!StringInXmlNamesList( message.element.XmlName ))
                  {
                     return;
                  }
                  if (message.source != element)
                  {
                     return;
                  }
               }
               // Done before adding, so the first element arriving in a column-less control
               // creates the columns.
               CheckHeader();
               AddListItem( message.element, true );
               CheckSelectionChange();
               // A selection asked for before its element had a row is carried out here. It is
               // cleared after any add, so it applies only to the next added element.
               if (nextSelectElement == message.element)
               {
                  DoSelectElement( nextSelectElement );
               }
               nextSelectElement = null;
               break;
            #endregion

            #region RemoveElement
            case TypeMessage.RemoveElement:
               // Removes only the first row whose element matches.
               for (int i = 0; i < listView.Items.Count; i++)
               {
                  ListViewItem item = listView.Items[i];
                  if ((Element)item.Tag == message.element)
                  {
                     listView.Items.Remove( item );
                     positionAddDelayCounter = 0;
                     break;
                  }
               }
               break;
            #endregion

            #region ClearContainer
            case TypeMessage.ClearContainer:
               // Rows are cleared only for the shown element, but the selection check runs for any
               // ClearContainer message.
               if (message.element == element)
               {
                  listView.Items.Clear();
                  positionAddDelayCounter = 0;
               }
               CheckSelectionChange();
               break;
            #endregion

            #region ChangeOrder
            case TypeMessage.ChangeOrder:
               // Rebuilds, then selects again by element, because the selected row's index may
               // have moved.
               if (message.element != element) break;
               Element selElement = this.SelectElement;
               UpdateList();
               this.SelectElement = selElement;
               break;
            #endregion

            #region CleanUp
            case TypeMessage.CleanUp:
               listView.SuspendLayout();
               // Walks backwards, so removing a row does not shift rows not yet visited. Rows
               // whose element has a UserCount of 0 are dropped.
               for (int i = listView.Items.Count - 1; i >= 0; i--)
               {
                  ListViewItem item = listView.Items[i];
                  Element singleElement = (Element)item.Tag;
                  if (singleElement != null)
                  {
                     if (singleElement.UserCount == 0)
                     {
                        listView.Items.Remove( item );
                     }
                  }
               }
               listView.ResumeLayout();
               CheckSelectionChange();
               break;
            #endregion
         }
      }

      /// <summary>
      /// Refreshes every row whose element is parElement or, according to IsThisOrChild, related to
      /// it. The loop variable hides the element field.
      /// </summary>
      public void UpdateSingleItemProperty( Element parElement, string parName )
      {
         foreach (ListViewItem viewItem in listView.Items)
         {
            Element element = (Element)viewItem.Tag;
            if (element != null)
            {
               if (element.IsThisOrChild( parElement ))
               {
                  UpdateListeItem( viewItem, (Element)viewItem.Tag );
               }
            }
         }
      }

      private void listView_SelectedIndexChanged( object sender, EventArgs e )
      {
         if (flagChangeSelection == false)
         {
            CheckSelectionChange();
         }
      }

      /// <summary>
      /// Unforced check that raises events only on a real change.
      /// </summary>
      private void CheckSelectionChange()
      {
         CheckSelectionChange( false, false );
      }

      /// <summary>
      /// Handles the single-element event and the list event separately. Each last-reported value
      /// is stored only after its handler returns. So if a subscriber throws, the exception is
      /// swallowed and the next check reports the change again.
      /// </summary>
      private void CheckSelectionChange( bool parForce, bool parFirstItemVisible )
      {
         try
         {
            if (m_OnSelectionChange != null)
            {
               if (listView.Items.Count != 0 && listView.SelectedIndices.Count != 0)
               {
                  Element e = null;
                  int index = listView.SelectedIndices[0];
                  if (index >= 0)
                  {
                     e = (Element)listView.Items[index].Tag;
                     listView.EnsureVisible( index );
                  }
                  if (lastSelectedElement != e || parForce)
                  {
                     m_OnSelectionChange( e );
                     lastSelectedElement = e;
                  }
               }
               else if (listView.Items.Count == 0)
               {
                  if (lastSelectedElement != null || parForce)
                  {
                     m_OnSelectionChange( null );
                     lastSelectedElement = null;
                  }
               }
               else if (parFirstItemVisible)
               {
                  listView.EnsureVisible( 0 );
               }
               else if (lastSelectedElement != null || parForce)
               {
                  m_OnSelectionChange( null );
                  lastSelectedElement = null;
               }
            }

            if (m_OnSelectionListChange != null)
            {
               // If rows exist but none is selected, no list event is raised. The list event is
               // cleared only when the list becomes empty.
               if (listView.Items.Count != 0 && listView.SelectedIndices.Count != 0)
               {
                  ElementContainer newElementContainer = new ElementContainer();
                  for (int i = 0; i < listView.SelectedIndices.Count; i++)
                  {
                     int index = listView.SelectedIndices[i];
                     newElementContainer.Add( (Element)listView.Items[index].Tag );
                  }
                  if (lastSelectedElementContainer == null || !lastSelectedElementContainer.Compare( newElementContainer ) || parForce)
                  {
                     m_OnSelectionListChange( newElementContainer );
                     lastSelectedElementContainer = newElementContainer;
                  }
               }
               else if (listView.Items.Count == 0)
               {
                  if (lastSelectedElementContainer != null || parForce)
                  {
                     m_OnSelectionListChange( null );
                     lastSelectedElementContainer = null;
                  }
               }
            }
         }
         catch
         {
         }
      }

      Element GetSelectElement()
      {
         if (listView.Items.Count != 0 && listView.SelectedIndices.Count != 0)
         {
            int index = listView.SelectedIndices[0];
            return (Element)listView.Items[index].Tag;
         }
         return null;
      }

      /// <summary>
      /// Acts on the element and not on the rows; this handler does not touch listView itself.
      /// </summary>
      private void menuItem_Clear_Click( object sender, EventArgs e )
      {
         if (element != null)
         {
            element.DestroyContainer();
         }
      }

      /// <summary>
      /// Builds a list of candidate columns from the element. Columns and rows are rebuilt only
      /// when the dialog returns true.
      /// </summary>
      private void menuItem_Column_Click( object sender, EventArgs e )
      {
         if (element != null)
         {
            DataItemDiscriptorList list = new DataItemDiscriptorList();
            element.FillDataItemDiscriptorList( list, false, 3, 2 );

            if (dataItemList.OpenDialog( list ))
            {
               UpdateColumnsHeader();
               UpdateList();
            }
         }
      }

      private void menuItem_Export_Click( object sender, EventArgs e )
      {
         ExportContent( "" );
      }

      /// <summary>
      /// fileName is only the name suggested in the save dialog. Returns false when the dialog is
      /// not confirmed.
      /// </summary>
      public bool ExportContent( string fileName )
      {
         bool ret = false;

         SaveFileDialog saveFileDialog = new SaveFileDialog();
         saveFileDialog.Filter = "Excel (*.csv)|*.csv";
         saveFileDialog.FileName = fileName;
         saveFileDialog.FilterIndex = 1;

         if (saveFileDialog.ShowDialog() == DialogResult.OK)
         {
            //Get the path of specified file
            System.IO.TextWriter tw = new System.IO.StreamWriter( saveFileDialog.FileName );
            saveFileDialog.Dispose();

            //Write the Header
            foreach (ColumnHeader header in listView.Columns)
            {
               // Every header and cell text is followed by ";" and is written without quoting. The
               // number column is written as well, even when it is hidden at zero width.
               tw.Write( header.Text + ";" );
            }
            tw.WriteLine();

            //Write sub items

            foreach (ListViewItem itemRow in listView.Items)
            {
               foreach (ListViewItem.ListViewSubItem item in itemRow.SubItems)
               {
                  tw.Write( item.Text + ";" );
               } //Next subitem
               tw.WriteLine();
            } //Next item
            tw.Close();
            ret = true;
         }
         return ret;
      }

      /// <summary>
      /// Only Clear stays available, and its visibility still follows IsClearable on each
      /// SetContainer.
      /// </summary>
      public void ShowOnlyClearMenu()
      {
         menuItem_Column.Visible = false;
         menuItem_Export.Visible = false;
      }

      /// <summary>
      /// Returns true whenever element.Delete returns anything but -1. The returned index is then
      /// selected only if it is inside the container and passes the filter.
      /// </summary>
      public bool DeleteSelectItem()
      {
         if (element != null)
         {
            Element item = SelectElement;
            if (item != null)
            {
               int nextIndex = element.Delete( item );
               if (nextIndex != -1)
               {
                  if (nextIndex < element.Count)
                  {
                     Element nextElement = element.container[nextIndex];
                     if (dlgFilter == null || dlgFilter( nextElement ))
                     {
                        DoSelectElement( nextElement );
                     }
                  }
               }
               if (nextIndex != -1) return true;
            }
         }
         return false;
      }

      /// <summary>
      /// Exceptions from the double-click subscriber are swallowed.
      /// </summary>
      private void listView_DoubleClick( object sender, EventArgs e )
      {
         try
         {
            Element selectElement = SelectElement;
            if (selectElement != null)
            {
               if (m_OnDoubleClickSelectionChange != null)
               {
                  m_OnDoubleClickSelectionChange( selectElement );
               }
            }
         }
         catch
         {
         }
      }

      /// <summary>
      /// Although named for a tree view, this handler is wired to listView. An empty rectangle
      /// means no drag is pending. For example, a 4 by 4 DragSize and a press at (100, 50) give a
      /// box from (98, 48) of size 4 by 4.
      /// </summary>
      private void treeView_MouseDown( object sender, MouseEventArgs e )
      {
         if (dragEnabled && e.Button == MouseButtons.Left)
         {
            ListViewItem itemUnderMouseToDrag = listView.GetItemAt( e.X, e.Y );
            if (itemUnderMouseToDrag != null)
            {
               elementUnderMouseToDrag = itemUnderMouseToDrag.Tag as Element;
               if (elementUnderMouseToDrag != null)
               {
                  // Die "Mindestbewegungsstrecke für einen Drag & drop"aus den Systemeinstellungen speichern
                  Size dragSize = SystemInformation.DragSize;

                  // Ein Rechteck erstellen, das als Mittelpunkt die aktuelle Mauspos. hat.
                  // Drag & Drop startet nur, wenn man aus diesem Rechteck rausgeht.
                  // Also wenn man die Maus von der Stelle (MouseDown Event) um mehr als diese Strecke bewegt.
                  dragBoxFromMouseDown = new Rectangle( new Point( e.X - (dragSize.Width >> 1), e.Y - (dragSize.Height >> 1) ), dragSize );
               }
               else
               {
                  dragBoxFromMouseDown = Rectangle.Empty;
               }
            }
            else
            {
               dragBoxFromMouseDown = Rectangle.Empty;
            }
         }
         else
         {
            dragBoxFromMouseDown = Rectangle.Empty;
         }
      }

      /// <summary>
      /// Also wired to listView despite its name.
      /// </summary>
      private void treeView_MouseUp( object sender, MouseEventArgs e )
      {
         // Den Drag & Drop Rechteck löschen, wenn die Maustaste losgelassen wird.
         dragBoxFromMouseDown = Rectangle.Empty;
      }

      /// <summary>
      /// Set on mouse-down and cleared on mouse-up or on any press that cannot start a drag.
      /// </summary>
      Rectangle dragBoxFromMouseDown;
      Point screenOffset;
      /// <summary>
      /// The element under the press; it may be replaced by the drag subscriber before the drag
      /// starts.
      /// </summary>
      Element elementUnderMouseToDrag = null;

      /// <summary>
      /// A drag starts only while the left button is held and once the pointer leaves the
      /// mouse-down box. DoDragDrop returns only when the drop operation ends.
      /// </summary>
      private void treeView_MouseMove( object sender, MouseEventArgs e )
      {
         if (dragEnabled && (e.Button == MouseButtons.Left) && dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains( e.X, e.Y ))
         {
            screenOffset = SystemInformation.WorkingArea.Location;

            if (elementUnderMouseToDrag != null)
            {
               if (m_OnDragGetElementEventHandler != null)
               {
                  elementUnderMouseToDrag = m_OnDragGetElementEventHandler( elementUnderMouseToDrag );
               }

               if (elementUnderMouseToDrag != null)
               {
                  DragElemenCarrier dragElemenCarrier = null;
                  dragElemenCarrier = new DragElemenCarrier( elementUnderMouseToDrag, this );
                  if (dragElemenCarrier != null)
                  {
                     // Start der Drag & Drop Operation.
                     listView.DoDragDrop( dragElemenCarrier, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link | DragDropEffects.Scroll );
                  }
               }
            }
         }
      }

      private delegate void TypeDlgSelectElement( Element parElement );
      /// <summary>
      /// Passes the call to the UI thread through this.Invoke without swallowing exceptions.
      /// </summary>
      public void DoSelectElement( Element parElement )
      {
         if (this.InvokeRequired)
         {
            TypeDlgSelectElement d = new TypeDlgSelectElement( DlgSelectElement );
            this.Invoke( d, new object[] { parElement } );
            return;
         }
         DlgSelectElement( parElement );
      }

      /// <summary>
      /// A non-null element selects its row and scrolls it into view, and null clears every
      /// selected row. If the element is not listed, it is kept in nextSelectElement and no event
      /// is raised. Otherwise the selection is checked once.
      /// </summary>
      private void DlgSelectElement( Element parElement )
      {
         bool flagFind = false;
         flagChangeSelection = true;
         for (int i = 0; i < listView.Items.Count; i++)
         {
            if (parElement != null)
            {
               if (listView.Items[i].Tag as Element != parElement)
               {
                  continue;
               }
               listView.Items[i].Selected = true;
               listView.EnsureVisible( i );
               flagFind = true;
               break;
            }
            else
            {
               if (listView.Items[i].Selected)
               {
                  listView.Items[i].Selected = false;
               }
            }
         }
         flagChangeSelection = false;
         if (flagFind == false && parElement != null)
         {
            nextSelectElement = parElement;
         }
         else
         {
            CheckSelectionChange( false, false );
         }
      }
      /// <summary>
      /// Selection request for an element that has no row yet; the AddElement branch carries it out
      /// when that element arrives.
      /// </summary>
      public Element nextSelectElement = null;

      /// <summary>
      /// Does nothing when nothing is selected or the last row is selected. It raises
      /// OnSelectionChange directly and never the list event.
      /// </summary>
      public void SelectNextRow()
      {
         if (listView.Items.Count != 0 && listView.SelectedIndices.Count != 0)
         {
            int index = listView.SelectedIndices[0];
            if ((index + 1) < listView.Items.Count)
            {
               listView.Items[index + 1].Selected = true;
               Element newElement = listView.Items[index + 1].Tag as Element;
               if (lastSelectedElement != newElement)
               {
                  if (m_OnSelectionChange != null)
                  {
                     m_OnSelectionChange( newElement );
                  }
                  lastSelectedElement = newElement;
               }
            }
         }
      }

      public int GetShownItemCount()
      {
         return listView.Items.Count;
      }

      /// <summary>
      /// Reads the first row whose element matches. Returns false for null or for an element not
      /// listed.
      /// </summary>
      public bool GetElementChecked( Element parElement )
      {
         if (parElement != null)
         {
            for (int i = 0; i < listView.Items.Count; i++)
            {
               if (listView.Items[i].Tag == parElement)
               {
                  return listView.Items[i].Checked;
               }
            }
         }
         return false;
      }

      /// <summary>
      /// Sets the check box on every row whose element matches.
      /// </summary>
      public void SetElementChecked( Element parElement, bool parChecked )
      {
         if (parElement != null)
         {
            for (int i = 0; i < listView.Items.Count; i++)
            {
               if (listView.Items[i].Tag == parElement)
               {
                  listView.Items[i].Checked = parChecked;
               }
            }
         }
      }

      #endregion

      #region Auto-Generated Forms
      /// <summary>
      /// Erforderliche Designervariable.
      /// </summary>
      private System.ComponentModel.IContainer components;
      /// <summary>
      /// A custom list view; IsEndShown, used for the auto-scroll decisions, comes from it.
      /// </summary>
      protected ListViewControl listView;
      private ContextMenuStrip contextMenu;
      protected ToolStripMenuItem menuItem_Clear;
      private ToolStripMenuItem menuItem_Column;
      private ToolStripMenuItem menuItem_Export;

      /// <summary>
      /// Verwendete Ressourcen bereinigen.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }
      #region Vom Komponenten-Designer generierter Code
      /// <summary>
      /// Designer setup. The list starts single-select in details view, and HideSelection false
      /// keeps the selection visible when the list loses focus.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.listView = new Common.ListViewControl();
         this.contextMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
         this.menuItem_Clear = new System.Windows.Forms.ToolStripMenuItem();
         this.menuItem_Column = new System.Windows.Forms.ToolStripMenuItem();
         this.menuItem_Export = new System.Windows.Forms.ToolStripMenuItem();
         this.contextMenu.SuspendLayout();
         this.SuspendLayout();
         // 
         // listView
         // 
         this.listView.BackColor = System.Drawing.Color.WhiteSmoke;
         this.listView.ContextMenuStrip = this.contextMenu;
         this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
         this.listView.Font = new System.Drawing.Font( "Tahoma", 8.25F );
         this.listView.FullRowSelect = true;
         this.listView.HideSelection = false;
         this.listView.Location = new System.Drawing.Point( 0, 0 );
         this.listView.MultiSelect = false;
         this.listView.Name = "listView";
         this.listView.Size = new System.Drawing.Size( 550, 413 );
         this.listView.TabIndex = 1;
         this.listView.UseCompatibleStateImageBehavior = false;
         this.listView.View = System.Windows.Forms.View.Details;
         this.listView.SelectedIndexChanged += new System.EventHandler( this.listView_SelectedIndexChanged );
         this.listView.DoubleClick += new System.EventHandler( this.listView_DoubleClick );
         this.listView.MouseUp += new System.Windows.Forms.MouseEventHandler( this.treeView_MouseUp );
         this.listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler( this.listView_ColumnClick );
         this.listView.MouseMove += new System.Windows.Forms.MouseEventHandler( this.treeView_MouseMove );
         this.listView.MouseDown += new System.Windows.Forms.MouseEventHandler( this.treeView_MouseDown );
         // 
         // contextMenu
         // 
         this.contextMenu.BackColor = System.Drawing.Color.Transparent;
         this.contextMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_Clear,
            this.menuItem_Column,
            this.menuItem_Export} );
         this.contextMenu.Name = "contextMenu";
         this.contextMenu.Size = new System.Drawing.Size( 121, 70 );
         // 
         // menuItem_Clear
         // 
         this.menuItem_Clear.Name = "menuItem_Clear";
         this.menuItem_Clear.Size = new System.Drawing.Size( 120, 22 );
         this.menuItem_Clear.Text = "&Clear";
         this.menuItem_Clear.Click += new System.EventHandler( this.menuItem_Clear_Click );
         // 
         // menuItem_Column
         // 
         this.menuItem_Column.Name = "menuItem_Column";
         this.menuItem_Column.Size = new System.Drawing.Size( 120, 22 );
         this.menuItem_Column.Text = "&Column";
         this.menuItem_Column.Click += new System.EventHandler( this.menuItem_Column_Click );
         // 
         // menuItem_Export
         // 
         this.menuItem_Export.Name = "menuItem_Export";
         this.menuItem_Export.Size = new System.Drawing.Size( 120, 22 );
         this.menuItem_Export.Text = "&Export";
         this.menuItem_Export.Click += new System.EventHandler( this.menuItem_Export_Click );
         // 
         // BaseListControl
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.BackColor = System.Drawing.Color.Transparent;
         this.Controls.Add( this.listView );
         this.Name = "BaseListControl";
         this.Size = new System.Drawing.Size( 550, 413 );
         this.contextMenu.ResumeLayout( false );
         this.ResumeLayout( false );

      }
      #endregion
      #endregion

      /// <summary>
      /// Read in DlgAddListItem: Auto follows new rows only while the end is visible, Stop never
      /// follows and End always follows.
      /// </summary>
      public enum ScrollState
      {
         Auto,
         Stop,
         End
      }
   }
}
