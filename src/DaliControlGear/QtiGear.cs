/*
 * Holds a control gear's qti flag and cin value as data items and fills them during a scan. A
 * ScanManager_Base calls ScanStep and SetScanStepResult in turn: ScanStep builds a query sequence
 * for the current item, and SetScanStepResult stores its replies. scanManager.UserIndex carries
 * state between the calls: 0xFF means factory mode is off, 1 means a qti query was sent on behalf
 * of cin, and 2 means that qti answer is in. cin is only queried when qti is true; otherwise cin
 * is cleared.
 */
using Common;
using DaliCommunication;
using System.Text;

namespace DaliControlGear
{
    public class QtiGear: ElementDataItems
	{
		/// <summary>
		/// Shared by all instances and built once by InitClass.
		/// </summary>
		public static DataItemDiscriptorList dataItemList;

		public ControlGear controlGear;
		public ValidBool qti;
		public ValidCin cin;

		public static void InitClass()
		{
			if (QtiGear.dataItemList == null)
			{
				QtiGear.dataItemList = new DataItemDiscriptorList();

				QtiGear.dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
                QtiGear.dataItemList.list.Add(new DataItemDiscriptor("qti", 75)); 
				QtiGear.dataItemList.list.Add(new DataItemDiscriptor("cin", 150));
			}
		}

        public QtiGear(ControlGear controlGear)
		{
			this.xmlName = "QtiGear";
			this.name = "Qti";
			this.controlGear = controlGear;

			if (QtiGear.dataItemList == null)
				QtiGear.InitClass();


			this.qti = new ValidBool(QtiGear.dataItemList.GetDataItemByName("qti"), this);
			this.dataItems.Add(this.qti);

			this.cin= new ValidCin(QtiGear.dataItemList.GetDataItemByName("cin"), this);
			this.dataItems.Add(this.cin);
		}

		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			// Adds entries only when deep is in 1..deepMax; onlyDefault leaves out the toString
			// descriptor, and the base class is called in every case.
			if (deep <= deepMax)
			{
				if (deep > 0)
				{
					if (onlyDefault == true)
					{
						list.AddItem(dataItemList.GetDataItemByName("qti"));
						list.AddItem(dataItemList.GetDataItemByName("cin"));
					}
					else
						list.AddList(dataItemList);
				}
			}

			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
		}

		public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
		{
			string name = discriptor.Name;
			return base.GetDataItemStringObject(discriptor);
		}

		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();

			stringBuilder.Append("QTi: ");
			stringBuilder.Append(qti.ToString());

			return stringBuilder.ToString();
		}

		public override Common.TypeQueryDataItemResult ScanStep(ScanManager_Base scanManager)
		{
			DaliSequence sequence = null;

			// Another gear's port, or no gear: returns Ok with nothing sent.
			if (controlGear == null || controlGear.port.Wert != scanManager.Port)
				return Common.TypeQueryDataItemResult.Ok;

			string name = scanManager.GetItemName();

			if (name != "qti" && name != "cin")
			{
				return Common.TypeQueryDataItemResult.Ok;
			}


			// No query is sent here; UserIndex 0xFF makes the matching SetScanStepResult return
			// true at once.
			if (scanManager.IfGearFactoryModeEnabled() == false)
			{
				scanManager.UserIndex = 0xFF;
				return Common.TypeQueryDataItemResult.Run;
			}

            // Resets leftovers such as 0xFF from an earlier item to the starting state 0.
            if (scanManager.UserIndex > 2)
                scanManager.UserIndex = 0;

            name = scanManager.GetItemName();

            switch (name)
            {
                case "qti":
                    sequence = new DaliSequence(TypePriority.Low, controlGear.HighByteEins, 4, false);
				break;

                case "cin":
					// On the first pass, mistrust forces qti to be asked again before cin.
					if (scanManager.UserIndex == 0 && scanManager.mistrustExistingValues == true)
						qti.Clear();

                    // qti is unknown or false and has not yet been re-asked: query qti first, and
                    // UserIndex 1 routes its reply to the first branch of SetScanStepResult.
                    if (qti.Valid == false || qti.Wert == false)
                    {
                        if (scanManager.UserIndex != 2)
                        {
							sequence = new DaliSequence(TypePriority.Low, controlGear.HighByteEins, 4, false);
							scanManager.UserIndex = 1;
							break;
						}
                    }

                    // Eight queries with parameters 8 to 15, whose replies in order become cin
                    // slots 0 to 7.
                    if (qti.Wert == true)
					{
						sequence = new DaliSequence(TypePriority.Low, controlGear.HighByteEins, 8, false);
						sequence.AddSyrovioCommand(controlGear.HighByteEins, 9, false);
								sequence.AddSyrovioCommand(controlGear.HighByteEins, 10, false);
								sequence.AddSyrovioCommand(controlGear.HighByteEins, 11, false);
								sequence.AddSyrovioCommand(controlGear.HighByteEins, 12, false);
								sequence.AddSyrovioCommand(controlGear.HighByteEins, 13, false);
								sequence.AddSyrovioCommand(controlGear.HighByteEins, 14, false);
								sequence.AddSyrovioCommand(controlGear.HighByteEins, 15, false);
					}
					else
                    {
						// Reached when qti is not true: every cin byte and cin itself are cleared
						// and Ok is returned without sending.
						for (byte i = 0; i < 8; i++)
							cin.data[i].Clear();

						cin.Clear();
						return Common.TypeQueryDataItemResult.Ok;
                    }
                break;

                default:
                    return Common.TypeQueryDataItemResult.Ok;
            }


            scanManager.SendSequence(sequence);
            return Common.TypeQueryDataItemResult.Run;
        }

        public override bool SetScanStepResult(ScanManager_Base scanManager, DaliSequence sequence)
        {
            if (scanManager.UserIndex == 0xFF)          // No Factory Mode
                return true;


            // Reply to the qti query made for cin; UserIndex 2 keeps the next ScanStep from asking
            // qti again.
            if (scanManager.UserIndex == 1)
            {
                scanManager.UserIndex = 2;


                qti.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0));

                if (qti.Valid == true)
                {
                    if (qti.Wert == false)
                        cin.Clear();
                    return true;
                }

                return false;
            }


            string name = scanManager.GetItemName();

            switch (name)
            {
                case "qti":
                    qti.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0));
                    break;

                case "cin":
                    for (byte i = 0; i < 8; i++)
                        cin.ClearSetReplay(i, sequence.GetReplyType(i), sequence.GetReplyValue(i));

                    // An invalid cin clears qti, so a later scan asks qti again.
                    if (cin.Valid == false)
                        qti.Clear();

					// The device title is refreshed only when the whole container chain exists.
					if (controlGear != null && controlGear.controlGearContainer != null && controlGear.controlGearContainer.deviceTitelContainer != null)
						controlGear.controlGearContainer.deviceTitelContainer.UpdateControlGear(controlGear);
                    break;
            }


            return false;
        }
    }
}
