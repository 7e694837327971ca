/*
 * Static state shared by the whole program. It holds one application container and an options
 * object that is created on the first read of ApplicationOptions. It also forwards
 * CheckChangeCombination to each container entry that is an AppApplication, and gives the path of
 * the Broken folder under the base path.
 */
using Common;
namespace DaliApplication
{
	public class AppApplicationCenter : Element
	{
		/// <summary>
		/// applicationContainer is only one time in programm existing!
		/// </summary>
		static public AppApplicationContainer applicationContainer = new AppApplicationContainer();

		static private AppApplicationOptions applicationOptions = null;
		static public AppApplicationOptions ApplicationOptions
		{
			get
			{
				if ( applicationOptions == null )
				{
					applicationOptions = new AppApplicationOptions();
				}
				return applicationOptions;
			}
		}

		/// <summary>
		/// Tells whether the options were already created, without creating them as reading
		/// ApplicationOptions would.
		/// </summary>
		static public bool ExistApplicationOptions
		{
			get
			{
				if ( applicationOptions != null )
				{
					return true;
				}
					return false;
			}
		}

		static public void CheckChangeCombination()
		{
			for ( int i = 0; i < applicationContainer.Count; ++i )
			{
				AppApplication application = applicationContainer[i] as AppApplication;
				if ( application != null )
				{
					application.CheckChangeCombination();
				}
			}
		}

		static public string GetBrockenFilePath()
		{
			return PathUtil.GetBasePath() + System.IO.Path.DirectorySeparatorChar.ToString() + "Broken";
		}
	}
}
