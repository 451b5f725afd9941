/*
 * Holds a small table of integers with one row per floor and one column per room. The private
 * constructor builds five GoldRow rows from numeric strings, and each row parses its five column
 * strings into Room1 to Room5. The single Gold instance is reached through Instance. Lookups map a
 * rowIds value, or a name parsed into one, to an index into Rows, so rowIds order must match the
 * Add order; Floor_3 is index 2 and its Room2 value is 55.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Globalization;
using UnityEngine;

namespace Google2u
{
	#region enums

	#endregion

	#region default classes
	#pragma warning disable 649
	/// <summary>
	/// Same shape as GameTexts: sealed, with a private constructor and one shared instance.
	/// </summary>
	public sealed class Gold : IGoogle2uDB
	{
		public string[] rowNames = new string[] { "Floor_1", "Floor_2", "Floor_3", "Floor_4", "Floor_5" };

		/// <summary>
		/// Strings are parsed by GoldRow, not here. A value that fails to parse leaves that column
		/// at 0 and logs an error, while the row is still added.
		/// </summary>
		private Gold(){
			Rows.Add(new GoldRow("Floor_1", "10", "15", "20", "20", "30"));
			Rows.Add(new GoldRow("Floor_2", "30", "35", "40", "40", "50"));
			Rows.Add(new GoldRow("Floor_3", "50", "55", "60", "60", "70"));
			Rows.Add(new GoldRow("Floor_4", "70", "75", "80", "80", "90"));
			Rows.Add(new GoldRow("Floor_5", "90", "95", "100", "100", "150"));
		}

		#region public accessors

		public static Gold Instance
		{
			get {
				return NestedGold.instance;
			}
		}

		public IGoogle2uRow GetGenRow(string in_RowString) {
			IGoogle2uRow genRow = null;
			try{
				// As in GameTexts, a name that is not a rowIds member, or a number beyond index 4,
				// is caught as ArgumentException, logged, and gives null.
				genRow = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException){
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return genRow;
		}

		public IGoogle2uRow GetGenRow(rowIds in_RowID) {
			IGoogle2uRow genRow = null;
			try{
				genRow = Rows[(int)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException e){
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			return genRow;
		}

		/// <summary>
		/// Returns the row at the enum's index. For example, rowIds.Floor_1 gives the row with
		/// Room1 to Room5 of 10, 15, 20, 20 and 30.
		/// </summary>
		public GoldRow GetRow(rowIds in_RowID) {
			GoldRow theRow = null;
			try{
				theRow = Rows[(int)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException e){
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			return theRow;
		}

		public GoldRow GetRow(string in_RowString) {
			GoldRow theRow = null;
			try{
				theRow = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException){

				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return theRow;
		}

		#endregion

		#region nested singleton

		class NestedGold {
			internal static readonly Gold instance = new Gold();
		}

		#endregion

		#region fields

		/// <summary>
		/// Index i holds Floor_(i+1), filled once by the constructor.
		/// </summary>
		public List<GoldRow> Rows = new List<GoldRow>();

		#endregion

		#region rows_ids

		public enum rowIds {
			Floor_1, Floor_2, Floor_3, Floor_4, Floor_5 
		}

		#endregion
	}

	// row class
	[Serializable]
	public class GoldRow: IGoogle2uRow{

		#region colums

		/// <summary>
		/// The five columns. Each one stays 0 when its string fails to parse.
		/// </summary>
		public int _Room1 ;
		public int _Room2 ;
		public int _Room3 ;
		public int _Room4 ;
		public int _Room5 ;

		#endregion

		#region constructor

		/// <summary>
		/// __conf receives the row id, such as "Floor_1". The five strings are parsed with the
		/// invariant culture, so a value like "1,000" reads as 1000 whatever the device locale.
		/// </summary>
		public GoldRow(string __conf, string __Room1 , string __Room2 , string __Room3 , string __Room4 , string __Room5 )
		{
			int parsed__Room1 ;
			// NumberStyles.Any also allows surrounding whitespace, a sign and parentheses for
			// negatives. Text such as "abc", or a value past the int range, makes TryParse return
			// false.
			if(int.TryParse(__Room1, NumberStyles.Any, CultureInfo.InvariantCulture, out parsed__Room1)){
				_Room1 = parsed__Room1 ;
			}
			else{
				// On failure the error is only logged, and construction continues with the next
				// column.
				Debug.LogError ("Failed To Convert _Room1 string: " + __Room1 + " to int");
			}
			int parsed__Room2 ;
			if(int.TryParse(__Room2, NumberStyles.Any, CultureInfo.InvariantCulture, out parsed__Room2)){
				_Room2 = parsed__Room2 ;
			}
			else{
				Debug.LogError ("Failed To Convert _Room2 string: " + __Room2 + " to int");
			}
			int parsed__Room3 ;
			if(int.TryParse(__Room3, NumberStyles.Any, CultureInfo.InvariantCulture, out parsed__Room3)){
				_Room3 = parsed__Room3 ;
			}
			else{
				Debug.LogError ("Failed To Convert _Room3 string: " + __Room3 + " to int");
			}
			int parsed__Room4 ;
			if(int.TryParse(__Room4, NumberStyles.Any, CultureInfo.InvariantCulture, out parsed__Room4)){
				_Room4 = parsed__Room4 ;
			}
			else{
				Debug.LogError ("Failed To Convert _Room4 string: " + __Room4 + " to int");
			}
			int parsed__Room5 ;
			if(int.TryParse(__Room5, NumberStyles.Any, CultureInfo.InvariantCulture, out parsed__Room5)){
				_Room5 = parsed__Room5 ;
			}
			else{
				Debug.LogError ("Failed To Convert _Room5 string: " + __Room5 + " to int");
			}

		}

		#endregion

		#region accessors

		/// <summary>
		/// Column count used with the indexer; valid indices are 0 to 4.
		/// </summary>
		public int Length { get { return 5; } }

		/// <summary>
		/// Reads through GetStringDataByIndex, so an index outside 0 to 4 yields an empty string
		/// rather than an exception.
		/// </summary>
		public string this[int i] 
		{ 
			get {
				return GetStringDataByIndex(i);
			}
		}

		/// <summary>
		/// Column order is Room1..Room5 at 0..4. ToString formats the int with the current culture.
		/// </summary>
		public string GetStringDataByIndex(int index) { 
			// Any index the switch does not match returns this empty string unchanged.
			string retVal = string.Empty;
			switch (index)
			{

				case 0 : retVal = _Room1.ToString();
					break;
				case 1 : retVal = _Room2.ToString();
					break;
				case 2 : retVal = _Room3.ToString();
					break;
				case 3 : retVal = _Room4.ToString();
					break;
				case 4 : retVal = _Room5.ToString();
					break;
			}
			return retVal;
		}

		/// <summary>
		/// Looks a column up by its name without the leading underscore, such as "Room3". Matching
		/// is case-sensitive, and an unknown name returns an empty string.
		/// </summary>
		public string GetStringData(string colID) { 
			string retVal = string.Empty;
			switch (colID)
			{

				case "Room1" : retVal = _Room1.ToString();
					break;
				case "Room2" : retVal = _Room2.ToString();
					break;
				case "Room3" : retVal = _Room3.ToString();
					break;
				case "Room4" : retVal = _Room4.ToString();
					break;
				case "Room5" : retVal = _Room5.ToString();
					break;
			}
			return retVal;
		}

		/// <summary>
		/// Lists every column in order as {Name : value}, each followed by a space. Floor_1 gives
		/// "{Room1 : 10} {Room2 : 15} {Room3 : 20} {Room4 : 20} {Room5 : 30} " with a trailing
		/// space.
		/// </summary>
		public override string ToString()
		{
			string retVal = string.Empty;

			retVal += "{Room1 : " + _Room1.ToString() + "} ";
			retVal += "{Room2 : " + _Room2.ToString() + "} ";
			retVal += "{Room3 : " + _Room3.ToString() + "} ";
			retVal += "{Room4 : " + _Room4.ToString() + "} ";
			retVal += "{Room5 : " + _Room5.ToString() + "} ";
			return retVal;
		}
		#endregion
	}
	#pragma warning restore 649
	#endregion
}
