/*
 * Holds one row of eight integer room values, which the constructor parses from strings and the
 * other members read back as text. A room can be read by position through the indexer and
 * GetStringDataByIndex, by name through GetStringData, or with all rooms together through
 * ToString. Each of these, along with Length, lists Room1 to Room8 in the same order.
 */
using UnityEngine;
using System;
using System.Globalization;

namespace Google2u
{
/************** StaminaRow ******************/
[Serializable]
public class StaminaRow: IGoogle2uRow
{
    /// <summary>
    /// Each room field is public and keeps 0 when its string fails to parse.
    /// </summary>
    public int    _Room1;
    public int    _Room2;
    public int    _Room3;
    public int    _Room4;
    public int    _Room5;
    public int    _Room6;
    public int    _Room7;
    public int    _Room8;

    public StaminaRow ( 
        string __conf,
		string     __Room1,
		string     __Room2,
		string     __Room3,
		string     __Room4,
		string     __Room5,
		string     __Room6,
		string     __Room7,
		string     __Room8
		){
		// Each room is parsed with int.TryParse, NumberStyles.Any and the invariant culture. "40",
		// "+40" and " 40 " all give 40. "forty", "" or null fail, log an error and leave the field
		// at 0, and the remaining rooms are still parsed.
		int temp_Room1;
		if(int.TryParse(__Room1, NumberStyles.Any, CultureInfo.InvariantCulture, out temp_Room1))
			_Room1 = temp_Room1;
		else
			Debug.LogError("Failed To Convert _Room1 string: " + __Room1 + " to int");
		int temp_Room2;
		if(int.TryParse(__Room2, NumberStyles.Any, CultureInfo.InvariantCulture, out temp_Room2))
			_Room2 = temp_Room2;
		else
			Debug.LogError("Failed To Convert _Room2 string: " + __Room2 + " to int");
		int temp_Room3;
		if(int.TryParse(__Room3, NumberStyles.Any, CultureInfo.InvariantCulture, out temp_Room3))
			_Room3 = temp_Room3;
		else
			Debug.LogError("Failed To Convert _Room3 string: " + __Room3 + " to int");
		int temp_Room4;
		if(int.TryParse(__Room4, NumberStyles.Any, CultureInfo.InvariantCulture, out temp_Room4))
			_Room4 = temp_Room4;
		else
			Debug.LogError("Failed To Convert _Room4 string: " + __Room4 + " to int");
		int temp_Room5;
		if(int.TryParse(__Room5, NumberStyles.Any, CultureInfo.InvariantCulture, out temp_Room5))
			_Room5 = temp_Room5;
		else
			Debug.LogError("Failed To Convert _Room5 string: " + __Room5 + " to int");
		int temp_Room6;
		if(int.TryParse(__Room6, NumberStyles.Any, CultureInfo.InvariantCulture, out temp_Room6))
			_Room6 = temp_Room6;
		else
			Debug.LogError("Failed To Convert _Room6 string: " + __Room6 + " to int");
		int temp_Room7;
		if(int.TryParse(__Room7, NumberStyles.Any, CultureInfo.InvariantCulture, out temp_Room7))
			_Room7 = temp_Room7;
		else
			Debug.LogError("Failed To Convert _Room7 string: " + __Room7 + " to int");
		int temp_Room8;
		if(int.TryParse(__Room8, NumberStyles.Any, CultureInfo.InvariantCulture, out temp_Room8))
			_Room8 = temp_Room8;
		else
			Debug.LogError("Failed To Convert _Room8 string: " + __Room8 + " to int");
	}
	
	/// <summary>
	/// This is eight, matching cases 0 to 7 in GetStringDataByIndex; the two must change together.
	/// </summary>
	public int Length 	{ get { return 8; } }
	public string this[int i] { get { return GetStringDataByIndex(i); } }
	public string GetStringDataByIndex(int index)
	{
		// Index 0 is Room1 and index 7 is Room8. Any other index, including a negative one, leaves
		// this empty string as the result.
		string ret = string.Empty;
		switch(index)
		{
			case 0: ret = _Room1.ToString();break;
			case 1: ret = _Room2.ToString();break;
			case 2: ret = _Room3.ToString();break;
			case 3: ret = _Room4.ToString();break;
			case 4: ret = _Room5.ToString();break;
			case 5: ret = _Room6.ToString();break;
			case 6: ret = _Room7.ToString();break;
			case 7: ret = _Room8.ToString();break;
		}
		return ret;
	}
	
	public string GetStringData(string colID)
	{
		// Names must match exactly: "Room1" works, while "room1", "_Room1" or null return an empty
		// string.
		string ret = string.Empty;
		switch (colID)
		{
			case "Room1": 	ret = _Room1.ToString(); break;
			case "Room2": 	ret = _Room2.ToString(); break;
			case "Room3": 	ret = _Room3.ToString(); break;
			case "Room4": 	ret = _Room4.ToString(); break;
			case "Room5": 	ret = _Room5.ToString(); break;
			case "Room6": 	ret = _Room6.ToString(); break;
			case "Room7": 	ret = _Room7.ToString(); break;
			case "Room8": 	ret = _Room8.ToString(); break;
		}
		return ret;
	}
	
	public override string ToString ()
	{
		// For a Floor_1 row from the stamina table this yields "{Room1 : 10} {Room2 : 10} ...
		// {Room8 : 10} ", with a trailing space.
		string ret = string.Empty;
		ret += "{Room1 : " + _Room1.ToString() + "} ";
		ret += "{Room2 : " + _Room2.ToString() + "} ";
		ret += "{Room3 : " + _Room3.ToString() + "} ";
		ret += "{Room4 : " + _Room4.ToString() + "} ";
		ret += "{Room5 : " + _Room5.ToString() + "} ";
		ret += "{Room6 : " + _Room6.ToString() + "} ";
		ret += "{Room7 : " + _Room7.ToString() + "} ";
		ret += "{Room8 : " + _Room8.ToString() + "} ";
		return ret;
	}		
}
}
