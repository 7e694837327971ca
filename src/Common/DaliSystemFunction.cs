/*
 * Start-up and shut-down hooks: Init runs the DaliItemDescriptionCenter and then the DaliItem
 * class initializers, and Terminate calls DaliUnitCenter.Terminate.
 */
using DaliCommunication;

namespace Common
{
	public static class DaliSystemFunction
	{
		//--------------------------------------------------------------------------------
		public static void Init()
		{
			DaliItemDescriptionCenter.InitClass();
			DaliItem.InitClass();
		}

		//--------------------------------------------------------------------------------
		public static void Terminate()
		{
			DaliUnitCenter.Terminate();
		}
	}
}
