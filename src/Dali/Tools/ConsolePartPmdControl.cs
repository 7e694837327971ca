using System.Windows.Forms;
using DaliCommunication;
using DaliCommunication.Controls;

namespace Dali.Tools
{
	/// <summary>
	/// PMD page of the control gear Ed2 terminal: holds the shared selector and port container.
	/// </summary>
	public partial class ConsolePartPmdControl : UserControl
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

		public ConsolePartPmdControl()
		{
			InitializeComponent();
		}
	}
}
