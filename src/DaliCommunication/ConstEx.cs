namespace DaliCommunication
{
	/// <summary>
	/// 
	/// </summary>
	public class ConstEx
	{
		/// <summary>
		/// Extension of the spy log files
		/// </summary>
		public	const string						T_Ext_Spy = "spy";

		/// <summary>
		/// Holds only constants; the instance constructor has no use.
		/// </summary>
		public	ConstEx()
		{
		}
	}
}
