/*
 * Holds the string keys for formatted sequencer text, and StringObject, a text paired with a
 * validity state that the ToStringObject methods return.
 */
namespace Common
{
	/// <summary>
	///  Format for Sequence.DataText
	/// </summary>
	public class TypeFormatText
	{
		/// <summary>
		/// Each constant's value is the same as its own name.
		/// </summary>
		public const string ViewBoxCategory		= "ViewBoxCategory";
		public const string PropertyExpander	= "PropertyExpander";
		public const string PropertyControl		= "PropertyControl";
		public const string StateImageName		= "StateImageName";
		public const string StateText			= "StateText";
		public const string Category			= "Category";
		public const string OutputList			= "OutputList";
		public const string SequencerInfo		= "SequencerInfo";
	}

	/// <summary>
	/// Zusammenfassung für StringObject.
	/// </summary>
	public class StringObject
	{
		/// <summary>
		/// A default object has empty text and an invalid state.
		/// </summary>
		public StringObject()
		{
			text = string.Empty;
			status = TypeStringObjcetState.Invalid;
		}

		public StringObject(string text)
		{
			this.text = text;
			this.status = TypeStringObjcetState.Valid;
		}

		public StringObject(string text, bool valid)
		{
			this.text = text;
			if (valid) this.status = TypeStringObjcetState.Valid;
			else this.status = TypeStringObjcetState.Invalid;
		}

		public string Text
		{ get {return text;} }

		/// <summary>
		/// Only states other than Invalid and Unknown count as valid.
		/// </summary>
		public bool IsValid
		{
			get
			{
				if (status == TypeStringObjcetState.Invalid) return false;
				if (status == TypeStringObjcetState.Unknown) return false;
				return true;
			}
		}

		public string ToString()
		{
			return text;
		}

		public void SetValid()
		{
			status = TypeStringObjcetState.Valid;
		}
		public void SetInValid()
		{
			status = TypeStringObjcetState.Invalid;
		}

		/// <summary>
		/// Both fields are public, so callers can change the text or status without using the
		/// setters.
		/// </summary>
		public string text;
		public TypeStringObjcetState status;

	} // class

} // namespace
