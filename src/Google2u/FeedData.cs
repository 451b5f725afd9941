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
	/// Singleton table of the ten weight levels: the scale range of each level, in ascending
	/// order, and the weight in kg shown for that range. Level 1 covers new chichens' scale
	/// 0.6 to 0.69.
	/// </summary>
	public sealed class FeedData : IGoogle2uDB
	{
		/// <summary>
		/// Values are passed as text and parsed by FeedDataRow. The first argument is the row name,
		/// which FeedDataRow does not store. Row N must correspond to rowIds value N.
		/// </summary>
		private FeedData(){
			Rows.Add(new FeedDataRow("Level_1", "0.60", "0.69", "1.00", "1.49"));
			Rows.Add(new FeedDataRow("Level_2", "0.70", "0.79", "1.50", "1.99"));
			Rows.Add(new FeedDataRow("Level_3", "0.80", "0.89", "2.00", "2.49"));
			Rows.Add(new FeedDataRow("Level_4", "0.90", "0.99", "2.50", "2.99"));
			Rows.Add(new FeedDataRow("Level_5", "1.00", "1.09", "3.00", "3.49"));
			Rows.Add(new FeedDataRow("Level_6", "1.10", "1.19", "3.50", "3.99"));
			Rows.Add(new FeedDataRow("Level_7", "1.20", "1.29", "4.00", "4.49"));
			Rows.Add(new FeedDataRow("Level_8", "1.30", "1.39", "4.50", "4.99"));
			Rows.Add(new FeedDataRow("Level_9", "1.40", "1.49", "5.00", "5.49"));
			Rows.Add(new FeedDataRow("Level_10", "1.50", "1.59", "5.50", "5.99"));
		}

		#region public accessors

		public static FeedData Instance
		{
			get {
				return NestedFeedData.instance;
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

		class NestedFeedData {
			internal static readonly FeedData instance = new FeedData();
		}

		#endregion

		#region fields

		public List<FeedDataRow> Rows = new List<FeedDataRow>();

		#endregion

		#region rows_ids

		/// <summary>
		/// Member order equals list order. Keep it aligned with the constructor.
		/// </summary>
		public enum rowIds {
			Level_1, Level_2, Level_3, Level_4, Level_5, Level_6, Level_7, Level_8, Level_9, Level_10 
		}

		#endregion
	}

	// row class
	[Serializable]
	public class FeedDataRow: IGoogle2uRow{

		#region colums

		public float _minScale ;
		public float _maxScale ;
		public float _minWeight ;
		public float _maxWeight ;

		#endregion

		#region constructor

		/// <summary>
		/// The first argument is the row name and is not kept. A value that fails to parse is
		/// logged and stays 0.
		/// </summary>
		public FeedDataRow(string __conf, string __minScale , string __maxScale , string __minWeight , string __maxWeight )
		{
			float parsed__minScale ;
			if(float.TryParse(__minScale, NumberStyles.Any, CultureInfo.InvariantCulture, out parsed__minScale)){
				_minScale = parsed__minScale ;
			}
			else{
				Debug.LogError ("Failed To Convert _minScale string: " + __minScale + " to float");
			}
			float parsed__maxScale ;
			if(float.TryParse(__maxScale, NumberStyles.Any, CultureInfo.InvariantCulture, out parsed__maxScale)){
				_maxScale = parsed__maxScale ;
			}
			else{
				Debug.LogError ("Failed To Convert _maxScale string: " + __maxScale + " to float");
			}
			float parsed__minWeight ;
			if(float.TryParse(__minWeight, NumberStyles.Any, CultureInfo.InvariantCulture, out parsed__minWeight)){
				_minWeight = parsed__minWeight ;
			}
			else{
				Debug.LogError ("Failed To Convert _minWeight string: " + __minWeight + " to float");
			}
			float parsed__maxWeight ;
			if(float.TryParse(__maxWeight, NumberStyles.Any, CultureInfo.InvariantCulture, out parsed__maxWeight)){
				_maxWeight = parsed__maxWeight ;
			}
			else{
				Debug.LogError ("Failed To Convert _maxWeight string: " + __maxWeight + " to float");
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

				case "minScale" : retVal = _minScale.ToString();
					break;
				case "maxScale" : retVal = _maxScale.ToString();
					break;
				case "minWeight" : retVal = _minWeight.ToString();
					break;
				case "maxWeight" : retVal = _maxWeight.ToString();
					break;
			}
			return retVal;
		}
		#endregion
	}
	#pragma warning restore 649
	#endregion
}
