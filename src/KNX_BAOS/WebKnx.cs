/*
 * Gives the application access to KNX interface lists. UpdateDataFromFile loads the public
 * knxInterfaceDataList from a fixed local file, while the search methods use a lazily created
 * KnxBaosRemoteSearchHelper. Every lookup reads that helper's own list, not the file-loaded one.
 * UseInterfaceByGuid turns a found entry into a KnxBaos and merges it into the application's.
 */
namespace KNX_BAOS
{
    public class WebKnx
    {
        private const string locConFileName = @"C:\Temp\Data\DeviceSearch\KnxInterface.xml";
        public KnxInterfaceDataList knxInterfaceDataList;
        private KnxBaosRemoteSearchHelper knxBaosRemoteSearchHelper = null;
        public void UpdateDataFromFile()
        {
            // An existing list is cleared first because parsing only appends.
            if (knxInterfaceDataList == null)
            {
                knxInterfaceDataList = new KnxInterfaceDataList();
            }
            else
            {
                knxInterfaceDataList.Clear();
            }
            knxInterfaceDataList.ReadXmlFile(locConFileName);
        }
        public bool StartSearchInterface(DaliApplication.AppApplication parApplication)
        {
            if((parApplication == null) || (parApplication.daliUnit == null))
            {
                return false;
            }
            if(knxBaosRemoteSearchHelper == null)
            {
                // Created without a selected KnxBaos, so monitor updates are not applied through
                // this helper.
                knxBaosRemoteSearchHelper = new KnxBaosRemoteSearchHelper();
            }
            // No callbacks are given, so callers poll IsSearchRunning. It turns true only when the
            // start acknowledgement arrives, so it can still read false right after this returns
            // true.
            return knxBaosRemoteSearchHelper.SearchStart(parApplication.daliUnit, null, null);
        }
        public bool IsSearchRunning()
        {
            if(knxBaosRemoteSearchHelper != null)
            {
                return (knxBaosRemoteSearchHelper.searchRunning);
            }
            return false;
        }
        public Common.StringContainer GetInterfaceList()
        {
            if(knxBaosRemoteSearchHelper != null)
            {
                return knxBaosRemoteSearchHelper.KnxInterfaceDataList.GetInterfaceList();
            }
            return new Common.StringContainer();
        }
        public KnxInterfaceData GetInterfaceByGuid(string parGuid)
        {
            if (knxBaosRemoteSearchHelper != null)
            {
                return knxBaosRemoteSearchHelper.KnxInterfaceDataList.GetInterfaceByGuid(parGuid);
            }
            return null;
        }
        public bool UseInterfaceByGuid(string parGuid, DaliApplication.AppApplication parApplication)
        {
            if ((knxBaosRemoteSearchHelper != null) && (parApplication != null))
            {
                KnxInterfaceData knxInterfaceData = knxBaosRemoteSearchHelper.KnxInterfaceDataList.GetInterfaceByGuid(parGuid);
                if (knxInterfaceData != null)
                {
                    // Switches KNX visibility on only when it is off, before the interface is
                    // merged.
                    if (!parApplication.applicationOptions.visibleKnx.Wert)
                    {
                        parApplication.applicationOptions.visibleKnx.ValidWert = true;
                    }

                    KnxBaos knxBaos = knxInterfaceData.MakeKnxBaos();
                    Common.StringContainer stringContainer = new Common.StringContainer();
                    parApplication.knxBaos.Merge(knxBaos, stringContainer);
                    knxBaos = null;
                    return true;
                }
            }
            return false;
        }
    }
}
