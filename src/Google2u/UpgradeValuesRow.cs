/*
 * Holds one row of three upgrade pairs, a price and an amount each for stamina, strength and
 * range, parsed from strings into six int fields. The constructor fills the fields. The indexer,
 * GetStringDataByIndex, GetStringData and ToString read them back as text in one shared column
 * order, whose size Length gives.
 */
using UnityEngine;
using System;
using System.Globalization;

namespace Google2u
{
/************** UpgradeValuesRow ******************/
[Serializable]
public class UpgradeValuesRow: IGoogle2uRow
{
    /// <summary>
    /// Even positions hold prices and odd positions the paired amounts. A field stays 0 if its
    /// string does not parse.
    /// </summary>
    public int    _Stamina_Price;
    public int    _Stamina;
    public int    _Strength_Price;
    public int    _Strength;
    public int    _Range_Price;
    public int    _Range;

    public UpgradeValuesRow ( 
        string __conf,
		string     __Stamina_Price,
		string     __Stamina,
		string     __Strength_Price,
		string     __Strength,
		string     __Range_Price,
		string     __Range
		){
		// Parsing accepts whatever NumberStyles.Any allows under the invariant culture, so "1,000"
		// becomes 1000. Text that fails logs an error and leaves the field at 0, and the later
		// columns are still parsed.
		int temp_Stamina_Price;
		if(int.TryParse(__Stamina_Price, NumberStyles.Any, CultureInfo.InvariantCulture, out temp_Stamina_Price))
			_Stamina_Price = temp_Stamina_Price;
		else
			Debug.LogError("Failed To Convert _Stamina_Price string: " + __Stamina_Price + " to int");
		int temp_Stamina;
		if(int.TryParse(__Stamina, NumberStyles.Any, CultureInfo.InvariantCulture, out temp_Stamina))
			_Stamina = temp_Stamina;
		else
			Debug.LogError("Failed To Convert _Stamina string: " + __Stamina + " to int");
		int temp_Strength_Price;
		if(int.TryParse(__Strength_Price, NumberStyles.Any, CultureInfo.InvariantCulture, out temp_Strength_Price))
			_Strength_Price = temp_Strength_Price;
		else
			Debug.LogError("Failed To Convert _Strength_Price string: " + __Strength_Price + " to int");
		int temp_Strength;
		if(int.TryParse(__Strength, NumberStyles.Any, CultureInfo.InvariantCulture, out temp_Strength))
			_Strength = temp_Strength;
		else
			Debug.LogError("Failed To Convert _Strength string: " + __Strength + " to int");
		int temp_Range_Price;
		if(int.TryParse(__Range_Price, NumberStyles.Any, CultureInfo.InvariantCulture, out temp_Range_Price))
			_Range_Price = temp_Range_Price;
		else
			Debug.LogError("Failed To Convert _Range_Price string: " + __Range_Price + " to int");
		int temp_Range;
		if(int.TryParse(__Range, NumberStyles.Any, CultureInfo.InvariantCulture, out temp_Range))
			_Range = temp_Range;
		else
			Debug.LogError("Failed To Convert _Range string: " + __Range + " to int");
	}
	
	/// <summary>
	/// Six columns, indices 0 to 5; this count must change together with the switch cases in
	/// GetStringDataByIndex.
	/// </summary>
	public int Length 	{ get { return 6; } }
	public string this[int i] { get { return GetStringDataByIndex(i); } }
	public string GetStringDataByIndex(int index)
	{
		// Returned unchanged for any index outside 0 to 5.
		string ret = string.Empty;
		switch(index)
		{
			case 0: ret = _Stamina_Price.ToString();break;
			case 1: ret = _Stamina.ToString();break;
			case 2: ret = _Strength_Price.ToString();break;
			case 3: ret = _Strength.ToString();break;
			case 4: ret = _Range_Price.ToString();break;
			case 5: ret = _Range.ToString();break;
		}
		return ret;
	}
	
	public string GetStringData(string colID)
	{
		// "Stamina" and "Stamina_Price" are separate exact keys. An unknown, null or differently
		// cased name returns an empty string.
		string ret = string.Empty;
		switch (colID)
		{
			case "Stamina_Price": 	ret = _Stamina_Price.ToString(); break;
			case "Stamina": 	ret = _Stamina.ToString(); break;
			case "Strength_Price": 	ret = _Strength_Price.ToString(); break;
			case "Strength": 	ret = _Strength.ToString(); break;
			case "Range_Price": 	ret = _Range_Price.ToString(); break;
			case "Range": 	ret = _Range.ToString(); break;
		}
		return ret;
	}
	
	public override string ToString ()
	{
		// Pairs appear in column order, e.g. "{Stamina_Price : 50} {Stamina : 2} ...", and the
		// text ends with a space.
		string ret = string.Empty;
		ret += "{Stamina_Price : " + _Stamina_Price.ToString() + "} ";
		ret += "{Stamina : " + _Stamina.ToString() + "} ";
		ret += "{Strength_Price : " + _Strength_Price.ToString() + "} ";
		ret += "{Strength : " + _Strength.ToString() + "} ";
		ret += "{Range_Price : " + _Range_Price.ToString() + "} ";
		ret += "{Range : " + _Range.ToString() + "} ";
		return ret;
	}		
}
}
