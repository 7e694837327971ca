/*
 * A user control that lists the non-null child Elements of a container Element, optionally
 * narrowed by a FilterActionHandler, and reports the chosen Element through OnSelectionChange.
 * SetContainer fills the list, selects the first entry that passes the filter and connects a
 * MessageListenerHelper to the container. The listener's change messages then add, remove or
 * refresh entries. UpdateContent reconciles the list after filter or title changes. The self flag
 * keeps the SelectElement setter's own change from being reported by the combo handler; the setter
 * reports it itself, and only when it differs from lastSelection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Common.Controls
{
  #region Delegaten
  public delegate void SelectionChangeEventHandler(Element message);
  #endregion

  public class ComboBoxElementControl : System.Windows.Forms.UserControl
  {
    private Element container = null;
    /// <summary>
    /// True only while the SelectElement setter changes the combo selection.
    /// </summary>
    private bool self = false;
    protected FilterActionHandler dlgFilter = null;
    public MessageListenerHelper messageListener = null;
    /// <summary>
    /// Last selection reported by the setter or by SetContainer; the combo handler does not update
    /// it.
    /// </summary>
    private Element lastSelection = null;
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ComboBox comboBox_Title;
    #region IEvents
    private event SelectionChangeEventHandler m_OnSelectionChange = null;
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
    #endregion
    #region IProperty
    public Element SelectElement
    {
      get
      {
        return comboBox_Title.SelectedItem as Element;
      }
      // A value not in the current container clears the selection, so assigning an Element of
      // another container raises the event with null if something was selected.
      set
      {
        self = true;
        if (container != null && container.Contains(value))
          comboBox_Title.SelectedItem = value;
        else
          comboBox_Title.SelectedItem = null;
        self = false;

        if (!object.ReferenceEquals(lastSelection, comboBox_Title.SelectedItem))
        {
          lastSelection = comboBox_Title.SelectedItem as Element;
          if (m_OnSelectionChange != null)
          {
            Element selection = SelectElement; 
            m_OnSelectionChange( selection );
          }
        }
      }
    }
    #endregion

    public ComboBoxElementControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Detaches the list and listener from the previous container first. The listener is created
    /// once and re-pointed through SingleConnect.
    /// </summary>
    public void SetContainer( Element parElement )
    {
      Element selection = null;

      if( container != null )
      {
        comboBox_Title.Items.Clear();
        messageListener.Disconnect();
      }

      container = parElement;

      if( container != null )
      {
        if( messageListener == null )
          messageListener = new MessageListenerHelper( this, new ChangeMessageEventHandler(DoChangeMessageEventHandler), "ComboBox" );
        messageListener.SingleConnect( container );

        for( int i = 0; i < container.Count; ++i )
        {
          Element element = container.GetElement(i);
          if( element != null )
          {
            if( dlgFilter == null || dlgFilter( element ) == true )
            {
              comboBox_Title.Items.Add( element );
              if( selection == null )
                selection = element;
            }
          }
        }

        if( selection != null )
        {
          comboBox_Title.SelectedItem = selection;
          if (!object.ReferenceEquals(lastSelection, comboBox_Title.SelectedItem))
          {
            lastSelection = comboBox_Title.SelectedItem as Element;
            if (m_OnSelectionChange != null)
            {
              Element newSelection = SelectElement;
              m_OnSelectionChange(newSelection);
            }
          }
        }
      }
    }

    /// <summary>
    /// Walks backwards so RemoveAt never shifts an index still to be visited. Kept items are
    /// reassigned to their own slot so the combo box re-reads their text. Missing items are then
    /// appended, so new entries go to the end rather than to their container position.
    /// </summary>
    public void UpdateContent()
    {
      if( container != null )
      { 
        for( int i = comboBox_Title.Items.Count - 1; i >= 0; --i )
        {
          bool remove = true;
          if( container.Contains( comboBox_Title.Items[i] as Element ) == true )
          {
            if( dlgFilter == null || dlgFilter( comboBox_Title.Items[i] as Element ) == true )
              remove = false;
          }

          if( remove == true )
          {
            comboBox_Title.Items.RemoveAt( i );
          }
          else
          {
            Element temp = comboBox_Title.Items[i] as Element;
            comboBox_Title.Items[i] = temp;
          }
        }

        for( int i = 0; i < container.Count; ++i )
        {
          Element element = container[i];
          if( element != null && ( dlgFilter == null || dlgFilter( element ) == true ) )
          {
            if( comboBox_Title.Items.Contains( element ) == false )
              comboBox_Title.Items.Add( element );
          }
        }
      }
    }

    public Element GetElement(int parIndex)
    {
      if( parIndex >= 0 && parIndex < comboBox_Title.Items.Count )
      {
        return comboBox_Title.Items[parIndex] as Element;
      }
      return null;
    }

    /// <summary>
    /// Reconciles only for a different delegate; delegate inequality compares both target and
    /// method.
    /// </summary>
    public void SetFilter( FilterActionHandler dlgFilter )
    {
      if( this.dlgFilter != dlgFilter )
      {
        this.dlgFilter = dlgFilter;
        UpdateContent();
      }
    }

    public void RemoveFilter()
    {
      if( dlgFilter != null )
      {
        dlgFilter = null;
        UpdateContent();
      }
    }

    #region Eventhandler
    /// <summary>
    /// Title and text changes refresh the list. An added element is selected through the setter
    /// when nothing is selected yet, which can raise OnSelectionChange.
    /// </summary>
    public void DoChangeMessageEventHandler( ChangeMessage message )
    {
      switch (message.type)
      {
        case TypeMessage.ChangeValue:
          if( message.name == "titel"
            ||message.name == "toString")
          { 
            UpdateContent();
            comboBox_Title.Refresh();
          }
          break;

        case TypeMessage.AddElement:
          if( comboBox_Title.Items.Contains( message.element ) == false
            && ( dlgFilter == null || dlgFilter( message.element ) == true ) )
          { 
            comboBox_Title.Items.Add( message.element );
            if( SelectElement == null )
              SelectElement = message.element;
          }
          break;

        case TypeMessage.RemoveElement:
          if( comboBox_Title.Items.Contains(message.element) == true )
            comboBox_Title.Items.Remove( message.element );
          break;

        case TypeMessage.ClearContainer:
          comboBox_Title.Items.Clear();
          break;
      }
    }

    /// <summary>
    /// Reports user selections; selections made inside the SelectElement setter are reported by the
    /// setter instead.
    /// </summary>
    private void comboBox_Title_SelectedIndexChanged( object sender, System.EventArgs e )
    {
      if( self == false )
      {
        if( m_OnSelectionChange != null )
        {
          Element selection = SelectElement; 
          m_OnSelectionChange( selection );
        }
      }
    }
    #endregion

    protected override void Dispose( bool disposing )
    {
      if( disposing && components != null )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code
    private void InitializeComponent()
    {
      this.comboBox_Title = new System.Windows.Forms.ComboBox();
      this.SuspendLayout();
      //
      // comboBox_Title
      //
      this.comboBox_Title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.comboBox_Title.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_Title.Location = new System.Drawing.Point(0, 0);
      this.comboBox_Title.Name = "comboBox_Title";
      this.comboBox_Title.Size = new System.Drawing.Size(268, 21);
      this.comboBox_Title.TabIndex = 290;
      this.comboBox_Title.SelectedIndexChanged += new System.EventHandler(this.comboBox_Title_SelectedIndexChanged);
      //
      // ComboBoxElementControl
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.comboBox_Title);
      this.Name = "ComboBoxElementControl";
      this.Size = new System.Drawing.Size(272, 22);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
