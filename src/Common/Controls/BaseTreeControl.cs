/*
 * Wraps a multi-selecting tree view and turns its mouse, selection, edit, expand and drag events
 * into this control's own events, each carrying the node's element and tag taken from a
 * NodeTagInfo stored in the node's Tag. Selection changes arrive through callbacks given to
 * TreeViewMulti in the constructor; lastSelectedNode keeps one node from being reported twice, and
 * the self counter silences reports while whole branches are torn down. Image keys are refreshed
 * on expand, on collapse and by UpdateNode, always with the same precedence. A left press records
 * a drag box, leaving it in MouseMove starts a drag of a DragElemenCarrier, and DragOver and
 * DragDrop hand the target to subscribers. In owner-draw mode each node's text is painted
 * offscreen, and hit-testing uses the same text bounds.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Common.Controls
{
	/// <summary>
	/// Summary description for BaseTreeControl.
	/// </summary>
	public class BaseTreeControl : UserControl
	{
		public string debugName = string.Empty;
		/// <summary>
		/// Node last reported through the selection events; new selections are compared against it
		/// so that choosing the same node again raises nothing, and it is reported again when the
		/// tree regains focus.
		/// </summary>
		private TreeNode lastSelectedNode = null;
		/// <summary>
		/// Area around the left-button press point, sized by SystemInformation.DragSize; a drag
		/// starts only once the mouse leaves it, and Rectangle.Empty means no drag is pending.
		/// </summary>
		private Rectangle dragBoxFromMouseDown;
		/// <summary>
		/// Location of the working area captured when a drag starts; subtracted from the mouse
		/// position in treeView_QueryContinueDrag.
		/// </summary>
		private Point screenOffset;
		/// <summary>
		/// Node under the last left-button press; it is the source of the next drag.
		/// </summary>
		private TreeNode nodeUnderMouseToDrag = null;
		/// <summary>
		/// Nesting depth of bulk removals; while it is above zero DlgAfterSelectionMulti still
		/// updates lastSelectedNode but raises no selection events, so nodes being torn down are
		/// not reported.
		/// </summary>
		private int self = 0;
		public bool suspend = false;
        public int suspendIndex = 0;
        /// <summary>
        /// Last mouse position seen without the left button; the tooltip is recomputed only when it
        /// changes, so repeated events at one point don't reset it.
        /// </summary>
        private int mouse_x = 0;
        private int mouse_y = 0;
        /// <summary>
        /// Gap in pixels between the LED drawn by a LedTreeNode and its text; used both when
        /// painting and when computing hit bounds, which keeps the two aligned.
        /// </summary>
        int space = 3;
        /// <summary>
        /// Node that held the selection when focus last left the tree through Validating; it keeps
        /// a light cyan highlight while showSelectionWhenFocusLost is set.
        /// </summary>
        private TreeNode previousSelectedNode = null;
        /// <summary>
        /// Set only through ShowSelectionWhenFocusLost; turns on the highlight kept for the
        /// selected node after focus leaves.
        /// </summary>
        bool showSelectionWhenFocusLost = false;
   #region Designer

		private System.ComponentModel.IContainer components = null;
		private Common.Controls.TreeViewMulti treeView;
		private System.Windows.Forms.ImageList imglTreeview;
		private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolTip toolTip;
        #endregion
        
        public ImageList ImageList
        {
            get
            {
                return treeView.ImageList;
            }
            set
            {
                treeView.ImageList = value;
            }
        }
        

        public System.Windows.Forms.TreeView TreeView
		{
			get
			{
				return treeView;
			}
		}

    /// <summary>
    /// Reading returns the element of the selected node's NodeTagInfo, or null when nothing is
    /// selected or the tag is another type. Setting searches the whole tree depth-first for the
    /// node holding that element; a miss or null clears the selection. The setter raises no
    /// selection events itself, and lastSelectedNode is set before the tree selection changes, so
    /// DlgAfterSelectionMulti, if called for that node, finds nothing new.
    /// </summary>
    public Element SelectElement
    {
      get
      {
        if(treeView.SelectedNode != null ) 
        {
          NodeTagInfo nti = treeView.SelectedNode.Tag as NodeTagInfo;
          if(nti  != null )
          {
            return nti.element;
          }
        }
        return null;
      }
      set
      {
        if(value != null ) 
        {
          TreeNode nodeToBeSelected = SearchNodeWithElement(treeView.Nodes , value);
          if(nodeToBeSelected != null ) 
          {
            lastSelectedNode = nodeToBeSelected;
            treeView.SelectedNodeSingle = nodeToBeSelected;
            // Recorded so the focus-lost highlight starts from the node just chosen.
            previousSelectedNode = treeView.SelectedNode;
          }
          else
          {
            
            lastSelectedNode = null;
            treeView.SelectedNode = null;
            previousSelectedNode = treeView.SelectedNode;
          }
          // Repaints so owner-drawn highlights follow the new selection.
          treeView.Invalidate();
        }
        else
        {
          lastSelectedNode = null;
          treeView.SelectedNode = null;
          previousSelectedNode = treeView.SelectedNode;
          treeView.Invalidate();
        }
      }
    }

		public TreeNode UserSelectedNode()
		{
			if(treeView.SelectedNode != null) 
			{
				return treeView.SelectedNode;
			}
			return null;
		}

		/// <summary>
		/// Enables label editing and starts editing the selected node; any exception, including the
		/// one raised when nothing is selected, is swallowed. Editing stays enabled until
		/// treeView_AfterLabelEdit switches it off.
		/// </summary>
		public void startRenameSelectedNode()
		{
			treeView.LabelEdit = true;
			try
			{
				treeView.SelectedNode.BeginEdit();
			}
			catch
			{
			}
		}

        #region Event handling methods

        /// <summary>
        /// Passes the node, its element and the new label to OnNameChange subscribers, then cancels
        /// the edit so the tree never applies the label itself; a subscriber that accepts the name
        /// must set the node text. Without a subscriber nothing happens and label editing stays on.
        /// </summary>
        private void treeView_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            if (m_OnNameChange != null)
            {
                TreeNode theNode = e.Node;
                if (theNode != null)
                {
                    NodeTagInfo theInfo = e.Node.Tag as NodeTagInfo; //Getting the info for the tag object
                    String nameOfNode = e.Label; // New name of the node
                    m_OnNameChange(theNode, theInfo.element, nameOfNode); //Raising the event
                    e.CancelEdit = true;
                    treeView.LabelEdit = false;
                }
            }
        }

        /// <summary>
        /// Each public event below only forwards add and remove to a private field; the handlers in
        /// this control raise the private fields directly after checking them for null.
        /// </summary>
        private event TreeSelectionChangeEventHandler m_OnSelectionChange;
        //Function on going to change the selection
        public event TreeSelectionChangeEventHandler OnSelectionChange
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
        
        //Function on going to get the focus of the form
        private event TreeFocusGet m_OnFocusGet;
        public event TreeFocusGet OnFocusGet
        {
            add
            {
                m_OnFocusGet += value;
            }
            remove
            {
                m_OnFocusGet -= value;
            }
        }
        
        private event TreeSelectionChangeEventHandlerWithTag m_OnSelectionChangeWithTag;
        public event TreeSelectionChangeEventHandlerWithTag OnSelectionChangeWithTag
        {
            add
            {
                m_OnSelectionChangeWithTag += value;
            }
            remove
            {
                m_OnSelectionChangeWithTag -= value;
            }
        }

        private event TreeNodeRenameHandler m_OnNameChange;
        public event TreeNodeRenameHandler OnNameChange
        {
            add
            {
                m_OnNameChange += value;
            }
            remove
            {
                m_OnNameChange -= value;
            }
        }

        private event DropEventHandler m_OnDropEventHandler;
        public event DropEventHandler OnDropEventHandler
        {
            add
            {
                m_OnDropEventHandler += value;
            }
            remove
            {
                m_OnDropEventHandler -= value;
            }
        }

        private event DragOverEventHandler m_OnDragOverEventHandler;
        public event DragOverEventHandler OnDragOverEventHandler
        {
            add
            {
                m_OnDragOverEventHandler += value;
            }
            remove
            {
                m_OnDragOverEventHandler -= value;
            }
        }

		/// <summary>
		/// Hooks owner drawing and hands TreeViewMulti two callbacks: one deciding whether a node
		/// may join a multi-selection, one reporting every selection change back to this control.
		/// </summary>
		public BaseTreeControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// The shared empty menu is the default until a right-click swaps in a node's own menu.
			treeView.ContextMenuStrip = contextMenu;
			treeView.DrawNode += new DrawTreeNodeEventHandler(treeView_DrawNode);
			treeView.dlgUseMulticast = new TreeViewMulti.UseMultiSelectionEventHandler(DlgUseMultiSelection);
			treeView.dlgOnAfterSelectMulti = new TreeViewMulti.AfterSelectionMulti(DlgAfterSelectionMulti);
		}
        
		/// <summary>
		/// Selection is reported through DlgAfterSelectionMulti, so this handler does nothing.
		/// </summary>
		private void treeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
		}

        /// <summary>
        /// Called by TreeViewMulti after a selection change. A single node raises both selection
        /// events with its element and tag, but only if it differs from lastSelectedNode and no
        /// bulk removal is running. A multi-selection or a null node raises both events with nulls,
        /// so listeners learn there is no single current element. Example: selecting node A twice
        /// reports A once; a multi-selection of A and B reports null.
        /// </summary>
        public void DlgAfterSelectionMulti(bool parIsMulti, TreeNode parNode, System.Collections.ArrayList parNodeList)
        {
            if (!parIsMulti && parNode != null)
            {
                if ((m_OnSelectionChange != null) || (m_OnSelectionChangeWithTag != null))
                {
                    if (lastSelectedNode != parNode)
                    {
                        // Updated even while self is above zero, so the next real selection is
                        // compared with the node chosen during removal.
                        lastSelectedNode = parNode;
                        if (self <= 0)
                        {
                            NodeTagInfo theInfo = parNode.Tag as NodeTagInfo;
                            if (theInfo != null)
                            {
                                if (m_OnSelectionChange != null)
                                {
                                    m_OnSelectionChange(theInfo.element);
                                }
                                // OnSelectionChangeWithTag
                                if (m_OnSelectionChangeWithTag != null)
                                {
                                    m_OnSelectionChangeWithTag(theInfo.element, theInfo.tag, parNode);
                                }
                            }
                        }
                    }
                }
                // Restores the normal colours on the node given the focus-lost highlight in
                // treeView_Validating.
                if (showSelectionWhenFocusLost && previousSelectedNode != null)
                {
                    previousSelectedNode.BackColor = treeView.BackColor;
                    previousSelectedNode.ForeColor = treeView.ForeColor;
                }
            }
            else
            {
                if (m_OnSelectionChange != null)
                {
                    m_OnSelectionChange(null);
                }
                if (m_OnSelectionChangeWithTag != null)
                {
                    m_OnSelectionChangeWithTag(null, null ,null);
                }
            }
        }


		/// <summary>
		/// Refreshes the node's image after it expands. The key comes first from a fixed key in
		/// NodeTagInfo, then from the per-node delegate, then from the element's GetImageKey with
		/// the expanded state, so an element can show an open and a closed icon. Nodes without an
		/// element keep their image.
		/// </summary>
		private void treeView_AfterExpand(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			NodeTagInfo theInfo = e.Node.Tag as NodeTagInfo;
			if (theInfo != null && theInfo.element != null)
			{
				String imageKey;
				if (!String.IsNullOrEmpty(theInfo.imageKey))
				{
					imageKey = theInfo.imageKey;
				}
				else
				{
					if (theInfo.dlgGetImageKey != null)
					{
						imageKey = theInfo.dlgGetImageKey(theInfo.element, e.Node, e.Node.IsExpanded, theInfo.tag);
					}
					else
					{
						imageKey = theInfo.element.GetImageKey(null, e.Node.IsExpanded);
					}
				}
				e.Node.ImageKey = imageKey;
				e.Node.SelectedImageKey = imageKey;
				// Lets an LED-style node update its display for the new expanded state.
				if (theInfo.dlgUpdateLedNode != null)
				{
					theInfo.dlgUpdateLedNode(theInfo.element, e.Node, e.Node.IsExpanded, theInfo.tag);
				}
			}
		}

		/// <summary>
		/// Mirror of treeView_AfterExpand, run after collapsing, so IsExpanded is now false and the
		/// closed icon is chosen.
		/// </summary>
		private void treeView_AfterCollapse(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			NodeTagInfo theInfo = e.Node.Tag as NodeTagInfo;
			if (theInfo != null && theInfo.element != null)
			{
				String imageKey;
				if (!String.IsNullOrEmpty(theInfo.imageKey))
				{
					imageKey = theInfo.imageKey;
				}
				else
				{
					if (theInfo.dlgGetImageKey != null)
					{
						imageKey = theInfo.dlgGetImageKey(theInfo.element, e.Node, e.Node.IsExpanded, theInfo.tag);
					}
					else
					{
            imageKey = theInfo.element.GetImageKey(null, e.Node.IsExpanded);
          }
				}
				e.Node.ImageKey = imageKey;
				e.Node.SelectedImageKey = imageKey;
				if (theInfo.dlgUpdateLedNode != null)
				{
					theInfo.dlgUpdateLedNode(theInfo.element, e.Node, e.Node.IsExpanded, theInfo.tag);
				}
			}
		}

		/// <summary>
		/// Without multi-selection, an owner-drawn tree first selects by a hit on the painted text
		/// bounds. A right-click selects the node and picks its context menu in order: a menu built
		/// from ControlMenu, then the node's delegate, then the node's fixed strip; a node without
		/// NodeTagInfo gets no menu. A left-click records the drag source and a box centred on the
		/// press point, and a press on empty space cancels any pending drag.
		/// </summary>
		private void treeView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (!treeView.IsMultiSelection())
			{
				myTreeView_MouseDown(sender, e);
			}
			NodeTagInfo theInfo = null;
			TreeNode nodeAtMouseDown = null;
			nodeAtMouseDown = treeView.GetNodeAt(e.X, e.Y);
			if (nodeAtMouseDown != null)
			{
				if (e.Button == System.Windows.Forms.MouseButtons.Right)
				{
					treeView.SelectedNode = nodeAtMouseDown;
					theInfo = nodeAtMouseDown.Tag as NodeTagInfo;
					if (theInfo != null)
					{
						theInfo.BuildMenuList();
						if (theInfo.ControlMenu.HasMenu())
						{
							theInfo.ControlMenu.CreateContextMenu();
							treeView.ContextMenuStrip = theInfo.ControlMenu.GetContextMenu();
						}
						else
						{
							if (theInfo.dlgItemProviceContextMenuStrip != null)
							{
								treeView.ContextMenuStrip = theInfo.dlgItemProviceContextMenuStrip(theInfo.element, nodeAtMouseDown, theInfo.tag);
							}
							else
							{
								treeView.ContextMenuStrip = theInfo.contextMenuStrip;
							}
						}
					}
					else
					{
						treeView.ContextMenuStrip = null;
					}
				}
				else if (e.Button == System.Windows.Forms.MouseButtons.Left)
				{
					nodeUnderMouseToDrag = nodeAtMouseDown;
					Size dragSize = SystemInformation.DragSize;
					// Example: with a drag size of 4 by 4 and a press at (100, 50), the box spans
					// (98, 48) to (102, 52).
					dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2),
						e.Y - (dragSize.Height / 2)), dragSize);
				}
			}
			else
			{
				dragBoxFromMouseDown = Rectangle.Empty;
			}
		}
		#endregion

		/// <summary>
		/// The branch adds its own nodes at the root level and is given this control.
		/// </summary>
		public void AddBranch(TreeControlFixBranch branch)
		{
			branch.AddToTreeControl(this, treeView.Nodes);
		}

        public void RemoveBranch(TreeControlFixBranch branch)
        {
            if (branch != null)
            {
                branch.RemoveFromTreeControl();
            }
        }

		/// <summary>
		/// Walks every root from last to first, letting each branch found in a NodeTagInfo remove
		/// itself, then clears whatever nodes are left. self is raised for the whole walk so the
		/// removals raise no selection events.
		/// </summary>
		public void RemoveAllBranches()
		{
				self++;
				// Iterating backwards keeps the lower indices valid when a node removes itself
				// from this collection.
				for (int i = treeView.Nodes.Count - 1; i >= 0; i--)
				{
					TreeNode node = treeView.Nodes[i];
					RemoveAllBranches(node);
				}
				treeView.Nodes.Clear();
				self--;
		}

		/// <summary>
		/// Post-order: children are handled first, so nested branches are removed before the branch
		/// that holds them.
		/// </summary>
		private void RemoveAllBranches(TreeNode parNode)
		{
				if (parNode != null)
				{
					for (int i = parNode.Nodes.Count - 1; i >= 0; i--)
					{
						RemoveAllBranches(parNode.Nodes[i]);
					}
					NodeTagInfo theInfo = parNode.Tag as NodeTagInfo;
					if (theInfo != null)
					{
						if (theInfo.treeControlBranch != null)
						{
							// The cast gives null for branch objects of another type, and
							// RemoveBranch ignores null.
							RemoveBranch(theInfo.treeControlBranch as TreeControlFixBranch);
						}
					}
				}
		}
		

		/// <summary>
		/// Adds the node with no image-key delegate and no element.
		/// </summary>
		public void AddNode(TreeNodeCollection nodes, TreeNode node, ContextMenuStrip contextMenuStrip, object tag, BuildTbCmList parDlgBuildTbCmList, String parImageKey)
		{
			AddNode(nodes, node, contextMenuStrip, tag, parDlgBuildTbCmList, parImageKey, null, null);
		}
		/// <summary>
		/// Stores the menu, tag, menu-list delegate, image key and element in a new NodeTagInfo on
		/// the node's Tag, then appends the node to the given collection. The text is marked
		/// static, so UpdateNode keeps the caller's text. A null collection or node adds nothing.
		/// With an empty image key the node keeps its current image until UpdateNode or an expand
		/// or collapse sets one.
		/// </summary>
		public void AddNode(TreeNodeCollection nodes, TreeNode node, ContextMenuStrip contextMenuStrip, object tag, BuildTbCmList parDlgBuildTbCmList, String parImageKey, GetImageKeyHandler parImageKeyHandler, Element parElement)
		{
			if (nodes != null && node != null)
			{
				NodeTagInfo theInfo = new NodeTagInfo(contextMenuStrip, tag);
				theInfo.dlgBuildTbCmList = parDlgBuildTbCmList;
				theInfo.dlgGetImageKey = parImageKeyHandler;
				theInfo.imageKey = parImageKey;
				theInfo.element = parElement;
				theInfo.flagStaticText = true;
				node.Tag = theInfo;
				if (!String.IsNullOrEmpty(parImageKey))
				{
					node.ImageKey = parImageKey;
					node.SelectedImageKey = parImageKey;
				}
				nodes.Add(node);
			}
		}

		/// <summary>
		/// Depth-first, pre-order search comparing each element with ==; a node is checked before
		/// its children, and earlier siblings before later ones, and the first match wins. A null
		/// element matches the first node whose NodeTagInfo holds no element.
		/// </summary>
		public TreeNode SearchNodeWithElement(TreeNodeCollection nodes, Element element) 
		{
			foreach (TreeNode parNode in nodes)
			{
				NodeTagInfo parNodeInfo = parNode.Tag as NodeTagInfo;
				if (parNodeInfo != null && parNodeInfo.element == element)
				{
					return parNode;
				}
				else
				{
					if (parNode.Nodes.Count > 0)
					{
						TreeNode nodeToBeSelected = SearchNodeWithElement(parNode.Nodes, element);
						if (nodeToBeSelected != null)
						{
							return nodeToBeSelected;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Selects the node holding the element and, unlike the SelectElement setter, raises both
		/// selection events itself when that node differs from lastSelectedNode. lastSelectedNode
		/// is not updated here. Returns false and changes nothing when no node matches.
		/// </summary>
		public bool SelectElementFunction(Element element)
		{
			TreeNode nodeToBeSelected = SearchNodeWithElement(treeView.Nodes, element);
			if (nodeToBeSelected != null)
			{
				treeView.SelectedNode = nodeToBeSelected;
				if (lastSelectedNode != nodeToBeSelected)
				{
					if (m_OnSelectionChange != null)
					{
						m_OnSelectionChange(element);
					}
					NodeTagInfo theInfo = nodeToBeSelected.Tag as NodeTagInfo;
					// OnSelectionChangeWithTag
					if (theInfo != null)
					{
						if (m_OnSelectionChangeWithTag != null)
						{
							m_OnSelectionChangeWithTag(theInfo.element, theInfo.tag, nodeToBeSelected);
						}
					}
					else
					{
						if (m_OnSelectionChangeWithTag != null)
						{
							m_OnSelectionChangeWithTag(theInfo.element, null, nodeToBeSelected);
						}
					}
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Recomputes a node's image key with the same precedence as the expand handler. For nodes
		/// whose text is not static, it also sets the text from the delegate or from the element's
		/// ToString. Nodes added through AddNode are static, so only their image changes. Nodes
		/// without NodeTagInfo or without an element are left alone.
		/// </summary>
		public void UpdateNode(TreeNode node)
		{
			if (node != null)
			{
				NodeTagInfo theInfo = node.Tag as NodeTagInfo;
				if (theInfo != null)
				{
					if (theInfo.element != null)
					{
						String imageKey;
						if (!String.IsNullOrEmpty(theInfo.imageKey))
						{
							imageKey = theInfo.imageKey;
						}
						else
						{
							if (theInfo.dlgGetImageKey != null)
							{
								imageKey = theInfo.dlgGetImageKey(theInfo.element, node, node.IsExpanded, theInfo.tag);
							}
							else
							{
								imageKey = theInfo.element.GetImageKey(null, node.IsExpanded);
							}
						}
						node.ImageKey = imageKey;
						node.SelectedImageKey = imageKey;
						if (!theInfo.flagStaticText)
						{
							String nodeText;
							if (theInfo.dlgGetText != null)
							{
								nodeText = theInfo.dlgGetText(theInfo.element, node, theInfo.tag);
							}
							else
							{
								nodeText = theInfo.element.ToString();
							}
							node.Text = nodeText;
						}
					}
				}
			}
		}
		/// <summary>
		/// Recursively updates every node in the collection, each parent before its children.
		/// </summary>
		public void UpdateNodeCollection(TreeNodeCollection nodeCollection)
		{
			if (nodeCollection != null) 
			{
				foreach (TreeNode node in nodeCollection)
				{
					UpdateNode(node);
					UpdateNodeCollection(node.Nodes);
				}
			}
		}
		public void UpdateAllNodes()
		{
			UpdateNodeCollection(treeView.Nodes);
		}
		/// <summary>
		/// Removes all descendants of the node bottom-up, letting each descendant's branch clean up
		/// before that descendant is removed; the node itself stays in the tree. With
		/// destroyThisBranch set, the node's own branch is cleaned up as well. self is raised for
		/// the duration so no selection events fire.
		/// </summary>
		public void CleanUpNode(TreeNode node, bool destroyThisBranch)
		{
			if (node != null )
			{
				self++;
				if (destroyThisBranch)
				{
					NodeTagInfo theInfo = node.Tag as NodeTagInfo;
					if (theInfo != null)
					{
						if (theInfo.treeControlBranch != null)
						{
							theInfo.treeControlBranch.CleanUp();
						}
					}
				}
				// remove subnodes
				if (node.Nodes != null && node.Nodes.Count > 0)
				{
					for (int i = node.Nodes.Count - 1; i >= 0; i--)
					{
						TreeNode tn = node.Nodes[i];
						CleanUpNode(tn, true);
						node.Nodes.Remove(tn);
					}
				}
				self--;
			}
		}
		/// <summary>
		/// Cleans up each root's branch and its descendants, then removes all roots.
		/// </summary>
		public void Clear()
		{
				foreach (TreeNode node in treeView.Nodes)
				{
					CleanUpNode(node, true);
					node.Nodes.Remove(node);
				}
				treeView.Nodes.Clear();
		}
        
        /// <summary>
        /// Releasing the button cancels a drag that never left the drag box.
        /// </summary>
        private void treeView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			dragBoxFromMouseDown = Rectangle.Empty;
		}

		/// <summary>
		/// While the left button is held outside the drag box, starts a drag of elements. With
		/// single selection it carries the pressed node's element plus the elements of its direct
		/// children; with multi-selection it carries the elements of all selected nodes. Nodes
		/// without an element are skipped, and nothing is dragged if no element was found. Without
		/// the left button, it updates the tooltip instead.
		/// </summary>
		private void treeView_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
          if (e.Button == System.Windows.Forms.MouseButtons.Left)
          {
            if ((dragBoxFromMouseDown != Rectangle.Empty) && !dragBoxFromMouseDown.Contains(e.X, e.Y))
            {
              screenOffset = System.Windows.Forms.SystemInformation.WorkingArea.Location;
              if (nodeUnderMouseToDrag != null)
              {
                DragElemenCarrier carrier = null;
                NodeTagInfo theInfo = null;
                if (!treeView.IsMultiSelection())
                {
                    theInfo = nodeUnderMouseToDrag.Tag as NodeTagInfo;
                    if (theInfo != null && theInfo.element != null)
                    {
                        // The pressed node's element becomes the primary element, and its
                        // children's elements follow as sub-elements.
                        carrier = new DragElemenCarrier(theInfo.element, this);
                    }
                    foreach (TreeNode subNode in nodeUnderMouseToDrag.Nodes)
                    {
                        theInfo = subNode.Tag as NodeTagInfo;
                        if (theInfo != null && theInfo.element != null)
                        {
                            if (carrier == null)
                            {
                                // Created without a primary element when the pressed node has
                                // none.
                                carrier = new DragElemenCarrier(this);
                            }
                            carrier.AddSubElement(theInfo.element);
                        }
                    }
                }
                else
                {
                    System.Collections.ArrayList selectedNodes = treeView.SelectedNodes;
                    if (selectedNodes != null)
                    {
                        for (int i = 0; i < selectedNodes.Count; i++)
                        {
                            TreeNode selectedNode = selectedNodes[i] as TreeNode;
                            if (selectedNode != null)
                            {
                                theInfo = selectedNode.Tag as NodeTagInfo;
                                if (theInfo != null && theInfo.element != null)
                                {
                                    if (carrier == null)
                                    {
                                        carrier = new DragElemenCarrier(this);
                                    }
                                    carrier.AddSubElement(theInfo.element);
                                }
                            }
                        }
                    }
                }
                if (carrier != null)
                {
                    // DoDragDrop blocks until the drop ends, and it offers copy or link.
                    treeView.DoDragDrop(carrier, DragDropEffects.Copy | DragDropEffects.Link);
                }
              }
            }
          }
          else
          {
            TreeNode nodeUnderMouse = treeView.GetNodeAt(e.X, e.Y);
			// The tooltip is reset only when the position changes.
			if (mouse_x != e.X || mouse_y != e.Y)
			{
				mouse_x = e.X;
				mouse_y = e.Y;
				if (nodeUnderMouse != null)
				{
					NodeTagInfo tag_info = nodeUnderMouse.Tag as NodeTagInfo;
					if (tag_info != null && tag_info.dlgProvideToolTip != null)
					{
						String tt = tag_info.dlgProvideToolTip(tag_info.element, nodeUnderMouse, tag_info.tag);
						toolTip.SetToolTip(this.treeView, tt);
					}
					else
					{
						// An empty string clears the tooltip for nodes that provide none.
						toolTip.SetToolTip(this.treeView, "");
					}
				}
				else
				{
					toolTip.SetToolTip(this.treeView, "");
				}
			}
          }
		}

		private void treeView_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e)
		{
		}

		private void treeView_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
		{
            System.Windows.Forms.TreeView tv = sender as System.Windows.Forms.TreeView;
			if (tv != null)
			{
				System.Windows.Forms.Form current_form = tv.FindForm();
				if (System.Windows.Forms.Control.MousePosition.X - screenOffset.X >= current_form.DesktopBounds.Left)
				{
					if (System.Windows.Forms.Control.MousePosition.X - screenOffset.X <= current_form.DesktopBounds.Right)
					{
						if (System.Windows.Forms.Control.MousePosition.Y - screenOffset.Y >= current_form.DesktopBounds.Top)
						{
							if (System.Windows.Forms.Control.MousePosition.Y - screenOffset.Y <= current_form.DesktopBounds.Bottom)
							{
								return;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Only a DragElemenCarrier with a primary element, held over a node with NodeTagInfo, is
		/// offered to OnDragOverEventHandler, and its return value becomes the effect. Every other
		/// case, including having no subscriber, shows that no drop is possible.
		/// </summary>
		private void treeView_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (m_OnDragOverEventHandler != null)
			{
                if (e.Data.GetDataPresent(typeof(DragElemenCarrier)) == true)
                {
					
                    DragElemenCarrier carrier = (DragElemenCarrier)e.Data.GetData(typeof(DragElemenCarrier));
                    if (carrier != null && carrier.element != null)
                    {
                        // Drag event coordinates are in screen space, so they are converted to
                        // client space before hit-testing.
                        Point theMousePointInClientCoordinates = treeView.PointToClient(new Point(e.X, e.Y));
                        TreeNode nodeUnderMouse = treeView.GetNodeAt(theMousePointInClientCoordinates.X, theMousePointInClientCoordinates.Y);
                        if (nodeUnderMouse != null)
                        {
                            NodeTagInfo infoUnderMouse = nodeUnderMouse.Tag as NodeTagInfo;
                            if (infoUnderMouse != null)
                            {
                                e.Effect = m_OnDragOverEventHandler(carrier, infoUnderMouse.element, infoUnderMouse.tag);
                                return;
                            }
                        }
                    }
                }
            }
			e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// Applies the same filters as treeView_DragOver, then passes the carrier, target element,
		/// effect, client point, target node and tag to OnDropEventHandler; the tree itself moves
		/// nothing.
		/// </summary>
		private void treeView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (m_OnDropEventHandler != null)
			{
				if (e.Data.GetDataPresent(typeof(DragElemenCarrier)))
				{
					DragElemenCarrier carrier = (DragElemenCarrier)e.Data.GetData(typeof(DragElemenCarrier));
					if (carrier != null && carrier.element != null)
					{
						Point theMousePointInClientCoordinates = treeView.PointToClient(new Point(e.X, e.Y));
						TreeNode nodeUnderMouse = treeView.GetNodeAt(theMousePointInClientCoordinates.X, theMousePointInClientCoordinates.Y);
						if (nodeUnderMouse != null)
						{
							NodeTagInfo infoUnderMouse = nodeUnderMouse.Tag as NodeTagInfo;
							if (infoUnderMouse != null)
							{
								m_OnDropEventHandler(carrier, infoUnderMouse.element, e.Effect, theMousePointInClientCoordinates, nodeUnderMouse, infoUnderMouse.tag);
							}
						}
					}
				}
			}
		}

		public override string ToString()
		{
			return "BaseTreeControl";
		}


		/// <summary>
		/// When focus enters, reports the last reported selection again to both selection events,
		/// so listeners get this tree's current element each time focus returns. It then raises
		/// OnFocusGet for the selected node. Exceptions from any of these handlers are swallowed.
		/// </summary>
		private void treeView_Enter(object sender, System.EventArgs e)
		{
			try
			{
				if ((m_OnSelectionChange != null) || (m_OnSelectionChangeWithTag != null))
				{
					if (lastSelectedNode != null)
					{
						NodeTagInfo theInfo = lastSelectedNode.Tag as NodeTagInfo;
						if (theInfo != null)
						{
							if (m_OnSelectionChange != null)
							{
								m_OnSelectionChange(theInfo.element);
							}

							if (m_OnSelectionChangeWithTag != null)
							{
								m_OnSelectionChangeWithTag(theInfo.element, theInfo.tag, lastSelectedNode);
							}
						}
					}
				}
				// In owner-draw mode the focus-lost highlight is dropped when focus returns; in
				// normal mode the colours set in treeView_Validating stay until
				// DlgAfterSelectionMulti resets them.
				if (showSelectionWhenFocusLost && treeView.DrawMode == TreeViewDrawMode.OwnerDrawText)
				{
					previousSelectedNode = null;
				}
				if ((m_OnFocusGet != null) && (treeView.SelectedNode != null))
				{
					NodeTagInfo theInfo = treeView.SelectedNode.Tag as NodeTagInfo;
					if (theInfo != null)
					{
						if (m_OnFocusGet != null)
						{
							m_OnFocusGet(theInfo.element, theInfo.tag, treeView.SelectedNode);
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Answers TreeViewMulti: a node joins a multi-selection only if its NodeTagInfo has
		/// multiSelection set, so nodes without NodeTagInfo never do.
		/// </summary>
		private bool DlgUseMultiSelection(TreeNode parNode)
		{
			if (parNode != null)
			{
				NodeTagInfo parInfo = parNode.Tag as NodeTagInfo;
				if (parInfo != null && parInfo.multiSelection)
				{
					return true;
				}
			}
			return false;
		}

        public bool ShowSelectionWhenFocusLost
        {
            set
            {
                showSelectionWhenFocusLost = value;
                treeView.HideSelection = showSelectionWhenFocusLost;
            }
        }

        /// <summary>
        /// When focus leaves with a node selected, records that node. In normal drawing it is
        /// coloured light cyan on black directly; in owner drawing the tree repaints and
        /// treeView_DrawNode applies the same colours.
        /// </summary>
        private void treeView_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (showSelectionWhenFocusLost && treeView.SelectedNode != null)
                {
                    previousSelectedNode = treeView.SelectedNode;
                    if (treeView.DrawMode != TreeViewDrawMode.OwnerDrawText)
                    {
                        treeView.SelectedNode.BackColor = Color.LightCyan;
                        treeView.SelectedNode.ForeColor = Color.Black;
                    }
                    else
                    {
                        treeView.Invalidate();
                    }
                }
            }
            catch
            {
            }
        }
		
		private void BaseTreeControl_Load(object sender, System.EventArgs e)
		{
		
		}
		/// <summary>
		/// Owner drawing of text only; lines, buttons and images are still drawn by the tree.
		/// </summary>
		public bool OwnerDraw
		{
			set
			{
				if (value == true)
				{
					treeView.DrawMode = TreeViewDrawMode.OwnerDrawText;
				}
				else
				{
					treeView.DrawMode = TreeViewDrawMode.Normal;
				}
			}
		}

		/// <summary>
		/// Paints a node's text area into an offscreen bitmap the size of its computed bounds, then
		/// copies it to the node's position. The fill and text use the tree colours, system
		/// highlight colours when the node is selected, or light cyan on black for the node kept
		/// after focus loss. A LedTreeNode gets its LED at the left over the background colour, and
		/// its text and fill are shifted right by LedSize plus space.
		/// </summary>
		private void treeView_DrawNode(System.Object sender, DrawTreeNodeEventArgs ex)
		{            
			bool multiSelection = false; 
			LedTreeNode theLedNode = ex.Node as LedTreeNode;
			bool fa2 = treeView.IsNodeSelected(ex.Node);
			if (ex.Node != null && fa2 != false || !multiSelection)
			{
				Rectangle nbnd = new Rectangle(0, 0, 0, 0);
					if (NodeBounds(ex.Node, ref nbnd))
					{
						Bitmap theLedBitmap = new Bitmap(16, 16, ex.Graphics);
						Graphics theLedGraphics = Graphics.FromImage(theLedBitmap);

						Bitmap ttempBmp = new Bitmap(nbnd.Width, nbnd.Height, ex.Graphics);
						Graphics ttempGph = Graphics.FromImage(ttempBmp);
						Brush backColorFillingBrush = new SolidBrush(treeView.BackColor);
						Brush ownSelectionBrush = new SolidBrush(treeView.BackColor);
						Brush ownTextBrush = new SolidBrush(treeView.ForeColor);
						Brush nodeColorFillingInSelectionBrush = ownSelectionBrush;
						Brush nodeTextBrush = ownTextBrush;
                        if (fa2)
                        {
                            nodeColorFillingInSelectionBrush = SystemBrushes.Highlight;
                            nodeTextBrush = SystemBrushes.HighlightText;
                        }
                        if (showSelectionWhenFocusLost && previousSelectedNode == ex.Node && (ex.State & TreeNodeStates.Focused) == 0)
                        {
                            nodeColorFillingInSelectionBrush = Brushes.LightCyan;
                            nodeTextBrush = Brushes.Black;
                        }
						Int32 startNodeTextPos = 0;

						if (theLedNode == null)
						{
							ttempGph.FillRectangle(nodeColorFillingInSelectionBrush, 0, 0, nbnd.Width, nbnd.Height);
						}
						else
						{
							ttempGph.FillRectangle(backColorFillingBrush, 0, 0, nbnd.Width, nbnd.Height);
							theLedNode.DrawLed(ttempGph, 0, 0);
							theLedNode.DrawLed(theLedGraphics, 0, 0);
                            if (ImageList.Images.Count != 0)
                            {
                                ImageList.Images[1] = theLedBitmap;
                            }
                            // Example: with LedSize 16 and space 3, text starts at x = 19 and the
                            // selection fill covers the width minus 19.
                            startNodeTextPos += theLedNode.LedSize;
							startNodeTextPos += space;
							ttempGph.FillRectangle(nodeColorFillingInSelectionBrush, startNodeTextPos, 0, nbnd.Width - startNodeTextPos, nbnd.Height);
						}
						Font fontToUseForText = ex.Node.NodeFont;
						if (fontToUseForText == null)
						{
							fontToUseForText = ((System.Windows.Forms.TreeView)sender).Font;
						}
						ttempGph.DrawString(ex.Node.Text, fontToUseForText, nodeTextBrush, startNodeTextPos, 0);
						if ((ex.State & TreeNodeStates.Focused) != 0)
						{
							Pen focusPen = new Pen(Color.Black);
							focusPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
							focusPen.Width = 1;
							focusPen.Dispose();
						}
						ex.Graphics.DrawImage(ttempBmp, ex.Bounds.X, ex.Bounds.Y);
						ownSelectionBrush.Dispose();
						ownTextBrush.Dispose();
						backColorFillingBrush.Dispose();
						ttempGph.Dispose();
						ttempBmp.Dispose();
						theLedGraphics.Dispose();
						theLedBitmap.Dispose();
					}
			}
		}
        /// <summary>
        /// In owner-draw mode, selects a node only when the click falls inside the text bounds that
        /// treeView_DrawNode paints, so the hit area matches what is drawn.
        /// </summary>
        private void myTreeView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (treeView.DrawMode == TreeViewDrawMode.OwnerDrawText)
            {
                TreeNode nodeAtMouseDown = treeView.GetNodeAt(e.X, e.Y);
                Rectangle bounds = new Rectangle(0, 0, 0, 0);
                if (
                    NodeBounds(nodeAtMouseDown, ref bounds)
                    &&
                    bounds.Contains(e.X, e.Y)
                   )
                {
                    treeView.SelectedNode = nodeAtMouseDown;
                }
            }
        }
        /// <summary>
        /// Takes the node's position and height but sets the width to the measured text plus 4
        /// pixels, widened by LedSize plus space for a LedTreeNode. Returns false for a null node
        /// or a zero-sized result, and callers then draw or select nothing. Example: text measuring
        /// 60.7 pixels gives 64; with an LED of 16 and a space of 3 it gives 83.
        /// </summary>
        private bool NodeBounds(TreeNode parNode, ref Rectangle parBounds)
        {
            parBounds = new Rectangle(0, 0, 0, 0);
            if (parNode != null)
            {
                parBounds.X = parNode.Bounds.X;
                parBounds.Y = parNode.Bounds.Y;
                parBounds.Width = parNode.Bounds.Width;
                parBounds.Height = parNode.Bounds.Height;

                //Calculate the width of the text
                Graphics g = treeView.CreateGraphics();
                SizeF textSize = g.MeasureString(parNode.Text.ToString(), treeView.Font);
                Int32 textWidth = (Int32)textSize.Width;

                parBounds.Width = textWidth + 4;

                g.Dispose();
            }
            LedTreeNode theLedNode = parNode as LedTreeNode;
            if (theLedNode != null)
            {
                parBounds.Width = parBounds.Width + theLedNode.LedSize + space;
            }
            return (parBounds.Width != 0 && parBounds.Height != 0);
        }


        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseTreeControl));
			this.treeView = new Common.Controls.TreeViewMulti();
			this.imglTreeview = new System.Windows.Forms.ImageList(this.components);
			this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            //
            // treeView
            //
			this.treeView.AllowDrop = true;
			this.treeView.BackColor = System.Drawing.Color.WhiteSmoke;
			this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView.HideSelection = false;
			this.treeView.ImageIndex = 0;
			this.treeView.ImageList = this.imglTreeview;
			this.treeView.Location = new System.Drawing.Point(0, 0);
			this.treeView.Name = "treeView";
			this.treeView.SelectedImageIndex = 0;
			this.treeView.SelectedNodes = ((System.Collections.ArrayList)(resources.GetObject("treeView.SelectedNodes")));
			this.treeView.SelectedNodeSingle = null;
			this.treeView.Size = new System.Drawing.Size(391, 239);
			this.treeView.TabIndex = 0;
            this.treeView.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.treeView_QueryContinueDrag);
            this.treeView.Validating += new System.ComponentModel.CancelEventHandler(this.treeView_Validating);
            this.treeView.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterCollapse);
            this.treeView.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.treeView_GiveFeedback);
            this.treeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_AfterLabelEdit);
            this.treeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseUp);
            this.treeView.Enter += new System.EventHandler(this.treeView_Enter);
            this.treeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView_DragDrop);
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseMove);
            this.treeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseDown);
            this.treeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterExpand);
            this.treeView.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView_DragOver);
            //
            // imglTreeview
            //
            this.imglTreeview.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglTreeview.ImageStream")));
            this.imglTreeview.TransparentColor = System.Drawing.Color.Transparent;
            this.imglTreeview.Images.SetKeyName(0, "TreeLeaf.png");
            this.imglTreeview.Images.SetKeyName(1, "TreeCode.png");
            this.imglTreeview.Images.SetKeyName(2, "TreeRoot.png");
            this.imglTreeview.Images.SetKeyName(3, "DataTable16.png");
            this.imglTreeview.Images.SetKeyName(4, "ok16.png");
            this.imglTreeview.Images.SetKeyName(5, "DataTable16.png");
            this.imglTreeview.Images.SetKeyName(6, "Warning16.png");
            this.imglTreeview.Images.SetKeyName(7, "SeriousWarning16.png");
            this.imglTreeview.Images.SetKeyName(8, "Error16.png");
            this.imglTreeview.Images.SetKeyName(9, "Blocked16.png");
            this.imglTreeview.Images.SetKeyName(10, "Home16.png");
            this.imglTreeview.Images.SetKeyName(11, "Sun16.png");
            this.imglTreeview.Images.SetKeyName(12, "Units16.png");
            this.imglTreeview.Images.SetKeyName(13, "Coupler16.png");
            this.imglTreeview.Images.SetKeyName(14, "Room16.png");
            this.imglTreeview.Images.SetKeyName(15, "Ledgreen16.png");
            this.imglTreeview.Images.SetKeyName(16, "Ledred16.png");
            this.imglTreeview.Images.SetKeyName(17, "Ledorange16.png");
            this.imglTreeview.Images.SetKeyName(18, "Ledblue16.png");
            this.imglTreeview.Images.SetKeyName(19, "Ledlightblue16.png");
            this.imglTreeview.Images.SetKeyName(20, "Ledlightgreen16.png");
            this.imglTreeview.Images.SetKeyName(21, "Ledpurple16.png");
            this.imglTreeview.Images.SetKeyName(22, "Ledyellow16.png");
            this.imglTreeview.Images.SetKeyName(23, "Ledlightgray16.png");
            this.imglTreeview.Images.SetKeyName(24, "LedBlack16.png");
            this.imglTreeview.Images.SetKeyName(25, "LedBlack162.png");
            //
            // contextMenu
            //
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(61, 4);
            //
            // BaseTreeControl
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.treeView);
            this.Name = "BaseTreeControl";
            this.Size = new System.Drawing.Size(391, 239);
			this.Load += new System.EventHandler(this.BaseTreeControl_Load);
			this.ResumeLayout(false);
        }
		#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposing the container releases the image list, context menu and tooltip created
			// with it in InitializeComponent.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
    }

}
