/*
 * Holds one row of twelve integer settings, a price and a value for each of six upgrades, which
 * the constructor parses from strings into public int fields. The fields are read back as text in
 * three ways: by position through the indexer and GetStringDataByIndex, by column name through
 * GetStringData, or all at once through ToString. Positions, names, the Length count and the
 * ToString order all follow the same column order. Adding or moving a column means changing each
 * of them together.
 */
using UnityEngine;
using System;
using System.Globalization;

namespace Google2u
{
/************** SpecialUpgradesRow ******************/
[Serializable]
public class SpecialUpgradesRow: IGoogle2uRow
{
    /// <summary>
    /// Each field keeps its default of 0 when its string fails to parse, because the constructor
    /// assigns a field only when parsing succeeds.
    /// </summary>
    public int    _Regen_Price;
    public int    _Regen_Value;
    public int    _TimeWarp_Price;
    public int    _TimeWarp_Value;
    public int    _Luck_Price;
    public int    _Luck_Value;
    public int    _Forge_Price;
    public int    _Forge_Value;
    public int    _Intimidation_Price;
    public int    _Intimidation_Value;
    public int    _Advantage_Price;
    public int    _Advantage_Value;

    public SpecialUpgradesRow ( 
        string __conf,
		string     __Regen_Price,
		string     __Regen_Value,
		string     __TimeWarp_Price,
		string     __TimeWarp_Value,
		string     __Luck_Price,
		string     __Luck_Value,
		string     __Forge_Price,
		string     __Forge_Value,
		string     __Intimidation_Price,
		string     __Intimidation_Value,
		string     __Advantage_Price,
		string     __Advantage_Value
		){
		// Every column is parsed the same way, with int.TryParse, NumberStyles.Any and the
		// invariant culture. Spaces, a sign, comma thousands separators, parentheses for negatives
		// and a zero fraction are all accepted: " 1,250 " gives 1250, "(5)" gives -5 and "3.00"
		// gives 3. Parsing fails for "3.5", for an empty or null string, and for a number outside
		// the int range.
		int temp_Regen_Price;
		// On failure the constructor only logs an error and throws nothing, so the field stays 0
		// and the remaining columns are still parsed; one bad cell does not stop the row from
		// being built.
		if(int.TryParse(__Regen_Price, NumberStyles.Any, CultureInfo.InvariantCulture, out temp_Regen_Price))
			_Regen_Price = temp_Regen_Price;
		else
			Debug.LogError("Failed To Convert _Regen_Price string: " + __Regen_Price + " to int");
		int temp_Regen_Value;
		if(int.TryParse(__Regen_Value, NumberStyles.Any, CultureInfo.InvariantCulture, out temp_Regen_Value))
			_Regen_Value = temp_Regen_Value;
		else
			Debug.LogError("Failed To Convert _Regen_Value string: " + __Regen_Value + " to int");
		int temp_TimeWarp_Price;
		if(int.TryParse(__TimeWarp_Price, NumberStyles.Any, CultureInfo.InvariantCulture, out temp_TimeWarp_Price))
			_TimeWarp_Price = temp_TimeWarp_Price;
		else
			Debug.LogError("Failed To Convert _TimeWarp_Price string: " + __TimeWarp_Price + " to int");
		int temp_TimeWarp_Value;
		if(int.TryParse(__TimeWarp_Value, NumberStyles.Any, CultureInfo.InvariantCulture, out temp_TimeWarp_Value))
			_TimeWarp_Value = temp_TimeWarp_Value;
		else
			Debug.LogError("Failed To Convert _TimeWarp_Value string: " + __TimeWarp_Value + " to int");
		int temp_Luck_Price;
		if(int.TryParse(__Luck_Price, NumberStyles.Any, CultureInfo.InvariantCulture, out temp_Luck_Price))
			_Luck_Price = temp_Luck_Price;
		else
			Debug.LogError("Failed To Convert _Luck_Price string: " + __Luck_Price + " to int");
		int temp_Luck_Value;
		if(int.TryParse(__Luck_Value, NumberStyles.Any, CultureInfo.InvariantCulture, out temp_Luck_Value))
			_Luck_Value = temp_Luck_Value;
		else
			Debug.LogError("Failed To Convert _Luck_Value string: " + __Luck_Value + " to int");
		int temp_Forge_Price;
		if(int.TryParse(__Forge_Price, NumberStyles.Any, CultureInfo.InvariantCulture, out temp_Forge_Price))
			_Forge_Price = temp_Forge_Price;
		else
			Debug.LogError("Failed To Convert _Forge_Price string: " + __Forge_Price + " to int");
		int temp_Forge_Value;
		if(int.TryParse(__Forge_Value, NumberStyles.Any, CultureInfo.InvariantCulture, out temp_Forge_Value))
			_Forge_Value = temp_Forge_Value;
		else
			Debug.LogError("Failed To Convert _Forge_Value string: " + __Forge_Value + " to int");
		int temp_Intimidation_Price;
		if(int.TryParse(__Intimidation_Price, NumberStyles.Any, CultureInfo.InvariantCulture, out temp_Intimidation_Price))
			_Intimidation_Price = temp_Intimidation_Price;
		else
			Debug.LogError("Failed To Convert _Intimidation_Price string: " + __Intimidation_Price + " to int");
		int temp_Intimidation_Value;
		if(int.TryParse(__Intimidation_Value, NumberStyles.Any, CultureInfo.InvariantCulture, out temp_Intimidation_Value))
			_Intimidation_Value = temp_Intimidation_Value;
		else
			Debug.LogError("Failed To Convert _Intimidation_Value string: " + __Intimidation_Value + " to int");
		int temp_Advantage_Price;
		if(int.TryParse(__Advantage_Price, NumberStyles.Any, CultureInfo.InvariantCulture, out temp_Advantage_Price))
			_Advantage_Price = temp_Advantage_Price;
		else
			Debug.LogError("Failed To Convert _Advantage_Price string: " + __Advantage_Price + " to int");
		int temp_Advantage_Value;
		if(int.TryParse(__Advantage_Value, NumberStyles.Any, CultureInfo.InvariantCulture, out temp_Advantage_Value))
			_Advantage_Value = temp_Advantage_Value;
		else
			Debug.LogError("Failed To Convert _Advantage_Value string: " + __Advantage_Value + " to int");
	}
	
	/// <summary>
	/// This must equal the number of cases in GetStringDataByIndex (twelve, indices 0 to 11), so a
	/// loop from 0 to Length - 1 over the indexer reaches every column.
	/// </summary>
	public int Length 	{ get { return 12; } }
	/// <summary>
	/// Indexed reads give the same text as calling GetStringDataByIndex directly.
	/// </summary>
	public string this[int i] { get { return GetStringDataByIndex(i); } }
	public string GetStringDataByIndex(int index)
	{
		// The result stays empty when no case matches, which is what a negative or too-large index
		// returns, instead of an exception.
		string ret = string.Empty;
		switch(index)
		{
			// Even indices hold prices and odd indices the matching values: 0 and 1 are the regen
			// pair, and 10 and 11 the advantage pair.
			case 0: ret = _Regen_Price.ToString();break;
			case 1: ret = _Regen_Value.ToString();break;
			case 2: ret = _TimeWarp_Price.ToString();break;
			case 3: ret = _TimeWarp_Value.ToString();break;
			case 4: ret = _Luck_Price.ToString();break;
			case 5: ret = _Luck_Value.ToString();break;
			case 6: ret = _Forge_Price.ToString();break;
			case 7: ret = _Forge_Value.ToString();break;
			case 8: ret = _Intimidation_Price.ToString();break;
			case 9: ret = _Intimidation_Value.ToString();break;
			case 10: ret = _Advantage_Price.ToString();break;
			case 11: ret = _Advantage_Value.ToString();break;
		}
		return ret;
	}
	
	public string GetStringData(string colID)
	{
		// Matching is exact and case-sensitive on the column name without the field's leading
		// underscore. "regen_price", "_Regen_Price" and null all fall through and return this
		// empty string.
		string ret = string.Empty;
		switch (colID)
		{
			case "Regen_Price": 	ret = _Regen_Price.ToString(); break;
			case "Regen_Value": 	ret = _Regen_Value.ToString(); break;
			case "TimeWarp_Price": 	ret = _TimeWarp_Price.ToString(); break;
			case "TimeWarp_Value": 	ret = _TimeWarp_Value.ToString(); break;
			case "Luck_Price": 	ret = _Luck_Price.ToString(); break;
			case "Luck_Value": 	ret = _Luck_Value.ToString(); break;
			case "Forge_Price": 	ret = _Forge_Price.ToString(); break;
			case "Forge_Value": 	ret = _Forge_Value.ToString(); break;
			case "Intimidation_Price": 	ret = _Intimidation_Price.ToString(); break;
			case "Intimidation_Value": 	ret = _Intimidation_Value.ToString(); break;
			case "Advantage_Price": 	ret = _Advantage_Price.ToString(); break;
			case "Advantage_Value": 	ret = _Advantage_Value.ToString(); break;
		}
		return ret;
	}
	
	public override string ToString ()
	{
		// Builds one line of "{Name : value} " pairs in column order, each followed by a space, so
		// the text ends with a space. A row whose Regen_Price is 100 starts "{Regen_Price : 100}
		// ".
		string ret = string.Empty;
		ret += "{Regen_Price : " + _Regen_Price.ToString() + "} ";
		ret += "{Regen_Value : " + _Regen_Value.ToString() + "} ";
		ret += "{TimeWarp_Price : " + _TimeWarp_Price.ToString() + "} ";
		ret += "{TimeWarp_Value : " + _TimeWarp_Value.ToString() + "} ";
		ret += "{Luck_Price : " + _Luck_Price.ToString() + "} ";
		ret += "{Luck_Value : " + _Luck_Value.ToString() + "} ";
		ret += "{Forge_Price : " + _Forge_Price.ToString() + "} ";
		ret += "{Forge_Value : " + _Forge_Value.ToString() + "} ";
		ret += "{Intimidation_Price : " + _Intimidation_Price.ToString() + "} ";
		ret += "{Intimidation_Value : " + _Intimidation_Value.ToString() + "} ";
		ret += "{Advantage_Price : " + _Advantage_Price.ToString() + "} ";
		ret += "{Advantage_Value : " + _Advantage_Value.ToString() + "} ";
		return ret;
	}		
}
}
