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
	/// Singleton table of the eggnergy needed to fill the bar, one row per egg filled in a
	/// world: row N is read when the world's eggnergy count is N, and counts at or past the
	/// second-to-last row read that row (see UserStats.GetLimitEggnergy).
	/// </summary>
	public sealed class Eggnergy : IGoogle2uDB
	{
		/// <summary>
		/// Values are passed as text and parsed by EggnergyRow. The first argument is the row name,
		/// which EggnergyRow does not store. Row N must correspond to rowIds value N.
		/// </summary>
		private Eggnergy(){
			// Every value is above 15, where the spawn tutorial step moves on.
			Rows.Add(new EggnergyRow("Egg_1", "20"));
			Rows.Add(new EggnergyRow("Egg_2", "20"));
			Rows.Add(new EggnergyRow("Egg_3", "25"));
			Rows.Add(new EggnergyRow("Egg_4", "30"));
			Rows.Add(new EggnergyRow("Egg_5", "35"));
			Rows.Add(new EggnergyRow("Egg_6", "40"));
			Rows.Add(new EggnergyRow("Egg_7", "50"));
			Rows.Add(new EggnergyRow("Egg_8", "60"));
			Rows.Add(new EggnergyRow("Egg_9", "70"));
			Rows.Add(new EggnergyRow("Egg_10", "80"));
		}

		#region public accessors

		public static Eggnergy Instance
		{
			get {
				return NestedEggnergy.instance;
			}
		}

		/// <summary>
		/// Name lookup through rowIds. Unknown names, null, or numeric text out of range end in
		/// ArgumentException, which is logged, and the method returns null.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString) {
			IGoogle2uRow genRow = null;
			try{
				genRow = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException){
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return genRow;
		}

		#endregion

		#region nested singleton

		class NestedEggnergy {
			internal static readonly Eggnergy instance = new Eggnergy();
		}

		#endregion

		#region fields

		public List<EggnergyRow> Rows = new List<EggnergyRow>();

		#endregion

		#region rows_ids

		/// <summary>
		/// Member order equals list order. Keep it aligned with the constructor.
		/// </summary>
		public enum rowIds {
			Egg_1, Egg_2, Egg_3, Egg_4, Egg_5, Egg_6, Egg_7, Egg_8, Egg_9, Egg_10 
		}

		#endregion
	}

	// row class
	[Serializable]
	public class EggnergyRow: IGoogle2uRow{

		#region colums

		public int _EGGNERGY_FILL_VALUE ;

		#endregion

		#region constructor

		/// <summary>
		/// The first argument is the row name and is not kept. A value that fails to parse is
		/// logged and stays 0.
		/// </summary>
		public EggnergyRow(string __conf, string __EGGNERGY_FILL_VALUE )
		{
			int parsed__EGGNERGY_FILL_VALUE ;
			if(int.TryParse(__EGGNERGY_FILL_VALUE, NumberStyles.Any, CultureInfo.InvariantCulture, out parsed__EGGNERGY_FILL_VALUE)){
				_EGGNERGY_FILL_VALUE = parsed__EGGNERGY_FILL_VALUE ;
			}
			else{
				Debug.LogError ("Failed To Convert _EGGNERGY_FILL_VALUE string: " + __EGGNERGY_FILL_VALUE + " to int");
			}
		}

		#endregion

		#region accessors

		/// <summary>
		/// Case-sensitive column names without the underscore. An unknown name gives an empty
		/// string.
		/// </summary>
		public string GetStringData(string colID) { 
			string retVal = string.Empty;
			switch (colID)
			{

				case "EGGNERGY_FILL_VALUE" : retVal = _EGGNERGY_FILL_VALUE.ToString();
					break;
			}
			return retVal;
		}
		#endregion
	}
	#pragma warning restore 649
	#endregion
}
