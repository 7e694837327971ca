/*
 * Builds and maintains one branch of a WinForms TreeView that mirrors a container Element and its
 * direct child elements. NodeTagInfo is stored in each TreeNode.Tag and holds the node's element
 * plus the delegates that UpdateNode uses for text, image key and LED state, and that menu
 * building uses. TreeControlFixBranch creates the container node under a parent node collection
 * and adds one child node for each element that passes its filters. It then connects a
 * MessageListenerHelper, so that ChangeMessage notifications refresh node text and icons, add,
 * remove and reorder nodes, or rebind the branch to a new container. AddToTreeControl must run
 * before any message is handled, because the handler dereferences the tree and nodeContainer that
 * it sets.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Resources;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace Common.Controls
{
    #region Class NodeTagInfo
    /// <summary>
    /// Per-node data kept in TreeNode.Tag. It links a node back to its element and carries the
    /// delegates that UpdateNode calls when the node is refreshed.
    /// </summary>
    public class NodeTagInfo
    {
        /// <summary>
        /// AddToTreeControl sets this on the container node only; AddElement leaves it null on item
        /// nodes.
        /// </summary>
        public TreeControlBranch_Base treeControlBranch;
        public Element element;
        public ContextMenuStrip contextMenuStrip;
        public ProvideContectMenuStripHandler dlgItemProviceContextMenuStrip;
        public BuildTbCmList dlgBuildTbCmList;
        public object tag;
        /// <summary>
        /// When true, UpdateNode leaves node.Text untouched, so text assigned elsewhere survives
        /// later change messages.
        /// </summary>
        public bool flagStaticText = false;

        public GetTextHandler dlgGetText;

        /// <summary>
        /// A non-empty key takes precedence over dlgGetImageKey and element.GetImageKey in
        /// UpdateNode, giving the node a fixed icon.
        /// </summary>
        public string imageKey;
        public GetImageKeyHandler dlgGetImageKey;

        public UpdateLedNodeHandler dlgUpdateLedNode;

        public ProvideToolTipHandler dlgProvideToolTip;

        /// <summary>
        /// Copied from the owning branch's multiSelection when the node is created.
        /// </summary>
        public bool multiSelection = false;

        public NodeTagInfo(Element element)
        {
            this.element = element;
        }

        public NodeTagInfo(ContextMenuStrip contextMenuStrip, object tag)
        {
            this.contextMenuStrip = contextMenuStrip;
            this.tag = tag;
        }

        public NodeTagInfo(Element element, ContextMenuStrip contextMenuStrip, GetTextHandler dlgGetText, GetImageKeyHandler dlgGetImageKey, object tag)
        {
            this.element = element;
            this.contextMenuStrip = contextMenuStrip;
            this.dlgGetText = dlgGetText;
            this.dlgGetImageKey = dlgGetImageKey;
            this.tag = tag;
        }

        /// <summary>
        /// Full constructor used by TreeControlFixBranch for both container and item nodes. The
        /// container node is built with null tooltip and LED delegates.
        /// </summary>
        public NodeTagInfo(Element element, ContextMenuStrip contextMenuStrip, ProvideContectMenuStripHandler dlgItemProviceContextMenuStrip, BuildTbCmList parDlgBuildTbCmList, ProvideToolTipHandler dlgProvideToolTip, GetTextHandler dlgGetText, GetImageKeyHandler dlgGetImageKey, UpdateLedNodeHandler dlgUpdateLedNode, InstanceCreateHelper instanceCreateHelper, object tag)
        {
            this.element = element;
            this.contextMenuStrip = contextMenuStrip;
            this.dlgItemProviceContextMenuStrip = dlgItemProviceContextMenuStrip;
            this.dlgBuildTbCmList = parDlgBuildTbCmList;
            this.dlgProvideToolTip = dlgProvideToolTip;
            this.dlgGetText = dlgGetText;
            this.dlgGetImageKey = dlgGetImageKey;
            this.dlgUpdateLedNode = dlgUpdateLedNode;
            this.tag = tag;
        }

        /// <summary>
        /// Menu owned by this node info. BuildMenuList empties it and refills it on each call.
        /// </summary>
        private ControlMenu controlMenu = new ControlMenu();
        public ControlMenu ControlMenu { get { return controlMenu; } }
        /// <summary>
        /// Clears the menu first so repeated calls do not accumulate entries, then lets
        /// dlgBuildTbCmList fill it through this instance. An exception from the delegate is
        /// swallowed, leaving the menu empty or partly filled.
        /// </summary>
        public void BuildMenuList()
        {
            try
            {
                controlMenu.Clear();
                if (dlgBuildTbCmList != null)
                {
                    dlgBuildTbCmList(element, tag, this);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// The as cast does not throw: null or any non-NodeTagInfo object yields null.
        /// </summary>
        public static NodeTagInfo GetNodeTagInfo(object parSender)
        {
            NodeTagInfo returnValue = null;
            try
            {
                returnValue = parSender as NodeTagInfo;
            }
            catch
            {
            }
            return returnValue;
        }
        /// <summary>
        /// Returns null both when parSender is not a NodeTagInfo and when its element is null.
        /// </summary>
        public static Element GetNodeTagInfo_Element(object parSender)
        {
            NodeTagInfo nodeTagInfo = NodeTagInfo.GetNodeTagInfo(parSender);
            if (nodeTagInfo != null)
            {
                return nodeTagInfo.element;
            }
            return null;
        }

        /// <summary>
        /// Gives the element text, then " - " and the image key when one is set. For example,
        /// element text "Pump" with key "valve" gives "Pump - valve"; a null element gives "null".
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (element != null)
            {
                stringBuilder.Append(element.ToString());
            }
            else
            {
                stringBuilder.Append("null");
            }
            if (!String.IsNullOrEmpty(imageKey))
            {
                stringBuilder.Append(" - ");
                stringBuilder.Append(imageKey);
            }
            return stringBuilder.ToString();
        }

    }
    #endregion

    /// <summary>
    /// Holds the message listener of a branch. CleanUp disconnects it and drops the reference, so a
    /// second call does nothing.
    /// </summary>
    public class TreeControlBranch_Base
    {
        public MessageListenerHelper messageListener;

        public void CleanUp()
        {
            if (messageListener != null)
            {
                messageListener.Disconnect();
                messageListener = null;
            }
        }

    }

    #region Class TreeControlFixBranch
    /// <summary>
    /// Fixed branch: one container node for containerElement and a flat list of child nodes, one
    /// per accepted element. Set the public fields before calling AddToTreeControl, because node
    /// infos and the listener are built from them at that point.
    /// </summary>
    public class TreeControlFixBranch : TreeControlBranch_Base
    {
        /// <summary>
        /// Assigned in AddToTreeControl. AddElement, DoChangeMessageEventHandler and Update
        /// dereference it.
        /// </summary>
        public BaseTreeControl tree;

        public Element containerElement;
        /// <summary>
        /// Parent collection that receives nodeContainer; RemoveFromTreeControl removes the
        /// container node from it again.
        /// </summary>
        public TreeNodeCollection nodeCollectionParent;
        /// <summary>
        /// Node representing containerElement; every item node is added directly under it.
        /// </summary>
        public TreeNode nodeContainer;

        public bool containerDefaultExpand;
        public bool itemDefaultExpand;
        /// <summary>
        /// When true, AddElement selects an element whose node becomes the only child of the
        /// container.
        /// </summary>
        public bool autoSelectFirstItem;

        public ContextMenuStrip containerContextMenuStrip;
        public ContextMenuStrip itemContextMenuStrip;

        public ProvideContectMenuStripHandler dlgContainerProviceContextMenuStrip;
        public ProvideContectMenuStripHandler dlgItemProviceContextMenuStrip;
        public BuildTbCmList dlgContainerBuildTbCmList;
        public BuildTbCmList dlgItemBuildTbCmList;
        public ProvideToolTipHandler dlgProvideToolTip;

        /// <summary>
        /// Returning false excludes an element. AddElement consults it, and DlgUpdate also removes
        /// existing nodes that it now rejects.
        /// </summary>
        public FilterHandler dlgFilter;
        public object tag;

        /// <summary>
        /// Called after each item node is added and refreshed, with the tree, the new node, the
        /// element and tag.
        /// </summary>
        public NodeConstructorHandler dlgNodeConstructor;

        public GetTextHandler dlgContainerGetText;
        public GetImageKeyHandler dlgContainerGetImageKey;
        public string containerImageKey;
        public GetTextHandler dlgItemGetText;
        public GetImageKeyHandler dlgItemGetImageKey;
        public string itemImageKey;
        public InstanceCreateHelper containerInstanceCreateHelper;
        public InstanceCreateHelper itemInstanceCreateHelper;

        /// <summary>
        /// Chooses whether AddElement creates a plain TreeNode or a LedTreeNode for items.
        /// </summary>
        public TypeNode itemTypeNode = TypeNode.Default;

        public UpdateLedNodeHandler dlgItemUpdateLedNode;

        /// <summary>
        /// When set, the listener subscribes with a positive filter on these names, and only these
        /// property names refresh a node. When null, only "toString" and "titel" changes refresh.
        /// </summary>
        public StringContainer changeMessageFilter;
        
        /// <summary>
        /// When set, only elements for which Filter(element.XmlName) returns true get a node.
        /// </summary>
        protected XmlNameFilter xmlNameFilter;
        /// <summary>
        /// When the XmlName of a ChangeValue message's source passes this filter, every node
        /// matching the element is refreshed instead of only the first.
        /// </summary>
        protected XmlNameFilter xmlNameUpdateUnlimited;

        public bool multiSelection = false;

        public TreeControlFixBranch(Element element)
        {
            containerElement = element;
        }
        public TreeControlFixBranch(Element element, bool containerDefaultExpand, bool itemDefaultExpand)
        {
            containerElement = element;
            this.containerDefaultExpand = containerDefaultExpand;
            this.itemDefaultExpand = itemDefaultExpand;
            this.itemDefaultExpand = itemDefaultExpand;
        }
        public TreeControlFixBranch(Element element, bool containerDefaultExpand, bool itemDefaultExpand, NodeConstructorHandler dlgNodeConstructor)
        {
            containerElement = element;
            this.containerDefaultExpand = containerDefaultExpand;
            this.itemDefaultExpand = itemDefaultExpand;
            this.dlgNodeConstructor = dlgNodeConstructor;
        }
        /// <summary>
        /// Creates the filter on first use. Once any name is added, elements whose XmlName the
        /// filter rejects are skipped.
        /// </summary>
        public void AddShownXmlName(string xmlName)
        {
            if (this.xmlNameFilter == null)
            {
                this.xmlNameFilter = new XmlNameFilter();
            }
            this.xmlNameFilter.Add(xmlName);
        }
        /// <summary>
        /// Must be called before AddToTreeControl to take effect on the subscription, since the
        /// listener's filter mode is chosen there. UpdateNode reads the filter on each call.
        /// </summary>
        public void AddChangeFilterName(string changeName)
        {
            if (this.changeMessageFilter == null)
            {
                this.changeMessageFilter = new StringContainer();
            }
            this.changeMessageFilter.Add(changeName);
        }
        /// <summary>
        /// Creates the filter on first use, like AddShownXmlName.
        /// </summary>
        public void AddUpdateUnlimitedXmlName(string xmlName)
        {
            if (this.xmlNameUpdateUnlimited == null)
            {
                this.xmlNameUpdateUnlimited = new XmlNameFilter();
            }
            this.xmlNameUpdateUnlimited.Add(xmlName);
        }

        /// <summary>
        /// Delegates to the collection overload; nodeParent must not be null, because its Nodes
        /// property is read first.
        /// </summary>
        public void AddToTreeControl(BaseTreeControl tree, System.Windows.Forms.TreeNode nodeParent)
        {
            AddToTreeControl(tree, nodeParent.Nodes);
        }
        /// <summary>
        /// Returns without effect when tree or the collection is null. Otherwise it stores the
        /// tree, replaces the listener, builds and refreshes the container node, adds it, expands
        /// it and adds the child elements. The listener is connected last, so messages are handled
        /// only after the initial nodes exist.
        /// </summary>
        public void AddToTreeControl(BaseTreeControl tree, TreeNodeCollection nodeCollectionParent)
        {
            if (tree == null)
            {
                return;
            }
            if (nodeCollectionParent == null)
            {
                return;
            }
            this.tree = tree;

            // MessageListner
            if (this.messageListener != null)
            {
                // Disconnects any earlier listener, so calling AddToTreeControl again does not
                // leave two listeners attached.
                this.messageListener.Disconnect();
            }
            if (this.changeMessageFilter != null)
            {
                // containerElement.Name is read here, so containerElement must be set before this
                // call.
                this.messageListener = new MessageListenerHelper(tree, new ChangeMessageEventHandler(DoChangeMessageEventHandler), TypeMessageFilter.ChangeMessageFilterPositiv, this.changeMessageFilter, true, "Tree: " + this.containerElement.Name);
            }
            else
            {
                this.messageListener = new MessageListenerHelper(tree, new ChangeMessageEventHandler(DoChangeMessageEventHandler), true, "Tree: " + this.containerElement.Name);
            }

            if (nodeCollectionParent != null)
            {
                this.nodeCollectionParent = nodeCollectionParent;

                nodeContainer = new TreeNode();
                NodeTagInfo nodeTagInfo;
                // The container node gets container-specific delegates and no tooltip or LED
                // delegate.
                nodeTagInfo = new NodeTagInfo(containerElement, containerContextMenuStrip, dlgContainerProviceContextMenuStrip, dlgContainerBuildTbCmList, null, dlgContainerGetText, dlgContainerGetImageKey, null, containerInstanceCreateHelper, tag);
                nodeTagInfo.multiSelection = this.multiSelection;
                nodeTagInfo.imageKey = containerImageKey;
                nodeTagInfo.treeControlBranch = this;
                nodeContainer.Tag = nodeTagInfo;
                // A null change name makes UpdateNode refresh text and icon unconditionally.
                UpdateNode(nodeContainer, null);
                nodeCollectionParent.Add(nodeContainer);

                if (containerDefaultExpand)
                {
                    nodeContainer.Expand();
                }
                // Children are added only when the element has a container; otherwise the branch
                // starts with the container node alone.
                if (containerElement.container != null)
                {
                    for (int i = 0; i < containerElement.Count; i++)
                    {
                        Element element;
                        element = containerElement.GetElement(i);
                        AddElement(element);
                    }
                }
            }

            if (containerElement != null)
            {
                // Starts delivery of change messages for containerElement to
                // DoChangeMessageEventHandler.
                messageListener.Connect(containerElement);
            }

        }
        /// <summary>
        /// Disconnects the listener, clears the child nodes and detaches the container node,
        /// swallowing any exception. Nothing happens when messageListener is null, for example
        /// after CleanUp.
        /// </summary>
        public void RemoveFromTreeControl()
        {
            if (containerElement != null)
            {
                if (messageListener != null)
                {
                    try
                    {
                        messageListener.Disconnect();
                        nodeContainer.Nodes.Clear();
                        nodeCollectionParent.Remove(nodeContainer);
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Skips null elements, elements rejected by xmlNameFilter or dlgFilter, and elements that
        /// already have a node. Otherwise it creates the node, refreshes it, appends it, and then
        /// runs the node constructor, expansion and automatic selection.
        /// </summary>
        public void AddElement(Element element)
        {
            if (element != null)
            {
                if (xmlNameFilter != null)
                {
                    if (xmlNameFilter.Filter(element.XmlName) == false)
                    {
                        return;
                    }
                }
                if (dlgFilter != null)
                {
                    if (dlgFilter(element, tag) == false)
                    {
                        return;
                    }
                }
                // GetNode also matches the container node, so an element equal to containerElement
                // is never added as its own child.
                if (GetNode(element) == null)
                {
                    TreeNode node = null;
                    switch (itemTypeNode)
                    {
                        case TypeNode.Default:
                            node = new TreeNode();
                            break;
                        case TypeNode.Led:
                            node = new LedTreeNode();
                            break;
                    }

                    NodeTagInfo nodeTagInfo = null;
                    nodeTagInfo = new NodeTagInfo(element, itemContextMenuStrip, dlgItemProviceContextMenuStrip, dlgItemBuildTbCmList, dlgProvideToolTip, dlgItemGetText, dlgItemGetImageKey, dlgItemUpdateLedNode, itemInstanceCreateHelper, tag);
                    nodeTagInfo.multiSelection = this.multiSelection;
                    nodeTagInfo.imageKey = itemImageKey;
                    node.Tag = nodeTagInfo;
                    UpdateNode(node, null);
                    // Appends at the end of the container's nodes; ChangeOrder messages or
                    // DlgUpdate later move the node to its container position.
                    nodeContainer.Nodes.Add(node);

                    if (this.dlgNodeConstructor != null)
                    {
                        this.dlgNodeConstructor(tree, node, element, tag);
                    }

                    if (containerDefaultExpand)
                    {
                        nodeContainer.Expand();
                    }
                    if (itemDefaultExpand)
                    {
                        node.Expand();
                    }
                    if (autoSelectFirstItem)
                    {
                        // A count of 1 means this is the first item node under the container.
                        if (nodeContainer.Nodes.Count == 1)
                        {
                            tree.SelectElementFunction(element);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// A null changePropertyName always refreshes. Otherwise the node is refreshed only if the
        /// name is in changeMessageFilter, or, with no filter, is "toString" or "titel"; for
        /// example "value" returns early when no filter is set. Properties are assigned only when
        /// their value differs.
        /// </summary>
        public void UpdateNode(TreeNode node, String changePropertyName)
        {
            if (node != null)
            {
                string defaultImageKey;
                NodeTagInfo tagInfo = node.Tag as NodeTagInfo;
                if (tagInfo != null)
                {
                    if (tagInfo.element != null)
                    {
                        if (changePropertyName != null)
                        {
                            if (changeMessageFilter != null)
                            {
                                if (changeMessageFilter.Exist(changePropertyName) == false)
                                {
                                    return;
                                }
                            }
                            else
                            {
                                if (changePropertyName != "toString")
                                {
                                    if (changePropertyName != "titel")
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                        // Text comes from dlgGetText when present, else from element.ToString().
                        if ((tagInfo.flagStaticText == false))
                        {
                            string defaultText;
                            if (tagInfo.dlgGetText != null)
                            {
                                defaultText = tagInfo.dlgGetText(tagInfo.element, node, tag);
                            }
                            else
                            {
                                defaultText = tagInfo.element.ToString();
                            }
                            if (node.Text != defaultText)
                            {
                                node.Text = defaultText;
                            }
                        }
                        // Image key precedence: fixed imageKey, then dlgGetImageKey, then
                        // element.GetImageKey. The expansion state is passed so the icon can
                        // differ between open and closed nodes.
                        if (!String.IsNullOrEmpty(tagInfo.imageKey))
                        {
                            defaultImageKey = tagInfo.imageKey;
                        }
                        else
                        {
                            if (tagInfo.dlgGetImageKey != null)
                            {
                                defaultImageKey = tagInfo.dlgGetImageKey(tagInfo.element, node, node.IsExpanded, tag);
                            }
                            else
                            {
                                defaultImageKey = tagInfo.element.GetImageKey(null, node.IsExpanded);
                            }
                        }
                        if (node.ImageKey != defaultImageKey)
                        {
                            node.ImageKey = defaultImageKey;
                        }
                        // Setting SelectedImageKey to the same key keeps the icon unchanged when
                        // the node is selected.
                        if (node.SelectedImageKey != defaultImageKey)
                        {
                            node.SelectedImageKey = defaultImageKey;
                        }
                        // Runs after text and icon, so the LED delegate sees the node in its
                        // refreshed state.
                        if (tagInfo.dlgUpdateLedNode != null)
                        {
                            tagInfo.dlgUpdateLedNode(tagInfo.element, node, node.IsExpanded, tag);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Ignores every message while tree.suspend is set, and ignores messages whose index is
        /// below tree.suspendIndex. Otherwise it dispatches on the message type to refresh, add,
        /// remove, reorder, replace or rebuild nodes.
        /// </summary>
        public void DoChangeMessageEventHandler(ChangeMessage message)
        {
            TreeNode node = null;
            int nodeIndex = 0;
            if (tree.suspend)
            {
                return;
            }
            if (message.index < tree.suspendIndex)
            {
                return;
            }
            switch (message.type)
            {
                case TypeMessage.ChangeValue:
                    // Same acceptance rule as UpdateNode, except that a null name is always
                    // accepted here. With no filter, "titel" passes and "value" does not; with a
                    // filter, only listed names pass.
                    if ((message.name == null)
                        || (((changeMessageFilter == null) || (changeMessageFilter.Exist(message.name)))
                            && ((changeMessageFilter != null) || (message.name == "toString") || (message.name == "titel"))))
                    {
                        // For index n, it first looks for the nth node whose element equals
                        // message.element, and otherwise the nth node whose element's
                        // IsThisOrChild accepts it. It advances to the next index only when the
                        // source's XmlName passes xmlNameUpdateUnlimited; otherwise it stops after
                        // one node.
                        for (;;)
                        {
                            node = GetNode(message.element, nodeIndex);
                            if (node == null)
                            {
                                node = GetNodeIsThisOrChild(message.element, nodeIndex);
                            }
                            if (node == null)
                            {
                                break;
                            }
                            UpdateNode(node, message.name);
                            if (this.xmlNameUpdateUnlimited != null && this.xmlNameUpdateUnlimited.Filter(message.source.XmlName))
                            {
                                nodeIndex++;
                                continue;
                            }
                            break;
                        }
                    }
                    break;
                case TypeMessage.AddElement:
                    if (message.element != null)
                    {
                        // Only additions sent by this branch's own container create nodes.
                        if (message.source == containerElement)
                        {
                            AddElement(message.element);
                        }
                    }
                    break;
                case TypeMessage.RemoveElement:
                    // A node is removed only when the container no longer holds the element.
                    // CleanUpNode runs before the node is detached.
                    if (containerElement.Contains(message.element) == false)
                    {
                        node = GetNode(message.element);
                        if (node != null)
                        {
                            tree.CleanUpNode(node, true);
                            nodeContainer.Nodes.Remove(node);
                        }
                    }
                    break;
                case TypeMessage.ClearContainer:
                    // Clears only when the cleared element is this branch's container.
                    if (message.element == containerElement)
                    {
                        tree.CleanUpNode(nodeContainer, false);
                    }
                    break;
                // The node is reinserted right after the nearest preceding container element that
                // has a node, so filtered elements are skipped. With container A, B (filtered), C
                // and C at index 2: i=1 finds no node for B, i=0 finds A at tree index 0, so C
                // goes to 1. The selection is read before removal and restored if it was the moved
                // element.
                case TypeMessage.ChangeOrder:
                    node = GetNode(message.element);
                    if (node != null)
                    {
                        nodeIndex = containerElement.GetIndexOfElement(message.element);
                        if (nodeIndex >= 0)
                        {
                            Element selectElement = tree.SelectElement;
                            nodeContainer.Nodes.Remove(node);
                            if (nodeIndex == 0)
                            {
                                nodeContainer.Nodes.Insert(0, node);
                            }
                            else
                            {
                                int i;
                                int newTreeNodeIndex = 0;
                                for (i = nodeIndex - 1; i >= 0; i--)
                                {
                                    Element elementB = containerElement.GetElement(i);
                                    TreeNode nodeB = GetNode(elementB);
                                    if (nodeB != null)
                                    {
                                        newTreeNodeIndex = (nodeContainer.Nodes.IndexOf(nodeB) + 1);
                                        break;
                                    }
                                }
                                nodeContainer.Nodes.Insert(newTreeNodeIndex, node);
                            }
                            if (selectElement == message.element)
                            {
                                tree.SelectElementFunction(selectElement);
                            }
                        }
                    }
                    break;
                // Moves the node one place up in tree order, not container order; a node already
                // first is left alone.
                case TypeMessage.ChangeOrderUp:
                    node = GetNode(message.element);
                    if (node != null)
                    {
                        nodeIndex = nodeContainer.Nodes.IndexOf(node);
                        if (nodeIndex > 0)
                        {
                            Element selectElement = tree.SelectElement;
                            nodeContainer.Nodes.Remove(node);
                            nodeContainer.Nodes.Insert(nodeIndex - 1, node);
                            if (selectElement == message.element)
                            {
                                tree.SelectElementFunction(selectElement);
                            }
                        }
                    }
                    break;
                // Mirror of ChangeOrderUp; a node already last is left alone.
                case TypeMessage.ChangeOrderDown:
                    node = GetNode(message.element);
                    if (node != null)
                    {
                        nodeIndex = nodeContainer.Nodes.IndexOf(node);
                        if (nodeIndex < (nodeContainer.Nodes.Count - 1))
                        {
                            Element selectElement = tree.SelectElement;
                            nodeContainer.Nodes.Remove(node);
                            nodeContainer.Nodes.Insert(nodeIndex + 1, node);
                            if (selectElement == message.element)
                            {
                                tree.SelectElementFunction(selectElement);
                            }
                        }
                    }
                    break;
                // Rebinds the branch to message.element: it cleans up the child nodes,
                // disconnects, swaps containerElement, points the container tag at it, reconnects
                // and adds the new children. A null new element leaves the branch empty and
                // disconnected.
                case TypeMessage.ReplaceElement:
                    if (message.source == containerElement)
                    {
                        tree.CleanUpNode(nodeContainer, false);
                        if (messageListener != null)
                        {
                            messageListener.Disconnect();
                        }
                        containerElement = message.element;
                        if (containerElement != null)
                        {
                            if (nodeContainer != null)
                            {
                                NodeTagInfo nodeTag = nodeContainer.Tag as NodeTagInfo;
                                if (nodeTag != null)
                                {
                                    nodeTag.element = containerElement;
                                }
                            }
                            messageListener.Connect(containerElement);
                            if (containerElement.container != null)
                            {
                                foreach (Element element in containerElement.container)
                                {
                                    AddElement(element);
                                }
                            }
                        }
                    }
                    break;
                // Rebuilds only when the message names this branch's container.
                case TypeMessage.Update:
                    if (message.element != null)
                    {
                        if (message.element == containerElement)
                        {
                            Update();
                        }
                    }
                    break;
            }
        }

        private delegate void TypeDlgUpdate();
        /// <summary>
        /// Calls from another thread are marshalled to the control's UI thread with Invoke, which
        /// blocks until DlgUpdate has finished.
        /// </summary>
        public void Update()
        {
            if (this.tree.InvokeRequired)
            {
                TypeDlgUpdate dlgUpdate = new TypeDlgUpdate(this.DlgUpdate);
                this.tree.Invoke(dlgUpdate);
            }
            else
            {
                DlgUpdate();
            }
        }

        /// <summary>
        /// The first pass adds nodes for elements lacking one and removes nodes that dlgFilter now
        /// rejects. The second pass moves nodes into container order: with elements A, B, C and
        /// nodes B, A, C, A is found at 1 and moved to 0, after which B at 1 and C at 2 already
        /// match.
        /// </summary>
        public void DlgUpdate()
        {
            TreeNode node = null;
            {
                for (int i = 0; i < containerElement.Count; i++)
                {
                    Element element = containerElement[i];
                    if (GetNode(element) == null)
                    {
                        AddElement(element);
                    }
                    else
                    {
                        if (dlgFilter != null)
                        {
                            if (dlgFilter(element, tag) == false)
                            {
                                node = GetNode(element);
                                if (node != null)
                                {
                                    tree.CleanUpNode(node, true);
                                    nodeContainer.Nodes.Remove(node);
                                }
                            }
                        }
                    }
                }
            }
            {
                int nodeIndex = 0;
                for (int i = 0; i < containerElement.Count; i++)
                {
                    Element element = containerElement[i];
                    if (element != null)
                    {
                        // Uses the same filters as AddElement, so nodeIndex counts only elements
                        // that should be shown.
                        bool addElementToTree = true;
                        if (addElementToTree == true)
                        {
                            if (dlgFilter != null)
                            {
                                addElementToTree = dlgFilter(element, tag);
                            }
                        }
                        if (addElementToTree == true)
                        {
                            if (xmlNameFilter != null)
                            {
                                addElementToTree = xmlNameFilter.Filter(element.XmlName);
                            }
                        }
                        if (addElementToTree == true)
                        {
                            node = GetNode(element);
                            if (node != null)
                            {
                                int nodeContainerIndex = nodeContainer.Nodes.IndexOf(node);
                                if (nodeContainerIndex >= 0)
                                {
                                    if (nodeContainerIndex != nodeIndex)
                                    {
                                        nodeContainer.Nodes.Remove(node);
                                        nodeContainer.Nodes.Insert(nodeIndex, node);
                                    }
                                    nodeIndex++;
                                    continue;
                                }
                            }
                            // Reordering stops at the first accepted element that has no node
                            // under the container.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks the container node first, then only the direct children, comparing elements by
        /// reference; returns the first match or null.
        /// </summary>
        public TreeNode GetNode(Element element)
        {
            NodeTagInfo nodeTagInfo = null;
            if (this.nodeContainer != null)
            {
                nodeTagInfo = this.nodeContainer.Tag as NodeTagInfo;
                if (nodeTagInfo != null)
                {
                    if (nodeTagInfo.element == element)
                    {
                        return this.nodeContainer;
                    }
                }

                foreach (TreeNode node in this.nodeContainer.Nodes)
                {
                    nodeTagInfo = node.Tag as NodeTagInfo;
                    if (nodeTagInfo != null)
                    {
                        if (nodeTagInfo.element == element)
                        {
                            return node;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Checks the children before the container node, so an item node wins over the container.
        /// Each visited tag must carry a non-null element, because IsThisOrChild is called on it.
        /// </summary>
        public TreeNode GetNodeIsThisOrChild(Element element)
        {
            NodeTagInfo nodeTagInfo = null;
            if (this.nodeContainer != null)
            {
                foreach (TreeNode node in this.nodeContainer.Nodes)
                {
                    nodeTagInfo = node.Tag as NodeTagInfo;
                    if (nodeTagInfo != null)
                    {
                        if (nodeTagInfo.element.IsThisOrChild(element))
                        {
                            return node;
                        }
                    }
                }
                nodeTagInfo = this.nodeContainer.Tag as NodeTagInfo;
                if (nodeTagInfo != null)
                {
                    if (nodeTagInfo.element.IsThisOrChild(element))
                    {
                        return this.nodeContainer;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the index-th node matching element, counting the container node first; index 0
        /// behaves like GetNode(element).
        /// </summary>
        public TreeNode GetNode(Element element, int index)
        {
            NodeTagInfo nodeTagInfo = null;
            int iFT = 0;
            if (this.nodeContainer != null)
            {
                nodeTagInfo = this.nodeContainer.Tag as NodeTagInfo;
                if (nodeTagInfo != null)
                {
                    if (nodeTagInfo.element == element)
                    {
                        if (iFT == index)
                        {
                            return this.nodeContainer;
                        }
                        iFT++;
                    }
                }

                foreach (TreeNode node in this.nodeContainer.Nodes)
                {
                    nodeTagInfo = node.Tag as NodeTagInfo;
                    if (nodeTagInfo != null)
                    {
                        if (nodeTagInfo.element == element)
                        {
                            if (iFT == index)
                            {
                                return node;
                            }
                            iFT++;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Counts children first and the container node last, matching the order of the
        /// single-result overload.
        /// </summary>
        public TreeNode GetNodeIsThisOrChild(Element element, int index)
        {
            NodeTagInfo nodeTagInfo = null;
            int iFT = 0;
            if (this.nodeContainer != null)
            {
                foreach (TreeNode node in this.nodeContainer.Nodes)
                {
                    nodeTagInfo = node.Tag as NodeTagInfo;
                    if (nodeTagInfo != null)
                    {
                        if (nodeTagInfo.element.IsThisOrChild(element))
                        {
                            if (iFT == index)
                            {
                                return node;
                            }
                            iFT++;
                        }
                    }
                }
                nodeTagInfo = this.nodeContainer.Tag as NodeTagInfo;
                if (nodeTagInfo != null)
                {
                    if (nodeTagInfo.element.IsThisOrChild(element))
                    {
                        if (iFT == index)
                        {
                            return this.nodeContainer;
                        }
                        iFT++;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Refreshes the container and its direct children with a null change name, so every node's
        /// text and icon are recomputed regardless of the change filter.
        /// </summary>
        public void UpdateAll()
        {
            if (this.nodeContainer == null)
            {
                return;
            }
            UpdateNode(this.nodeContainer, null);
            foreach (TreeNode node in this.nodeContainer.Nodes)
            {
                UpdateNode(node, null);
            }
        }
    }
    #endregion

}
