/*
 * Manages the list of LAN access users, each identified by a numeric index, and maps between those
 * indices, their titles and a 32-bit access bit mask. Entries come from XML loading through
 * GetContainerElement, from MakeDefaultData, which ensures index 1 exists, or from Merge, which
 * mirrors the access list of a remote control device and destroys local entries the device no
 * longer reports. Index lookups drive both GetNextFreeIndex and GetAccessString, and
 * conMaxItemCount bounds the index range both use.
 */
using System;
using System.Text;
using Common;

namespace DaliApplication
{
    public class AppLanAccessDataContainer : Common.Element
    {
        /// <summary>
        /// Upper bound of the index range; it matches the 32 bits of the UInt32 mask read by
        /// GetAccessString.
        /// </summary>
        public const int conMaxItemCount = 32;
        public int CountUserItem
        {
            get
            {
                int count = 0;
                for (int i = 0; i < Count; i++)
                {
                    AppLanAccessData appLanAccessData = GetElement(i) as AppLanAccessData;
                    if (appLanAccessData != null)
                    {
                        // Only index.Wert is tested here, not index.Valid, so any entry whose
                        // index is 1 or more counts as a user.
                        if (appLanAccessData.index.Wert >= 1)
                        {
                            count++;
                        }
                    }
                }
                return count;
            }
        }

        public AppLanAccessDataContainer()
        {
            xmlName = "AppLanAccessDataContainer";
            name = "Access Container";
            generateToStringMessageWithCountChange = true;
            storeContainerInXml = true;
        }
        public override string ToString()
        {
            return Count.ToString();
        }

        public override void FillReport(ReportSection parSection, string parFilterString)
        {
            // The table gets a header row of four columns, after which each child appends its own
            // rows to the same section.
            ReportSection reportSection = new ReportSection(ReportSection.SectionStyle.Table, true);

            reportSection.Title = "Lan Access User";
            reportSection.TableOfContents = true;

            parSection.AddSubSection(reportSection);

            ReportSectionRow sectionRow = null;

            sectionRow = new ReportSectionRow();
            sectionRow.AddText("Index" , true);
            sectionRow.AddText("Name"  , true);
            sectionRow.AddText("Password"  , true);
            sectionRow.AddText("Comment"  , true);
		    reportSection.AddRow(sectionRow);

            if (container != null)
            {
                for (int i = 0; i < container.Count; i++)
                {
                    container[i].FillReport(reportSection, null);
                }
            }   
        }

        public override Common.Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
            Common.ElementDataItems newElement = null;

            // Only the AppLanAccessData tag creates an entry; any other tag returns null and
            // nothing is added.
            if (xmlName == "AppLanAccessData")
            {
                newElement = new AppLanAccessData();
            }

            if (newElement != null)
            {
                if (autoTitel)
                {
                    AutoTitel(newElement, TitleSeperator.UnderScore);
                }

                if (makeGuid)
                {
                    Guid guid;
                    guid = Guid.NewGuid();
                    newElement.guid.ValidText = guid.ToString();
                }

                Add(newElement);
            }

            return newElement;
        }

        public void MakeDefaultData()
        {
            AppLanAccessData appLanAccessData = null;
            // Index 1 is created only when it is missing, titled from the IDS_P_AccessFlag
            // resource plus "_1" and given an empty password.
            if (GetAppLanAccessDataByIndex(1) == null)
            {
                string titel = Resource.GetString("IDS_P_AccessFlag") + "_1";
                appLanAccessData = new AppLanAccessData(1, titel, string.Empty);
                Add(appLanAccessData);
            }
        }

        public AppLanAccessData GetAppLanAccessDataByIndex(byte index)
        {
            for (int i = 0; i < Count; i++)
            {
                AppLanAccessData appLanAccessData = GetElement(i) as AppLanAccessData;
                if (appLanAccessData != null)
                {
                    // Entries without a valid index never match; the first match in list order is
                    // returned.
                    if (appLanAccessData.index.Valid && appLanAccessData.index.Wert == index)
                    {
                        return appLanAccessData;
                    }
                }
            }
            return null;    
        }
        public int GetNextFreeIndex()
        {
            // Candidates run from 2 up to conMaxItemCount - 1; for example, with indices 1, 2 and
            // 3 in use, 2 and 3 are rejected and 4 is returned. When 31 is also taken the counter
            // reaches 32, the loop stops, and -1 signals that no index is free.
            int count = 2;

            while (true)
            {
                bool foundSame = true;
                for (int i = 0; i < Count; i++)
                {
                    AppLanAccessData appLanAccessData = GetElement(i) as AppLanAccessData;
                    if (appLanAccessData != null)
                    {
                        if (appLanAccessData.index.Valid && appLanAccessData.index.Wert == count)
                        {
                            foundSame = false;
                            break;
                        }
                    }
                }

                if (foundSame) return count;

                count++;
                if (count >= conMaxItemCount)
                {
                    break;
                }
            }

            return -1;

        }
       

        public AppLanAccessData GetAppLanAccessDataByTitle(string parTitle)
        {
            for (int i = 0; i < Count; i++)
            {
                AppLanAccessData appLanAccessData = GetElement(i) as AppLanAccessData;
                if (appLanAccessData != null)
                {
                    // Exact, case-sensitive title match; the first matching entry wins.
                    if (appLanAccessData.Titel.Text == parTitle)
                    {
                        return appLanAccessData;
                    }
                }
            }

            return null;
        }

       
     

        public string GetAccessString(UInt32 parAccessFlags)
        {
            StringBuilder sb = new StringBuilder();

            // Bit i of the mask stands for the entry with index i; for example, flags 0x6 set bits
            // 1 and 2 and give the titles of indices 1 and 2 joined by ", ". Set bits with no
            // matching entry are skipped.
            for (byte i = 0; i < conMaxItemCount; i++)
            {
                if (Binary.CheckBit(parAccessFlags, i))
                {
                    AppLanAccessData appLanAccessData = GetAppLanAccessDataByIndex(i);
                    if(appLanAccessData != null)
                    {
                        if (sb.Length > 0)
                        {
                            sb.Append(", ");
                        }
                        sb.Append(appLanAccessData.Titel.Text);
                    }
                }
            }

            return sb.ToString();
        }
        public void Merge( Syrovio.DaliProControl.RemoteLibrary.Model.ControlDeviceData parControlDeviceData)
		{
			ElementContainer newContainer = new ElementContainer();
		
			int i = 0;
			// Reads the device's access entries by position until GetAccessData returns null. Each
			// one updates the title and password of the local entry with the same index, or is
			// added as a new entry, and every kept entry is recorded in newContainer.
			while (true)
			{
                Syrovio.DaliProControl.RemoteLibrary.Model.AccessData parAccessData = parControlDeviceData.GetAccessData(i);

                if (parAccessData == null)
				{
					break;
				}

				AppLanAccessData appLanAccessData = GetAppLanAccessDataByIndex(parAccessData.AccessIndex);
				if (appLanAccessData != null)
				{
					appLanAccessData.titel.ValidText = parAccessData.Title; 
					appLanAccessData.passWord.ValidText = parAccessData.Password;
				}
				else
				{
					appLanAccessData = new AppLanAccessData(parAccessData.AccessIndex, parAccessData.Title, parAccessData.Password);
					Add(appLanAccessData);
				}

				newContainer.Add(appLanAccessData);

				i++;	
			}

			// Any local entry not collected above is destroyed; walking from the last position
			// down keeps the positions still to visit in place if Destroy removes the element from
			// this list.
			i = Count-1;
			while (i >= 0)
			{
				Element element = GetElement(i);
				if (element != null)
				{
					if (!newContainer.Contains(element))
					{
						element.Destroy();
					}
				}
				i--;
			}

		}
    }
}
