using System;
using Common;

namespace DaliCommunication.Adapter
{
    /// <summary>
    /// This is all what is necessary for scanning
    /// </summary>
    public class Adapter_BaseScan
    {
        public DaliUnit_Base.Unit_Type unitType;

        public object connectData;

        /// <summary>
        /// The string fields start empty rather than null, so they can be appended directly.
        /// </summary>
        public String name = "";

        public String adapter = "";

        public String connectionType = "";

        public String serial = "";

        public Adapter_BaseScan() { }
        
    }
}
