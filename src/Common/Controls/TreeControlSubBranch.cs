/*
 * Keeps the child nodes of a WinForms TreeNode in step with an Element and its contents.
 * TreeControlSubBranch adds one child node per contained element that passes its filters, then
 * handles change messages from a MessageListenerHelper to refresh, add, remove, reorder or
 * refilter those nodes. Each node's Tag is a NodeTagInfo holding the element and the per-item
 * delegates, and every lookup scans nodeParent.Nodes comparing that element. AddToTreeControl must
 * run first, because it sets the tree and nodeParent the message handler relies on.
 * TreeNodeElement does the same for a single node whose text follows the element's title, and
 * LedTreeNode is a TreeNode that carries a Led.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Common.Controls
{
    /// <summary>
    /// Mirrors each element of containerElement as a child of nodeParent. The public item fields
    /// are copied into each node's NodeTagInfo when AddElement builds it, so set them before
    /// AddToTreeControl; nodes already built keep the values they were given.
    /// </summary>
    public class TreeControlSubBranch : TreeControlBranch_Base  //TreeNode's
    {
        /// <summary>
        /// Set by AddToTreeControl; DoChangeMessageEventHandler reads tree.suspend from it, so
        /// messages must not arrive before attachment.
        /// </summary>
        public BaseTreeControl tree;
        public Element containerElement;
        public TreeNode nodeParent;
        /// <summary>
        /// When true, nodeParent is expanded on attachment and again after every added node.
        /// </summary>
        public bool itemDefaultExpand = false;
        public ContextMenuStrip itemContextMenuStrip = null;
        public ProvideContectMenuStripHandler dlgItemProviceContextMenuStrip;
        public ProvideToolTipHandler dlgProvideToolTip;
        public FilterHandler dlgFilter;
        public BuildTbCmList dlgItemBuildTbCmList;
        /// <summary>
        /// Passed unchanged to every delegate and stored in each NodeTagInfo.
        /// </summary>
        public System.Object tag = null;
        public GetTextHandler dlgItemGetText;
        public GetImageKeyHandler dlgItemGetImageKey;
        /// <summary>
        /// When non-empty, this key takes precedence over dlgItemGetImageKey and the element's own
        /// image key in UpdateNode.
        /// </summary>
        public string itemImageKey;
        public InstanceCreateHelper itemInstanceCreateHelper;
        /// <summary>
        /// Selects the node class AddElement creates: a plain TreeNode or a LedTreeNode.
        /// </summary>
        public TypeNode itemTypeNode = TypeNode.Default;
        public UpdateLedNodeHandler dlgItemUpdateLedNode;
        /// <summary>
        /// Names of properties whose ChangeValue messages refresh a node; while null, only
        /// "toString" does.
        /// </summary>
        public StringContainer changeMessageFilter;
        /// <summary>
        /// While null, elements of every XML name are shown.
        /// </summary>
        protected XmlNameFilter xmlNameFilter;
        /// <summary>
        /// When a message source's XmlName passes this filter, a ChangeValue refreshes every
        /// matching node instead of only the first.
        /// </summary>
        protected XmlNameFilter xmlNameUpdateUnlimited;
        /// <summary>
        /// Invoked after each new node has been added to nodeParent.
        /// </summary>
        public NodeConstructorHandler dlgNodeConstructor;

        public TreeControlSubBranch(Element element)
        {
            containerElement = element;
        }

        public TreeControlSubBranch(Element element, bool itemDefaultExpand)
        {
            containerElement = element;
            this.itemDefaultExpand = itemDefaultExpand;
        }

        public TreeControlSubBranch(
            Element element,
            bool itemDefaultExpand,
            NodeConstructorHandler dlgNodeConstructor)
        {
            containerElement = element;
            this.itemDefaultExpand = itemDefaultExpand;
            this.dlgNodeConstructor = dlgNodeConstructor;
        }

        /// <summary>
        /// The filter is created on first use, so until this is called no XML-name restriction
        /// applies.
        /// </summary>
        public void AddShownXmlName(string xmlName)
        {
            if (xmlNameFilter == null) { xmlNameFilter = new XmlNameFilter(); }
            xmlNameFilter.Add(xmlName);
        }

        /// <summary>
        /// After the first name is added, "toString" stops being accepted by default and must be
        /// added explicitly if wanted.
        /// </summary>
        public void AddChangeFilterName(string changeName)
        {
            if (changeMessageFilter == null) { changeMessageFilter = new StringContainer(); }
            changeMessageFilter.Add(changeName);
        }

        public void AddUpdateUnlimitedXmlName(string xmlName)
        {
            if (xmlNameUpdateUnlimited == null) { xmlNameUpdateUnlimited = new XmlNameFilter(); }
            xmlNameUpdateUnlimited.Add(xmlName);
        }

        /// <summary>
        /// Returns without change when either argument is null. Otherwise it stores the tree and
        /// parent, replaces any earlier listener, adds a node for each current child, and connects
        /// the listener to the container.
        /// </summary>
        public void AddToTreeControl(BaseTreeControl tree, TreeNode nodeParent)
        {
            if (tree == null || nodeParent == null) { return; }
            this.tree = tree;

            // Disconnecting first stops the earlier subscription from still delivering messages to
            // this handler after reattachment.
            if (messageListener != null)
            {
                messageListener.Disconnect();
            }
            messageListener = new MessageListenerHelper(tree, new ChangeMessageEventHandler(DoChangeMessageEventHandler), "Tree: " + containerElement.Name);

            if (nodeParent != null)
            {
                this.nodeParent = nodeParent;

                if (itemDefaultExpand)
                {
                    nodeParent.Expand();
                }

                // Children are only added when the container exists; the listener is still created
                // and connected either way.
                if (containerElement.container != null)
                {
                    for (int i = 0; i < containerElement.Count; i++)
                    {
                        Element element = containerElement.GetElement(i);
                        AddElement(element);
                    }
                }
            }
            if (containerElement != null)
            {
                messageListener.Connect(containerElement);
            }
        }

        /// <summary>
        /// Does nothing if the branch was never attached. Clearing nodeParent.Nodes removes every
        /// child of that node, and any exception from disconnecting or clearing is ignored.
        /// </summary>
        public void RemoveFromTreeControl()
        {
            if ((containerElement != null) && (messageListener != null))
            {
                try
                {
                    messageListener.Disconnect();
                    nodeParent.Nodes.Clear();
                }
                catch { };
            }
        }

        /// <summary>
        /// Steps: skip null, apply the XML-name filter, apply dlgFilter, skip elements that already
        /// have a node, build and tag the node, fill its text and image, add it, run the
        /// constructor callback, then expand. The duplicate check keeps at most one node per
        /// element along this path.
        /// </summary>
        public void AddElement(Element element)
        {
            if (element != null)
            {
                if (xmlNameFilter != null)
                {
                    if (!xmlNameFilter.Filter(element.XmlName)) { return; }
                }

                if (dlgFilter != null)
                {
                    if (!dlgFilter(element, tag)) { return; }
                }

                // Prevents a second node when an AddElement message arrives for an element already
                // added by the initial population.
                if (GetNode(element) != null) { return; }

                TreeNode node = null;
                switch (itemTypeNode)
                {
                    case TypeNode.Default:
                        {
                            node = new TreeNode();
                        }
                        break;
                    case TypeNode.Led:
                        {
                            // LedTreeNode carries a Led that owner-drawing code can paint beside
                            // the text.
                            node = new LedTreeNode();
                        }
                        break;
                }

                NodeTagInfo info = new NodeTagInfo(
                    element,
                    itemContextMenuStrip,
                    dlgItemProviceContextMenuStrip,
                    dlgItemBuildTbCmList,
                    dlgProvideToolTip,
                    dlgItemGetText,
                    dlgItemGetImageKey,
                    dlgItemUpdateLedNode,
                    itemInstanceCreateHelper,
                    tag);
                // The fixed image key is stored on the info so UpdateNode can prefer it over the
                // delegates.
                info.imageKey = itemImageKey;
                node.Tag = info;

                // A null property name bypasses the change filters in UpdateNode, so the node gets
                // its text and image before it is added to the tree.
                UpdateNode(node, null);

                nodeParent.Nodes.Add(node);

                if (dlgNodeConstructor != null)
                {
                    // Runs after the Add call, so the callback receives a node that already sits
                    // under nodeParent.
                    dlgNodeConstructor.Invoke(tree, node, element, tag);
                }

                if (itemDefaultExpand)
                {
                    nodeParent.Expand();
                }
            }
        }

        /// <summary>
        /// Refreshes text, image key and LED of one node from its NodeTagInfo. A non-null
        /// changePropertyName is first checked: with no changeMessageFilter, "toString" refreshes
        /// and any other name, for example "titel", returns at once; with a filter only listed
        /// names refresh. A null name always refreshes.
        /// </summary>
        public void UpdateNode(TreeNode node, string changePropertyName)
        {
            if (node != null)
            {
                string theImageKey;
                NodeTagInfo info = node.Tag as NodeTagInfo;
                if ((info != null) && (info.element != null))
                {
                    if (changePropertyName != null)
                    {
                        if (changeMessageFilter != null)
                        {
                            if (!changeMessageFilter.Exist(changePropertyName)) { return; }
                        }
                        else
                        {
                            if (changePropertyName != "toString") { return; }
                        }
                    }

                    // Nodes flagged with static text keep their current text, but their image and
                    // LED are still refreshed.
                    if (!info.flagStaticText)
                    {
                        string s = string.Empty;
                        if (info.dlgGetText != null)
                        {
                            // If dlgGetText throws, s stays empty and the node's text becomes an
                            // empty string.
                            try
                            {
                                s = info.dlgGetText(info.element, node, tag);
                            }
                            catch { }
                        }
                        else
                        {
                            s = info.element.ToString();
                        }

                        // Assigning only on change avoids rewriting the text when nothing differs.
                        if (node.Text != s)
                        {
                            node.Text = s;
                        }
                    }

                    // Image key precedence: the fixed key, then dlgGetImageKey, then the element's
                    // GetImageKey with the current expanded state.
                    if (!string.IsNullOrEmpty(info.imageKey))
                    {
                        theImageKey = info.imageKey;
                    }
                    else if (info.dlgGetImageKey != null)
                    {
                        theImageKey = info.dlgGetImageKey(info.element, node, node.IsExpanded, tag);
                    }
                    else
                    {
                        theImageKey = info.element.GetImageKey(null, node.IsExpanded);
                    }

                    if (node.ImageKey != theImageKey)
                    {
                        node.ImageKey = theImageKey;
                    }
                    // Giving the selected image the same key keeps the icon unchanged when the
                    // node is selected.
                    if (node.SelectedImageKey != theImageKey)
                    {
                        node.SelectedImageKey = theImageKey;
                    }

                    // Called on every refresh that passes the filters, even if text and image did
                    // not change.
                    if (info.dlgUpdateLedNode != null)
                    {
                        info.dlgUpdateLedNode(info.element, node, node.IsExpanded, tag);
                    }
                }
            }
        }

        /// <summary>
        /// Messages are ignored while tree.suspend is set, and also whenever their index is below
        /// tree.suspendIndex.
        /// </summary>
        public void DoChangeMessageEventHandler(ChangeMessage message)
        {
            TreeNode node = null;
            Element element = null;

            if (tree.suspend) { return; }
            if (message.index < tree.suspendIndex) { return; }

            switch (message.type)
            {
                default: break;
                // The loop first looks for the index-th node of exactly message.element, then the
                // index-th node whose element's IsThisOrChild accepts it. Without an unlimited
                // match only the first hit is refreshed; with one, index advances until no node is
                // found. Example: two nodes accepted by IsThisOrChild give index 0 and 1
                // refreshed, then index 2 finds nothing and the loop ends.
                case TypeMessage.ChangeValue:
                    {
                        int index = 0;
                        while (true)
                        {
                            node = GetNode(message.element, index);
                            if (node == null)
                            {
                                node = GetNodeIsThisOrChild(message.element, index);
                            }
                            if (node == null) { break; }

                            UpdateNode(node, message.name);
                            if (xmlNameUpdateUnlimited != null)
                            {
                                if (xmlNameUpdateUnlimited.Filter(message.source.XmlName))
                                {
                                    index++;
                                    continue;
                                }
                            }
                            break;
                        }
                    }
                    break;
                case TypeMessage.AddElement:
                    {
                        // Additions are only taken from messages whose source is this container,
                        // so elements added elsewhere get no node here.
                        if ((message.element != null) && (message.source == containerElement))
                        {
                            AddElement(message.element);
                        }
                    }
                    break;
                case TypeMessage.RemoveElement:
                    {
                        // A message for an element still held by the container is ignored;
                        // otherwise its node is cleaned up through the tree before being removed.
                        if (containerElement.Contains(message.element)) { break; }

                        node = GetNode(message.element);
                        if (node != null)
                        {
                            tree.CleanUpNode(node, true);
                            nodeParent.Nodes.Remove(node);
                        }
                    }
                    break;
                case TypeMessage.ClearContainer:
                    {
                        // Only a clear of this container affects the branch; what happens to the
                        // child nodes is left to CleanUpNode with false.
                        if (message.element != containerElement) { break; }

                        tree.CleanUpNode(nodeParent, false);
                    }
                    break;
                // Filtered elements have no node, so a container index is not a node index. The
                // node is placed after the nearest preceding element that has one, or at 0 if none
                // does. Example: container [A,B,D,C] with B filtered and nodes [A,C] after
                // removing D; B has no node, A sits at 0, so D is inserted at 1, giving [A,D,C].
                case TypeMessage.ChangeOrder:
                    {
                        node = GetNode(message.element);
                        if (node != null)
                        {
                            int i = containerElement.GetIndexOfElement(message.element);
                            if (i < 0) { break; }

                            // The selected element is read before the node is removed, because
                            // removal can change the selection; it is reselected afterwards.
                            element = tree.SelectElement;

                            nodeParent.Nodes.Remove(node);
                            if (i == 0)
                            {
                                nodeParent.Nodes.Insert(0, node);
                            }
                            else
                            {
                                int ii, j = 0;
                                for (ii = (i - 1); ii >= 0; ii--)
                                {
                                    Element prevElement = containerElement.GetElement(ii);
                                    TreeNode prevNode = GetNode(prevElement);
                                    if (prevNode != null)
                                    {
                                        j = (nodeParent.Nodes.IndexOf(prevNode) + 1);
                                        break;
                                    }
                                }
                                nodeParent.Nodes.Insert(j, node);
                            }

                            if (element == message.element)
                            {
                                tree.SelectElementFunction(element);
                            }
                        }
                        else if (containerElement != null)
                        {
                            // When the message names the container itself, every child node is
                            // rebuilt in container order.
                            if (containerElement == message.element)
                            {
                                nodeParent.Nodes.Clear();

                                for (int i = 0; i < containerElement.Count; i++)
                                {
                                    Element childElement = containerElement.GetElement(i);
                                    AddElement(childElement);
                                }
                            }
                        }
                    }
                    break;
                // Moves by position among the tree nodes, not in the container; a node already
                // first stays where it is.
                case TypeMessage.ChangeOrderUp:
                    {
                        node = GetNode(message.element);
                        if (node != null)
                        {
                            int i = nodeParent.Nodes.IndexOf(node);
                            if (i <= 0) { break; }

                            element = tree.SelectElement;

                            nodeParent.Nodes.Remove(node);
                            nodeParent.Nodes.Insert((i-1), node);

                            if (element == message.element)
                            {
                                tree.SelectElementFunction(element);
                            }
                        }
                    }
                    break;
                // Mirror of the up case; a node already last stays where it is.
                case TypeMessage.ChangeOrderDown:
                    {
                        node = GetNode(message.element);
                        if (node != null)
                        {
                            int i = nodeParent.Nodes.IndexOf(node);
                            if (i >= (nodeParent.Nodes.Count - 1)) { break; }

                            element = tree.SelectElement;

                            nodeParent.Nodes.Remove(node);
                            nodeParent.Nodes.Insert((i + 1), node);

                            if (element == message.element)
                            {
                                tree.SelectElementFunction(element);
                            }
                        }
                    }
                    break;
                // Replacement messages leave the branch unchanged.
                case TypeMessage.ReplaceElement:
                    break;
                // Applies only to an Update of this container: missing children are added through
                // AddElement with its filters, and existing nodes that now fail dlgFilter are
                // cleaned up and removed. The XML-name filter is not rechecked for existing nodes.
                case TypeMessage.Update:
                    {
                        if ((message.element != null) && (message.element == containerElement))
                        {
                            for (int index = 0; index < containerElement.Count; index++)
                            {
                                Element childElement = containerElement[index];
                                if (GetNode(childElement) == null)
                                {
                                    AddElement(childElement);
                                }
                                else
                                {
                                    if (dlgFilter != null)
                                    {
                                        if (!dlgFilter(childElement, tag))
                                        {
                                            node = GetNode(childElement);
                                            if (node != null)
                                            {
                                                tree.CleanUpNode(node, true);
                                                nodeParent.Nodes.Remove(node);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Linear scan of the direct children only, returning the first node whose element equals
        /// the given one under ==, or null when nothing matches or the branch is unattached.
        /// </summary>
        public TreeNode GetNode(Element element)
        {
            NodeTagInfo info = null;
            if (nodeParent != null)
            {
                foreach (TreeNode node in nodeParent.Nodes)
                {
                    info = node.Tag as NodeTagInfo;
                    if ((info != null) && (info.element == element))
                    {
                        return node;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first direct child whose element's IsThisOrChild accepts the given element.
        /// </summary>
        public TreeNode GetNodeIsThisOrChild(Element element)
        {
            NodeTagInfo info = null;
            if (nodeParent != null)
            {
                foreach (TreeNode node in nodeParent.Nodes)
                {
                    info = node.Tag as NodeTagInfo;
                    if ((info != null) && info.element.IsThisOrChild(element))
                    {
                        return node;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Zero-based: index 0 returns the first match, index 1 the second, and null once the
        /// matches run out.
        /// </summary>
        public TreeNode GetNode(Element element, int index)
        {
            NodeTagInfo info = null;
            int ii = 0;
            if (nodeParent != null)
            {
                foreach (TreeNode node in nodeParent.Nodes)
                {
                    info = node.Tag as NodeTagInfo;
                    if ((info != null) && (info.element == element))
                    {
                        if (ii == index) { return node; }
                        ii++;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same counting as the indexed GetNode, but matching through IsThisOrChild; the
        /// ChangeValue loop uses it when no exact node is found.
        /// </summary>
        public TreeNode GetNodeIsThisOrChild(Element element, int index)
        {
            NodeTagInfo info = null;
            int ii = 0;
            if (nodeParent != null)
            {
                foreach (TreeNode node in nodeParent.Nodes)
                {
                    info = node.Tag as NodeTagInfo;
                    if ((info != null) && info.element.IsThisOrChild(element))
                    {
                        if (ii == index) { return node; }
                        ii++;
                    }
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Shows one element as a single node titled with TitelFull.Text and a fixed image key, and
    /// updates the text when a "titel" change arrives.
    /// </summary>
    public class TreeNodeElement : TreeControlBranch_Base  //TreeNode
    {
        public BaseTreeControl tree;
        public Element element;
        public TreeNode nodeParent;
        public TreeNode nodeElement;
        public string imageKey;

        public TreeNodeElement(Element parElement, string parImageKey)
        {
            element = parElement;
            imageKey = parImageKey;
        }

        /// <summary>
        /// Returns without change when the element, tree or parent is null; an earlier listener is
        /// disconnected before the new one connects.
        /// </summary>
        public void AddToTreeControl(BaseTreeControl parTree, TreeNode parNodeParent)
        {
            if (
                (element == null)
                || (parTree == null))
            { return; }
            if (parNodeParent == null) { return; }

            tree = parTree;

            if (messageListener != null)
            {
                messageListener.Disconnect();
            }
            messageListener = new MessageListenerHelper(tree, new ChangeMessageEventHandler(DoChangeMessageEventHandler),
                "TreeNode: " + element.Name);

            messageListener.Connect(element);

            nodeParent = parNodeParent;

            nodeElement = new TreeNode(element.TitelFull.Text);
            nodeElement.ImageKey = imageKey;
            nodeElement.SelectedImageKey = imageKey;
            // The info carries only the element, so code reading node tags can map this node back
            // to it.
            NodeTagInfo tmpInfo = new NodeTagInfo(element);
            nodeElement.Tag = tmpInfo;

            nodeParent.Nodes.Add(nodeElement);
        }

        /// <summary>
        /// Clearing removes every child of nodeParent, not only nodeElement; exceptions are
        /// ignored.
        /// </summary>
        public void RemoveFromTreeControl()
        {
            if ((element != null) && (messageListener != null))
            {
                try
                {
                    messageListener.Disconnect();
                    nodeParent.Nodes.Clear();
                }
                catch { };
            }
        }

        /// <summary>
        /// Uses the same suspend checks as the sub-branch and reacts only to a ChangeValue named
        /// "titel".
        /// </summary>
        public void DoChangeMessageEventHandler(ChangeMessage message)
        {
            if (tree.suspend) { return; }
            if (message.index < tree.suspendIndex) { return; }

            if (message.type == TypeMessage.ChangeValue)
            {
                if (message.name == "titel")
                {
                    nodeElement.Text = element.TitelFull.Text;
                }
            }
        }
    }

    /// <summary>
    /// The node class AddElement creates for TypeNode.Led; the led is painted only when DrawLed is
    /// called with a Graphics.
    /// </summary>
    public class LedTreeNode : TreeNode
    {
        public int LedSize { get { return ledSize; } }
        /// <summary>
        /// Used for both width and height when drawing.
        /// </summary>
        private int ledSize = 15;
        private Led led = new Led();

        /// <summary>
        /// Default appearance: circular, green on the left, red on the right, switched on.
        /// </summary>
        public LedTreeNode()
        {
            led.Style = Led.LedStyle.Circular;
            led.ForeColor = Color.Green;
            led.RightSideColor = Color.Empty;
            led.RightSideColor = Color.Red;
            led.State = Led.LedState.On;
        }

        /// <summary>
        /// Draws a ledSize by ledSize square at the given point, passing false as the last Draw
        /// argument.
        /// </summary>
        public void DrawLed(Graphics parGraphics, int parX, int parY)
        {
            led.Draw(parGraphics, parX, parY, ledSize, ledSize, false);
        }

        /// <summary>
        /// Changes shape and colours only; the on/off state set in the constructor is kept.
        /// </summary>
        public void SetLed(Led.LedStyle parStyle, Color parColorLeft, Color parColorRight)
        {
            led.Style = parStyle;
            led.ForeColor = parColorLeft;
            led.RightSideColor = parColorRight;
        }

        /// <summary>
        /// Passes Color.Empty as the right-side colour.
        /// </summary>
        public void SetLed(Led.LedStyle parStyle, Color parColorLeft)
        {
            SetLed(parStyle, parColorLeft, Color.Empty);
        }
    }
}
