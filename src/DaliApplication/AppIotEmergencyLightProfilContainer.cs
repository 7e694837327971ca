/*
 * Common.Element container for IoT emergency light profiles; besides setting the inherited naming
 * fields, its constructor turns on storeContainerInXml.
 */
namespace DaliApplication
    
{
    public class AppIotEmergencyLightProfilContainer : Common.Element
    {
        public AppIotEmergencyLightProfilContainer()
        {
            xmlName = "EmergencyLightProfileContainer";
            name = "IoT Emergency Light Profil Container";
            storeContainerInXml = true;
            jsonName =  "emergencyLightProfilContainer";
        }
    
        /// <summary>
        /// Adds no behaviour of its own, so all XML output comes from the base WriteXml.
        /// </summary>
        public override void WriteXml(Common.XmlWriter writer)
        {
            base.WriteXml(writer);
        } 
      
    }
}
