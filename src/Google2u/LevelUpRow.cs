/*
 * Holds one row of a level-up table: three integer columns, Stamina, Strength and Stamina_Price,
 * plus the string column Currency. The constructor parses the integers the same way as GoldRow,
 * logging an error and leaving 0 on failure. The accessors expose the columns by index 0 to 3 or
 * by name.
 */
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
	// row class
	[Serializable]
	public class LevelUpRow: IGoogle2uRow{

		#region colums

		public int _Stamina ;
		public int _Strength ;
		public int _Stamina_Price ;
		public string _Currency ;

		#endregion

		#region constructor

		/// <summary>
		/// The three numeric strings are parsed with the invariant culture, so "1,200" gives 1200
		/// on any device.
		/// </summary>
		public LevelUpRow(string __conf, string __Stamina , string __Strength , string __Stamina_Price , string __Currency )
		{
			int parsed__Stamina ;
			if(int.TryParse(__Stamina, NumberStyles.Any, CultureInfo.InvariantCulture, out parsed__Stamina)){
				_Stamina = parsed__Stamina ;
			}
			else{
				Debug.LogError ("Failed To Convert _Stamina string: " + __Stamina + " to int");
			}
			int parsed__Strength ;
			if(int.TryParse(__Strength, NumberStyles.Any, CultureInfo.InvariantCulture, out parsed__Strength)){
				_Strength = parsed__Strength ;
			}
			else{
				Debug.LogError ("Failed To Convert _Strength string: " + __Strength + " to int");
			}
			int parsed__Stamina_Price ;
			if(int.TryParse(__Stamina_Price, NumberStyles.Any, CultureInfo.InvariantCulture, out parsed__Stamina_Price)){
				_Stamina_Price = parsed__Stamina_Price ;
			}
			else{
				Debug.LogError ("Failed To Convert _Stamina_Price string: " + __Stamina_Price + " to int");
			}

			// Trim removes only leading and trailing whitespace, so " abc " is stored as "abc".
			_Currency =  __Currency.Trim() ;
		}

		#endregion

		#region accessors

		/// <summary>
		/// Four columns, where indices 0 to 3 are Stamina, Strength, Stamina_Price and Currency.
		/// </summary>
		public int Length { get { return 4; } }

		public string this[int i] 
		{ 
			get {
				return GetStringDataByIndex(i);
			}
		}

		/// <summary>
		/// Any index outside 0 to 3 falls through the switch and returns an empty string.
		/// </summary>
		public string GetStringDataByIndex(int index) { 
			string retVal = string.Empty;
			switch (index)
			{

				case 0 : retVal = _Stamina.ToString();
					break;
				case 1 : retVal = _Strength.ToString();
					break;
				case 2 : retVal = _Stamina_Price.ToString();
					break;
				case 3 : retVal = _Currency.ToString();
					break;
			}
			return retVal;
		}

		/// <summary>
		/// Names are case-sensitive and given without the underscore, such as "Stamina_Price". An
		/// unknown name returns an empty string.
		/// </summary>
		public string GetStringData(string colID) { 
			string retVal = string.Empty;
			switch (colID)
			{

				case "Stamina" : retVal = _Stamina.ToString();
					break;
				case "Strength" : retVal = _Strength.ToString();
					break;
				case "Stamina_Price" : retVal = _Stamina_Price.ToString();
					break;
				case "Currency" : retVal = _Currency.ToString();
					break;
			}
			return retVal;
		}

		/// <summary>
		/// Uses the same {Name : value} format as GoldRow.ToString, in column order and with a
		/// trailing space.
		/// </summary>
		public override string ToString()
		{
			string retVal = string.Empty;

			retVal += "{Stamina : " + _Stamina.ToString() + "} ";
			retVal += "{Strength : " + _Strength.ToString() + "} ";
			retVal += "{Stamina_Price : " + _Stamina_Price.ToString() + "} ";
			retVal += "{Currency : " + _Currency.ToString() + "} ";
			return retVal;
		}
		#endregion
	}
	#pragma warning restore 649
	#endregion
}
