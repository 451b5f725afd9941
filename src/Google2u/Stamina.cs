/*
 * Keeps one shared table of five stamina rows, one per floor, built on first use and looked up by
 * floor. Every lookup casts a rowIds member to its number and uses it as a list index. The enum,
 * rowNames and the Rows.Add order must therefore stay aligned.
 */
using System;
using System.Collections.Generic;

namespace Google2u
{
public sealed class Stamina: IGoogle2uDB
{
 	public enum rowIds
	{
		Floor_1,
		Floor_2,
		Floor_3,
		Floor_4,
		Floor_5,
	}

    public string[] rowNames  = 
    { 
		"Floor_1",
		"Floor_2",
		"Floor_3",
		"Floor_4",
		"Floor_5",
	};

	public List<StaminaRow> Rows = new List<StaminaRow>();

	public static Stamina Instance
	{
		get {
			return NestedStamina.instance;
		}
	}

	private Stamina()
	{
		// Floor n holds n × 10 in all eight rooms; for example, Floor_3 gives 30 for Room1 through
		// Room8.
		Rows.Add(new StaminaRow("Floor_1","10","10","10","10","10","10","10","10"));
		Rows.Add(new StaminaRow("Floor_2","20","20","20","20","20","20","20","20"));
		Rows.Add(new StaminaRow("Floor_3","30","30","30","30","30","30","30","30"));
		Rows.Add(new StaminaRow("Floor_4","40","40","40","40","40","40","40","40"));
		Rows.Add(new StaminaRow("Floor_5","50","50","50","50","50","50","50","50"));
		
	}
	
	class NestedStamina
	{
        /// <summary>
        /// The empty static constructor keeps the runtime from creating the instance early, so the
        /// table is built when Instance is first read.
        /// </summary>
        static NestedStamina()
        {}
		
    	// must be explictly initialized
        internal static readonly Stamina instance = new Stamina();
	}

	
    public IGoogle2uRow GetGenRow(string in_RowString)
    {
        IGoogle2uRow ret_row = null;
		try{
        // Enum.Parse is case-sensitive and also accepts numeric text, so "2" gives Rows[2]
        // (Floor_3). "9" parses but runs past the list, and the resulting
        // ArgumentOutOfRangeException derives from ArgumentException, as do the errors for a null
        // or unknown name. In each of these cases the method logs and returns null.
        ret_row = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
		}catch (ArgumentException ) {
			UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
		}
        return ret_row;
    }

	
    public IGoogle2uRow GetGenRow(rowIds in_RowID)
    {
        IGoogle2uRow ret_row = null;
		try{
        // A number outside 0 to 4 cast to rowIds makes the list throw ArgumentOutOfRangeException,
        // which this catch does not handle, so it reaches the caller.
        ret_row = Rows[(int)in_RowID];
		}catch (KeyNotFoundException e) {
			UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message);
		}
        return ret_row;
    }	
	
	public StaminaRow GetRow(rowIds in_RowID)
	{
		StaminaRow ret_row = null;
		try{
        ret_row = Rows[(int)in_RowID];
		}catch (KeyNotFoundException e) {
			UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message);
		}
        return ret_row;
    }

    public StaminaRow GetRow(string in_RowString)
    {
        StaminaRow ret_row = null;
        try{
        // This follows the same parsing rules and returns null in the same cases as
        // GetGenRow(string), but the result is typed as StaminaRow.
        ret_row = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
		}catch (ArgumentException ) {
			UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
		}
        return ret_row;
    }

}
}
