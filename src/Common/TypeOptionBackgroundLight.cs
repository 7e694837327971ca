namespace Common
{
    /// <summary>
    /// Values of the "backgroundLight" option, as NamingGearOptionForm writes them.
    /// </summary>
    public enum TypeOptionBackgroundLight : byte
    {
        BackgroundLightOff = 0,
        BackgroundLightMedium = 1,
        BackgroundLightMax = 2,
    }
}
