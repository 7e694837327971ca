/*
 * Holds one simulated gear reply: a byte constructor tags it Value, while a reply-type constructor
 * keeps value at zero.
 */
using Common;

namespace DaliCommunication.Adapter
{
	public class SimulatorAnswer
	{
		public	SimulatorAnswer(byte value)
		{
			type = TypeReply.Value;
			this.value = value;
		}

		public	SimulatorAnswer(TypeReply type)
		{
			this.type = type;
			value = 0;
		}

		public	TypeReply							type;
		public	byte								value;
	}
}
