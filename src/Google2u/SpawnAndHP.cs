/*
 * Holds a fixed table of twenty rows of five integer cells, with columns named for room ranges,
 * and serves it through one lazily built shared instance. Rows come in groups of four for each
 * number 1 to 5: MinSpawn, MaxSpawn, MinHP and MaxHP. They are added in the same order as rowIds,
 * so an enum value doubles as the list index. SpawnHPRow parses each literal string into an int
 * field, and the lookup methods return a row by enum value or by exact name.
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
  public class SpawnHPRow : IGoogle2uRow
  {
    /// <summary>
    /// The column order Room1_5, Room6_10, Room11_15, Room16_20, Room21_End fixes both the
    /// constructor argument order and positions 0 to 4 in GetStringDataByIndex.
    /// </summary>
    public int _Room1_5;
    public int _Room6_10;
    public int _Room11_15;
    public int _Room16_20;
    public int _Room21_End;
    /// <summary>
    /// Each of the five strings is parsed with NumberStyles.Any and the invariant culture. A failed
    /// parse only logs an error and leaves that field at 0. __conf receives the row name.
    /// </summary>
    public SpawnHPRow( string __conf, string __Room1_5, string __Room6_10, string __Room11_15, string __Room16_20, string __Room21_End )
    {
      int outRoom1_5 = 0;
      if ( Int32.TryParse( __Room1_5 , NumberStyles.Any , CultureInfo.InvariantCulture , out outRoom1_5 ) ) {
        _Room1_5 = outRoom1_5;
      } else {
        Debug.LogError( "Failed To Convert _Room1_5 string: " + __Room1_5 + " to int" );
      }
      int outRoom6_10 = 0;
      if ( Int32.TryParse( __Room6_10 , NumberStyles.Any , CultureInfo.InvariantCulture , out outRoom6_10 ) ) {
        _Room6_10 = outRoom6_10;
      } else {
        Debug.LogError( "Failed To Convert _Room6_10 string: " + __Room6_10 + " to int" );
      }
      int outRoom11_15 = 0;
      if ( Int32.TryParse( __Room11_15 , NumberStyles.Any , CultureInfo.InvariantCulture , out outRoom11_15 ) ) {
        _Room11_15 = outRoom11_15;
      } else {
        Debug.LogError( "Failed To Convert _Room11_15 string: " + __Room11_15 + " to int" );
      }
      int outRoom16_20 = 0;
      if ( Int32.TryParse( __Room16_20 , NumberStyles.Any , CultureInfo.InvariantCulture , out outRoom16_20 ) ) {
        _Room16_20 = outRoom16_20;
      } else {
        Debug.LogError( "Failed To Convert _Room16_20 string: " + __Room16_20 + " to int" );
      }
      int outRoom21_End = 0;
      if ( Int32.TryParse( __Room21_End , NumberStyles.Any , CultureInfo.InvariantCulture , out outRoom21_End ) ) {
        _Room21_End = outRoom21_End;
      } else {
        Debug.LogError( "Failed To Convert _Room21_End string: " + __Room21_End + " to int" );
      }
    }
    /// <summary>
    /// Five columns, matching cases 0 to 4 below. Any other index gives an empty string from
    /// GetStringDataByIndex.
    /// </summary>
    public int Length { get { return 5; } }
    public string this [int i] { get { return GetStringDataByIndex( i ); } }
    public string GetStringDataByIndex( int index )
    {
      string ret = string.Empty;
      switch ( index ) {
        case 0: ret = _Room1_5.ToString(); break;
        case 1: ret = _Room6_10.ToString(); break;
        case 2: ret = _Room11_15.ToString(); break;
        case 3: ret = _Room16_20.ToString(); break;
        case 4: ret = _Room21_End.ToString(); break;
      }
      return ret;
    }
    /// <summary>
    /// Column names match the field names without the underscore, case-sensitively. An unknown name
    /// returns an empty string.
    /// </summary>
    public string GetStringData( string colID )
    {
      string ret = string.Empty;
      switch ( colID ) {
        case "Room1_5": ret = _Room1_5.ToString(); break;
        case "Room6_10": ret = _Room6_10.ToString(); break;
        case "Room11_15": ret = _Room11_15.ToString(); break;
        case "Room16_20": ret = _Room16_20.ToString(); break;
        case "Room21_End": ret = _Room21_End.ToString(); break;
      }
      return ret;
    }
    public override string ToString()
    {
      string s = string.Empty;
             s += "{Room1_5 : " + _Room1_5.ToString() + "} ";
             s += "{Room6_10 : " + _Room6_10.ToString() + "} ";
             s += "{Room11_15 : " + _Room11_15.ToString() + "} ";
             s += "{Room16_20 : " + _Room16_20.ToString() + "} ";
             s += "{Room21_End : " + _Room21_End.ToString() + "} ";
      return s;
    }
  }
}
#endregion

#region Generated DB
namespace Google2u
{
  public sealed class SpawnHP : IGoogle2uDB
  {
    /// <summary>
    /// Each value is the row's index in Rows. Group n starts at (n - 1) * 4, with Min and Max Spawn
    /// followed by Min and Max HP, so MinHP_3 is 2 * 4 + 2 = 10.
    /// </summary>
    public enum rowIds
    {
      MinSpawn_1,
      MaxSpawn_1,
      MinHP_1,
      MaxHP_1,
      MinSpawn_2,
      MaxSpawn_2,
      MinHP_2,
      MaxHP_2,
      MinSpawn_3,
      MaxSpawn_3,
      MinHP_3,
      MaxHP_3,
      MinSpawn_4,
      MaxSpawn_4,
      MinHP_4,
      MaxHP_4,
      MinSpawn_5,
      MaxSpawn_5,
      MinHP_5,
      MaxHP_5,
    }
    public string[] rowNames = {
      "MinSpawn_1",
      "MaxSpawn_1",
      "MinHP_1",
      "MaxHP_1",
      "MinSpawn_2",
      "MaxSpawn_2",
      "MinHP_2",
      "MaxHP_2",
      "MinSpawn_3",
      "MaxSpawn_3",
      "MinHP_3",
      "MaxHP_3",
      "MinSpawn_4",
      "MaxSpawn_4",
      "MinHP_4",
      "MaxHP_4",
      "MinSpawn_5",
      "MaxSpawn_5",
      "MinHP_5",
      "MaxHP_5",
    };
    //This is the data for your table
    public List<SpawnHPRow> Rows = new List<SpawnHPRow>();
    //Create your table
    private SpawnHP()
    {
      // In every column, each Min row here is no greater than its matching Max row. For example,
      // MinSpawn_1 gives 3 for Room1_5, against 5 in MaxSpawn_1.
      Rows.Add( new SpawnHPRow( "MinSpawn_1", "3", "4", "5", "6", "7" ) );
      Rows.Add( new SpawnHPRow( "MaxSpawn_1", "5", "6", "7", "9", "10" ) );
      Rows.Add( new SpawnHPRow( "MinHP_1", "1", "2", "3", "5", "6" ) );
      Rows.Add( new SpawnHPRow( "MaxHP_1", "2", "3", "4", "6", "7" ) );
      Rows.Add( new SpawnHPRow( "MinSpawn_2", "4", "5", "6", "8", "10" ) );
      Rows.Add( new SpawnHPRow( "MaxSpawn_2", "6", "7", "8", "10", "12" ) );
      Rows.Add( new SpawnHPRow( "MinHP_2", "5", "6", "8", "10", "12" ) );
      Rows.Add( new SpawnHPRow( "MaxHP_2", "7", "8", "10", "12", "15" ) );
      Rows.Add( new SpawnHPRow( "MinSpawn_3", "5", "6", "8", "10", "12" ) );
      Rows.Add( new SpawnHPRow( "MaxSpawn_3", "7", "8", "10", "12", "15" ) );
      // Worked read: GetRow("MinHP_3") parses to index 10 and lands on this row, so its _Room11_15
      // is 17 and GetStringData("Room21_End") returns "21".
      Rows.Add( new SpawnHPRow( "MinHP_3", "10", "12", "17", "19", "21" ) );
      Rows.Add( new SpawnHPRow( "MaxHP_3", "15", "17", "19", "21", "25" ) );
      Rows.Add( new SpawnHPRow( "MinSpawn_4", "6", "8", "10", "12", "15" ) );
      Rows.Add( new SpawnHPRow( "MaxSpawn_4", "8", "10", "12", "15", "20" ) );
      Rows.Add( new SpawnHPRow( "MinHP_4", "15", "17", "19", "21", "25" ) );
      Rows.Add( new SpawnHPRow( "MaxHP_4", "20", "22", "24", "26", "30" ) );
      // The last two columns repeat here (15 and 15, then 20 and 20 on the next row), so Room16_20
      // and Room21_End give the same spawn bounds for group 5.
      Rows.Add( new SpawnHPRow( "MinSpawn_5", "8", "10", "12", "15", "15" ) );
      Rows.Add( new SpawnHPRow( "MaxSpawn_5", "10", "12", "15", "20", "20" ) );
      Rows.Add( new SpawnHPRow( "MinHP_5", "20", "22", "25", "27", "30" ) );
      Rows.Add( new SpawnHPRow( "MaxHP_5", "25", "27", "30", "32", "35" ) );
    }
    //The singleton instance getter
    public static SpawnHP Instance { get { return NestedSpawnHP.instance; } }
    //Class to instantiate the singleton instance
    class NestedSpawnHP
    {
      /// <summary>
      /// The static constructor delays building the table until Instance is first read, and the
      /// runtime runs it once even with concurrent callers.
      /// </summary>
      static NestedSpawnHP() { }
      internal static readonly SpawnHP instance = new SpawnHP();
    }
    //Access data by string. Returns a SpawnHPRow base class instance
    public IGoogle2uRow GetGenRow(string in_RowString)
    {
      IGoogle2uRow data = null;
      try {
        // An unknown, empty or null name makes Enum.Parse throw an ArgumentException or a subclass
        // of it, which is logged and turned into a null return.
        data = Rows[(int)Enum.Parse(typeof(SpawnHP.rowIds), in_RowString)];
      } catch ( ArgumentException ) {
        Debug.LogError( in_RowString + " is not a member of the rowIds enumeration." );
      }
      return data;
    }
    //Access data by ID. Returns a SpawnHPRow base class instance
    public IGoogle2uRow GetGenRow(rowIds in_RowID)
    {
      IGoogle2uRow data = null;
      try {
        // Casts the enum straight to a list position. The result is typed only as IGoogle2uRow, so
        // use GetRow to reach the SpawnHPRow fields.
        data = Rows[(int)in_RowID];
      } catch ( KeyNotFoundException e ) {
        Debug.LogError( in_RowID + " not found: " + e.Message );
      }
      return data;
    }
    //Access data by LookUp ID. Return SpawnHPRow
    public SpawnHPRow GetRow(rowIds in_RowID)
    {
      SpawnHPRow data = null;
      try {
        data = Rows[(int)in_RowID];
      } catch ( KeyNotFoundException e ) {
        Debug.LogError( in_RowID + " not found: " + e.Message );
      }
      return data;
    }
    //Access data by string. Returns a SpawnHPRow C# instance
    public SpawnHPRow GetRow(string in_RowString)
    {
      SpawnHPRow data = null;
      try {
        data = Rows[(int)Enum.Parse(typeof(SpawnHP.rowIds), in_RowString)];
      } catch ( ArgumentException ) {
        Debug.LogError( in_RowString + " is not a member of the rowIds enumeration." );
      }
      return data;
    }
  }
}
#endregion
