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
	/// Singleton table of hatching delays, one row per egg laid: "sec" rows count seconds and
	/// any other time type minutes. Past the end EggsManager reads the second-to-last row.
	/// </summary>
	public sealed class EggTimer : IGoogle2uDB
	{
		/// <summary>
		/// Values are passed as text and parsed by EggTimerRow. The first argument is the row name,
		/// which EggTimerRow does not store. Row N must correspond to rowIds value N.
		/// </summary>
		private EggTimer(){
			Rows.Add(new EggTimerRow("Egg_1", "sec", "10"));
			Rows.Add(new EggTimerRow("Egg_2", "sec", "30"));
			Rows.Add(new EggTimerRow("Egg_3", "sec", "60"));
			Rows.Add(new EggTimerRow("Egg_4", "min", "2"));
			Rows.Add(new EggTimerRow("Egg_5", "min", "5"));
			Rows.Add(new EggTimerRow("Egg_6", "min", "15"));
			Rows.Add(new EggTimerRow("Egg_7", "min", "30"));
			Rows.Add(new EggTimerRow("Egg_8", "min", "60"));
		}

		#region public accessors

		public static EggTimer Instance
		{
			get {
				return NestedEggTimer.instance;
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

		class NestedEggTimer {
			internal static readonly EggTimer instance = new EggTimer();
		}

		#endregion

		#region fields

		public List<EggTimerRow> Rows = new List<EggTimerRow>();

		#endregion

		#region rows_ids

		/// <summary>
		/// Member order equals list order. Keep it aligned with the constructor.
		/// </summary>
		public enum rowIds {
			Egg_1, Egg_2, Egg_3, Egg_4, Egg_5, Egg_6, Egg_7, Egg_8 
		}

		#endregion
	}

	// row class
	[Serializable]
	public class EggTimerRow: IGoogle2uRow{

		#region colums

		public string _TimeType ;
		public int _Delay ;

		#endregion

		#region constructor

		/// <summary>
		/// The first argument is the row name and is not kept. The time type is trimmed; a delay
		/// that fails to parse is logged and stays 0.
		/// </summary>
		public EggTimerRow(string __conf, string __TimeType , string __Delay )
		{
			_TimeType =  __TimeType.Trim() ;
			int parsed__Delay ;
			if(int.TryParse(__Delay, NumberStyles.Any, CultureInfo.InvariantCulture, out parsed__Delay)){
				_Delay = parsed__Delay ;
			}
			else{
				Debug.LogError ("Failed To Convert _Delay string: " + __Delay + " to int");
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

				case "TimeType" : retVal = _TimeType.ToString();
					break;
				case "Delay" : retVal = _Delay.ToString();
					break;
			}
			return retVal;
		}
		#endregion
	}
	#pragma warning restore 649
	#endregion
}
