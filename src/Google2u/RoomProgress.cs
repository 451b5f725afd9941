/*
 * Holds a fixed table of five rows and serves it through one lazily built shared instance. Each
 * row has eight numbered triples of Stamina, Gold and Spawn integers. The RoomProgress constructor
 * passes literal strings to RoomProgressRow, whose constructor parses them into int fields.
 * Callers fetch a row by rowIds value or by its name string, then read a cell as a typed field, by
 * column position or by column name. Row lookup depends on rowIds, rowNames and the Rows.Add calls
 * being in the same order, because an enum value is used directly as the list index.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;
using System;

#region Data
namespace Google2u
{
  //Data for rows goes here
  [Serializable]
  public class RoomProgressRow : IGoogle2uRow
  {
    /// <summary>
    /// Fields come in triples for each number 1 to 8, in the order Stamina, Gold, Spawn. That order
    /// fixes the column positions used by GetStringDataByIndex and the argument order of the
    /// constructor.
    /// </summary>
    public int _Stamina_1;
    public int _Gold_1;
    public int _Spawn_1;
    public int _Stamina_2;
    public int _Gold_2;
    public int _Spawn_2;
    public int _Stamina_3;
    public int _Gold_3;
    public int _Spawn_3;
    public int _Stamina_4;
    public int _Gold_4;
    public int _Spawn_4;
    public int _Stamina_5;
    public int _Gold_5;
    public int _Spawn_5;
    public int _Stamina_6;
    public int _Gold_6;
    public int _Spawn_6;
    public int _Stamina_7;
    public int _Gold_7;
    public int _Spawn_7;
    public int _Stamina_8;
    public int _Gold_8;
    public int _Spawn_8;
    /// <summary>
    /// __conf receives the row name passed by the table constructor. The other 24 strings arrive in
    /// the same Stamina, Gold, Spawn order as the fields. Each one is parsed on its own, so one bad
    /// value does not stop the others from being set.
    /// </summary>
    public RoomProgressRow( string __conf, string __Stamina_1, string __Gold_1, string __Spawn_1, string __Stamina_2, string __Gold_2, string __Spawn_2, string __Stamina_3, string __Gold_3, string __Spawn_3, string __Stamina_4, string __Gold_4, string __Spawn_4, string __Stamina_5, string __Gold_5, string __Spawn_5, string __Stamina_6, string __Gold_6, string __Spawn_6, string __Stamina_7, string __Gold_7, string __Spawn_7, string __Stamina_8, string __Gold_8, string __Spawn_8 )
    {
      int outStamina_1 = 0;
      // NumberStyles.Any with the invariant culture accepts surrounding whitespace, a leading sign
      // and ',' group separators, so " 1,000 " parses to 1000 whatever the device's locale. Text
      // outside the int range fails like any other bad input.
      if ( Int32.TryParse( __Stamina_1 , NumberStyles.Any , CultureInfo.InvariantCulture , out outStamina_1 ) ) {
        _Stamina_1 = outStamina_1;
      } else {
        // On failure only an error is logged. The field keeps its default of 0 and construction
        // continues, so a bad cell reads back as "0" instead of throwing. The other 23 blocks
        // below follow the same pattern.
        Debug.LogError( "Failed To Convert _Stamina_1 string: " + __Stamina_1 + " to int" );
      }
      int outGold_1 = 0;
      if ( Int32.TryParse( __Gold_1 , NumberStyles.Any , CultureInfo.InvariantCulture , out outGold_1 ) ) {
        _Gold_1 = outGold_1;
      } else {
        Debug.LogError( "Failed To Convert _Gold_1 string: " + __Gold_1 + " to int" );
      }
      int outSpawn_1 = 0;
      if ( Int32.TryParse( __Spawn_1 , NumberStyles.Any , CultureInfo.InvariantCulture , out outSpawn_1 ) ) {
        _Spawn_1 = outSpawn_1;
      } else {
        Debug.LogError( "Failed To Convert _Spawn_1 string: " + __Spawn_1 + " to int" );
      }
      int outStamina_2 = 0;
      if ( Int32.TryParse( __Stamina_2 , NumberStyles.Any , CultureInfo.InvariantCulture , out outStamina_2 ) ) {
        _Stamina_2 = outStamina_2;
      } else {
        Debug.LogError( "Failed To Convert _Stamina_2 string: " + __Stamina_2 + " to int" );
      }
      int outGold_2 = 0;
      if ( Int32.TryParse( __Gold_2 , NumberStyles.Any , CultureInfo.InvariantCulture , out outGold_2 ) ) {
        _Gold_2 = outGold_2;
      } else {
        Debug.LogError( "Failed To Convert _Gold_2 string: " + __Gold_2 + " to int" );
      }
      int outSpawn_2 = 0;
      if ( Int32.TryParse( __Spawn_2 , NumberStyles.Any , CultureInfo.InvariantCulture , out outSpawn_2 ) ) {
        _Spawn_2 = outSpawn_2;
      } else {
        Debug.LogError( "Failed To Convert _Spawn_2 string: " + __Spawn_2 + " to int" );
      }
      int outStamina_3 = 0;
      if ( Int32.TryParse( __Stamina_3 , NumberStyles.Any , CultureInfo.InvariantCulture , out outStamina_3 ) ) {
        _Stamina_3 = outStamina_3;
      } else {
        Debug.LogError( "Failed To Convert _Stamina_3 string: " + __Stamina_3 + " to int" );
      }
      int outGold_3 = 0;
      if ( Int32.TryParse( __Gold_3 , NumberStyles.Any , CultureInfo.InvariantCulture , out outGold_3 ) ) {
        _Gold_3 = outGold_3;
      } else {
        Debug.LogError( "Failed To Convert _Gold_3 string: " + __Gold_3 + " to int" );
      }
      int outSpawn_3 = 0;
      if ( Int32.TryParse( __Spawn_3 , NumberStyles.Any , CultureInfo.InvariantCulture , out outSpawn_3 ) ) {
        _Spawn_3 = outSpawn_3;
      } else {
        Debug.LogError( "Failed To Convert _Spawn_3 string: " + __Spawn_3 + " to int" );
      }
      int outStamina_4 = 0;
      if ( Int32.TryParse( __Stamina_4 , NumberStyles.Any , CultureInfo.InvariantCulture , out outStamina_4 ) ) {
        _Stamina_4 = outStamina_4;
      } else {
        Debug.LogError( "Failed To Convert _Stamina_4 string: " + __Stamina_4 + " to int" );
      }
      int outGold_4 = 0;
      if ( Int32.TryParse( __Gold_4 , NumberStyles.Any , CultureInfo.InvariantCulture , out outGold_4 ) ) {
        _Gold_4 = outGold_4;
      } else {
        Debug.LogError( "Failed To Convert _Gold_4 string: " + __Gold_4 + " to int" );
      }
      int outSpawn_4 = 0;
      if ( Int32.TryParse( __Spawn_4 , NumberStyles.Any , CultureInfo.InvariantCulture , out outSpawn_4 ) ) {
        _Spawn_4 = outSpawn_4;
      } else {
        Debug.LogError( "Failed To Convert _Spawn_4 string: " + __Spawn_4 + " to int" );
      }
      int outStamina_5 = 0;
      if ( Int32.TryParse( __Stamina_5 , NumberStyles.Any , CultureInfo.InvariantCulture , out outStamina_5 ) ) {
        _Stamina_5 = outStamina_5;
      } else {
        Debug.LogError( "Failed To Convert _Stamina_5 string: " + __Stamina_5 + " to int" );
      }
      int outGold_5 = 0;
      if ( Int32.TryParse( __Gold_5 , NumberStyles.Any , CultureInfo.InvariantCulture , out outGold_5 ) ) {
        _Gold_5 = outGold_5;
      } else {
        Debug.LogError( "Failed To Convert _Gold_5 string: " + __Gold_5 + " to int" );
      }
      int outSpawn_5 = 0;
      if ( Int32.TryParse( __Spawn_5 , NumberStyles.Any , CultureInfo.InvariantCulture , out outSpawn_5 ) ) {
        _Spawn_5 = outSpawn_5;
      } else {
        Debug.LogError( "Failed To Convert _Spawn_5 string: " + __Spawn_5 + " to int" );
      }
      int outStamina_6 = 0;
      if ( Int32.TryParse( __Stamina_6 , NumberStyles.Any , CultureInfo.InvariantCulture , out outStamina_6 ) ) {
        _Stamina_6 = outStamina_6;
      } else {
        Debug.LogError( "Failed To Convert _Stamina_6 string: " + __Stamina_6 + " to int" );
      }
      int outGold_6 = 0;
      if ( Int32.TryParse( __Gold_6 , NumberStyles.Any , CultureInfo.InvariantCulture , out outGold_6 ) ) {
        _Gold_6 = outGold_6;
      } else {
        Debug.LogError( "Failed To Convert _Gold_6 string: " + __Gold_6 + " to int" );
      }
      int outSpawn_6 = 0;
      if ( Int32.TryParse( __Spawn_6 , NumberStyles.Any , CultureInfo.InvariantCulture , out outSpawn_6 ) ) {
        _Spawn_6 = outSpawn_6;
      } else {
        Debug.LogError( "Failed To Convert _Spawn_6 string: " + __Spawn_6 + " to int" );
      }
      int outStamina_7 = 0;
      if ( Int32.TryParse( __Stamina_7 , NumberStyles.Any , CultureInfo.InvariantCulture , out outStamina_7 ) ) {
        _Stamina_7 = outStamina_7;
      } else {
        Debug.LogError( "Failed To Convert _Stamina_7 string: " + __Stamina_7 + " to int" );
      }
      int outGold_7 = 0;
      if ( Int32.TryParse( __Gold_7 , NumberStyles.Any , CultureInfo.InvariantCulture , out outGold_7 ) ) {
        _Gold_7 = outGold_7;
      } else {
        Debug.LogError( "Failed To Convert _Gold_7 string: " + __Gold_7 + " to int" );
      }
      int outSpawn_7 = 0;
      if ( Int32.TryParse( __Spawn_7 , NumberStyles.Any , CultureInfo.InvariantCulture , out outSpawn_7 ) ) {
        _Spawn_7 = outSpawn_7;
      } else {
        Debug.LogError( "Failed To Convert _Spawn_7 string: " + __Spawn_7 + " to int" );
      }
      int outStamina_8 = 0;
      if ( Int32.TryParse( __Stamina_8 , NumberStyles.Any , CultureInfo.InvariantCulture , out outStamina_8 ) ) {
        _Stamina_8 = outStamina_8;
      } else {
        Debug.LogError( "Failed To Convert _Stamina_8 string: " + __Stamina_8 + " to int" );
      }
      int outGold_8 = 0;
      if ( Int32.TryParse( __Gold_8 , NumberStyles.Any , CultureInfo.InvariantCulture , out outGold_8 ) ) {
        _Gold_8 = outGold_8;
      } else {
        Debug.LogError( "Failed To Convert _Gold_8 string: " + __Gold_8 + " to int" );
      }
      int outSpawn_8 = 0;
      if ( Int32.TryParse( __Spawn_8 , NumberStyles.Any , CultureInfo.InvariantCulture , out outSpawn_8 ) ) {
        _Spawn_8 = outSpawn_8;
      } else {
        Debug.LogError( "Failed To Convert _Spawn_8 string: " + __Spawn_8 + " to int" );
      }
    }
    /// <summary>
    /// Column count: the 24 fields, matching cases 0 to 23 in GetStringDataByIndex.
    /// </summary>
    public int Length { get { return 24; } }
    /// <summary>
    /// Positional read that returns the cell as text, so callers working through IGoogle2uRow can
    /// loop from 0 to Length - 1 without knowing the field names.
    /// </summary>
    public string this [int i] { get { return GetStringDataByIndex( i ); } }
    /// <summary>
    /// Maps a position to its field as (n - 1) * 3 + k, where k is 0 for Stamina, 1 for Gold and 2
    /// for Spawn. For example, Gold_3 is (3 - 1) * 3 + 1 = 7.
    /// </summary>
    public string GetStringDataByIndex( int index )
    {
      // An index outside 0 to 23, including a negative one, matches no case and returns this empty
      // string instead of throwing.
      string ret = string.Empty;
      switch ( index ) {
        case 0: ret = _Stamina_1.ToString(); break;
        case 1: ret = _Gold_1.ToString(); break;
        case 2: ret = _Spawn_1.ToString(); break;
        case 3: ret = _Stamina_2.ToString(); break;
        case 4: ret = _Gold_2.ToString(); break;
        case 5: ret = _Spawn_2.ToString(); break;
        case 6: ret = _Stamina_3.ToString(); break;
        case 7: ret = _Gold_3.ToString(); break;
        case 8: ret = _Spawn_3.ToString(); break;
        case 9: ret = _Stamina_4.ToString(); break;
        case 10: ret = _Gold_4.ToString(); break;
        case 11: ret = _Spawn_4.ToString(); break;
        case 12: ret = _Stamina_5.ToString(); break;
        case 13: ret = _Gold_5.ToString(); break;
        case 14: ret = _Spawn_5.ToString(); break;
        case 15: ret = _Stamina_6.ToString(); break;
        case 16: ret = _Gold_6.ToString(); break;
        case 17: ret = _Spawn_6.ToString(); break;
        case 18: ret = _Stamina_7.ToString(); break;
        case 19: ret = _Gold_7.ToString(); break;
        case 20: ret = _Spawn_7.ToString(); break;
        case 21: ret = _Stamina_8.ToString(); break;
        case 22: ret = _Gold_8.ToString(); break;
        case 23: ret = _Spawn_8.ToString(); break;
      }
      return ret;
    }
    /// <summary>
    /// Looks up a cell by its column name without the field's leading underscore, such as "Gold_5".
    /// Matching is exact and case-sensitive, and an unknown or null name falls through to the empty
    /// string.
    /// </summary>
    public string GetStringData( string colID )
    {
      string ret = string.Empty;
      switch ( colID ) {
        case "Stamina_1": ret = _Stamina_1.ToString(); break;
        case "Gold_1": ret = _Gold_1.ToString(); break;
        case "Spawn_1": ret = _Spawn_1.ToString(); break;
        case "Stamina_2": ret = _Stamina_2.ToString(); break;
        case "Gold_2": ret = _Gold_2.ToString(); break;
        case "Spawn_2": ret = _Spawn_2.ToString(); break;
        case "Stamina_3": ret = _Stamina_3.ToString(); break;
        case "Gold_3": ret = _Gold_3.ToString(); break;
        case "Spawn_3": ret = _Spawn_3.ToString(); break;
        case "Stamina_4": ret = _Stamina_4.ToString(); break;
        case "Gold_4": ret = _Gold_4.ToString(); break;
        case "Spawn_4": ret = _Spawn_4.ToString(); break;
        case "Stamina_5": ret = _Stamina_5.ToString(); break;
        case "Gold_5": ret = _Gold_5.ToString(); break;
        case "Spawn_5": ret = _Spawn_5.ToString(); break;
        case "Stamina_6": ret = _Stamina_6.ToString(); break;
        case "Gold_6": ret = _Gold_6.ToString(); break;
        case "Spawn_6": ret = _Spawn_6.ToString(); break;
        case "Stamina_7": ret = _Stamina_7.ToString(); break;
        case "Gold_7": ret = _Gold_7.ToString(); break;
        case "Spawn_7": ret = _Spawn_7.ToString(); break;
        case "Stamina_8": ret = _Stamina_8.ToString(); break;
        case "Gold_8": ret = _Gold_8.ToString(); break;
        case "Spawn_8": ret = _Spawn_8.ToString(); break;
      }
      return ret;
    }
    /// <summary>
    /// Builds a debug string of all 24 cells as "{Name : value} " pairs in field order, with a
    /// trailing space after the last pair.
    /// </summary>
    public override string ToString()
    {
      string s = string.Empty;
             s += "{Stamina_1 : " + _Stamina_1.ToString() + "} ";
             s += "{Gold_1 : " + _Gold_1.ToString() + "} ";
             s += "{Spawn_1 : " + _Spawn_1.ToString() + "} ";
             s += "{Stamina_2 : " + _Stamina_2.ToString() + "} ";
             s += "{Gold_2 : " + _Gold_2.ToString() + "} ";
             s += "{Spawn_2 : " + _Spawn_2.ToString() + "} ";
             s += "{Stamina_3 : " + _Stamina_3.ToString() + "} ";
             s += "{Gold_3 : " + _Gold_3.ToString() + "} ";
             s += "{Spawn_3 : " + _Spawn_3.ToString() + "} ";
             s += "{Stamina_4 : " + _Stamina_4.ToString() + "} ";
             s += "{Gold_4 : " + _Gold_4.ToString() + "} ";
             s += "{Spawn_4 : " + _Spawn_4.ToString() + "} ";
             s += "{Stamina_5 : " + _Stamina_5.ToString() + "} ";
             s += "{Gold_5 : " + _Gold_5.ToString() + "} ";
             s += "{Spawn_5 : " + _Spawn_5.ToString() + "} ";
             s += "{Stamina_6 : " + _Stamina_6.ToString() + "} ";
             s += "{Gold_6 : " + _Gold_6.ToString() + "} ";
             s += "{Spawn_6 : " + _Spawn_6.ToString() + "} ";
             s += "{Stamina_7 : " + _Stamina_7.ToString() + "} ";
             s += "{Gold_7 : " + _Gold_7.ToString() + "} ";
             s += "{Spawn_7 : " + _Spawn_7.ToString() + "} ";
             s += "{Stamina_8 : " + _Stamina_8.ToString() + "} ";
             s += "{Gold_8 : " + _Gold_8.ToString() + "} ";
             s += "{Spawn_8 : " + _Spawn_8.ToString() + "} ";
      return s;
    }
  }
}
#endregion

#region Generated DB
namespace Google2u
{
  /// <summary>
  /// Sealed, with a private constructor, so Instance is the only way to get the table and all
  /// callers share the same Rows list.
  /// </summary>
  public sealed class RoomProgress : IGoogle2uDB
  {
    /// <summary>
    /// Each member's numeric value (Depth_1 = 0 through Depth_5 = 4) is the index of its row in
    /// Rows. Inserting or reordering members without matching the Rows.Add order would return the
    /// wrong row.
    /// </summary>
    public enum rowIds
    {
      Depth_1,
      Depth_2,
      Depth_3,
      Depth_4,
      Depth_5,
    }
    /// <summary>
    /// Row names in the same order as rowIds and the Rows.Add calls. The lookups here use
    /// Enum.Parse, not this array.
    /// </summary>
    public string[] rowNames = {
      "Depth_1",
      "Depth_2",
      "Depth_3",
      "Depth_4",
      "Depth_5",
    };
    //This is the data for your table
    public List<RoomProgressRow> Rows = new List<RoomProgressRow>();
    //Create your table
    private RoomProgress()
    {
      // Row 0, reached as rowIds.Depth_1. Depth_1, Depth_3, Depth_4 and Depth_5 get identical
      // values; only Depth_2 differs.
      Rows.Add( new RoomProgressRow( "Depth_1", "5", "20", "5", "5", "20", "5", "11", "20", "5", "6", "20", "5", "5", "20", "5", "6", "20", "5", "6", "20", "5", "6", "20", "5" ) );
      // Worked read: GetRow(rowIds.Depth_2)[13] is index (5 - 1) * 3 + 1, which is Gold_5, and
      // returns "45". GetStringData("Stamina_8") on this row returns "15".
      Rows.Add( new RoomProgressRow( "Depth_2", "6", "20", "5", "10", "20", "5", "10", "30", "5", "10", "30", "5", "10", "45", "5", "15", "45", "5", "10", "50", "5", "15", "50", "5" ) );
      Rows.Add( new RoomProgressRow( "Depth_3", "5", "20", "5", "5", "20", "5", "11", "20", "5", "6", "20", "5", "5", "20", "5", "6", "20", "5", "6", "20", "5", "6", "20", "5" ) );
      Rows.Add( new RoomProgressRow( "Depth_4", "5", "20", "5", "5", "20", "5", "11", "20", "5", "6", "20", "5", "5", "20", "5", "6", "20", "5", "6", "20", "5", "6", "20", "5" ) );
      Rows.Add( new RoomProgressRow( "Depth_5", "5", "20", "5", "5", "20", "5", "11", "20", "5", "6", "20", "5", "5", "20", "5", "6", "20", "5", "6", "20", "5", "6", "20", "5" ) );
    }
    //The singleton instance getter
    public static RoomProgress Instance { get { return NestedRoomProgress.instance; } }
    //Class to instantiate the singleton instance
    class NestedRoomProgress
    {
      /// <summary>
      /// An explicit static constructor keeps the runtime from initialising instance early. The
      /// table is therefore built on the first read of Instance, and the type initialiser runs once
      /// even with concurrent callers.
      /// </summary>
      static NestedRoomProgress() { }
      internal static readonly RoomProgress instance = new RoomProgress();
    }
    //Access data by string. Returns a RoomProgressRow base class instance
    public IGoogle2uRow GetGenRow(string in_RowString)
    {
      // Enum.Parse turns a name such as "Depth_3" into its value 2, which then indexes Rows. The
      // match is case-sensitive. An unknown, empty or null name throws an ArgumentException or a
      // subclass of it, which is logged and gives null, so callers must check the result.
      IGoogle2uRow data = null;
      try {
        data = Rows[(int)Enum.Parse(typeof(RoomProgress.rowIds), in_RowString)];
      } catch ( ArgumentException ) {
        Debug.LogError( in_RowString + " is not a member of the rowIds enumeration." );
      }
      return data;
    }
    //Access data by ID. Returns a RoomProgressRow base class instance
    public IGoogle2uRow GetGenRow(rowIds in_RowID)
    {
      IGoogle2uRow data = null;
      try {
        // Casts the enum value straight to a list position, relying on rowIds matching the order
        // of Rows. The row comes back typed only as IGoogle2uRow.
        data = Rows[(int)in_RowID];
      } catch ( KeyNotFoundException e ) {
        Debug.LogError( in_RowID + " not found: " + e.Message );
      }
      return data;
    }
    //Access data by LookUp ID. Return RoomProgressRow
    public RoomProgressRow GetRow(rowIds in_RowID)
    {
      RoomProgressRow data = null;
      try {
        // Same index lookup as GetGenRow(rowIds), but it returns the concrete RoomProgressRow,
        // which gives access to the typed int fields.
        data = Rows[(int)in_RowID];
      } catch ( KeyNotFoundException e ) {
        Debug.LogError( in_RowID + " not found: " + e.Message );
      }
      return data;
    }
    //Access data by string. Returns a RoomProgressRow C# instance
    public RoomProgressRow GetRow(string in_RowString)
    {
      RoomProgressRow data = null;
      try {
        // Same string lookup as GetGenRow(string), with the same null return on an unknown name,
        // but it returns the concrete row type.
        data = Rows[(int)Enum.Parse(typeof(RoomProgress.rowIds), in_RowString)];
      } catch ( ArgumentException ) {
        Debug.LogError( in_RowString + " is not a member of the rowIds enumeration." );
      }
      return data;
    }
  }
}
#endregion
