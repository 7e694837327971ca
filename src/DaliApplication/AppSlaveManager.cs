/*
 * Joins one slave ballast list, the first AppBallastList among this element's users, with the
 * master ballast lists held in its container, and writes Bralatix code for them.
 * GenerateAddInitBralatix_Declaration fills the array $global_Ballance_<title> with the slave's
 * and each master's variable address. GenerateAddEventList emits an event list that waits on that
 * array and balances the lists, with an optional offset. Both methods fail with an error when no
 * slave list is found.
 */
using System.Text;

using Common;

using Bralatix;

namespace DaliApplication
{
    public class AppSlaveManager : ElementDataItems
    {
        static DataItemDiscriptorList dataItemList;
        /// <summary>
        /// Written as the fade argument of every BallanceBallastList call.
        /// </summary>
        byte fadeTime = 255;
        /// <summary>
        /// 0 selects the short call form; any other value is scaled and passed as an offset.
        /// </summary>
        public double offsetValue = 0;
        public bool offsetDynamic = false;
        /// <summary>
        /// Searches the users, not the container, and returns the first AppBallastList or null.
        /// </summary>
        public AppBallastList BallastList
        {
            get
            {
                AppBallastList ballastList = null;
                for (int i = 0; i < UserCount; i++)
                {
                    ballastList = UserGetElement(i) as AppBallastList;
                    if (ballastList != null)
                        break;
                }

                return ballastList;
            }
        }

        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", 150));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
            }
        }

        public AppSlaveManager()
        {
            Init();
        }

        public void Init()
        {
            if (dataItemList == null)
                InitClass();

            xmlName = "SlaveManager";
            name = "SlaveManager";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
                list.AddList(dataItemList);

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        // for listbox display
        public override string ToString()
        {
            // Counts only children whose XmlName is "AppBallastList"; e.g. two such lists give
            // "SlaveManager: Links = 2".
            byte links = 0;

            if (container != null)
            {
                foreach (Element e in container)
                {
                    if (e.XmlName == "AppBallastList")
                        links++;
                }
            }

            StringBuilder sb = new StringBuilder();

            sb.Append("SlaveManager: Links = ");
            sb.Append(links);

            return sb.ToString();
        }

        /// <summary>
        /// Must match the literal used in GenerateAddInitBralatix_Declaration and GenerateAddEventList;
        /// change all of them together.
        /// </summary>
        public string GenerateGetVariableName()
        {
            AppBallastList ballastList = BallastList;
            if (ballastList == null)
                return null;

            return "$global_Ballance_" + ballastList.titel.Text;
        }

        /// <summary>
        /// Returns null when no slave list is found; otherwise the "ev_Ballance_" name equals the
        /// EventList name GenerateAddEventList writes.
        /// </summary>
        public string GenerateGetEventListName()
        {
            AppBallastList ballastList = BallastList;
            if (ballastList == null)
                return null;

            return "ev_Ballance_" + ballastList.titel.Text;
        }

        // BRALATIX Config
        public bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            short count = 0;
            string s;

            AppBallastList ballastList = BallastList;
            if (ballastList == null)
            {
                error.AddError("Missing Slave BallastList", this);
                return false;
            }

            // Array layout: [0] holds the master count, [1] zero, [2] the slave address, and each
            // index from [3] onward one master address.
            string getMasterName = "$global_Ballance_" + ballastList.titel.Text;

            bralatixData.AddBralatixSourceLine(tab, getMasterName + "[1] = 0");

            s = ballastList.GenerateGetVariableName();
            bralatixData.AddBralatixSourceLine(tab, "SetVariableAddress( " + getMasterName + "[2], " + s + "[0] )   //Slave");

            if (container != null)
            {
                foreach (Element e in container)
                {
                    AppBallastList masterBallastList = e as AppBallastList;
                    if (masterBallastList != null)
                    {
                        // Example: two masters go to indexes 3 and 4, and [0] is then written as
                        // 0x0002.
                        short j = (short)(count + 3);
                        s = masterBallastList.GenerateGetVariableName();
                        bralatixData.AddBralatixSourceLine(tab, "SetVariableAddress( " + getMasterName + "[" + j.ToString() + "], " + s + "[0] )   //Master");
                        count++;
                    }
                }
            }

            // With no masters only a warning is raised and [0] is never written, yet the method
            // still reports success.
            if (count == 0)
            {
                error.AddWarning("Missing Master BallastList", this);
                return true;
            }

            bralatixData.AddBralatixSourceLine(tab, getMasterName + "[0] = 0x" + count.ToString("X4"));
            return true;
        }

        public bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            AppBallastList ballastList = BallastList;
            if (ballastList == null)
            {
                error.AddError("Missing Slave BallastList", this);
                return false;
            }

            string nr = "ev_Ballance_" + ballastList.titel.Text;
            string getMasterName = "$global_Ballance_" + ballastList.titel.Text;

            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//Ballance: " + ballastList.titel.Text);
            bralatixData.AddBralatixSourceLine(0, "EventList " + nr);
            bralatixData.AddBralatixSourceLine(2, "WaitUntilBallanceListSend( " + getMasterName + "[] )");
            // An exact comparison with 0.0 picks the call form.
            if(offsetValue == 0.0)            
            {
                bralatixData.AddBralatixSourceLine(2, "BallanceBallastList( " + getMasterName + "[], " + fadeTime.ToString() + " )");
            }
            else
            {
                // offsetValue is multiplied by 2.55 and truncated toward zero, so 10 gives 25 and
                // 50 gives 127.
                short offsetValueDali = (short)(offsetValue * 2.55);
                // The last argument is 1 when offsetDynamic is true, otherwise 0.
                if (offsetDynamic)
                {
                    bralatixData.AddBralatixSourceLine(2, "BallanceBallastList( " + getMasterName + "[], " + fadeTime.ToString() + ", " + offsetValueDali.ToString() + ", 1 )");
                }
                else
                {
                    bralatixData.AddBralatixSourceLine(2, "BallanceBallastList( " + getMasterName + "[], " + fadeTime.ToString() + ", " + offsetValueDali.ToString() + ", 0 )");
                }
            }
            bralatixData.AddBralatixSourceLine(0, "EndList");

            return true;
        }
    }
}
