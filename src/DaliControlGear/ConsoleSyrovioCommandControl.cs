using System.Windows.Forms;
using DaliCommunication;
using DaliCommunication.Controls;

namespace Temp
{
	/// <summary>
	/// SYROVIO command page of the control gear terminals (its tab is taken out at runtime): holds the shared selector and port container.
	/// </summary>
	public partial class ConsoleSyrovioCommandControl : UserControl
	{
		private HighByteControl2 selector;
		private DaliPortContainer daliPortContainer;

		public HighByteControl2 Selector
		{
			get { return selector; }
			set { selector = value; }
		}

		public DaliPortContainer DaliPortContainer
		{
			get { return daliPortContainer; }
			set { daliPortContainer = value; }
		}

		public ConsoleSyrovioCommandControl()
		{
			InitializeComponent();
		}
	}
}
