/*
 * Holds a fixed table of 21 level rows, filled once by a private constructor and shared through
 * one lazily created instance. Lookups turn a key into a list position, either by casting rowIds
 * or by parsing a member name. That means rowIds, rowNames and the Add calls must stay in the same
 * order. Failed string lookups log an error and return null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
    public sealed class LevelUp: IGoogle2uDB
    {
        /// <summary>
        /// Members take values 0 to 20 by position, and each value is used directly as an index
        /// into Rows.
        /// </summary>
        public enum rowIds
        {
            Level_0, Level_1, Level_2, Level_3, Level_4, Level_5, Level_6, Level_7, Level_8, Level_9, Level_10, Level_11, Level_12, Level_13, Level_14, Level_15, Level_16, Level_17, Level_18, Level_19, Level_20, 
        }

        public String[] rowNames = new String[]{ 
            "Level_0", "Level_1", "Level_2", "Level_3", "Level_4", "Level_5", "Level_6", "Level_7", "Level_8", "Level_9", "Level_10", "Level_11", "Level_12", "Level_13", "Level_14", "Level_15", "Level_16", "Level_17", "Level_18", "Level_19", "Level_20", };
            
        // Row Data
        public List<LevelUpRow> Rows = new List<LevelUpRow>();

        /// <summary>
        /// Each Add appends at the next position, so the ninth call is Level_8 and reads back as
        /// Rows[8].
        /// </summary>
        LevelUp()
        {
            Rows.Add(new LevelUpRow("Level_0","20","1","0","coins"));
            Rows.Add(new LevelUpRow("Level_1","25","2","50","coins"));
            Rows.Add(new LevelUpRow("Level_2","30","5","65","coins"));
            Rows.Add(new LevelUpRow("Level_3","35","5","150","coins"));
            Rows.Add(new LevelUpRow("Level_4","40","5","500","coins"));
            Rows.Add(new LevelUpRow("Level_5","43","5","300","coins"));
            Rows.Add(new LevelUpRow("Level_6","46","5","350","coins"));
            Rows.Add(new LevelUpRow("Level_7","50","5","500","coins"));
            Rows.Add(new LevelUpRow("Level_8","50","5","10","gems"));
            Rows.Add(new LevelUpRow("Level_9","60","5","1000","coins"));
            Rows.Add(new LevelUpRow("Level_10","65","5","2000","coins"));
            Rows.Add(new LevelUpRow("Level_11","67","5","1000","coins"));
            Rows.Add(new LevelUpRow("Level_12","69","5","1200","coins"));
            Rows.Add(new LevelUpRow("Level_13","72","5","1500","coins"));
            Rows.Add(new LevelUpRow("Level_14","75","5","2000","coins"));
            Rows.Add(new LevelUpRow("Level_15","80","5","2250","gems"));
            Rows.Add(new LevelUpRow("Level_16","85","5","2500","coins"));
            Rows.Add(new LevelUpRow("Level_17","90","5","2750","coins"));
            Rows.Add(new LevelUpRow("Level_18","95","5","3000","coins"));
            Rows.Add(new LevelUpRow("Level_19","100","5","3500","coins"));
            Rows.Add(new LevelUpRow("Level_20","100","5","100","gems"));
        }

        // Singleton Pattern
        private class NestedLevelUp
        {
            /// <summary>
            /// The explicit static constructor delays building the table until Instance is first
            /// read.
            /// </summary>
            static NestedLevelUp() { }
            internal static readonly LevelUp instance = new LevelUp();
        }
        
        /// <summary>
        /// Every read returns the same object, so edits to Rows are seen by all callers.
        /// </summary>
        public static LevelUp Instance
        {
            get { return NestedLevelUp.instance; }
        }
    
        /// <summary>
        /// Enum.Parse turns "Level_3" into 3. Unknown, empty or null names raise ArgumentException
        /// or a subclass, and so do numeric strings such as "30" that parse but index past the 21
        /// rows; the exception is logged and the method returns null.
        /// </summary>
        public IGoogle2uRow GetGenRow (string in_RowString)
        {
            IGoogle2uRow foundRow = null;
            try{ foundRow = 
                        Rows[(int)Enum.Parse(typeof(rowIds), in_RowString) ]; 
            } catch(ArgumentException){ 
    
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }
            return foundRow;
        }
        public IGoogle2uRow GetGenRow (rowIds in_RowID)
        {
            IGoogle2uRow foundRow = null;
            // Every declared member maps to a position inside the 21 rows.
            try{ foundRow = Rows[(int)in_RowID]; 
                    } catch(System.Collections.Generic.KeyNotFoundException e){
                        Debug.LogError(in_RowID + " not found: " + e.Message);
                    }
            return foundRow;
        }


        public LevelUpRow GetRow (rowIds in_RowID)
        {
            LevelUpRow foundRow = null;
            try{ foundRow = Rows[(int)in_RowID]; 
                    } catch(System.Collections.Generic.KeyNotFoundException e){
                        Debug.LogError(in_RowID + " not found: " + e.Message);
                    }
            return foundRow;
        }
        /// <summary>
        /// Same parsing and failure handling as the string GetGenRow, but typed as LevelUpRow.
        /// </summary>
        public LevelUpRow GetRow (string in_RowString)
        {
            LevelUpRow foundRow = null;
            try{ foundRow = 
                        Rows[(int)Enum.Parse(typeof(rowIds), in_RowString) ]; 
            } catch(ArgumentException){ 
    
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }
            return foundRow;
        }
    }
}
