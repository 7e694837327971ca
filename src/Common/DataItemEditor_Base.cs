/*
 * Converts between a data item's stored forms (raw byte arrays, ValueRange states, ValidBase
 * values) and display strings, and checks user input and writes it back. The abstract base
 * supplies do-nothing defaults that return null, zero or false, so a subclass overrides only the
 * conversions it supports. DataItemEditor_String handles byte strings ended by 0 or 0xFF, with
 * optional input cleanup. DataItemEditor_Bool maps yes/no texts to 1/0 and shares three static
 * display strings across all its instances. DataItemEditor_ListToString translates between stored
 * ids and display texts kept as triples of id, text and cached text in a TripleStringContainer.
 */
using System;
using System.Text;

namespace Common
{
  public abstract class DataItemEditor_Base
  {
    /// <summary>
    /// Subclasses override this to identify themselves; the base reports Nothing.
    /// </summary>
    public virtual TypeDataItemEditor Type { get { return TypeDataItemEditor.Nothing; } }

    // is only called while read back data
    public virtual StringObject ToStringObject(byte[] parArray)
    {
      return null;
    }
    public virtual StringObject ToStringObject(ValueRange parValueRange)
    {
      return null;
    }
    public virtual StringObject ToStringObject(ValidBase parValidBase)
    {
      return null;
    }

    public virtual void ListUpdate()
    {
    }
    public virtual int ListCount()
    {
      return 0;
    }
    public virtual string ListGetItem(int parIndex)
    {
      return null;
    }

    // is only called while write data
    public virtual bool CheckDataItem(ref string parValueString, ref string parError)
    {
      // The string is passed by ref so that an override can hand back a normalised value; the base
      // rejects everything.
      return false;
    }
    public virtual bool SetDataItem(ref string parValueString, ref string parError, ValidBase parValidBase)
    {
      return false;
    }
    public virtual bool SetDataItem(ref string parValueString, ref string parError, ref byte[] parArray)
    {
      return false;
    }
  }

  /// <summary>
  /// The class translate a variable of type string to a readable string 
  /// The string data is ASCCI and ends the a zero.
  /// </summary>
  public class DataItemEditor_String : DataItemEditor_Base
  {
    public enum TypeInputMode
    {
      Nothing,
      Gtin,
      LuminaireIdentification,
    }

    /// <summary>
    /// Created on the first ListAdd; until then ListCount gives 0 and ListGetItem gives null.
    /// </summary>
    StringContainer stringContainer;

    public override TypeDataItemEditor Type { get { return TypeDataItemEditor.String; } }

    private TypeInputMode inputMode;

    public DataItemEditor_String()
    {
    }

    public DataItemEditor_String(TypeInputMode parInputMode)
    {
      inputMode = parInputMode;
    }

    public override StringObject ToStringObject(byte[] parArray)
    {
      if (parArray != null)
      {
        StringBuilder returnValue = new StringBuilder();
        for (int i = 0; i < parArray.Length; i++)
        {
          // Either 0 or 0xFF ends the text, and each byte becomes one char. {0x41, 0x42, 0x00,
          // 0x43} gives "AB".
          if ((parArray[i] == 0) || (parArray[i] == 0xFF))
          {
            break;
          }
          returnValue.Append((char)parArray[i]);
        }
        return (new StringObject(returnValue.ToString(), true));
      }
      return null;
    }

    public override StringObject ToStringObject(ValueRange parValueRange)
    {
      // Indifferent text is shown as "??", valid text as its value, and every other state gives
      // null.
      ValueRange.TypeValueRangeState sr = parValueRange.State;
      if (sr == ValueRange.TypeValueRangeState.IndifferentText)
      {
        return (new StringObject("??"));
      }
      else if (sr == ValueRange.TypeValueRangeState.ValidText)
      {
        return (new StringObject(parValueRange.text));
      }
      else
      {
        return null;
      }
    }
    public override StringObject ToStringObject(ValidBase parValidBase)
    {
      ValidString validString = parValidBase as ValidString;
      if (validString != null)
      {
        // An invalid ValidString, or a value of any other type, gives null.
        if (validString.Valid)
        {
          return new StringObject(validString.Text);
        }
      }
      return null;
    }

    public override int ListCount()
    {
      if (stringContainer != null)
      {
        return (stringContainer.Count);
      }
      else
      {
        return 0;
      }
    }

    public override string ListGetItem(int parIndex)
    {
      if (stringContainer != null)
      {
        return (stringContainer.GetItem(parIndex));
      }
      else
      {
        return null;
      }
    }

    public void ListClear()
    {
      if (stringContainer != null)
      {
        stringContainer.Clear();
      }
    }

    public void ListAdd(string parS)
    {
      if (stringContainer == null)
      {
        stringContainer = new StringContainer();
      }
      stringContainer.Add(parS);
    }

    public override bool CheckDataItem(ref string parValueString, ref string parError)
    {
      StringBuilder sb = null;
      char[] array = null;

      // Every mode trims first, and mode Nothing does nothing else. The value must not be null,
      // because Trim is called on it.
      parValueString = parValueString.Trim();

      switch (inputMode)
      {
        // Keeps only the digits. After each character, the digits so far are checked against
        // 0xffffffffffff (281474976710655, 15 digits). Once that is exceeded, the last digit is
        // dropped and true is returned at once. "1234567890123456" becomes "123456789012345".
        case TypeInputMode.Gtin:
          sb = new StringBuilder();
          array = parValueString.ToCharArray();
          for (int i = 0; i < array.Length; i++)
          {
            if ((array[i] >= '0') && (array[i] <= '9'))
            {
              sb.Append(array[i]);
            }
            try
            {
              if (sb.Length > 0)
              {
                if (UInt64.Parse(sb.ToString()) > 0xffffffffffff)
                {
                  parValueString = sb.ToString().Substring(0, sb.Length - 1);
                  return true;
                }
              }
            }
            catch
            {
              return false;
            }
          }
          // When the limit is never reached, the value is replaced by the digits only, so "12-34"
          // becomes "1234".
          if (parValueString != sb.ToString())
          {
            parValueString = sb.ToString();
          }
          break;

        // Keeps characters with codes 1 to 254 and stops once 60 have been kept.
        case TypeInputMode.LuminaireIdentification:
          sb = new StringBuilder();
          array = parValueString.ToCharArray();
          for (int i = 0; i < array.Length; i++)
          {
            if (sb.Length == 60)
            {
              break;
            }
            if ((array[i] > (char)0) && (array[i] < (char)255))
            {
              sb.Append(array[i]);
            }
          }
          parValueString = sb.ToString();
          break;
      }

      return true;
    }

    public override bool SetDataItem(ref string parValueString, ref string parError, ValidBase parValidBase)
    {
      ValidString validString = parValidBase as ValidString;
      if (validString != null)
      {
        // A null or empty input clears the ValidString instead of storing an empty text; other
        // ValidBase types return false.
        if ((parValueString == null) || (parValueString == string.Empty))
        {
          validString.Clear();
        }
        else
        {
          validString.ValidText = parValueString;
        }
        return true;
      }
      return false;
    }

    public override bool SetDataItem(ref string parValueString, ref string parError, ref byte[] parArray)
    {
      // Each char is narrowed to one byte, and no terminator is appended, so "AB" becomes {0x41,
      // 0x42}. An empty string becomes the single byte 0xFF, which ToStringObject reads back as an
      // empty text.
      char[] toArray = parValueString.ToCharArray();
      int arraySize = toArray.Length;
      if (arraySize == 0)
      {
        arraySize = 1;
      }

      parArray = new byte[arraySize];
      parArray[0] = 0xff;

      for (int i = 0; i < parArray.Length; i++)
      {
        if (i < toArray.Length)
        {
          parArray[i] = (byte)toArray[i];
        }
        else
        {
          parArray[i] = 0xFF;
        }
      }

      return true;
    }
  }

  public class DataItemEditor_Bool : DataItemEditor_Base
  {
    public override TypeDataItemEditor Type { get { return TypeDataItemEditor.Bool; } }
    /// <summary>
    /// Static, so every instance shares the resolved yes, no and maybe texts; they stay null until
    /// a constructor runs while a language is set.
    /// </summary>
    private static string valueYes;
    private static string valueNo;
    private static string valueMaybe;
    /// <summary>
    /// Switches the byte decoding and the choice list to the five-entry form.
    /// </summary>
    private bool flagMpcFeature = false; // this attribute is only to modify the menu

    // Property
    public static string ConValueYes { get { return valueYes; } }
    public static string ConValueNo { get { return valueNo; } }
    public static string ConValueMaybe { get { return valueMaybe; } }
    public bool FlagMpcFeature { get { return flagMpcFeature; } }

    public DataItemEditor_Bool()
    {
      // Each text is looked up only while still null. If the yes text contains "E:", all three are
      // reset to null, and a later construction repeats the lookup.
      if (ResourceManager.FlagLaguageSet)
      {
        if (valueYes == null)
        {
          valueYes = Resource.GetString("IDS_Yes");
        }
        if (valueNo == null)
        {
          valueNo = Resource.GetString("IDS_No");
        }
        if (valueMaybe == null)
        {
          valueMaybe = Resource.GetString("IDS_Maybe");
        }

        if ((valueYes != null) && (valueYes.Contains("E:")))
        {
          valueYes = null;
          valueNo = null;
          valueMaybe = null;
        }
      }
    }

    public DataItemEditor_Bool(bool parFlagMpcFeature)
      : this()
    {
      flagMpcFeature = parFlagMpcFeature;
    }

    public override StringObject ToStringObject(byte[] parArray)
    {
      if ((parArray != null) && (parArray.Length != 0))
      {
        string hs;

        // Without the feature flag, any nonzero first byte means yes. With it, only 1 means yes,
        // 254 and 255 get their own texts, and every other nonzero value is shown as invalid.
        if (parArray[0] != 0)
        {
          if (flagMpcFeature == false)
          {
            hs = valueYes;
          }
          else
          {
            switch (parArray[0])
            {
              case 1:
                hs = valueYes;
                break;
              case 254:
                hs = Resource.GetString("IDS_L_NotAvailable");
                break;
              case 255:
                hs = Resource.GetString("IDS_L_NotImplmented");
                break;
              default:
                hs = Resource.GetString("IDS_Invalid");
                break;
            }
          }
        }
        else
        {
          hs = valueNo;
        }
        return (new StringObject(hs, true));
      }
      return null;
    }

    public override StringObject ToStringObject(ValueRange parValueRange)
    {
      if (parValueRange != null)
      {
        // A range state is shown as maybe, and a single value is shown as no when wertMax is 0 and
        // yes otherwise.
        if (parValueRange.State == ValueRange.TypeValueRangeState.Range)
        {
          return (new StringObject(valueMaybe, true));
        }
        else if (parValueRange.State == ValueRange.TypeValueRangeState.Value)
        {
          if (parValueRange.wertMax == 0)
          {
            return (new StringObject(valueNo, true));
          }
          else
          {
            return (new StringObject(valueYes, true));
          }
        }
      }

      return null;
    }

    public override StringObject ToStringObject(ValidBase parValidBase)
    {
      string hs;
      bool hb = false;

      // Reads ValidBool directly and treats a nonzero ValidByte as true. Any other type counts as
      // false, so it is shown as no when valid. An invalid value gives null.
      ValidBool validBool = parValidBase as ValidBool;
      if (validBool != null)
      {
        hb = validBool.Wert;
      }
      else
      {
        ValidByte validByte = parValidBase as ValidByte;
        if (validByte != null)
        {
          if (validByte.Wert != 0)
          {
            hb = true;
          }
        }
      }

      if (parValidBase.Valid)
      {
        if (hb)
        {
          hs = valueYes;
        }
        else
        {
          hs = valueNo;
        }
      }
      else
      {
        return null;
      }
      return new StringObject(hs, parValidBase.Valid);
    }

    public override int ListCount()
    {
      // Two choices (no, yes) normally, or five with the feature flag. ListGetItem answers indices
      // 2 to 4 in either case, so only this count keeps them out of the plain list.
      if (flagMpcFeature == false)
      {
        return 2;
      }
      else
      {
        return 5;
      }
    }

    public override string ListGetItem(int parIndex)
    {
      switch (parIndex)
      {
        case 0:
          return ConValueNo;
        case 1:
          return ConValueYes;
        case 2:
          return Resource.GetString("IDS_L_NotAvailable");
        case 3:
          return Resource.GetString("IDS_L_NotImplmented");
        case 4:
          return Resource.GetString("IDS_Invalid");
        default:
          return string.Empty;
      }
    }

    public override bool CheckDataItem(ref string parValueString, ref string parError)
    {
      // Matches the yes text ignoring case and turns anything else into the no text, so the input
      // is never rejected.
      if (string.Compare(parValueString, valueYes, true) == 0)
      {
        parValueString = valueYes;
      }
      else
      {
        parValueString = valueNo;
      }
      return true;
    }

    public override bool SetDataItem(ref string parValueString, ref string parError, ValidBase parValidBase)
    {
      bool hb = false;
      if (string.Compare(parValueString, valueYes, true) == 0)
      {
        hb = true;
      }

      // Writes true or false, or 1 or 0 into a ValidByte or ValidUInt16. Any other type gives
      // false.
      ValidBool validBool = parValidBase as ValidBool;
      if (validBool != null)
      {
        validBool.ValidWert = hb;
        return true;
      }
      else
      {
        ValidByte validByte = parValidBase as ValidByte;

        if (validByte != null)
        {
          if (hb)
          {
            validByte.ValidWert = 1;
          }
          else
          {
            validByte.ValidWert = 0;
          }
          return true;
        }
        ValidUInt16 validUInt16 = parValidBase as ValidUInt16;

        if (validUInt16 != null)
        {
          if (hb)
          {
            validUInt16.ValidWert = 1;
          }
          else
          {
            validUInt16.ValidWert = 0;
          }
          return true;
        }
      }
      return false;
    }

    public override bool SetDataItem(ref string parValueString, ref string parError, ref byte[] parArray)
    {
      // A new array is zero-filled, so anything other than the yes text stores 0.
      parArray = new byte[1];
      if (string.Compare(parValueString, valueYes, true) == 0)
      {
        parArray[0] = 1;
      }
      return true;
    }
  }

  public class DataItemEditor_ListToString : DataItemEditor_Base
  {
    public override TypeDataItemEditor Type { get { return TypeDataItemEditor.ListToString; } }

    private bool useTranslation = false;
    private bool useCachText = false;

    /// <summary>
    /// Each entry holds an id, a text, and a cached display text that can be filled in later.
    /// </summary>
    private TripleStringContainer tripleDataList;

    private bool UseTranslation
    {
      get
      {
        return useTranslation;
      }
      set
      {
        useTranslation = value;
      }
    }

    public bool UseCachText
    {
      get
      {
        return useCachText;
      }
      set
      {
        useCachText = value;
      }
    }

    public DataItemEditor_ListToString()
    {
    }

    public DataItemEditor_ListToString(bool parUseTranslation)
    {
      this.UseTranslation = parUseTranslation;
    }

    public override StringObject ToStringObject(ValidBase parValidBase)
    {
      ValidString validString = parValidBase as ValidString;
      if (validString != null)
      {
        // The displayed value is looked up by the stored id and translated once more when
        // translation is on.
        string text = GetItem(validString.Text);
        if (useTranslation)
        {
          return (new StringObject(Resource.GetString(text), validString.Valid));
        }
        else
        {
          return (new StringObject(text, validString.Valid));
        }
      }
      return null;
    }

    // Allgemein ------------------------------------------------------------

    public override int ListCount()
    {
      if (tripleDataList != null)
      {
        return (tripleDataList.Count);
      }
      else
      {
        return 0;
      }
    }

    public override string ListGetItem(int parIndex)
    {
      if (tripleDataList != null)
      {
        string id = string.Empty;
        string text = string.Empty;
        // The display text comes from the cache when that is enabled and filled; otherwise it is
        // translated and cached. An empty string is returned for a bad index or an empty
        // container.
        if (GetItem(parIndex, ref id, ref text))
        {
          return (text);
        }
      }
      return (string.Empty);
    }

    // through a list of a PC to a registered device ------------------------

    public override bool CheckDataItem(ref string parValueString, ref string parError)
    {
      // Accepted only if the text maps back to an id, so free text is rejected.
      return (this.ExistText(parValueString));
    }

    public override bool SetDataItem(ref string parValueString, ref string parError, ValidBase parValidBase)
    {
      ValidString validString = parValidBase as ValidString;
      if (validString != null)
      {
        // The id, not the shown text, is what gets stored in the ValidString.
        string id = GetIdByText(parValueString);
        if (id != null)
        {
          validString.ValidText = id;
          return true;
        }
      }
      return false;
    }

    //
    // TripleStringContainer
    //
    public TripleStringContainer TripleDataList
    {
      get
      {
        return tripleDataList;
      }
    }

    public void AddItem(string parId, string parText)
    {
      // The container is created on the first add. ChangeEnable, ChangeItemCachText and Clear do
      // nothing before that.
      if (tripleDataList == null)
      {
        tripleDataList = new TripleStringContainer();
      }

      tripleDataList.Add(parId, parText);
    }
    public void ChangeEnable(string parId, bool parEnable)
    {
      if (tripleDataList != null)
      {
        tripleDataList.ChangeEnable(parId, parEnable);
      }
    }

    public void ChangeItemCachText(string parId, string parCachText)
    {
      if (tripleDataList != null)
      {
        tripleDataList.UpdateCacheText(parId, parCachText);
      }
    }
    public int GetSize()
    {
      if (tripleDataList != null)
      {
        return tripleDataList.Count;
      }
      return 0;
    }

    public bool GetItem(int parIndex, ref string parId, ref string parText)
    {
      bool flag = false;

      if (tripleDataList != null)
      {
        string parCachText = null;
        flag = tripleDataList.GetItem(parIndex, ref parId, ref parText, ref parCachText);

        if (flag)
        {
          // A nonempty cache wins when enabled. Otherwise, with translation on, the text is
          // translated and written into the cache, so a later read with caching on takes the
          // cached text.
          if ((useCachText) && (string.IsNullOrEmpty(parCachText) == false))
          {
            parText = parCachText;
          }
          else
          {
            if (useTranslation)
            {
              parText = Resource.GetString(parText);
              tripleDataList.UpdateCacheText(parId, parText);
            }
          }
        }
      }

      return flag;
    }

    public string GetItem(string id)
    {
      if (tripleDataList != null)
      {
        // With caching on, a found id returns the cache if it is nonempty and the untranslated
        // text otherwise. An id that is not found, or caching off, falls back to the container's
        // own lookup. No container gives "".
        if (useCachText)
        {
          string pardummy1 = null;
          string parCachtext = null;
          if (tripleDataList.GetItemById(id, ref pardummy1, ref parCachtext))
          {
            if (string.IsNullOrEmpty(parCachtext) == false)
            {
              return parCachtext;
            }
            else
            {
              return pardummy1;
            }
          }
        }
        return tripleDataList.GetItem(id);
      }
      return "";
    }

    public string GetIdByText(string parText)
    {
      if (tripleDataList != null)
      {
        for (int i = 0; i < tripleDataList.Count; i++)
        {
          string id = null;
          string text = null;
          string cachText = null;
          // Returns the first id whose text matches, ignoring case. A nonempty cache is tried
          // first when caching is on. With translation, the cached text is used if it is not null,
          // and the text is otherwise translated without being stored. Without translation, the
          // raw text is compared. No match gives null.
          if (tripleDataList.GetItem(i, ref id, ref text, ref cachText))
          {
            if ((useCachText) && (string.IsNullOrEmpty(cachText) == false) && (string.Compare(parText, cachText, true) == 0))
            {
              return id;
            }

            if (useTranslation)
            {
              if (cachText == null)
              {
                cachText = Resource.GetString(text);
              }

              if (string.Compare(parText, cachText, true) == 0)
              {
                return id;
              }
            }
            else
            {
              if (string.Compare(parText, text, true) == 0)
              {
                return id;
              }
            }
          }
        }
      }
      return null;
    }

    public bool ExistId(string id)
    {
      if (tripleDataList != null)
      {
        return tripleDataList.Exist(id);
      }

      return false;
    }

    public bool ExistText(string parText)
    {
      if (GetIdByText(parText) != null)
      {
        return true;
      }
      return false;
    }

    public void Clear()
    {
      if (tripleDataList != null)
      {
        tripleDataList.Clear();
      }
    }

    public void FillListForFadeTime()
    {
      // Adds 17 entries, "default" and fadeTime_0 to fadeTime_15. Their texts are resource names,
      // which are shown translated only when translation is enabled.
      AddItem("default", "IDS_V_Default");
      AddItem("fadeTime_0", "IDS_V_FadeTime_0");
      AddItem("fadeTime_1", "IDS_V_FadeTime_1");
      AddItem("fadeTime_2", "IDS_V_FadeTime_2");
      AddItem("fadeTime_3", "IDS_V_FadeTime_3");
      AddItem("fadeTime_4", "IDS_V_FadeTime_4");
      AddItem("fadeTime_5", "IDS_V_FadeTime_5");
      AddItem("fadeTime_6", "IDS_V_FadeTime_6");
      AddItem("fadeTime_7", "IDS_V_FadeTime_7");
      AddItem("fadeTime_8", "IDS_V_FadeTime_8");
      AddItem("fadeTime_9", "IDS_V_FadeTime_9");
      AddItem("fadeTime_10", "IDS_V_FadeTime_10");
      AddItem("fadeTime_11", "IDS_V_FadeTime_11");
      AddItem("fadeTime_12", "IDS_V_FadeTime_12");
      AddItem("fadeTime_13", "IDS_V_FadeTime_13");
      AddItem("fadeTime_14", "IDS_V_FadeTime_14");
      AddItem("fadeTime_15", "IDS_V_FadeTime_15");
    }
  }
}
