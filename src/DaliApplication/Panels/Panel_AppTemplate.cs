/*
 * Shows a tree of the areas gathered from all loaded template applications and lets the user copy
 * a template zone into the currently selected application. The constructor subscribes to
 * broadcasts, which track the current application and target area; Load sets up images, reloads
 * the templates and builds the tree. UpdateTree collects every Area of every template into one
 * helper container, which becomes a fixed branch whose area nodes expand into sub-branches with
 * Copy and Refresh menus. Copying places the new region in the tracked area, creating an area when
 * none is set, then switches on application options for the configuration kinds the application
 * now contains.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;
using WeifenLuo.WinFormsUI.Docking;
using ViewBoxes;
using Common.Controls;
using DaliApplication.Controls;

namespace DaliApplication.Panels
{
   public partial class Panel_AppTemplate : ToolWindow
   {
      /// <summary>
      /// Target of zone copies; in this class it is set only from broadcast messages through
      /// CheckChangeApplication, not from the template tree's own selection.
      /// </summary>
      private AppApplication actualApplication = null;
      /// <summary>
      /// Area that receives copied regions; cleared whenever the application changes, and set by
      /// selectArea or selectViewBoxRegion messages.
      /// </summary>
      private Area actualArea = null;
      /// <summary>
      /// Holds the areas of all templates for the tree's root branch; emptied and refilled on every
      /// UpdateTree.
      /// </summary>
      private HelperAreaContainer helperAreaContainer = new HelperAreaContainer();
      public Panel_AppTemplate()
      {
         InitializeComponent();
         // Subscribing in the constructor means selection messages are tracked even before the
         // panel is first loaded.
         BroadcastMessageCenter.ReceiveEventHandler += new EventHandler(DlgReceiveBroadcastMessage);
      }

      private void Panel_AppTemplate_Load(object sender, EventArgs e)
      {
         this.TabText = "Template";
         this.Text = "Template";
         // Runs before UpdateTree, whose branches refer to these image keys.
         BuildImageList();
         this.baseTreeControl.OnSelectionChangeWithTag += toolBar.TreeSelectionChangeEventHandlerWithTag;
         // Templates are reloaded first so the tree is built from the current template set.
         AppApplicationCenter.applicationContainer.UpdateLoadTemplate();
         UpdateTree();
      }
      
      public void DlgReceiveBroadcastMessage(object sender, EventArgs e)
      {
         BroadcastMessage broadcastMessage = sender as BroadcastMessage;
         // Messages this panel sent itself are skipped.
         if (    ( broadcastMessage != null )
              && ( broadcastMessage.Sender != this ) 
            )
         {
            broadcastMessage.InvokeHelper(this, DlgBroadcastMessageInvoke, e);
         }
      }
      /// <summary>
      /// Application messages, including selectAppAction, go through CheckChangeApplication;
      /// selectArea takes the area from Data2, and selectViewBoxRegion takes the region from Data2
      /// and looks up the Area above it. Other message types change nothing.
      /// </summary>
      public void DlgBroadcastMessageInvoke(BroadcastMessage message, EventArgs e)
      {
         Element element;
         switch (message.Type)
         {
            case "selectAppApplication":
            case "actualAppApplication":
            case "selectAppAction":
                CheckChangeApplication( message.Data1 as AppApplication );
                break;
            case "selectArea":
                actualArea = message.Data2 as Area;
                break;
            case "selectViewBoxRegion":
                element = message.Data2 as Element;
                if( element != null )
                {
                    // If the lookup yields no Area, actualArea becomes null and the next copy
                    // creates a new area.
                    actualArea = element.UserGetElementByXmlName("Area") as Area;
                }
                break;


         }
      }

     /// <summary>
     /// Compared by reference, so actualArea is dropped only on a real change of application, never
     /// on a repeated selection of the same one.
     /// </summary>
     private void CheckChangeApplication( AppApplication parApplication )
     {
         if( actualApplication != parApplication )
         {
             actualApplication = parApplication;
             actualArea = null;
         }
     }

      /// <summary>
      /// Each image that fails to load is skipped on its own; if anything else fails, the tree
      /// keeps no image list from this call.
      /// </summary>
      private void BuildImageList()
      {
         try
         {
            ImageList imageList = new ImageList();
            Image bitmap = null;
            List<string> images = new List<string>();
            images.Add("Transparent16");
            images.Add("UserDraw16");
            images.Add("Home16");
            images.Add("map16_3");
            images.Add("Area");
            images.Add("Compare5");
            foreach (string name in images)
            {
               try
               {
                  bitmap = Resource.GetBitmap(name, "LibrarySyrovio");
                  imageList.Images.Add(name, bitmap);
               }
               catch { }
            }
            baseTreeControl.ImageList = imageList;
         }
         catch { }
      }


      /// <summary>
      /// Walks template indices from 0 and stops at the first one for which GetTemplateApplication
      /// returns null; with templates at 0 and 1, index 2 ends the loop after two applications.
      /// Elements of an area container that are not Area are skipped. The rebuilt branch replaces
      /// all branches removed at the start.
      /// </summary>
      private void UpdateTree()
      {
         baseTreeControl.RemoveAllBranches();
         helperAreaContainer.ClearContainer();
         for (int templateIndex = 0; true; templateIndex++)
         {
             AppApplication templateApp = AppApplicationCenter.applicationContainer.GetTemplateApplication(templateIndex);
             if (    (templateApp == null)
                  )
             {
                break;
             }
              
            for (int idx = 0; idx < templateApp.areaContainer.Count; idx++)
            {
               ViewBoxes.Area area = templateApp.areaContainer.GetElement(idx) as ViewBoxes.Area;
               if( area != null )
               {
                  helperAreaContainer.Add(area);
               }
            }
         }                           
         TreeControlFixBranch treeControlFixBranch = null;
         treeControlFixBranch = new TreeControlFixBranch(helperAreaContainer, true, false, DlgNodeConstructor_Area);
         treeControlFixBranch.containerImageKey = "Home16";
         treeControlFixBranch.itemImageKey = "Area";
         // The root text is fixed, and root and area nodes share DlgBuildMenuList_AllZones, which
         // offers only Refresh.
         treeControlFixBranch.dlgContainerGetText = this.GetText_ContainerArea;
         treeControlFixBranch.dlgItemBuildTbCmList = this.DlgBuildMenuList_AllZones;
         treeControlFixBranch.dlgContainerBuildTbCmList = this.DlgBuildMenuList_AllZones;
         baseTreeControl.AddBranch(treeControlFixBranch);
      }
      /// <summary>
      /// Each Area node gets a sub-branch over that area's items; those items use
      /// DlgBuildMenuList_Zone, which adds Copy ahead of Refresh.
      /// </summary>
      private void DlgNodeConstructor_Area(BaseTreeControl tree, TreeNode node, Element element, object tag)
      {
         ViewBoxes.Area area = element as ViewBoxes.Area;
         if (area != null)
         {
            TreeControlSubBranch branch = new TreeControlSubBranch(area, false);
            branch.AddChangeFilterName("titel");
            branch.AddChangeFilterName("label");
            branch.dlgItemBuildTbCmList = this.DlgBuildMenuList_Zone;
            branch.itemImageKey = "map16_3";
            branch.AddToTreeControl(tree, node);
         }
      }
      public string GetText_ContainerArea(Element element, TreeNode node, object tag)
      {
         return "Profiles by Topic";
      }
      /// <summary>
      /// For a ViewBoxRegionContainer holding 3 elements this gives "Template( 3)"; any other
      /// element gives "?".
      /// </summary>
      public string GetText_ContainerRegion(Element element, TreeNode node, object tag)
      {
         ViewBoxRegionContainer container = element as ViewBoxRegionContainer;
         if (container != null)
         {
            return "Template( " + container.Count.ToString() + ")";
         }
         return "?";
      }

      /// <summary>
      /// Adds entries only when node info is supplied; exceptions while adding are swallowed.
      /// </summary>
      public void DlgBuildMenuList_AllZones(Element element, object tag, NodeTagInfo parNodeTagInfo)
      {
         try
         {
            if (parNodeTagInfo != null)
            {
               string text = "";
               text = "Refresh";
               parNodeTagInfo.ControlMenu.AddMenuEntry("Compare5", text, text, Handler_Refresh, parNodeTagInfo);
            }
         }
         catch { }
      }

      /// <summary>
      /// Both entries receive the node info as their data, which Handler_ZoneCopy reads the region
      /// from.
      /// </summary>
      public void DlgBuildMenuList_Zone(Element element, object tag, NodeTagInfo parNodeTagInfo)
      {
         try
         {
            if (parNodeTagInfo != null)
            {
               string text = "";

               text = "Copy";
               parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", text, text, this.Handler_ZoneCopy, parNodeTagInfo);
               text = "Refresh";
               parNodeTagInfo.ControlMenu.AddMenuEntry("Compare5", text, text, Handler_Refresh, parNodeTagInfo);
            }
         }
         catch { }
      }
      /// <summary>
      /// Reloads the templates before rebuilding, since UpdateTree reads the template applications.
      /// </summary>
      private void Handler_Refresh(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
      {
          AppApplicationCenter.applicationContainer.UpdateLoadTemplate();
          UpdateTree();
      }

      /// <summary>
      /// Does nothing without a current application or when the node's element is not a
      /// ViewBoxRegion. The source application is found by going up from the region's container,
      /// and CopyViewBoxRegion is called on it with the current application as target and an empty
      /// comment.
      /// </summary>
      private void Handler_ZoneCopy(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
      {
          if (this.actualApplication != null)
          {
              ViewBoxRegion   viewBoxRegion = NodeTagInfo.GetNodeTagInfo_Element(parData) as ViewBoxRegion;
              string          comment = string.Empty;
              if (viewBoxRegion != null)
              {
                  ViewBoxRegionContainer vbrc = viewBoxRegion.ViewBoxRegionContainer;
                  if (vbrc != null)
                  {
                      AppApplication appApplication = vbrc.UserGetElementByXmlName("AppApplication") as AppApplication;
                      if (appApplication != null)
                      {
                          ViewBoxRegion copyRegion = appApplication.CopyViewBoxRegion(viewBoxRegion, actualApplication, comment);
                          if (copyRegion != null)
                          {
                              if (this.actualArea == null)
                              {
                                  // A new area is made only when none is tracked; later copies go
                                  // into that same area until the application or area selection
                                  // changes.
                                  this.actualArea = actualApplication.AreaMakeNew();
                              }
                              this.actualArea.Add(copyRegion);
                              // Records on the copy the title, guid and comment of the template
                              // region it came from.
                              copyRegion.templateTitle.ValidText      = viewBoxRegion.titel.Text;
                              copyRegion.templateGuid.ValidText       = viewBoxRegion.guid.Text;
                              copyRegion.templateComment.ValidText    = viewBoxRegion.comment.Text;
                          }
                          // These checks run once the source application is found, even if the
                          // copy returned null. Each option is only ever switched on here, never
                          // off.
                          if (    (actualApplication.ExistConfigurationToLan_Connect() == true)
                               && (actualApplication.applicationOptions.visibleLanNet.Wert == false)
                             )
                          {
                              actualApplication.applicationOptions.visibleLanNet.ValidWert = true;
                          }
                          if (    (actualApplication.ExistConfigurationToDivider() == true)
                               && (actualApplication.applicationOptions.visibleDivider.Wert == false)
                             )
                          {
                              actualApplication.applicationOptions.visibleDivider.ValidWert = true;
                          }
                          if (    (actualApplication.ExistConfigurationToSequencer() == true)
                               && (actualApplication.applicationOptions.visibleSequenzer.Wert == false)
                             )
                          {
                              actualApplication.applicationOptions.visibleSequenzer.ValidWert = true;
                          }
                          if (    (actualApplication.ExistConfigurationToKnx() == true)
                               && (actualApplication.applicationOptions.visibleKnx.Wert == false)
                             )
                          {
                              actualApplication.applicationOptions.visibleKnx.ValidWert = true;
                          }
                          if (    (actualApplication.ExistConfigurationToSwarm() == true)
                               && (actualApplication.applicationOptions.visibleSwarm.Wert == false)
                             )
                          {
                              actualApplication.applicationOptions.visibleSwarm.ValidWert = true;
                          }
                      }
                  }
              }
          }  
      }

      /// <summary>
      /// The comment label shows a selected region's comment and is emptied for any other
      /// selection.
      /// </summary>
      private void baseTreeControl_OnSelectionChange(Element element)
      {
          ViewBoxRegion region = element as ViewBoxRegion;
          if (region != null)
          {
              this.labelControl_Comment.Text = region.comment.Text;
          }
          else
          {
              this.labelControl_Comment.Text = string.Empty;
          }
      }
      #region helperAreaContainer

      /// <summary>
      /// An Element subclass with no members of its own, used here only to group the template areas
      /// under one root branch.
      /// </summary>
      public class HelperAreaContainer : Element
      {
         public HelperAreaContainer()
         {
         }
      }
      #endregion helperAreaContainer
   }
}
