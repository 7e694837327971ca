/*
 * Document element that holds the view box regions, the zones, and forwards whole-container
 * operations to each of them in order. It covers XML storage, reports, validation and the
 * generation of initialisation code. Children that are not ViewBoxRegion are skipped by these
 * loops. Checks and code generation stop at the first region that fails.
 */
using System;
using System.Windows.Forms;
using Common;
using DaliApplication;

namespace ViewBoxes
  {
  public class ViewBoxRegionContainer : Element
    {
    public ViewBoxRegionContainer()
      {
      // xmlName identifies this container in XML, and storeContainerInXml makes its children part
      // of the stored data.
      xmlName = "ViewBoxRegionContainer";
      name = "ViewBoxRegion Container";
      generateToStringMessageWithCountChange = true;
      storeContainerInXml = true;
      }

    public override string ToString()
      {
      // Example: with three regions the text is the localised zones label followed by " (3 )".
      return Resource.GetString("IDS_Zones") + " (" + Count.ToString() + " )";
      }

    public override void FillReport(ReportSection parSection, string parFilterString)
      {
      ReportSection reportSection;

      // All regions write into one table section titled "Regionen", which is listed in the table
      // of contents.
      reportSection = new ReportSection(ReportSection.SectionStyle.Table, true);
      reportSection.Title = "Regionen";
      reportSection.TableOfContents = true;
      parSection.AddSubSection(reportSection);

      if(container != null)
        {
        for(int i=0; i < container.Count; i++)
          container[i].FillReport(reportSection, null);
        }
      }

    public override void WriteXml(XmlWriter writer)
      {
      // Every region without a valid guid gets a new random one before writing, so each stored
      // region carries an identifier.
      for(int i=0; i < Count; i++)
        {
        ViewBoxRegion viewBoxRegion = GetElement(i) as ViewBoxRegion;
        if(viewBoxRegion != null && !viewBoxRegion.guid.Valid)
          viewBoxRegion.guid.ValidText = Guid.NewGuid().ToString();
        }
      base.WriteXml(writer);
      }

    public override Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
      {
      // Only "ViewBoxRegion" entries are recreated when loading. Any other name yields null.
      if(xmlName == "ViewBoxRegion")
        return new ViewBoxRegion();
      return null;
      }

    public override TypeMessageFilter GetDefaultAddMessageFilter(Element parElement)
      {
      return TypeMessageFilter.OnlyChangeMessageFilterPositiv;
      }

    public override StringContainer GetDefaultAddChangeMessageFilterList(Element parElement)
      {
      // Added children report only changes to "toString" and "titel".
      return new StringContainer() { "toString", "titel" };
      }

    /// <summary>
    /// True as soon as any region has no elements.
    /// </summary>
    public bool ExistUnusedRegions()
      {
      for(int i=Count-1; i >= 0; i--)
        {
        ViewBoxRegion viewBoxRegion = GetElement(i) as ViewBoxRegion;
        if(viewBoxRegion != null && viewBoxRegion.Count == 0)
          return true;
        }
      return false;
      }

    public ViewBoxRegion GetElementByTitle(string parTitle)
      {
      for(int i=0; i < Count; i++)
        {
        ViewBoxRegion viewBoxRegion = GetElement(i) as ViewBoxRegion;
        // Titles are compared without regard to case, and the first match wins.
        if(viewBoxRegion != null && string.Compare(viewBoxRegion.Titel.Text, parTitle, true) == 0)
          return viewBoxRegion;
        }
      return null;
      }

    public void ApplicationChanged()
      {
      AppApplication appApplication;

      // Notifies the application element found by XML name, if there is one, that its parameters
      // changed.
      appApplication = UserGetElementByXmlName("AppApplication") as AppApplication;
      if(appApplication != null)
        appApplication.ChangedParameter();
      }

    public bool Check(ErrorContainer parError)
      {
      // Stops at the first failing region, so later regions are not checked.
      for(int i=0; i < Count; i++)
        {
        ViewBoxRegion viewBoxRegion = GetElement(i) as ViewBoxRegion;
        if(viewBoxRegion != null && !viewBoxRegion.Check(parError))
          return false;
        }
      return true;
      }

    public void GenerateInit()
      {
      for(int i=0; i < Count; i++)
        {
        // Clears each region's stored picture size before generation.
        ViewBoxRegion viewBoxRegion = GetElement(i) as ViewBoxRegion;
        if(viewBoxRegion != null)
          viewBoxRegion.ClearStoredPictureSize();
        }
      }

    /// <summary>
    /// Zones emit in container order and share tab by reference, so each continues at the indent
    /// the previous one left. The first failure returns false after earlier zones have already
    /// written to bralatixData.
    /// </summary>
    public bool GenerateAddInitBralatix_Declaration(Bralatix.BralatixData bralatixData, ref byte tab, ErrorContainer error)
      {
      for(int i=0; i < Count; i++)
        {
        ViewBoxRegion viewBoxRegion = GetElement(i) as ViewBoxRegion;
        if(viewBoxRegion != null && !viewBoxRegion.GenerateAddInitBralatix_Declaration(bralatixData, ref tab, error))
          return false;
        }
      return true;
      }

    public bool GenerateAddInitBralatix_Function(Bralatix.BralatixData bralatixData, ref byte tab, ErrorContainer error)
      {
      // Uses the same pattern as the declaration pass: tab is shared by reference across regions,
      // and the first failure ends the loop.
      for(int i=0; i < Count; i++)
        {
        ViewBoxRegion viewBoxRegion = GetElement(i) as ViewBoxRegion;
        if(viewBoxRegion != null && !viewBoxRegion.GenerateAddInitBralatix_Function(bralatixData, ref tab, error))
          return false;
        }
      return true;
      }
    }
  }
