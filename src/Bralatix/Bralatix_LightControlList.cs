/*
 * Represents one light control list entry that names its variable by title. The numeric variableId
 * starts at 0xffff and is filled in later by Bralatix_LightControlListContainer.MakeReady. The
 * entry is written as a six-byte record.
 */
using Common;
using System;
using System.IO;
using System.Text;

namespace Bralatix
{
    public class Bralatix_LightControlList
    {
        public ushort lightControllListId;
        public string variableTitle = string.Empty;
        /// <summary>
        /// Stays 0xffff until MakeReady resolves variableTitle, so an entry written before that
        /// carries 0xffff.
        /// </summary>
        public ushort variableId = 0xffff;
        public short featureBitMap = -1;

        public Bralatix_LightControlList(ushort parLightControllListId, string parVariableTitle, short parFeatureBitMap)
        {
            lightControllListId = parLightControllListId;
            variableTitle = parVariableTitle;
            featureBitMap = parFeatureBitMap;
        }

        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("LightContolList[");
            sb.Append(lightControllListId.ToString());
            sb.Append("] = ");
            sb.Append(variableTitle);
            sb.Append(" (");
            sb.Append(variableId.ToString());
            sb.Append(")");

            return sb.ToString();
        }

        /// <summary>
        /// Packs id, variableId and featureBitMap into one six-byte buffer and writes it in a
        /// single call. The container's declared record size of 6 depends on this layout.
        /// </summary>
        public void WriteToMemoryStream(System.IO.MemoryStream stream)
        {
            byte[] buffer = new byte[6];

            Common.Binary.SetUInt16(buffer, 0, this.lightControllListId);
            Common.Binary.SetUInt16(buffer, 2, this.variableId);
            Common.Binary.SetInt16(buffer, 4, this.featureBitMap);
            stream.Write(buffer, 0, 6);
        }
    }
}
