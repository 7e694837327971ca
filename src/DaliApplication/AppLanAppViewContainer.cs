/*
 * Holds the app views of an application and creates them on demand. Views arrive from XML through
 * GetContainerElement, and a default view comes from MakeDefaultData. GetMakeAppViewByTitle
 * returns a view by title, adding one when none matches.
 */
using System;
using Common;

namespace DaliApplication
{
    public class AppLanAppViewContainer : Common.Element
    {
        public AppLanAppViewContainer()
        {
            xmlName = "LanAppViewContainer";
            name = "App view container";
            generateToStringMessageWithCountChange = true;
        }
        public override string ToString()
        {
            return "View (" + Count.ToString() + " )";
        }
        public override Common.Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
            Common.ElementDataItems newElement = null;

            // Only the LanAppView tag creates a view; other tags return null without adding
            // anything.
            if (xmlName == "LanAppView")
            {
                newElement = new AppLanAppView();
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
            // Only an empty container gets a default view, titled from TitelBase with a blank
            // separator and number 1.
            if (Count == 0)
            {
                AppLanAppView appLanAppView = new AppLanAppView();
                AutoTitel(appLanAppView, appLanAppView.TitelBase, TitleSeperator.Blank, 1, false);
                Add(appLanAppView);
            }
        }
        public AppLanAppView GetMakeAppViewByTitle(string parTitle)
        {
            AppLanAppView appLanAppView = null;

            for (int i = 0; i < Count; i++)
            {
                appLanAppView = GetElement(i) as AppLanAppView;
                // Titles are compared ignoring case, so "Main" finds "main".
                if (string.Compare(appLanAppView.Titel.Text, parTitle, true) == 0)
                {
                    return appLanAppView;
                }
            }

            // When nothing matches, a new view gets the requested title through ChangeTitel before
            // it is added.
            appLanAppView = new AppLanAppView();
            ChangeTitel(appLanAppView, parTitle);
            Add(appLanAppView);

            return appLanAppView;
        }
    }

}
