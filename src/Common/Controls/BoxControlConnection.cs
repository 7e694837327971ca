using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace Common.Controls
{
    /// <summary>
    /// The link between two boxes, holding the shapes that are drawn and hit-tested for it.
    /// </summary>
    public class BoxControlConnection
    {
        /// list of graphics object that will be drawn for the connection

        private List<BoxControl_GraphicsObject> drawList = new List<BoxControl_GraphicsObject>();

        /// <summary>
        /// First connected box. GraphicCreate, SetSelectionByConnectedBox and Contains all compare
        /// or read both ends.
        /// </summary>
        public BoxControl box1;

        /// second connected box
        public BoxControl box2;
        
        /// user data that can be stored to relation the connection to user defined data
        public object userData = null;

        /// context menu of the connection
        public ContextMenuStrip contextMenu;

        /// flag is connection is selected
        public bool hasSelection = false;

        /// <summary>
        /// The default draws every connection and colours it Selected only while hasSelection is
        /// set.
        /// </summary>
        public BoxControlPanel.BoxConnectorDisplay connectorDisplay = BoxControlPanel.BoxConnectorDisplay.SelectedHighlight;
        
        public BoxControlConnection()
        {
        }

        /// <summary>
        /// Creates the grapics object for the connection
        /// </summary>
        public void GraphicCreate()
        {
            // The geometry is read from the boxes' current shapes, so it has to be rebuilt after a
            // box moves. Any exception is swallowed.
            try
            {
                BoxControl_GraphicsObject gObj = null;
                BoxControlDataBase lBoxData = null;

                GraphicsPath lGPath1 = new GraphicsPath();
                GraphicsPath lGPath2 = new GraphicsPath();
                BoxControl.BoxConnectionPosition lStart = BoxControl.BoxConnectionPosition.Left;
                BoxControl.BoxConnectionPosition lEnd = BoxControl.BoxConnectionPosition.Left;

                // These reads happen before drawList is cleared. A null box therefore leaves the
                // previous shapes in place, while a failing ConnectionList lookup further down
                // leaves the list empty.
                RectangleF lbox1Bounds = box1.PathAll.GetBounds();
                RectangleF lbox2Bounds = box2.PathAll.GetBounds();

                drawList.Clear();
                int lNodeSize = 6;

                // The line leaves box1 on the side facing box2. When both boxes share the same X,
                // box1's right side is joined to box2's left.
                if (lbox1Bounds.X > lbox2Bounds.X)
                {
                    lStart = BoxControl.BoxConnectionPosition.Left;
                    lEnd = BoxControl.BoxConnectionPosition.Right;
                }
                else
                {
                    lStart = BoxControl.BoxConnectionPosition.Right;
                    lEnd = BoxControl.BoxConnectionPosition.Left;
                }

                lGPath1.Reset();
                lGPath1.StartFigure();
                lGPath1.AddLine(box1.ConnectionList[lStart], box2.ConnectionList[lEnd]);

                lGPath2.Reset();
                lGPath2.StartFigure();
                // Each 6-pixel dot is centred on a connection point. 6 / 2 is integer division,
                // giving an offset of 3.
                lGPath2.AddEllipse(box1.ConnectionList[lStart].X - lNodeSize / 2, box1.ConnectionList[lStart].Y - lNodeSize / 2, lNodeSize, lNodeSize);
                lGPath2.CloseFigure();

                // Both end dots are separate figures in one path, so a single fill object draws
                // them both.
                lGPath2.StartFigure();
                lGPath2.AddEllipse(box2.ConnectionList[lEnd].X - lNodeSize / 2, box2.ConnectionList[lEnd].Y - lNodeSize / 2, lNodeSize, lNodeSize);
                lGPath2.CloseFigure();

                // The dots are added first and the line last. Draw paints the line on top, and
                // GetGraphicsObject tests the line before the dots.
                gObj = new BoxControl_GraphicsObject();
                gObj.gt = BoxControl_GraphicsObject.GraphicsType.GraphicsPathFill;
                gObj.boxColorStart = BoxControlColor.BoxColorType.Connector;
                gObj.gp = lGPath2;
                gObj.lineWidth = 1;
                gObj.lineWiddenForMouseClick = 15;
                lBoxData = new BoxControlDataBase();
                // Pointing UserData back to this connection lets a hit on either shape be traced
                // to its connection.
                lBoxData.UserData = this;
                gObj.boxData = lBoxData;
                drawList.Add(gObj);

                gObj = new BoxControl_GraphicsObject();
                gObj.gt = BoxControl_GraphicsObject.GraphicsType.GraphicsPathDraw;
                gObj.boxColorStart = BoxControlColor.BoxColorType.Connector;
                gObj.gp = lGPath1;
                gObj.lineWidth = 1;
                gObj.lineWiddenForMouseClick = 15;
                lBoxData = new BoxControlDataBase();
                lBoxData.UserData = this;
                gObj.boxData = lBoxData;
                drawList.Add(gObj);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the seletion flag if one of the connected boxes is selected
        /// </summary>
        public void SetSelectionByConnectedBox()
        {
            // The |= only ever sets the flag and never clears it, so hasSelection must be reset
            // elsewhere before this is called again. The result is true when either box is
            // selected. A null box1 throws and leaves the flag unchanged.
            try
            {
                BoxControl lBox = null;
                lBox = box1.HasSelection ? box1 : box2;
                hasSelection |= lBox.HasSelection;
            }
            catch { }
        }

        /// <summary>
        /// Does the draw of the connection
        /// </summary>
        /// <param name="parGraphics"></param>
        public void Draw(Graphics parGraphics)
        {
            try
            {
                int i = 0;
                bool lDraw = false;
                BoxControl.BoxSelectionType lSelectionType = BoxControl.BoxSelectionType.None;

                // check if it should be highlighted if one of the attached boxes is selected
                lSelectionType = hasSelection ? BoxControl.BoxSelectionType.Selected : BoxControl.BoxSelectionType.None;
                
                // The inner try lets the remaining shapes still draw if one of them fails.
                for (i = 0; i < drawList.Count; i++)
                {
                    lDraw = false;
                    try
                    {
                        switch (connectorDisplay)
                        {
                            // All marks every shape's box data Selected regardless of
                            // hasSelection, while the Draw call still receives the computed
                            // lSelectionType.
                            case BoxControlPanel.BoxConnectorDisplay.All:
                                if (drawList[i].boxData != null)
                                {
                                    drawList[i].boxData.SelectionType = BoxControl.BoxSelectionType.Selected;
                                }
                                lDraw = true;
                                break;
                            case BoxControlPanel.BoxConnectorDisplay.SelectedHighlight:
                                if (drawList[i].boxData != null)
                                {
                                    drawList[i].boxData.SelectionType = lSelectionType;
                                }
                                lDraw = true;
                                break;
                            // In this mode an unselected connection draws nothing.
                            case BoxControlPanel.BoxConnectorDisplay.SelectedOnly:
                                if (hasSelection)
                                {
                                    if (drawList[i].boxData != null)
                                    {
                                        drawList[i].boxData.SelectionType = lSelectionType;
                                    }
                                    lDraw = true;
                                }
                                break;
                        }
                        if (lDraw)
                        {
                            drawList[i].Draw(parGraphics, hasSelection, lSelectionType, BoxControl.BoxSelectionDisplayMode.ColorEntry);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the graphics object for the client coordinates. If no graphic object under the point is available then 
        /// null will be returned.
        /// </summary>
        /// <param name="parPointClient">Client coordinate teh check the graphics object</param>
        /// <returns>Graphics object at the client coordinates or null if no object is available</returns>
        public BoxControl_GraphicsObject GetGraphicsObject(Point parPointClient)
        {
            BoxControl_GraphicsObject gObj = null;
            try
            {
                // The list is walked from the end so that the shape drawn last, on top, wins when
                // shapes overlap. Null is returned when nothing is hit or an exception occurs.
                for (int i = drawList.Count - 1; i >= 0; i--)
                {
                    if (drawList[i].isHit(parPointClient))
                    {
                        gObj = drawList[i];
                        break;
                    }
                }
            }
            catch
            {
            }
            return gObj;
        }
        protected void OnPaint(PaintEventArgs e)
        {
        }

        private void BoxControlConnector_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Checks if one of the connected boxes is parBox1 and returns the other connected
        /// BoxControl for stored in parBox2.
        /// </summary>
        /// <param name="parBox1"></param>
        /// <param name="parBox2"></param>
        /// <returns></returns>
        public bool Contains(BoxControl parBox1, ref BoxControl parBox2)
        {
            // parBox2 stays null when parBox1 is neither end. If both ends are parBox1, box2 is
            // returned.
            bool retVal = false;
            parBox2 = null;
            if (box1 == parBox1)
            {
                retVal = true;
                parBox2 = box2;
            }
            else if (box2 == parBox1)
            {
                retVal = true;
                parBox2 = box1;
            }
            return retVal;
        }
        /// <summary>
        /// Checks if connection contains only the parBox1 and parBox2 exactly.
        /// Both boxes need to be available and no other BoxControl are allowed to be part of the
        /// connection.
        /// </summary>
        /// <param name="parBox1"></param>
        /// <param name="parBox2"></param>
        /// <returns></returns>
        public bool Contains(BoxControl parBox1, BoxControl parBox2)
        {
            BoxControl lBox = null;
            // The order of the two arguments does not matter.
            return Contains(parBox1, ref lBox) && Contains(parBox2, ref lBox);
        }
        /// <summary>
        /// Checks if the connection contains the userData parameter.
        /// </summary>
        /// <param name="parUserData"></param>
        /// <returns></returns>
        public bool ContainsUserData(object parUserData)
        {
            // Both sides are typed object, so this is reference equality. Two separately boxed
            // equal values compare false.
            return (userData == parUserData);
        }
    }
}
