/*
 * Holds a list of AccessData entries keyed by AccessIndex, each with a title used as the user name
 * and an optional password. Entries come in through AddItem, XML or JSON reading, or Merge, and go
 * out to XML, JSON or a string container. The user lookups match titles case-insensitively and act
 * only on the first matching entry. An empty stored password lets any password through.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Syrovio.DaliProControl.RemoteLibrary.Util;
using System.Xml;

namespace Syrovio.DaliProControl.RemoteLibrary.Model
{
	public class AccessDataList
	{
		/// <summary>
		/// Valid AccessIndex values run from 0 to 31, so there are 32 slots; AddItem(32, ...)
		/// returns false.
		/// </summary>
		public const byte ConMaxIndex = 31;

		public int Count
		{
			get
			{
				return _list.Count;
			}
		}

		private readonly List<AccessData> _list = new List<AccessData>();

		public void Clear()
		{
			_list.Clear();
		}

		public void DebugOut()
		{
			foreach (AccessData ad in _list)
			{
				if (ad != null)
				{
					ad.DebugOut();
				}
			}
		}

		/// <summary>
		/// Returns true if anything was updated, added or removed. Entries are matched by
		/// AccessIndex, so two entries with the same title but different indexes stay separate.
		/// </summary>
		public bool Merge(AccessDataList parAccessDataList)
		{
			bool flag = false;

			// Marks every current entry. Any entry whose FlagMerge is still set after the merge
			// pass is deleted in the last loop.
			for (int i = 0; i < Count; ++i)
			{
				_list[i].FlagMerge = true;
			}

			for (int i = 0; i < parAccessDataList.Count; ++i)
			{
				AccessData ad = parAccessDataList.GetItem(i);
				if (ad != null)
				{
					AccessData adM = GetItemByAccessIndex(ad.AccessIndex);
					if (adM != null)
					{
						flag |= adM.Merge(ad);
					}
					else
					{
						_list.Add(ad);
						flag = true;
					}
				}
			}

			// Iterates backwards so that RemoveAt does not shift entries the loop has not checked
			// yet.
			for (int i = Count - 1; i >= 0; --i)
			{
				if (_list[i].FlagMerge)
				{
					_list.RemoveAt(i);
					flag = true;
				}
			}

			return flag;
		}

		public bool AddItem(byte parAccessIndex, string parText, string parPassword)
		{
			if (parAccessIndex > ConMaxIndex)
			{
				return false;
			}

			// Rejects a duplicate AccessIndex, so at most one entry exists per index.
			if (_list.Any(t => t.AccessIndex == parAccessIndex))
			{
				return false;
			}

			_list.Add(new AccessData(parAccessIndex, parText, parPassword));

			return true;
		}

		public AccessData GetItem(int parIndex)
		{
			// An index past the end yields null rather than an exception.
			if (parIndex < _list.Count)
			{
				return _list[parIndex];
			}
			
			return null;
		}

		public AccessData GetItemByAccessIndex(int parAccessIndex)
		{
			return _list.FirstOrDefault(t => t.AccessIndex == parAccessIndex);
		}

		public void WriteToXml(XmlWriter parXml)
		{
			parXml.WriteStartElement("ADL");
			
			foreach (AccessData ad in _list)
			{
				ad.WriteToXml(parXml);
			}

			parXml.WriteEndElement();
		}

		public void ReadXml(XmlReader parXml)
		{
			// Expects the reader to be on the ADL element. A self-closing ADL reads nothing.
			bool bEOF = parXml.IsEmptyElement;

			while (!bEOF)
			{
				bEOF = !parXml.Read();
				
				if (!bEOF)
				{
					try
					{
						switch (parXml.NodeType)
						{
							case XmlNodeType.Element:
								if (parXml.Name == "AD")
								{
									AccessData ad = new AccessData();
									// The entry is added before it is filled in, so an entry that
									// fails halfway through ReadXml still stays in the list.
									_list.Add(ad);
									ad.ReadXml(parXml);
								}
								break;
							case XmlNodeType.EndElement:
								if (parXml.Name == "ADL")
								{
									bEOF = true;
								}
								break;
						}
					}
					catch
					{
					}
				}
			}
		}

		public void WriteToJson(JsonItem parJsonItem)
		{

			foreach (AccessData ad in _list)
			{
				ad.WriteToJson(parJsonItem);
			}

		}

		public void ReadJson(JsonItem parJsonItem)
		{
			JsonItem accessDataList = parJsonItem.GetPropertyArray("accessDataList");
			if (accessDataList != null)
			{
				for (int i = 0; i < accessDataList.GetArrayCount(); ++i)
				{
					JsonItem ji = accessDataList.GetArrayItemAsCollection(i);
					if (ji != null)
					{
						AccessData ad = new AccessData();
						_list.Add(ad);
						ad.ReadJson(ji);
					}
				}
			}
		}

		public void CaptureUsers(StringContainer parUserList)
		{
			foreach (AccessData ad in _list)
			{
				parUserList.Add(ad.Title);
			}
		}

		public bool ExistUserName(string parUserName)
		{
			return _list.Any(t => String.Compare(t.Title, parUserName, StringComparison.OrdinalIgnoreCase) == 0);
		}

		/// <summary>
		/// True only if the first entry whose title matches has a non-empty password. An unknown
		/// user gives false.
		/// </summary>
		public bool ExistUserPassword(string parUserName)
		{
			bool result = false;

			foreach (AccessData ad in _list)
			{
				if (String.Compare(ad.Title, parUserName, StringComparison.OrdinalIgnoreCase) == 0)
				{
					if (String.IsNullOrEmpty(ad.Password))
					{
						break;
					}

					result = true;
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// Returns -1 for an unknown user, 0 for a wrong password, and 1 for a match or when no
		/// password is stored. The comparison is case-sensitive; the user name match is not.
		/// </summary>
		public int CheckUserPassword(string parUserName, string parPassword)
		{
			int result = -1;

			foreach (AccessData ad in _list)
			{
				if (String.Compare(ad.Title, parUserName, StringComparison.OrdinalIgnoreCase) == 0)
				{
					if (!String.IsNullOrEmpty(ad.Password))
					{
						result = ad.Password == parPassword ? 1 : 0;
						break;
					}

					result = 1;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// An empty stored password accepts any input. Here the password match is exact.
		/// Returns -1 for an unknown user or a mismatch.
		/// </summary>
		public int GetaAcessIndex(string parUser, string parPassword)
		{
			for (int i = 0; i < Count; ++i)
			{
				AccessData ad = GetItem(i);

				if ((ad != null) && (String.Compare(ad.Title, parUser, StringComparison.OrdinalIgnoreCase) == 0))
				{
					if (!String.IsNullOrEmpty(ad.Password))
					{
						if (String.Compare(ad.Password, parPassword, StringComparison.Ordinal) == 0)
						{
							return ad.AccessIndex;
						}
						return -1;
					}

					return ad.AccessIndex;
				}
			}

			return -1;
		}
	}
}
