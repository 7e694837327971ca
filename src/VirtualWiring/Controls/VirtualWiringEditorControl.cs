/*
 * Lays out and paints a matrix of device connectors, and lets the user toggle connections by
 * clicking its cells. SetData copies the connections already stored on each source device into the
 * edit container, then Calculate. Calculate measures every label and gives each row (output
 * connector) and each column (input connector) a pixel range in startPosition and endPosition.
 * OnPaint draws the matrix from those ranges into an offscreen bitmap, and the mouse handler
 * hit-tests clicks against the same ranges, so both rely on Calculate having run after the last
 * data or filter change. The filter setters recalculate at once, so SetData must come first,
 * because Calculate reads the device container.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Text;
using VirtualWiring.Forms;

namespace VirtualWiring.Controls
{
	public class VirtualWiringEditorControl : UserControl
	{
		/// <summary>
		/// Source of the devices for both axes of the matrix; it stays null until SetData assigns
		/// it.
		/// </summary>
		private VirtualWiringDeviceContainer virtualWiringDeviceContainer;
		/// <summary>
		/// Connections being edited: SetData seeds it, clicks add or delete entries, and OnPaint
		/// reads it to draw the cross marks.
		/// </summary>
		private ConnectionEditItemContainer connectionEditItemContainer;

		/// <summary>
		/// Fonts and padding shared by measuring (Calculate) and drawing (OnPaint); a changed value
		/// only affects the layout after the next Calculate.
		/// </summary>
		private Design design = new Design();

		private bool redrawLocked = false;
		/// <summary>
		/// OnPaint holds this lock for the whole render; since it is public, other code can take it
		/// to keep a paint from running in the middle of a change.
		/// </summary>
		public object drawLock = new object();

		/// <summary>
		/// The value "nothing" turns off the communication-type filter; any other value must equal
		/// an item's comType text exactly. A null device-title filter admits every device.
		/// </summary>
		private string filterType = "nothing";
		private string filterDeviceOutputTitle;
		public string FilterDeviceOutputTitle
		{
			// Only a changed value triggers UpdateDraw, so assigning the same title twice costs no
			// relayout; null shows every output device.
			set
			{
				if (filterDeviceOutputTitle != value)
				{
					filterDeviceOutputTitle = value;
					UpdateDraw();
				}
			}
		}
		private string filterDeviceInputTitle;
		public string FilterDeviceInputTitle
		{
			// Same as the output filter, but it restricts which devices supply columns.
			set
			{
				if (filterDeviceInputTitle != value)
				{
					filterDeviceInputTitle = value;
					UpdateDraw();
				}
			}
		}
		public string FilterType
		{
			// Changing the type filter rebuilds both lists, because FilterTypeInput and
			// FilterTypeOutput both read it.
			set
			{
				if (filterType != value)
				{
					filterType = value;
					UpdateDraw();
				}
			}
		}

		/// <summary>
		/// Rows hold output connectors stacked downward from startHeight; columns hold input
		/// connectors placed rightward from startWidth.
		/// </summary>
		private ItemList itemListRow = new ItemList();
		private ItemList itemListColumn = new ItemList();

		/// <summary>
		/// startWidth is the width of the left header band and the x where the first column begins;
		/// startHeight is the height of the top header band and the y where the first row begins.
		/// </summary>
		private int startWidth;
		private int startHeight;
		private int startLine;

		/// <summary>
		/// These defaults are replaced by resource strings in the constructor.
		/// </summary>
		private string stringInput = "Input";
		private string stringOutput = "Output";

		private System.ComponentModel.IContainer components = null;

		public class Design
		{
			public Font fontDevice = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
			public Font fontConnector = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);

			public int spaceColomnX = 5;
			public int spaceColomnY = 5;
			public int spaceRowX = 5;
			public int spaceRowY = 5;

			/// <summary>
			/// Half-length of each arm of a cross mark, so 5 draws a cross spanning 10 by 10 pixels
			/// around the cell centre.
			/// </summary>
			public int lineSize = 5;
		}

		/// <summary>
		/// One connector paired with its device. Calculate adds a device's connectors one after
		/// another, so each device forms a consecutive run, detected by reference comparison. The
		/// device-level fields (sizeFontDevice, deviceSize, connectorRangeSize, connectorCount) are
		/// only filled on the first item of a run and stay zero on the rest. startPosition and
		/// endPosition are the pixel extent along the list's axis: y for rows, x for columns.
		/// </summary>
		public class Item
		{
			public VirtualWiringDevice device;
			public VirtualWiringItem connector;
			public SizeF sizeFontDevice;
			public SizeF sizeFontConnector;
			public int deviceSize;
			public int connectorRangeSize;
			public int connectorCount;
			public int startPosition;
			public int endPosition;

			public Item(VirtualWiringDevice parDevice, VirtualWiringItem parConnector)
			{
				device = parDevice;
				connector = parConnector;
			}

			public override string ToString()
			{
				return device.titel.Text + " -> " + connector.titel.Text;
			}
		}

		public class ItemList
		{
			public List<Item> list = new List<Item>();
			/// <summary>
			/// Extra pixels added to every cell by AddCorrectionToSize; only UpdateCorrection sets
			/// it.
			/// </summary>
			public int correction = 0;

			public void Clear()
			{
				list.Clear();
			}

			public void AddItem(VirtualWiringDevice parDevice, VirtualWiringItem parConnector)
			{
				Item item = new Item(parDevice, parConnector);

				list.Add(item);
			}

			public override string ToString()
			{
				return "" + list.Count;
			}

			/// <summary>
			/// Assigns uniform cell sizes and chained positions; parFlagColomnRow true means the
			/// row list (vertical extents), false the column list (horizontal extents). Every cell
			/// gets the largest connector text extent plus padding, and the first row of each
			/// device also gets room for the device title above it. Row example: startSize 50,
			/// title height 15, spacing 5, text height 15: maxHeight is 25, the first row spans
			/// 75..100 and the next 101..125. Column example: startSize 120, widest text 40: cells
			/// span 121..170, then 171..220.
			/// </summary>
			public int CalculateSize(Design parDesign, Graphics parGraphics, bool parFlagColomnRow, int parStartSize, int parSpaceX, int parSpaceY)
			{
				int maxWidth = 0, maxHeight = 0;
				VirtualWiringDevice lastDevice = null;
				int size = parStartSize;
				int indexDevice = 0;

				// Measures the texts first, because the device title heights read below come from
				// this pass.
				UpdateTextSize(parDesign, parGraphics, ref maxWidth, ref maxHeight);

				maxWidth += (2 * parSpaceX);
				maxHeight += (2 * parSpaceY);

				for (int icnt = 0; icnt < list.Count; icnt++)
				{
					// A change of device reference starts a new run; the run's head item
					// accumulates connectorCount and deviceSize for all its connectors.
					if (lastDevice != list[icnt].device)
					{
						lastDevice = list[icnt].device;
						list[icnt].connectorCount = 1;
						if (!parFlagColomnRow)
						{
							list[icnt].deviceSize = maxWidth;
						}
						else
						{
							list[icnt].deviceSize = maxHeight;
						}

						indexDevice = icnt;

						if (parFlagColomnRow)
						{
							// The gap between size and startPosition is the band where OnPaint
							// writes the device name in the left header.
							list[icnt].startPosition = size + (int)list[icnt].sizeFontDevice.Height + (2 * parSpaceY);
							list[icnt].endPosition = size + maxHeight + (int)list[icnt].sizeFontDevice.Height + (2 * parSpaceY);
						}
					}
					else
					{
						list[indexDevice].connectorCount++;
						if (!parFlagColomnRow)
						{
							list[indexDevice].deviceSize += maxWidth;
						}
						else
						{
							list[indexDevice].deviceSize += maxHeight;
						}
						if (parFlagColomnRow)
						{
							list[icnt].startPosition = size + 1;
							list[icnt].endPosition = size + maxHeight;
						}
					}

					if (!parFlagColomnRow)
					{
						list[icnt].startPosition = size + 1;
						list[icnt].endPosition = size + maxWidth;
					}

					// Each cell begins where the previous one ended, which makes the positions
					// cumulative.
					size = list[icnt].endPosition;
				}

				// Columns return 0. Rows return twice the padded widest connector text (text 40,
				// spacing 5 gives 100), which Calculate uses as the minimum width of the left
				// header band.
				if (!parFlagColomnRow)
				{
					return 0;
				}

				return (maxWidth + maxWidth);
			}

			/// <summary>
			/// Rebuilds start positions from the current end positions, needed after
			/// AddCorrectionToSize has shifted the ends. A column starts one pixel after the
			/// previous end. The first row of a device starts after its title band, and a later row
			/// starts exactly at the previous end.
			/// </summary>
			public void UpdateStartPosition(bool parFlagColomnRow, int parStartSize, int parSpaceY)
			{
				int size = parStartSize;
				VirtualWiringDevice lastDevice = null;

				for (int icnt = 0; icnt < list.Count; icnt++)
				{
					if (lastDevice != list[icnt].device)
					{
						lastDevice = list[icnt].device;
						if (parFlagColomnRow)
						{
							list[icnt].startPosition = size + (int)list[icnt].sizeFontDevice.Height + (2 * parSpaceY);
						}
					}
					else
					{
						if (parFlagColomnRow)
						{
							list[icnt].startPosition = size;
						}
					}

					if (!parFlagColomnRow)
					{
						list[icnt].startPosition = size + 1;
					}

					size = list[icnt].endPosition;
				}
			}

			/// <summary>
			/// Measures each connector label and the title of each run's head only, and returns the
			/// largest connector width and height, truncated to whole pixels.
			/// </summary>
			private void UpdateTextSize(Design parDesign, Graphics parGraphics, ref int parMaxWidth, ref int parMaxHeight)
			{
				VirtualWiringDevice lastDevice = null;

				parMaxWidth = 0;
				parMaxHeight = 0;

				for (int icnt = 0; icnt < list.Count; icnt++)
				{
					if (lastDevice != list[icnt].device)
					{
						lastDevice = list[icnt].device;
						list[icnt].sizeFontDevice = parGraphics.MeasureString(list[icnt].device.titel.Text, parDesign.fontDevice);
					}
					list[icnt].sizeFontConnector = parGraphics.MeasureString(list[icnt].connector.titel.Text, parDesign.fontConnector);

					if (parMaxWidth < list[icnt].sizeFontConnector.Width)
					{
						parMaxWidth = (int)list[icnt].sizeFontConnector.Width;
					}
					if (parMaxHeight < list[icnt].sizeFontConnector.Height)
					{
						parMaxHeight = (int)list[icnt].sizeFontConnector.Height;
					}
				}
			}

			/// <summary>
			/// Computes how many pixels to add per cell so that device titles wider than their
			/// connector group get more room. The first pass sums each device's own padded
			/// connector text extents into connectorRangeSize on the run's head.
			/// </summary>
			public void UpdateCorrection(bool parFlagColomnRow, int parSpaceX, int parSpaceY)
			{
				VirtualWiringDevice lastDevice = null;
				int rangeSize;
				int deviceConnectorRangeSize = 0;
				int indexDevice = 0;

				// Sum up Output_Range for Connector for all Connectors of Device
				correction = 0;
				for (int icnt = 0; icnt < list.Count; icnt++)
				{
					if (!parFlagColomnRow)
					{
						rangeSize = (int)list[icnt].sizeFontConnector.Width + (2 * parSpaceX);
					}
					else
					{
						rangeSize = (int)list[icnt].sizeFontConnector.Height + (2 * parSpaceY);
					}
					if (lastDevice != list[icnt].device)
					{
						lastDevice = list[icnt].device;
						indexDevice = icnt;
						list[icnt].connectorRangeSize = rangeSize;
					}
					else
					{
						list[indexDevice].connectorRangeSize += rangeSize;
					}
				}

				lastDevice = null;
				int corrMin = 0;
				int corrConnectorCount = 0;

				// The second pass finds the device whose padded title exceeds both its uniform
				// deviceSize and its summed connector extent by the largest amount, and keeps that
				// device's connector count.
				for (int icnt = 0; icnt < list.Count; icnt++)
				{
					if (lastDevice != list[icnt].device)
					{
						lastDevice = list[icnt].device;
						if (!parFlagColomnRow)
						{
							deviceConnectorRangeSize = (int)list[icnt].sizeFontDevice.Width + (2 * parSpaceX);
						}
						else
						{
							deviceConnectorRangeSize = (int)list[icnt].sizeFontDevice.Width + (2 * parSpaceY);
						}
						if ((deviceConnectorRangeSize > list[icnt].deviceSize) &&
							(deviceConnectorRangeSize > list[icnt].connectorRangeSize))
						{
							int corrSizePixel = deviceConnectorRangeSize - list[icnt].connectorRangeSize;
							if (corrMin < corrSizePixel)
							{
								corrMin = corrSizePixel;
								corrConnectorCount = list[icnt].connectorCount;
							}

						}
					}
				}
				if ((corrMin > 0) && (corrConnectorCount > 0))
				{
					// Example: title width 130 plus padding 10 gives 140, deviceSize 100 and
					// connectorRangeSize 90, so corrMin is 50; with 2 connectors the correction is
					// 50 / 4 + 1 = 13.
					int corrPerConnector = (corrMin / (2 * corrConnectorCount)) + 1;
					correction = corrPerConnector;
				}
			}

			/// <summary>
			/// Widens every cell by correction. Each endPosition moves by (index + 1) × correction
			/// because all earlier cells grew too: with correction 13, item 0 ends 13 later and
			/// item 1 ends 26 later. Only run heads have deviceSize &gt; 0, so only they grow by
			/// correction × connectorCount.
			/// </summary>
			public void AddCorrectionToSize()
			{
				if (correction > 0)
				{
					for (int icnt = 0; icnt < list.Count; icnt++)
					{
						if (list[icnt].deviceSize > 0)
						{
							list[icnt].deviceSize += correction * list[icnt].connectorCount;
						}
						list[icnt].endPosition += (icnt + 1) * correction;
					}
				}
			}

			/// <summary>
			/// Only run heads carry a measured title, so the other items contribute zero to this
			/// maximum.
			/// </summary>
			public int GetMaxDeviceTextWidth()
			{
				int widthMax = 0;
				for (int icnt = 0; icnt < list.Count; icnt++)
				{
					if (widthMax < list[icnt].sizeFontDevice.Width)
					{
						widthMax = (int)list[icnt].sizeFontDevice.Width;
					}
				}
				return widthMax;
			}

			/// <summary>
			/// The counter restarts at 1 for each device and is incremented again on that same
			/// item, so a device with 3 connectors yields 4.
			/// </summary>
			public int GetMaxDeviceConnetors()
			{
				int maxCountConnectors = 0;
				int actCountConnectors = 0;
				VirtualWiringDevice lastDevice = null;

				for (int icnt = 0; icnt < list.Count; icnt++)
				{
					if (lastDevice != list[icnt].device)
					{
						lastDevice = list[icnt].device;
						actCountConnectors = 1;
					}
					actCountConnectors++;
					if (maxCountConnectors < actCountConnectors)
					{
						maxCountConnectors = actCountConnectors;
					}
				}
				return maxCountConnectors;
			}
		}

		/// <summary>
		/// Loads the localized header labels shown in the top-left corner cell.
		/// </summary>
		public VirtualWiringEditorControl()
		{
			InitializeComponent();

			stringInput = Common.Resource.GetString("IDS_L_Lan_Inputs");
			stringOutput = Common.Resource.GetString("IDS_L_Lan_Outputs");
		}

		/// <summary>
		/// Walks every device as a connection source. Each entry in its ReadConnectionData names a
		/// target device by IP address and holds items pairing an outId on the source with an inId
		/// on the target. A pair is only added to the edit container when the target device and
		/// both connector items resolve; anything else is skipped silently. The layout is
		/// recalculated at the end.
		/// </summary>
		public void SetData(VirtualWiringDeviceContainer parVirtualWiringDeviceContainer, ConnectionEditItemContainer parConnectionEditItemContainer)
		{
			virtualWiringDeviceContainer = parVirtualWiringDeviceContainer;
			connectionEditItemContainer = parConnectionEditItemContainer;

			for (int deviceIndex = 0; deviceIndex < virtualWiringDeviceContainer.Count; deviceIndex++)
			{
				VirtualWiringDevice virtualWiringDevice_Output = virtualWiringDeviceContainer.GetElement(deviceIndex) as VirtualWiringDevice;
				if (virtualWiringDevice_Output != null)
				{
					for (int connectionIndex = 0; connectionIndex < virtualWiringDevice_Output.ReadConnectionData.Count; connectionIndex++)
					{
						ConnectionDevice connectionDevice = virtualWiringDevice_Output.ReadConnectionData.GetElement(connectionIndex) as ConnectionDevice;
						if (connectionDevice != null)
						{
							for (int connectionItemIndex = 0; connectionItemIndex < connectionDevice.Count; connectionItemIndex++)
							{
								ConnectionItem connectionItem = connectionDevice.GetElement(connectionItemIndex) as ConnectionItem;
								if (connectionItem != null)
								{
									VirtualWiringDevice virtualWiringDevice_Input = virtualWiringDeviceContainer.GetItemByIpAddress(connectionDevice.ipAddress.Text);
									if (virtualWiringDevice_Input != null)
									{
										VirtualWiringItem virtualWiringItem_Output = virtualWiringDevice_Output.GetOutputItem(connectionItem.outId.Wert);
										VirtualWiringItem virtualWiringItem_Input = virtualWiringDevice_Input.GetInputItem(connectionItem.inId.Wert);
										if ((virtualWiringItem_Output != null) && (virtualWiringItem_Input != null))
										{
											connectionEditItemContainer.AddConnection(virtualWiringDevice_Output, virtualWiringItem_Output, virtualWiringDevice_Input, virtualWiringItem_Input);
										}
									}
								}
							}
						}
					}
				}
			}
			Calculate();
		}

		/// <summary>
		/// Rebuilds both lists and all positions. The order matters: rows are laid out first
		/// because their CalculateSize result can widen startWidth, and the columns must then start
		/// at that final startWidth.
		/// </summary>
		private void Calculate()
		{
			// The small bitmap only provides a Graphics to measure strings with; nothing is drawn
			// on it.
			Bitmap bmp = new Bitmap(10, 10, CreateGraphics());
			Graphics graphicsInfo = Graphics.FromImage(bmp);

			var size = graphicsInfo.MeasureString(stringInput, design.fontDevice);

			// The top band holds two text lines (device names, then connector names), which is why
			// it uses twice the label height plus three gaps. The left band fits both corner
			// labels side by side.
			startHeight = 2 * (int)size.Height + (3 * design.spaceColomnY);
			startWidth = (int)size.Width;
			size = graphicsInfo.MeasureString(stringOutput, design.fontDevice);
			startWidth += (int)size.Width;
			startWidth += 4 * design.spaceColomnX;
			startLine = (int)size.Height + (2 * design.spaceColomnY);

			itemListRow.Clear();
			for (int deviceIndex = 0; deviceIndex < virtualWiringDeviceContainer.Count; deviceIndex++)
			{
				VirtualWiringDevice virtualWiringDevice_Output = virtualWiringDeviceContainer.GetElement(deviceIndex) as VirtualWiringDevice;
				if (virtualWiringDevice_Output != null)
				{
					if ((filterDeviceOutputTitle == null) || (filterDeviceOutputTitle == virtualWiringDevice_Output.titel.Text))
					{
						for (int connectorIndex = 0; connectorIndex < virtualWiringDevice_Output.Count; connectorIndex++)
						{
							VirtualWiringItem virtualWiringItem_Output = virtualWiringDevice_Output.GetElement(connectorIndex) as VirtualWiringItem;
							if (virtualWiringItem_Output != null)
							{
								if (FilterTypeOutput(virtualWiringItem_Output))
								{
									itemListRow.AddItem(virtualWiringDevice_Output, virtualWiringItem_Output);
								}
							}
						}
					}
				}
			}
			// Output connectors become rows starting at y = startHeight; a row header wider than
			// the corner labels widens startWidth.
			int maxLeftWidth = itemListRow.CalculateSize(design, graphicsInfo, true, startHeight, design.spaceRowX, design.spaceRowY);
			if (startWidth < maxLeftWidth)
			{
				startWidth = maxLeftWidth;
			}

			itemListColumn.Clear();
			for (int deviceIndex = 0; deviceIndex < virtualWiringDeviceContainer.Count; deviceIndex++)
			{
				VirtualWiringDevice virtualWiringDevice_Input = virtualWiringDeviceContainer.GetElement(deviceIndex) as VirtualWiringDevice;
				if (virtualWiringDevice_Input != null)
				{
					if ((filterDeviceInputTitle == null) || (filterDeviceInputTitle == virtualWiringDevice_Input.titel.Text))
					{
						for (int connectorIndex = 0; connectorIndex < virtualWiringDevice_Input.Count; connectorIndex++)
						{
							VirtualWiringItem virtualWiringItem_Input = virtualWiringDevice_Input.GetElement(connectorIndex) as VirtualWiringItem;
							if (virtualWiringItem_Input != null)
							{
								if (FilterTypeInput(virtualWiringItem_Input))
								{
									itemListColumn.AddItem(virtualWiringDevice_Input, virtualWiringItem_Input);
								}
							}
						}
					}
				}
			}
			// Columns get uniform widths first, then the title-width correction shifts their ends,
			// so their starts have to be recomputed afterwards.
			itemListColumn.CalculateSize(design, graphicsInfo, false, startWidth, design.spaceColomnX, design.spaceColomnY);
			itemListColumn.UpdateCorrection(false, design.spaceColomnX, design.spaceColomnY);
			itemListColumn.AddCorrectionToSize();

			// The row list's correction is never computed here, so it stays 0 wherever OnPaint
			// adds it.
			itemListRow.UpdateStartPosition(true, startHeight, design.spaceRowY);
			itemListColumn.UpdateStartPosition(false, startWidth, design.spaceRowY);
		}

		/// <summary>
		/// An item qualifies as a column only if its direction text is "in" and, unless the type
		/// filter is "nothing", its comType text matches the filter; a null item is rejected.
		/// </summary>
		private bool FilterTypeInput(VirtualWiringItem parItem)
		{
			if (parItem != null)
			{
				if (parItem.direction.Text != "in")
				{
					return false;
				}
				if (filterType == "nothing")
				{
					return true;
				}
				if (parItem.comType.Text == filterType)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Mirror of FilterTypeInput for rows: it requires direction "out".
		/// </summary>
		private bool FilterTypeOutput(VirtualWiringItem parItem)
		{
			if (parItem != null)
			{
				if (parItem.direction.Text != "out")
				{
					return false;
				}
				if (filterType == "nothing")
				{
					return true;
				}
				if (parItem.comType.Text == filterType)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Relayout has to come before the repaint, because OnPaint only reads the positions
		/// Calculate stores.
		/// </summary>
		public void UpdateDraw()
		{
			Calculate();
			Invalidate();
		}

		/// <summary>
		/// Renders the whole matrix, not just the clip rectangle, into a bitmap sized to the
		/// content, then blits it shifted by the scroll offset.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{
				lock (drawLock)
				{
					if (redrawLocked)
					{
						return;
					}

					// The content width is the end of the last column; with no columns a 100-pixel
					// margin is shown past the header.
					int maxWidth = startWidth;
					if (itemListColumn.list.Count > 0)
					{
						maxWidth = itemListColumn.list[itemListColumn.list.Count - 1].endPosition;
					}
					else
					{
						maxWidth = startWidth + 100;
					}

					int maxHeight = startWidth;
					if (itemListRow.list.Count > 0)
					{
						maxHeight = itemListRow.list[itemListRow.list.Count - 1].endPosition;
					}
					else
					{
						maxHeight = startHeight + 100;
					}

					// The extra pixel lets lines drawn at maxWidth and maxHeight fall inside the
					// bitmap.
					Bitmap bmp = new Bitmap(maxWidth + 1, maxHeight + 1, e.Graphics);
					Graphics graphicsInfo = Graphics.FromImage(bmp);

					VirtualWiringDevice actDevice = null;
					Font fontBoldV = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
					Font fontRegularV = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
					Brush brushBlack = new SolidBrush(Color.Black);
					Brush brushGray = new SolidBrush(Color.LightGray);
					Brush brushVirtual = new SolidBrush(Color.PaleVioletRed);
					Brush brushReal = new SolidBrush(Color.LightGreen);
					Brush brushEncrypted = new SolidBrush(Color.Blue);

					// Setting the minimum scroll size to the bitmap makes the scrollbars
					// (AutoScroll is on) cover the full matrix.
					AutoScrollMinSize = bmp.Size;
					graphicsInfo.SmoothingMode = SmoothingMode.AntiAlias;
					graphicsInfo.TextRenderingHint = TextRenderingHint.AntiAlias;

					// The names are swapped here: yPos tracks horizontal positions (column
					// boundaries) and xPos tracks vertical ones.
					int yPos = startWidth;
					int xPos = startHeight;
					var size = graphicsInfo.MeasureString(stringInput, design.fontDevice);
					// The Input label sits right-aligned at the top of the corner cell and the
					// Output label at the bottom left, on either side of the diagonal drawn next.
					graphicsInfo.DrawString(stringInput, design.fontDevice, brushBlack, startWidth - size.Width - design.spaceColomnX, design.spaceColomnY, StringFormat.GenericTypographic);
					size = graphicsInfo.MeasureString(stringOutput, design.fontDevice);
					graphicsInfo.DrawString(stringOutput, design.fontDevice, brushBlack, design.spaceColomnX, startHeight - size.Height - design.spaceColomnY, StringFormat.GenericTypographic);

					// The diagonal from the origin to (startWidth, startHeight) splits the corner
					// cell between the two labels.
					using (Pen configPenLine = new Pen(Color.DarkGray))
					{
						// Base Line connection
						graphicsInfo.DrawLine(configPenLine, new Point(0, 0), new Point(startWidth, startHeight));
					}

					// check for all IO if Connected or not
					for (int indexX = 0; indexX < itemListColumn.list.Count; indexX++)
					{
						xPos = startHeight;
						for (int indexY = 0; indexY < itemListRow.list.Count; indexY++)
						{
							// The cell spans from one pixel after the previous column end to just
							// before this column end, and from one pixel below the row start to
							// the row end, so grid lines stay visible. The title band above a
							// device's first row is left unfilled.
							int width = itemListColumn.list[indexX].endPosition - 1 - (yPos + 1);
							int height = itemListRow.list[indexY].endPosition - 1 - itemListRow.list[indexY].startPosition;
							Rectangle rectangle = new Rectangle(yPos + 1, itemListRow.list[indexY].startPosition + 1, width, height);

							// Compatible pairs are coloured by the output connector's type; all
							// other pairs are light gray.
							if (CheckCanBeConnected(
									itemListRow.list[indexY].device, itemListRow.list[indexY].connector,
									itemListColumn.list[indexX].device, itemListColumn.list[indexX].connector))
							{
								Brush brushType = GetBrushOfType(itemListRow.list[indexY].connector.comType.Text);
								graphicsInfo.FillRectangle(brushType, rectangle);
							}
							else
							{
								graphicsInfo.FillRectangle(brushGray, rectangle);
							}
							xPos = itemListRow.list[indexY].endPosition;
						}
						yPos = itemListColumn.list[indexX].endPosition;
					}

					// Write Device and connectionItem, Base lines
					using (Pen configPenLine = new Pen(Color.DarkGray))
					{
						// right line vert for all connector
						graphicsInfo.DrawLine(configPenLine, new Point(startWidth, 0), new Point(startWidth, maxHeight - 1));

						//	-----
						// 1 xxx ____
						// 2 yyy    |
						// 3 zzz  __|  Name Device1
						// 4 aa    |
						//        -
						yPos = startWidth;
						int xPosText = 0;
						int yPosText = 0;
						int lineConnectorTextY = 0;
						int lineDeviceHeight = 0;
						actDevice = null;
						for (int indexX = 0; indexX < itemListColumn.list.Count; indexX++)
						{
							// Within a device's group, the vertical separator starts below the
							// device title so that the name can span the group; the last connector
							// of a device draws a full-height line from y = 0. The title offset is
							// computed once from the first grouped column.
							int yLinePosition = 0;
							// Compute base for begin of connectorName (Height of max device line)
							if ((indexX < (itemListColumn.list.Count - 1)) &&
								(itemListColumn.list[indexX].device == itemListColumn.list[indexX + 1].device))
							{
								if (lineDeviceHeight == 0)
								{
									lineDeviceHeight = (int)itemListColumn.list[indexX].sizeFontDevice.Height + design.spaceColomnY;
								}
								yLinePosition = lineDeviceHeight;
							}
							graphicsInfo.DrawLine(configPenLine, new Point(itemListColumn.list[indexX].endPosition, yLinePosition), new Point(itemListColumn.list[indexX].endPosition, maxHeight - 1));

							// Write Device Name
							Brush brushColor = brushBlack;
							// Names of connected devices are black; for unconnected devices the
							// colour depends on flagVirtual.
							if (!itemListColumn.list[indexX].device.IsConnected())
							{
								if (itemListColumn.list[indexX].device.flagVirtual)
								{
									brushColor = brushVirtual;
								}
								else
								{ 
									brushColor = brushEncrypted;
								}
							}
							if (actDevice != itemListColumn.list[indexX].device)
							{
								actDevice = itemListColumn.list[indexX].device;
								// Centres the title over the device's total width: for yPos 120,
								// deviceSize 126 and title width 130, the text starts at 120 + 63
								// − 65 = 118.
								xPosText = yPos + ((itemListColumn.list[indexX].deviceSize / 2) - ((int)itemListColumn.list[indexX].sizeFontDevice.Width / 2));
								yPosText = design.spaceColomnY;

								string nameText = itemListColumn.list[indexX].device.titel.Text;
								// When controlNoEncryption.Wert is true, the title gets a " (*)"
								// suffix.
								if (itemListColumn.list[indexX].device.controlNoEncryption.Wert)
								{
									nameText += " (*)";
								}
								graphicsInfo.DrawString(nameText, fontBoldV, brushColor, xPosText, yPosText, StringFormat.GenericTypographic);

							}

							// All connector labels share one baseline, taken from the first
							// column's title height plus two gaps.
							if (lineConnectorTextY == 0)
							{
								lineConnectorTextY = (int)itemListColumn.list[indexX].sizeFontDevice.Height + (2 * design.spaceColomnY);
							}

							// Write Connector Name
							xPosText = yPos + ((itemListColumn.list[indexX].endPosition - yPos) / 2) - ((int)itemListColumn.list[indexX].sizeFontConnector.Width / 2);
							string nameConnector = itemListColumn.list[indexX].connector.titel.Text;
							graphicsInfo.DrawString(nameConnector, fontRegularV, brushColor, xPosText, lineConnectorTextY, StringFormat.GenericTypographic);

							yPos = itemListColumn.list[indexX].endPosition;
						}

						// HorizontaL LINES
						graphicsInfo.DrawLine(configPenLine, new Point(0, startHeight), new Point(maxWidth - 1, startHeight));

						//	lll ________ xxx
						// 2 lll        yyy
						// 3 lll  Name  zzz
						// 4             aa
						//        ________

						xPos = startHeight;
						int topXPosText = 0;
						int topYPosText = 0;

						int lineDeviceWidth = 0;
						actDevice = null;
						for (int indexY = 0; indexY < itemListRow.list.Count; indexY++)
						{
							// As with columns, rows inside a device group get a horizontal line
							// indented past the device-name area; the last row of a group draws
							// the line from x = 0.
							int xLinePosition = 0;
							int lineDeviceTextHeight = 0;

							// Compute base for begin of connectorName (Width of max device line)
							if ((indexY < (itemListRow.list.Count - 1)) &&
								(itemListRow.list[indexY].device == itemListRow.list[indexY + 1].device))
							{
								if (lineDeviceWidth == 0)
								{
									lineDeviceWidth = (int)itemListRow.list[indexY].sizeFontDevice.Height + (2 * design.spaceRowX);
								}
								xLinePosition = lineDeviceWidth;
							}
							graphicsInfo.DrawLine(configPenLine, new Point(xLinePosition, itemListRow.list[indexY].endPosition), new Point(maxWidth - 1, itemListRow.list[indexY].endPosition));

							// Write Name of Device
							Brush brushDevice = brushBlack;
							if (!itemListRow.list[indexY].device.IsConnected())
							{
								if (itemListRow.list[indexY].device.flagVirtual)
								{
									brushDevice = brushVirtual;
								}
								else
								{
									brushDevice = brushEncrypted;
								}
							}
							// Only a device's first row writes the title, and only that row moves
							// its connector label down by lineDeviceTextHeight, below the title.
							if (actDevice != itemListRow.list[indexY].device)
							{
								actDevice = itemListRow.list[indexY].device;
								topXPosText = design.spaceRowX;
								topYPosText = xPos + design.spaceColomnY;
								string nameText = itemListRow.list[indexY].device.titel.Text;

								graphicsInfo.DrawString(nameText, fontBoldV, brushDevice, design.spaceRowX, xPos + design.spaceColomnY, StringFormat.GenericTypographic);	// Name Device1
								// Compute base for begin of connectorName (Height of max device Name)
								lineDeviceTextHeight = (int)itemListRow.list[indexY].sizeFontDevice.Height + (2 * design.spaceColomnY);
							}

							// Compute base for begin of connectorName (Width of max device line)
							if (lineDeviceWidth == 0)
							{
								lineDeviceWidth = (int)itemListRow.list[indexY].sizeFontDevice.Height + (2 * design.spaceRowX);
							}

							// Write Name of Connector
							string nameOutput = itemListRow.list[indexY].connector.titel.Text;
							// Connector labels start at lineDeviceWidth, an indent taken from the
							// first row's title height plus padding.
							graphicsInfo.DrawString(nameOutput, fontRegularV, brushDevice, lineDeviceWidth, xPos + design.spaceColomnY + itemListRow.correction + lineDeviceTextHeight, StringFormat.GenericTypographic);    //	__Connector1

							xPos = itemListRow.list[indexY].endPosition;
						}
					}

					using (Pen connectorPenLine = new Pen(Color.Black))
					{
						for (int indexY = 0; indexY < itemListRow.list.Count; indexY++)
						{
							for (int indexX = 0; indexX < itemListColumn.list.Count; indexX++)
							{
								// Crosses are drawn for every stored connection, whether or not
								// the pair is still compatible, so an old incompatible link shows
								// a cross on a gray cell.
								if (connectionEditItemContainer.CheckIfConnectedToDevice(
										itemListRow.list[indexY].device, itemListRow.list[indexY].connector,
										itemListColumn.list[indexX].device)) // Basecond for: paint connected or not connected sign
								{
									if (connectionEditItemContainer.CheckIfConnected(
										itemListRow.list[indexY].device, itemListRow.list[indexY].connector,
										itemListColumn.list[indexX].device, itemListColumn.list[indexX].connector)) // Paint connected sign
									{
										FieldDraw_Connect(indexX, indexY, graphicsInfo, connectorPenLine);
									}
								}
							}
						}
					}

					// AutoScrollPosition is negative once scrolled, so the translation shifts the
					// bitmap up and left by the scroll amount.
					e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
					e.Graphics.DrawImage(bmp, 0, 0);
					fontBoldV.Dispose();
					fontRegularV.Dispose();
					brushBlack.Dispose();
					brushGray.Dispose();
					brushVirtual.Dispose();
					brushReal.Dispose();
					brushEncrypted.Dispose();
					graphicsInfo.Dispose();
					bmp.Dispose();
				}
			}
			catch { }
		}

		/// <summary>
		/// Draws an X centred in the cell. Example: column 121..170 and row 75..100 give a centre
		/// of (145, 87), and with lineSize 5 the arms run from (140, 82) to (150, 92) and from
		/// (150, 82) to (140, 92).
		/// </summary>
		private void FieldDraw_Connect(int parX, int parY, Graphics parGraphics, Pen parPen)
		{
			int x1, x2 = 0, y1, y2 = 0;

			x1 = startWidth;
			y1 = startHeight;

			x1 = itemListColumn.list[parX].startPosition;
			y1 = itemListRow.list[parY].startPosition;

			if (parX < itemListColumn.list.Count)
			{
				x2 = itemListColumn.list[parX].endPosition;
			}
			if (parY < itemListRow.list.Count)
			{
				y2 = itemListRow.list[parY].endPosition;
			}

			int xm = ((x2 - x1) / 2) + x1;
			int ym = ((y2 - y1) / 2) + y1;

			parGraphics.DrawLine(parPen, new Point(xm - design.lineSize, ym - design.lineSize), new Point(xm + design.lineSize, ym + design.lineSize));
			parGraphics.DrawLine(parPen, new Point(xm + design.lineSize, ym - design.lineSize), new Point(xm - design.lineSize, ym + design.lineSize));
		}

		/// <summary>
		/// Draws a horizontal dash of width 2 × lineSize through the cell centre, computed as in
		/// FieldDraw_Connect.
		/// </summary>
		private void FieldDraw_Forbidden(int parX, int parY, Graphics parGraphics, Pen parPen)
		{
			int x1, x2 = 0, y1, y2 = 0;

			x1 = startWidth;
			y1 = startHeight;

			x1 = itemListColumn.list[parX].startPosition;
			y1 = itemListRow.list[parY].startPosition;

			if (parX < itemListColumn.list.Count)
			{
				x2 = itemListColumn.list[parX].endPosition;
			}
			if (parY < itemListRow.list.Count)
			{
				y2 = itemListRow.list[parY].endPosition;
			}

			int xm = ((x2 - x1) / 2) + x1;
			int ym = ((y2 - y1) / 2) + y1;

			parGraphics.DrawLine(parPen, new Point(xm - design.lineSize, ym), new Point(xm + design.lineSize, ym));
		}

		/// <summary>
		/// Hit-tests the click in content coordinates. Each column covers [previous end, own end),
		/// starting at startWidth, so the one-pixel grid line belongs to the following cell and a
		/// row's title band counts as part of its first row. A point left of startWidth or above
		/// startHeight is accepted with index −1, which marks a header area.
		/// </summary>
		private void VirtualWiringEditorControl_MouseDown(object sender, MouseEventArgs e)
		{
			Point positionPanel = PositionView2Panel(e.X, e.Y);

			int indexItemListColumn = -1;
			int indexItemListRow = -1;

			int xStart = startWidth;
			int yStart = startHeight;
			bool flagIndexFound = false;
			bool flagIndexFoundY = false;

			if (positionPanel.X < xStart)
			{
				flagIndexFound = true;
			}
			for (int icnt = 0; icnt < itemListColumn.list.Count; icnt++)
			{
				if ((positionPanel.X >= xStart) && (positionPanel.X < itemListColumn.list[icnt].endPosition))
				{
					indexItemListColumn = icnt;
					flagIndexFound = true;
					break;
				}
				xStart = itemListColumn.list[icnt].endPosition;
			}
			if (positionPanel.Y < yStart)
			{
				flagIndexFoundY = true;
			}
			for (int icnt = 0; icnt < itemListRow.list.Count; icnt++)
			{
				if ((positionPanel.Y >= yStart) && (positionPanel.Y < itemListRow.list[icnt].endPosition))
				{
					indexItemListRow = icnt;
					flagIndexFoundY = true;
					break;
				}
				yStart = itemListRow.list[icnt].endPosition;
			}
			// A click past the last column or below the last row matches nothing and is ignored.
			if (!flagIndexFound || !flagIndexFoundY)
			{
				return;
			}

			// A matrix cell toggles a compatible connection; for an incompatible pair it can only
			// remove an existing link. The layout does not change, so Invalidate is enough without
			// Calculate.
			if ((indexItemListColumn >= 0) && (indexItemListColumn < itemListColumn.list.Count) &&
				(indexItemListRow >= 0) && (indexItemListRow < itemListRow.list.Count))
			{
				VirtualWiringDevice virtualWiringDevice_Output = itemListRow.list[indexItemListRow].device;
				VirtualWiringItem connector_Output = itemListRow.list[indexItemListRow].connector;

				VirtualWiringDevice virtualWiringDevice_Input = itemListColumn.list[indexItemListColumn].device;
				VirtualWiringItem connector_Input = itemListColumn.list[indexItemListColumn].connector;

				if (((virtualWiringDevice_Output != null) && (connector_Output != null)) &&
					((virtualWiringDevice_Input != null) && (connector_Input != null)))
				{
					if (CheckCanBeConnected(virtualWiringDevice_Output, connector_Output, virtualWiringDevice_Input, connector_Input))
					{
						if (!connectionEditItemContainer.CheckIfConnected(virtualWiringDevice_Output, connector_Output, virtualWiringDevice_Input, connector_Input))
						{
							connectionEditItemContainer.AddConnection(virtualWiringDevice_Output, connector_Output, virtualWiringDevice_Input, connector_Input);
						}
						else
						{
							connectionEditItemContainer.DeleteConnection(virtualWiringDevice_Output, connector_Output, virtualWiringDevice_Input, connector_Input);
						}
						Invalidate();
					}
					else if (connectionEditItemContainer.CheckIfConnected(virtualWiringDevice_Output, connector_Output, virtualWiringDevice_Input, connector_Input))
					{
						connectionEditItemContainer.DeleteConnection(virtualWiringDevice_Output, connector_Output, virtualWiringDevice_Input, connector_Input);
						Invalidate();
					}
				}
			}
			else if ((indexItemListColumn >= 0) || (indexItemListRow >= 0))
			{
				// A click on exactly one header (a column header above the rows, or a row header
				// left of the columns) opens the modal property dialog for that connector; the
				// column wins if both were set. A click on the corner cell does nothing.
				VirtualWiringDevice virtualWiringDevice = null;
				VirtualWiringItem connector = null;
				if (indexItemListColumn >= 0)
				{
					virtualWiringDevice = itemListColumn.list[indexItemListColumn].device;
					connector = itemListColumn.list[indexItemListColumn].connector;
				}
				else if (indexItemListRow >= 0)
				{
					virtualWiringDevice = itemListRow.list[indexItemListRow].device;
					connector = itemListRow.list[indexItemListRow].connector;
				}
				DeviceConnectorPropertyForm deviceConnectorPropertyForm = new DeviceConnectorPropertyForm();
				deviceConnectorPropertyForm.SetData(virtualWiringDevice, connector);
				deviceConnectorPropertyForm.ShowDialog();
			}
		}

		/// <summary>
		/// Converts a control point to content coordinates: with the view scrolled down 40 pixels,
		/// AutoScrollPosition.Y is −40, so a click at y = 10 maps to 50.
		/// </summary>
		private Point PositionView2Panel(int parX, int parY)
		{
			Point resultPoint = new Point(0, 0);

			try
			{
				resultPoint.X = parX - AutoScrollPosition.X;
				resultPoint.Y = parY - AutoScrollPosition.Y;
			}
			catch
			{
			}
			return resultPoint;
		}

		/// <summary>
		/// Cell brushes are created on first use and reused by every later paint.
		/// </summary>
		private Brush brushButton;
		private Brush brushPresence;
		private Brush brushSwitch;
		private Brush brushLevel;
		private Brush brushDefault;

		/// <summary>
		/// Types "presence" and "motion" share one colour; any type not listed, including an empty
		/// string, falls back to red.
		/// </summary>
		private Brush GetBrushOfType(string parComType)
		{
			switch (parComType)
			{
				case "button":
					if (brushButton == null)
					{
						brushButton = new SolidBrush(Color.FromArgb(152, 245, 255));
					}
					return brushButton;
				case "presence":
				case "motion":
					if (brushPresence == null)
					{
						brushPresence = new SolidBrush(Color.FromArgb(127, 255, 212));
					}
					return brushPresence;
				case "switch":
					if (brushSwitch == null)
					{
						brushSwitch = new SolidBrush(Color.FromArgb(122, 197, 205));
					}
					return brushSwitch;
				case "level":
					if (brushLevel == null)
					{
						brushLevel = new SolidBrush(Color.FromArgb(255, 236, 139));
					}
					return brushLevel;
				default:
					if (brushDefault == null)
					{
						brushDefault = new SolidBrush(Color.Red);
					}
					return brushDefault;
			}
		}

		/// <summary>
		/// A pair can be connected only if all four references are non-null, the devices differ,
		/// the output item says "out" and the input item says "in", and both comType values are
		/// Valid and have the same text.
		/// </summary>
		private bool CheckCanBeConnected(VirtualWiringDevice virtualWiringDevice_Output, VirtualWiringItem virtualWiringItem_Output, VirtualWiringDevice virtualWiringDevice_Input, VirtualWiringItem virtualWiringItem_Input)
		{
			if ((virtualWiringDevice_Output == null) || (virtualWiringItem_Output == null) || (virtualWiringDevice_Input == null) || (virtualWiringItem_Input == null))
			{
				return false;
			}
			if (virtualWiringDevice_Output == virtualWiringDevice_Input)
			{
				return false;
			}
			if ((virtualWiringItem_Output.direction.Text != "out") || (virtualWiringItem_Input.direction.Text != "in"))
			{
				return false;
			}
			if ((!virtualWiringItem_Output.comType.Valid) || (!virtualWiringItem_Input.comType.Valid))
			{
				return false;
			}
			if (virtualWiringItem_Output.comType.Text != virtualWiringItem_Input.comType.Text)
			{
				return false;
			}
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// AutoScroll must stay on, since OnPaint sets AutoScrollMinSize and reads
		/// AutoScrollPosition; MouseDown is wired to the hit-test handler here.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// VirtualWiringEditorControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Name = "VirtualWiringEditorControl";
			this.Size = new System.Drawing.Size(251, 165);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VirtualWiringEditorControl_MouseDown);
			this.ResumeLayout(false);
		}
	}
}
