/*
 * Address schemes for control devices, counted in declaration order from Nothing at 0 to
 * FeatureOnInstanceTypeLevel at 11.
 */
namespace DaliCommunication
{
    public enum TypeControlDeviceAddressScheme
    {
        Nothing = 0,
        FeatureBroadcast,
        FeatureOnInstanceBroadcastLevel,
        InstanceBroadcast,
        FeatureOnDeviceLevel,
        Device,
        InstanceNumber,
        InstanceGroup,
        InstanceType,
        FeatureOnInstanceNumberLevel,
        FeatureOnInstanceGroupLevel,
        FeatureOnInstanceTypeLevel
    }
}
