namespace Common
{
    // Column widths some device parts give their DataItemDiscriptor(name, width); 75 as in the sibling parts.
    public static class TypePath { public const int FullPath = 75; }

    public static class TypeDetails { public const int Default = 75; }

    public static class TypDataType { public const int tDatenTyp_ValidBool = 75; }

    public static class TypeElementDataItems { public const int ControlInstance301 = 75; }
}
