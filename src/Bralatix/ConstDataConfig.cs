/*
 * Describes a constant 16-bit signed value at a 16-bit unsigned address, with a title, as a
 * Common.ElementDataItems element. One static descriptor list is built lazily and shared by all
 * instances. Each instance creates its validated items from those descriptors and registers them
 * in base.dataItems. The same descriptors are reported to callers listing columns, and "wert" is
 * shown as hex and decimal.
 */
using System.Text;

namespace Bralatix
{
  public class ConstDataConfig :  Common.ElementDataItems
  {

        #region // Datenbereich der Klasse 

      /// <summary>
      /// Shared by every instance and filled once by InitClass.
      /// </summary>
      private static Common.DataItemDiscriptorList dataItemList;

      public Common.ValidInt16  wert;
      public Common.ValidUInt16 address;


        #endregion

        #region // Management des Datebereich der Klasse 

      public static void InitClass()
      {
        // The null check makes repeated calls no-ops, so the list is built only once.
        if( dataItemList==null )
        {
          dataItemList = new Common.DataItemDiscriptorList();

          // No item in Init uses "toString", so it only appears when the whole list is added with
          // onlyDefault false.
          dataItemList.list.Add( new Common.DataItemDiscriptor( "toString", 150 ) );
          dataItemList.list.Add( new Common.DataItemDiscriptor("titel", 150 ) );
          dataItemList.list.Add( new Common.DataItemDiscriptor("wert"  ,  75 ) );
          dataItemList.list.Add( new Common.DataItemDiscriptor("address", 100 ) );
        }

      }



        #endregion

        #region // Konsturktor Analyse der Daten

      public void Init()
      {
        // The descriptors must exist before the GetDataItemByName lookups below.
        if( dataItemList==null )
        {
          InitClass();
        }

        this.xmlName  = "ConstDataConfig";
        this.name     = "ConstDataConfig";
        // Each item gets its descriptor and this owner, then is registered with the base, in the
        // order titel, wert, address.
        titel     = new Common.ValidString( dataItemList.GetDataItemByName( "titel" ), this );
        base.dataItems.Add( titel );
        wert      = new Common.ValidInt16 ( dataItemList.GetDataItemByName( "wert"  ), this );
        base.dataItems.Add( wert  );
        address   = new Common.ValidUInt16( dataItemList.GetDataItemByName( "address" ), this );
        base.dataItems.Add( address );

      }

      public ConstDataConfig() : base()
      {
        Init();
      }

      public ConstDataConfig( string parTitle, ushort parAddress, short parWert ) :base()
      {
        // Init must run first because it creates the objects assigned below.
        Init();

        this.titel .ValidText = parTitle;
        this.address.ValidWert = parAddress;
        this.wert    .ValidWert = parWert;
      }

        #endregion

        #region // Funtkionen der Basisklasse - Common.ElementDataItems

    public override void FillDataItemDiscriptorList( Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax )
    {
      // mit folgender Abfrage wird die Bearbeitung der Klasse Letztebene vom deep her limitiert
      if (deep <= deepMax && deep > 0)
      { 
        if (onlyDefault)
        {
          list.AddItem(dataItemList.GetDataItemByName("address"));
          list.AddItem(dataItemList.GetDataItemByName("wert"));
          list.AddItem(dataItemList.GetDataItemByName("titel"));
        }
        else
        {
          list.AddList(dataItemList);
        }
      }
      // The base is called even when the depth check skips this class's own descriptors.
      base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
    }


    public override Common.StringObject GetDataItemStringObject(Common.DataItemDiscriptor discriptor)
    {
      if (discriptor.Name == "wert")
      {
        // A Wert of 255 gives "0x00FF  255". The result keeps the validity flag of wert.
        return new Common.StringObject("0x" + wert.Wert.ToString("X4") + "  " + wert.Wert.ToString(), wert.Valid);
      }
      return base.GetDataItemStringObject(discriptor);
    }

        #endregion

        public override string ToString()
        {
            // An address of 16 and a wert of 255 give "Data[16] = 255". The title is left out.
            StringBuilder b = new StringBuilder();
            b.Append("Data[");
            b.Append(address.Wert.ToString());
            b.Append("] = ");
            b.Append(wert.Wert.ToString());
            return b.ToString();
        }
    }
}
