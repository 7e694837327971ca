/*
 * Records one stop entry, a function name with its Usedballasts, ActionMapping and stopType, and
 * compares two such entries.
 */
namespace Professional
{
	public class UnitEventListStopFct
	{
		public string fctName = string.Empty;
		public Usedballasts ub;
		public UnitEventListStopFct.stopType type;
		public ActionMapping am;

		public enum stopType
		{
			none = 0,
			regulation = 1,
			longTimeRunning = 2,
			longTimeRunningLan = 3,
			longTimeRunningPir = 4,
			longTimeRunningTimer = 5,
		}

		public UnitEventListStopFct(ActionMapping parAm, string parFctName, Usedballasts parUb, UnitEventListStopFct.stopType parType)
		{
			fctName = parFctName;
			ub = parUb;
			type = parType;
			am = parAm;
		}
		
		/// <summary>
		/// Compares ub and am by reference, so distinct objects with equal content differ; a null
		/// parData throws.
		/// </summary>
		public bool isSame(UnitEventListStopFct parData)
		{
			return fctName == parData.fctName
				&& object.ReferenceEquals(ub, parData.ub)
				&& type == parData.type
				&& object.ReferenceEquals(am, parData.am);
		}

	}
}
