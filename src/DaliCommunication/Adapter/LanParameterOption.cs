namespace DaliCommunication.Adapter
{
    /// <summary>
    /// Option ids of the LAN settings (values as OptionId).
    /// </summary>
    public enum LanParameterOption : byte
    {
        LanDhcp = OptionId.DhcpEnabled,
        LanIpAddress = OptionId.IpAddress,
        LanSubnetMask = OptionId.IpSubnetMask,
        LanGateway = OptionId.IpGateway,
        LanPortUdp = OptionId.IpUdpPort,
        LanIpAddressMulticast = OptionId.IpAddressMulticast,
        LanPortTcp = OptionId.IpTelnetPort,
        LanPassword = OptionId.IpPassword,
    }
}
