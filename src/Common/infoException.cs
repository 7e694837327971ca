/*
 * Exception carrying a message type, a creation time and a detailed message; Message appends the
 * detail after a blank line. errorOut reads MessageType to pick the box title and icon. The
 * serialization constructor and GetObjectData store ErrorTime and DetailedMessage under fixed
 * keys. MessageType is not written, so after deserialization it holds the field default, Error.
 */
using System;
using System.Runtime.Serialization;

namespace Common
{
	[Serializable]
	public class infoException : System.ApplicationException
	{
		public enum MsgType{Info, Attention, Error, Warning};

		/// <summary>
		/// The field initializer stamps the time for every constructor, and the parameterised ones
		/// stamp it again.
		/// </summary>
		private DateTime errorTime = DateTime.Now;
		private string detailedMessage = string.Empty;
		private MsgType messageType = infoException.MsgType.Error;

		///<summary>
		///読み取り専用のメッセージ種類
	    ///</summary>
	    public MsgType MessageType
		{
			get{ return messageType; }
		}

		///<summary>
        ///例外が発生した時刻
        ///</summary>
        public DateTime ErrorTime
		{
			get{ return errorTime; }
		}

		///<summary>
        ///読み取り専用の詳細メッセージ
        ///</summary>
        public string DetailedMessage
		{
			get{ return detailedMessage;}
		}

		///<summary>
		///コンストラクタ
		///</summary>
		public infoException() : base()
		{
		}
    
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="message">エラーメッセージ</param>
		/// <param name="msgType">エラー種類</param>
		public infoException(string message, MsgType msgType) : base(message)
		{
			errorTime = DateTime.Now;
			detailedMessage = string.Empty;
			messageType = msgType;
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="message">エラーメッセージ</param>
		/// <param name="inner">Inner Exception</param>
		/// <param name="msgType">エラー種類</param>
		public infoException(string message, System.Exception inner, MsgType msgType) : base(message, inner)
		{
			errorTime = DateTime.Now;
			detailedMessage = string.Empty;
			messageType = msgType;
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="message">エラーメッセージ</param>
		/// <param name="detailed">詳細メッセージ</param>
		/// <param name="inner">Inner Exception</param>
		/// <param name="msgType">エラー種類</param>
		public infoException(string message, string detailed, System.Exception inner, MsgType msgType) : base(message, inner)
		{
			errorTime = DateTime.Now;
			// A null detail is allowed; Message then concatenates it as an empty string.
			detailedMessage = detailed;
			messageType = msgType;
		}
    
		/// <summary>
		/// コンストラクタ
		/// シリアル化されたデータから例外を復元する
		/// </summary>
		/// <param name="info">シリアル化したオブジェクトデータを保持している SerializationInfo</param>
		/// <param name="context">転送元や転送先についての StreamingContext</param>
		public infoException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// The key names here must match those written in GetObjectData.
			errorTime = info.GetDateTime("ErrorTime");
			detailedMessage = info.GetString("DetailedMessage");
		}

		public infoException(string message, string detailed, MsgType msgType) : base(message)
		{
			errorTime = DateTime.Now;
			detailedMessage = detailed;
			messageType = msgType;
		}

		public override string Message
		{
			get
			{
				// The two newlines are added even with no detail, e.g. "Disk full" becomes "Disk
				// full\n\n".
				return base.Message+"\n\n"+detailedMessage;
			}
		}
	
		//フォーマッタによるシリアル化時に呼び出されるメソッド。
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The base call stores the standard exception fields before the two extra values are
			// added.
			base.GetObjectData(info,context);
			info.AddValue("ErrorTime", errorTime);
			info.AddValue("DetailedMessage", detailedMessage);
		}
	}
}
