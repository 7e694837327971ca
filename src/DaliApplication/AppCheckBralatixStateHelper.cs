/*
 * Resolves each listed variable, scalar or array element, to an address through the application's
 * compiled variable container and sends one query per resolved variable to the adapter. On an IoT
 * board the query is a binary debug packet, and its reply comes back through
 * DlgSetBralatixDebugResult. Otherwise the text message "V <address> Query" is sent, and SetReply
 * parses text replies of the form "v <address> set <value>". Both reply paths store the value in
 * every item with that address and, once the list counts as complete, call the finish delegate
 * once and clear it. GetValue reads the stored values, so calls run AddVariable, QueryVariables,
 * replies, then GetValue.
 */
using Common;
using System;
using System.Collections.Generic;

namespace DaliApplication
{
    /// <summary>
    /// After setting and execution of BRALATIX code: checks the state of BRALATIX variables
    /// </summary>
    public class AppCheckBralatixStateHelper
    {
        public delegate void FinishResultHandler();
        /// <summary>
        /// Set by QueryVariables and set to null after it is invoked, so one query round fires it
        /// at most once.
        /// </summary>
        private FinishResultHandler dlgFinish;

        /// <summary>
        /// Contains one variable of BRALATIX
        /// </summary>
        public class AppCheckBralatixStateHelperItem
        {
            public string variableName = String.Empty;
            /// <summary>
            /// Stays -1 until QueryVariables resolves the name; a negative result means the name
            /// was not found, and no query is sent for that item.
            /// </summary>
            public int address = -1;
            /// <summary>
            /// Offset added to the base address; scalars keep 0, which is also what GetValue(name)
            /// matches.
            /// </summary>
            public int index = 0;
            public bool valueValid = false;
            public int value = 0;

            public AppCheckBralatixStateHelperItem(string parVariableName)
            {
                variableName = parVariableName;

            }
            public AppCheckBralatixStateHelperItem(string parVariableName, int parIndex)
            {
                variableName = parVariableName;
                index = parIndex;
            }
        }

        private List<AppCheckBralatixStateHelperItem> list = new List<AppCheckBralatixStateHelperItem>();

        /// <summary>
        /// Adds scalar variable
        /// </summary>
        /// <param name="parVariableName"></param>
        public void AddVariable(string parVariableName)
        {
            AppCheckBralatixStateHelperItem item = new AppCheckBralatixStateHelperItem(parVariableName);
            list.Add(item);
        }

        /// <summary>
        /// Adds array variable 
        /// </summary>
        /// <param name="parVariableName"></param>
        public void AddVariable(string parVariableName, int parIndex)
        {
            AppCheckBralatixStateHelperItem item = new AppCheckBralatixStateHelperItem(parVariableName, parIndex);
            list.Add(item);
        }

        /// <summary>
        /// queries for values of BRALATIX Variables
        /// </summary>
        /// <param name="parApplication"></param>
        /// <param name="parDlgFinish"></param>
        public void QueryVariables(AppApplication parApplication, FinishResultHandler parDlgFinish)
        {
            if ((parApplication != null) && (parApplication.daliUnit != null) && (parApplication.daliUnit.adapter != null))
            {
                dlgFinish = parDlgFinish;
                for (int i = 0; i < list.Count; i++)
                {
                    list[i].address = parApplication.bralatixData.compileVariableContainer.GetAddressByName(list[i].variableName);
					if (list[i].address >= 0)
					{
						// Replies are matched against this final address; for example, base
						// address 200 with index 3 gives 203.
						list[i].address += list[i].index;

						if (parApplication.daliUnit.IotBoard)
						{
							// Packet of 13 bytes with command byte 0x0A and the address
							// little-endian in bytes 2 and 3; for address 0x0123, data[2] is 0x23
							// and data[3] is 0x01. All other bytes stay zero.
							byte[] data = new byte[13];
							data[0] = 0x0A;
							data[1] = 0x00;
							data[2] = (byte)(list[i].address & 0x00FF);
							data[3] = (byte)(((list[i].address & 0xFF00) >> 8) & 0x00FF);

							parApplication.daliUnit.adapter.BralatixDebugSend(data, DlgSetBralatixDebugResult, null);
						}
						else
						{
							string sti = "V " + list[i].address.ToString() + " Query";
							parApplication.daliUnit.adapter.SendTextMessage(sti);

							// Pauses 40 ms after each text query, so n resolved variables block
							// the caller for about n × 40 ms.
							System.Threading.Thread.Sleep(40);
						}
					}
                }
            }
        }
        
        private void DlgSetBralatixDebugResult(byte[] parData, object parTag)
        {
       		// Only packets of at least 7 bytes that start with 0x0C and have 0x01 in byte 4 are
       		// used; anything else leaves all state unchanged.
       		if (parData.Length >= 5 &&
				parData[0] == 0x0C &&
				parData.Length >= 7 &&
				parData[4] == 0x01)
			{
				// Address is read little-endian from bytes 2 and 3, and the value from bytes 5
				// (low) and 6 (high) as signed 16 bit; bytes 0xFF, 0xFF give -1.
				int adr = (int)((((uint)parData[3]) << 8) + parData[2]);
				short val = (short)((parData[6] << 8) + parData[5]);

                for(int i=0; i<list.Count; i++)
                {
                    // Every item with this address is updated, so one variable added twice
                    // receives the value in both entries.
                    if (list[i].address == adr)
                    {
                        list[i].value = val;
                        list[i].valueValid = true;
                    }
               }
                // Fires once every queried variable has arrived.
                bool flagAll = true;
                for (int i = 0; i < list.Count; i++)
                {
                    // Items that were never resolved (address < 0) do not hold back completion on
                    // this path.
                    if ((list[i].address >= 0) && !list[i].valueValid)
                    {
                        flagAll = false;
                    }
                }
                if (flagAll && (dlgFinish != null))
                {
                    dlgFinish();
                    dlgFinish = null;
                }
            }
		}

         /// <summary>
         /// Returns true only when every item in the list holds a valid value after this reply. A
         /// reply that does not parse returns false without changing any item.
         /// </summary>
         public bool SetReply(string parText)
        {            
            string reply;
            UInt16 adr = 0;
            short val;
            bool flagAll = true;

            parText = parText.ToLower();
            reply = StringUtil.StringSpaceCut(ref parText);
            if (String.Compare(reply, "v", true) == 0)
            {
                reply = StringUtil.StringSpaceCut(ref parText);
                try
                {
                    // Parse throws on text that is not a number or lies outside 0..65535, for
                    // example 70000, and the reply is rejected.
                    adr = UInt16.Parse(reply);
                }
                catch
                {
                    return false;
                }
                reply = StringUtil.StringSpaceCut(ref parText);
                if (String.Compare(reply, "set", true) != 0)
                {
                    return false; // Format Error
                }

                reply = StringUtil.StringSpaceCut(ref parText);
                try
                {
                    // The value must fit −32768..32767, or the reply is rejected.
                    val = Int16.Parse(reply);
                }
                catch
                {
                    return false;
                }

                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].address == adr)
                    {
                        list[i].value = val;
                        list[i].valueValid = true;
                    }

                    // Unlike the binary path, items that were never resolved also count as missing
                    // here, so they keep the result false.
                    if (!list[i].valueValid)
                    {
                        flagAll = false;
                    }
                }
            }
            else
            {
                // Any reply whose first token is not "v" returns false.
                flagAll = false;
            }

            if (flagAll)
            {
                if (dlgFinish != null)
                {
                    dlgFinish();
                    dlgFinish = null;
                }
            }
            return flagAll;
        }
        
        /// <summary>
        /// retrieves the value of a scalar variable
        /// </summary>
        /// <param name="parVariableName"></param>
        /// <returns></returns>
        public int GetValue(string parVariableName)
        {
            for (int i = 0; i < list.Count; i++)
            {
                // The first match wins. A value that never arrived reads as 0, the same as a name
                // that is not in the list.
                if ((list[i].variableName == parVariableName) && (list[i].index == 0))
                {
                    return list[i].value;
                }
            }
            return 0;
        }

        /// <summary>
        /// retrieves the value of an array variable
        /// </summary>
        /// <param name="parVariableName"></param>
        /// <param name="parIndex"></param>
        /// <returns></returns>
        public int GetValue(string parVariableName, int parIndex)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if ((list[i].variableName == parVariableName) && (list[i].index == parIndex))
                {
                    return list[i].value;
                }
            }
            return 0;
        }

    }
}
