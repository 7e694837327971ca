/*
 * Keeps GTIN/title pairs as AppIotGtinTitle children of a Common.Element container that turns on
 * storeContainerInXml but sets no jsonName. AddGtinTitle calls IfGtinExisting so that each GTIN is
 * added at most once.
 */
using System;

namespace DaliApplication
    
{
    public class AppIotGtinTitleContainer : Common.Element
    {
        public AppIotGtinTitleContainer()
        {
            xmlName = "GtinTitleContainer";
            name = "IoT Gtin Title Container";
            storeContainerInXml = true;
        }

        /// <summary>
        /// Scans the children in order and skips any that are not AppIotGtinTitle; a match is an
        /// exact, case-sensitive string comparison against gtin.Text.
        /// </summary>
        public bool IfGtinExisting(string parGtin)
        {
            // Null or empty input counts as already existing, so callers treat it as nothing to
            // add.
            if (String.IsNullOrEmpty(parGtin))
            {
                return (true);
            }
            for (int i = 0; i < Count; i++)
            {
                AppIotGtinTitle a = GetElement(i) as AppIotGtinTitle;

                if (a != null)
                {
                    if (a.gtin.Text == parGtin)
                    {
                        return (true);
                    }
                }

            }
            return (false);
        }

        public void AddGtinTitle(string parGtin, string parTitle)
        {
            if (!String.IsNullOrEmpty(parGtin))
            {
                if (!String.IsNullOrEmpty(parTitle))
                {
                    // Example: if a child already holds gtin "4012345", then
                    // AddGtinTitle("4012345", "Lamp") adds nothing, because the first title stored
                    // for a GTIN is kept.
                    if (!IfGtinExisting(parGtin))
                    {
                        
                        AppIotGtinTitle a = new AppIotGtinTitle();
                        a.gtin.ValidText = parGtin;
                        a.titel.ValidText = parTitle;

                        Add(a);
                    }
                }
            }
        }
    }

}
