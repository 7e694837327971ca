/*
 * Holds IoT property entries and offers a lookup by internal property id, plus a helper that
 * builds and appends a fully populated entry in one call.
 */
namespace DaliApplication
{
    public class AppIotPropertyContainer : Common.Element
    {
        public AppIotPropertyContainer()
        {
            xmlName = "PropertyContainer";
            name = "IoT Property Container";
            jsonName = "properties";
            storeContainerInXml = true;
        }

        public bool ExistProperty(string parInternPropertyId)
        {
            // A linear scan that skips entries which are not AppIotProperty; the first exact,
            // case-sensitive match on internPropertyId ends the search.
            for (int i = 0; i < Count; i++)
            {
                AppIotProperty property = GetElement(i) as AppIotProperty;

                if (property != null)
                {
                    if (property.internPropertyId.Text == parInternPropertyId)
                    {
                        return true; 
                    }
                }
            }

            return false;
        }

        public void AddProperty(string parInternPropertyId, string parPropertyId, uint parQueryId, string parTitel, string parFormat, string parUunit, double parA, double parB)
        {
             // No duplicate check is made here, so an id already present gets a second entry;
             // every field is set through its Valid setter before the entry is added.
             AppIotProperty newProperty = new AppIotProperty();
            
            newProperty.internPropertyId.ValidText  = parInternPropertyId;
            newProperty.propertyId.ValidText        = parPropertyId;
            newProperty.queryId.ValidWert           = parQueryId;
            newProperty.titel.ValidText             = parTitel;
            newProperty.format.ValidText            = parFormat;
            newProperty.unit.ValidText              = parUunit;
            newProperty.a.ValidWert                 = parA;
            newProperty.b.ValidWert                 = parB;
            
            Add(newProperty);
        }
    }
}
