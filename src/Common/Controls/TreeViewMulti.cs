/*
 * Extends TreeView with a multi-selection held in m_coll, an ArrayList of nodes marked by painting
 * them in the system highlight colours. Whether a node may join a multi-selection is asked of the
 * dlgUseMulticast delegate; with no delegate, every click acts as a plain single selection and
 * clears the list. OnBeforeSelect handles Ctrl-clicking an already listed node by cancelling and
 * removing it, and keeps the anchor for Shift ranges. OnAfterSelect then adds Ctrl-clicked nodes
 * or a Shift range, or clears the list on a plain click, and passes the multi flag, single node
 * and list to dlgOnAfterSelectMulti. Each list change is bracketed by RemovePaintFromNodes and
 * PaintSelectedNodes so colours match the list.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Common.Controls
{
  /// <summary>
  /// Zusammenfassung für TreeViewMulti.
  /// </summary>
  public class TreeViewMulti : System.Windows.Forms.TreeView
  {
    /// <summary>
    /// Selected nodes in the order added; may be empty while the base SelectedNode is still set.
    /// </summary>
    protected ArrayList m_coll;
    protected TreeNode m_lastNode;
    /// <summary>
    /// Anchor of a Shift range; set by a click without Shift and moved to the clicked node after
    /// each Shift range.
    /// </summary>
    protected TreeNode m_firstNode;
    protected bool noPaint;
        /// <summary>
        /// Delegate for sending the UseMultiSelectionEvent
        /// </summary>
        /// <param name="parNode"></param>
        /// <returns></returns>
        public delegate bool UseMultiSelectionEventHandler(TreeNode parNode);
        /// <summary>
        /// Event for determining, if the node should use multiselection
        /// </summary>
        public UseMultiSelectionEventHandler dlgUseMulticast = null;



        /// <summary>
        /// Delegate for sending the OnAfterMultiSelectionEvent
        /// </summary>
        /// <param name="parIsMulti"></param>
        /// <param name="parNode"></param>
        /// <param name="parNodeList"></param>
        public delegate void AfterSelectionMulti(bool parIsMulti, TreeNode parNode, ArrayList parNodeList);

        /// <summary>
        /// Event, which occurs, after a node was selected
        /// </summary>
        public AfterSelectionMulti dlgOnAfterSelectMulti = null;


        public TreeViewMulti() : base(){
      m_coll = new ArrayList();
    }

        /// <summary>
        /// Returns the only node when exactly one is listed, null when two or more are, and the
        /// base SelectedNode when the list is empty.
        /// </summary>
        public TreeNode SelectedNodeSingle {
            get {
                if (m_coll.Count > 0) {
                    if (m_coll.Count == 1) {
                        //only one node in the list
                        return (m_coll[0] as TreeNode);
                    }
                    else {//more than one node in the list
                        return null;
                    }
                        
                }
                else {
                    return base.SelectedNode;
                }
            }
            // Setting selects the node in the base tree and drops the whole multi-selection,
            // unpainting it first.
            set
            {
                base.SelectedNode = value;

                RemovePaintFromNodes();
                m_coll.Clear();
                PaintSelectedNodes();
            }
        }

    [Browsable(false)]
    public ArrayList SelectedNodes
    {
      get
      {
        return m_coll;
      }
      set
      {
        // The old list is unpainted and emptied before the passed list replaces it and is painted.
        RemovePaintFromNodes();
        m_coll.Clear();
        m_coll = value;
        PaintSelectedNodes();
      }
    }

        /// <summary>
        /// Get the Information, if more than one node is selected 
        /// </summary>
        /// <returns></returns>
        public bool IsMultiSelection()
        {
            if (m_coll != null && m_coll.Count >= 2) return true;

            return false;
        }

        /// <summary>
        /// Check, if the parNode is selected
        /// </summary>
        /// <param name="parNode"></param>
        /// <returns></returns>
        public bool IsNodeSelected(TreeNode parNode)
        {
            // With fewer than two entries, selection is judged by SelectedNodeSingle, which falls
            // back to the base SelectedNode when the list is empty.
            if (IsMultiSelection())
            {
                if (m_coll != null && m_coll.Contains(parNode)) return true;
            }
            else
            {
                if (this.SelectedNodeSingle == parNode) return true;
            }

            return false;
        }



    /// <summary>Ereignis vor der Änderung der Selektion.</summary>
        /// <param name="e"></param>
        protected override void OnBeforeSelect(TreeViewCancelEventArgs e) {
            // Comparing with == means only Ctrl alone counts; Ctrl+Shift sets neither flag.
            bool ctrl = (Control.ModifierKeys == Keys.Control);
            bool shift = (Control.ModifierKeys == Keys.Shift);


            if (UseMulticat(e.Node))
            {
                // Ctrl-clicking a listed node cancels the base selection change and removes the
                // node; since OnAfterSelect does not run for a cancelled change, the callback is
                // raised here instead.
                if (ctrl && m_coll.Contains(e.Node)){
                    e.Cancel = true;
                    RemovePaintFromNodes();
                    m_coll.Remove(e.Node);
                    PaintSelectedNodes();

                    //Send the OnAfterSelectionMulti
                    if (dlgOnAfterSelectMulti != null) dlgOnAfterSelectMulti(this.IsMultiSelection(), this.SelectedNodeSingle ,this.SelectedNodes);

                } else {
                    m_lastNode = e.Node;
                    // A click without Shift resets the anchor; a Shift click keeps the earlier
                    // anchor so the range starts there.
                    if ( !shift ) {
                        m_firstNode = e.Node;
                    }
                }                
            }
            else {
                // A node outside multi-selection drops the anchor and the whole list.
                m_firstNode = null;
                m_lastNode = null;
                RemovePaintFromNodes();
                m_coll.Clear();
            }

            // Base handlers run after the list is updated and see any e.Cancel set above.
            base.OnBeforeSelect (e);
        }

        /// <summary>
        /// OnAfterSelect
        /// </summary>
        /// <param name="e"></param>
        protected override void OnAfterSelect(TreeViewEventArgs e) {
            base.OnAfterSelect(e);
            bool ctrl = (Control.ModifierKeys == Keys.Control);
            bool shift = (Control.ModifierKeys == Keys.Shift);
            bool uis = UseMulticat(e.Node);

            // Ctrl on an eligible node toggles it: added if absent, otherwise unpainted and
            // removed.
            if (uis && ctrl) {
                if ( !m_coll.Contains(e.Node) ) {
                    if ( !UseMulticat(e.Node) ) {
                        RemovePaintFromNodes();
                        m_coll.Clear();
                    }
                    // A single listed node that is not eligible for multi-selection is dropped
                    // before the new one is added.
                    if ((m_coll != null) && m_coll.Count == 1  &&  ! UseMulticat(m_coll[0] as TreeNode) ) {
                        m_coll.RemoveAt(0);
                    }
                    m_coll.Add(e.Node);
                }
                else {
                    RemovePaintFromNodes();
                    m_coll.Remove(e.Node);
                }
                PaintSelectedNodes();
            }
            else if (uis && shift) {
                // Without an anchor, the Shift click only sets it and adds nothing to the list.
                if ( m_firstNode != null ) {
                    Queue queue = new Queue();
                    TreeNode lefttopnode = m_firstNode;
                    TreeNode rightbottomnode = e.Node;

                    bool bparent = IsParent(m_firstNode,e.Node);
                    if ( !bparent )
                    {
                        bparent = IsParent(rightbottomnode, lefttopnode );
                        if ( bparent )
                        {
                            TreeNode temp = lefttopnode;
                            lefttopnode = rightbottomnode;
                            rightbottomnode = temp;
                        }
                    }
                    if (bparent)
                    {
                        for(TreeNode node = rightbottomnode; node != lefttopnode.Parent; node = node.Parent)
                        {
                            if ( !m_coll.Contains(node) ) {
                                queue.Enqueue(node);
                            }
                        }
                    }
                    else if(    (lefttopnode.Parent == null && rightbottomnode.Parent == null) ||
                            (lefttopnode.Parent != null && lefttopnode.Parent.Nodes.Contains(rightbottomnode)) )
                    {
                        // Siblings (both roots or same parent) collect every node between their
                        // indices; an anchor at index 4 and a click at index 1 are swapped so
                        // nodes 1 through 4 are added.
                        int left = lefttopnode.Index;
                        int right = rightbottomnode.Index;
                        if ( right < left ) {
                            TreeNode temp = lefttopnode;
                            lefttopnode = rightbottomnode;
                            rightbottomnode = temp;

                            left = lefttopnode.Index;
                            right = rightbottomnode.Index;
                        }

                        TreeNode node = lefttopnode;
                        for(; left <= right; left++) {
                            if ( !m_coll.Contains(node) ) {
                                queue.Enqueue(node);
                            }
                            node = node.NextNode;
                        }
                    }
                    else
                    {
                        // Nodes in different branches add just the two end points.
                        if ( !m_coll.Contains(lefttopnode) ) {
                            queue.Enqueue(lefttopnode);
                        }
                        if ( !m_coll.Contains(rightbottomnode) ) {
                            queue.Enqueue(rightbottomnode);
                        }
                    }
                    // Only nodes not already listed were queued, so AddRange adds no duplicates;
                    // the clicked node becomes the next anchor.
                    m_coll.AddRange(queue);
                    PaintSelectedNodes();
                    m_firstNode = e.Node;
                }
                else {
                    m_firstNode = e.Node;
                    m_lastNode = e.Node;
                }
            }
            else {
                // A click without Ctrl or Shift, or on an ineligible node, unpaints and clears the
                // list, leaving only the base selection.
                if (m_coll != null && m_coll.Count > 0) {
                    RemovePaintFromNodes();
                    m_coll.Clear();
                }
            }

            //Send the OnAfterSelectionMulti
            if (dlgOnAfterSelectMulti != null) dlgOnAfterSelectMulti(this.IsMultiSelection(), this.SelectedNodeSingle ,this.SelectedNodes);
        }

    protected bool IsParent(TreeNode parentNode, TreeNode childNode)
    {
      return false;
    }

    protected void PaintSelectedNodes()
    {
      foreach(TreeNode node in m_coll)
      {
        node.BackColor = System.Drawing.SystemColors.Highlight;
        node.ForeColor = System.Drawing.SystemColors.HighlightText;
      }
    }
    /// <summary>
    /// Restores colours from the tree of the first listed node, doing nothing when that node is no
    /// longer in a tree; exceptions are swallowed.
    /// </summary>
    protected void RemovePaintFromNodes()
    {
      if ( m_coll.Count == 0 )
      {
        return;
      }
      try
      {
        TreeNode node = (TreeNode)m_coll[0];
        if ( node.TreeView != null )
        {
          System.Drawing.Color back = node.TreeView.BackColor;
          System.Drawing.Color fore = node.TreeView.ForeColor;
          foreach(TreeNode n in m_coll)
          {
            n.BackColor = back;
            n.ForeColor = fore;
          }
        }
      }
      catch {}
    }

        /// <summary>
        /// Ask the eventhandler, if the parNode should use the MultiSelection
        /// </summary>
        /// <param name="parNode"></param>
        /// <returns></returns>
        private bool UseMulticat(TreeNode parNode) {
            // With no handler registered, no node is eligible for multi-selection.
            if (dlgUseMulticast != null) 
                return dlgUseMulticast(parNode);
            else 
                return false;
        }
  }
}
