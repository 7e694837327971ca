/*
 * Design-time holder for input devices that destroys itself when emptied and can register an input
 * with a view region.
 */
namespace DaliApplication
{
	public class AppActionMappingDesignInput : Common.ElementDataItems
	{
        public AppActionMappingDesignInput()
		{
			xmlName = "AppActionMappingDesignInput";
			name = "Action Design Input";
		}

		public override string GetTextInfo(string formatText)
		{
			if (formatText != null && formatText == "PropertyControl")
			{
                return Common.Resource.GetString("IDS_N_InputDevice");
			}

			return base.GetTextInfo(formatText);
		}

		/// <summary>
		/// Once the last child is deleted the holder destroys itself, then returns the base result.
		/// </summary>
		public override int Delete(Common.Element item, bool flagSendMessage, bool blockToStringMessage, bool parLastSurvive)
		{
			int result = base.Delete(item, flagSendMessage, blockToStringMessage, parLastSurvive);

			if (Count == 0)
			{
				Destroy();
			}
		
			return result;
		}

        /// <summary>
        /// Does nothing if either argument is null; otherwise the input is registered with the
        /// region, passing -1 for the last two arguments.
        /// </summary>
        public void CheckInputInRegion(AppInput parAppInput, ViewBoxes.ViewBoxRegion parViewBoxRegion)
		{
			if (parViewBoxRegion != null && parAppInput != null)
			{
				AppApplication.RegionCheckAddDevice(parViewBoxRegion, parAppInput, -1, -1);
			}
		}
	}
}
