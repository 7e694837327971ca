/*
 * Holds the string keys for localized texts. Each constant's value equals its own name, so a key
 * can be passed directly to Resource.GetString or to a DataItemDiscriptor. In the shown code,
 * IDS_C_Default is the third DataItemDiscriptor argument for Area's title and comment, and
 * IDS_P_Comment labels the comment field. IDS_N_Area and IDS_N_Areas supply the display names of
 * Area and AreaContainer.
 */
using Common;

namespace ViewBoxes
{
    public class TxtId
    {
        public const string IDS_C_Default = "IDS_C_Default";
        public const string IDS_C_Swarm = "IDS_C_Swarm";
        public const string IDS_C_Template = "IDS_C_Template";
        public const string IDS_P_PictureFileName = "IDS_P_PictureFileName";
        public const string IDS_P_BackImageZoom = "IDS_P_BackImageZoom";
        public const string IDS_P_Comment = "IDS_P_Comment";
        public const string IDS_P_SwarmMode = "IDS_P_SwarmMode";
        public const string IDS_P_SwarmLevel = "IDS_P_SwarmLevel";
        public const string IDS_P_SwarmScale = "IDS_P_SwarmScale";
        public const string IDS_P_RegulationSynchronize = "IDS_P_RegulationSynchronize";
        public const string IDS_P_TemplateTitle = "IDS_P_TemplateTitle";
        public const string IDS_P_TemplateGuid = "IDS_P_TemplateGuid";
        public const string IDS_P_TemplateComment = "IDS_P_TemplateComment";
        public const string IDS_P_TemplateVersionMinor = "IDS_P_TemplateVersionMinor";
        public const string IDS_P_TemplateVersion = "IDS_P_TemplateVersion";
        public const string IDS_Tt_DeleteRegion = "IDS_Tt_DeleteRegion";
        /// <summary>
        /// These three IDS_V_ keys match the ConstViewBoxes values ByLevel, ByScaledRegulation and
        /// Disable.
        /// </summary>
        public const string IDS_V_ByLevel = "IDS_V_ByLevel";
        public const string IDS_V_ByScaledRegulation = "IDS_V_ByScaledRegulation";
        public const string IDS_V_Disable = "IDS_V_Disable";
        public const string IDS_P_FadeTime = "IDS_P_FadeTime";
        public const string IDS_P_Level = "IDS_P_Level";
        public const string IDS_P_Scale = "IDS_P_Scale";
        public const string IDS_Q_DeleteVirtualDevices = "IDS_Q_DeleteVirtualDevices";
        public const string IDS_N_Area = "IDS_N_Area";
        public const string IDS_N_Areas = "IDS_N_Areas";
        public const string IDS_P_ValidGuid = "IDS_P_ValidGuid";
        public const string IDS_P_Index = "IDS_P_Index";

    }
}
