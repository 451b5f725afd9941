/*
 * Holds a fixed table of ten weapon rows, each with stamina, damage, price and price type, reached
 * through one lazily created Weapons instance. The private constructor builds every row from text,
 * and each row parses its numbers as it is built. Lookups turn a rowIds value, or a key name
 * parsed into one, into a position in Rows. Each row can then give back its four values as text,
 * by column position or by column name.
 */
using System.Collections.Generic;

namespace Google2u{
 [System.Serializable]//Needed for loading by Json (http://docs.unity3d.com/Manual/JSONSerialization.html)
	public class WeaponsRow : IGoogle2uRow{
		public int _Stamina;
		public int _Damage;
		public int _Price;
		public string _PriceType;

		/// <summary>
		/// Numbers are parsed with the invariant culture, so "10" reads the same on any device
		/// locale. A failed parse logs an error and leaves that field at its default 0 instead of
		/// throwing, so construction still finishes. The first argument, the row key, is not
		/// stored.
		/// </summary>
		public WeaponsRow (string __conf ,string __Stamina ,string __Damage ,string __Price ,string __PriceType ){
			int __StaminaResult;
			if(int.TryParse(__Stamina,System.Globalization.NumberStyles.Integer,System.Globalization.CultureInfo.InvariantCulture,out __StaminaResult)){
				this._Stamina = __StaminaResult;	
			}else{
			  	UnityEngine.Debug.LogError("Failed To Convert _Stamina string: "+ __Stamina +" to int");
			}
			int __DamageResult;
			if(int.TryParse(__Damage,System.Globalization.NumberStyles.Integer,System.Globalization.CultureInfo.InvariantCulture,out __DamageResult)){
				this._Damage = __DamageResult;	
			}else{
			  	UnityEngine.Debug.LogError("Failed To Convert _Damage string: "+ __Damage +" to int");
			}
			int __PriceResult;
			if(int.TryParse(__Price,System.Globalization.NumberStyles.Integer,System.Globalization.CultureInfo.InvariantCulture,out __PriceResult)){
				this._Price = __PriceResult;	
			}else{
			  	UnityEngine.Debug.LogError("Failed To Convert _Price string: "+ __Price +" to int");
			}
			this._PriceType  = __PriceType.Trim();
		}	
		
		/// <summary>
		/// Column count, matching the indexes 0 to 3 that GetStringDataByIndex accepts.
		/// </summary>
		public int Length{
			get {
				return 4;
			}
		}

		public string this[int i] {
		    get {
		        return this.GetStringDataByIndex(i);
		    }
		}
		/// <summary>
		/// Maps position 0 to Stamina, 1 to Damage, 2 to Price and 3 to PriceType. Any other index,
		/// negative ones included, gives an empty string; for example, index 2 on the WeaponID_1
		/// row gives "10".
		/// </summary>
		public string GetStringDataByIndex(int index){
			string ret = string.Empty;
			switch(index){
				case 0:
					ret = this._Stamina.ToString();
					break;
				case 1:
					ret = this._Damage.ToString();
					break;
				case 2:
					ret = this._Price.ToString();
					break;
				case 3:
					ret = this._PriceType.ToString();
					break;
			}
			return ret;
		}
		
		/// <summary>
		/// Same lookup by column name. The match is exact and case-sensitive, so "price" falls
		/// through and returns an empty string.
		/// </summary>
		public string GetStringData(string colID){
			string ret = string.Empty;
			switch(colID){
				case "Stamina":
					ret = this._Stamina.ToString();
					break;
				case "Damage":
					ret = this._Damage.ToString();
					break;
				case "Price":
					ret = this._Price.ToString();
					break;
				case "PriceType":
					ret = this._PriceType.ToString();
					break;
			}
			return ret;
		}
		//Print all data fileds to a string.  Useful for debugging.
		public override string ToString(){
			string ret = string.Empty;
			ret = ret + "{Stamina : "+ this._Stamina.ToString()+"} ";
			ret = ret + "{Damage : "+ this._Damage.ToString()+"} ";
			ret = ret + "{Price : "+ this._Price.ToString()+"} ";
			ret = ret + "{PriceType : "+ this._PriceType.ToString()+"} ";
			return ret;
		}
	}

	public sealed class Weapons : IGoogle2uDB{ 
		/// <summary>
		/// rowNames, rowIds and the Add order in the constructor must stay aligned, because lookups
		/// use the enum's numeric value as the list position (WeaponID_1 is 0, WeaponID_10 is 9).
		/// </summary>
		public string[] rowNames = new string[]{"WeaponID_1", "WeaponID_2", "WeaponID_3", "WeaponID_4", "WeaponID_5", "WeaponID_6", "WeaponID_7", "WeaponID_8", "WeaponID_9", "WeaponID_10"};
		public List<WeaponsRow> Rows = new List<WeaponsRow>();
    public enum rowIds{
		WeaponID_1 ,
		WeaponID_2 ,
		WeaponID_3 ,
		WeaponID_4 ,
		WeaponID_5 ,
		WeaponID_6 ,
		WeaponID_7 ,
		WeaponID_8 ,
		WeaponID_9 ,
		WeaponID_10 ,
		}
    	/// <summary>
    	/// Private, so the only instance is the one created inside NestedWeapons; the order of
    	/// these Add calls fixes each row's position.
    	/// </summary>
    	private Weapons()
		{
			Rows.Add(new WeaponsRow("WeaponID_1","10","1","10","gold"));
			Rows.Add(new WeaponsRow("WeaponID_2","10","1","10","gold"));
			Rows.Add(new WeaponsRow("WeaponID_3","10","1","10","gold"));
			Rows.Add(new WeaponsRow("WeaponID_4","10","1","10","gold"));
			Rows.Add(new WeaponsRow("WeaponID_5","10","1","10","gold"));
			Rows.Add(new WeaponsRow("WeaponID_6","10","1","10","gold"));
			Rows.Add(new WeaponsRow("WeaponID_7","10","1","10","gold"));
			Rows.Add(new WeaponsRow("WeaponID_8","10","1","10","gold"));
			Rows.Add(new WeaponsRow("WeaponID_9","10","1","10","gold"));
			Rows.Add(new WeaponsRow("WeaponID_10","10","1","10","gold"));
		} //Constructor
 
		public static Weapons Instance{		
			get{
				return NestedWeapons.instance;
			}
		}
		//Returns the data row by key
		public IGoogle2uRow GetGenRow(string in_RowString){
			try{
	            // Enum.Parse turns a key name into its enum value, for example "WeaponID_3" into
	            // 2, which then indexes Rows. A name outside rowIds throws ArgumentException,
	            // which is logged here before returning null.
	            return this.Rows[(int)System.Enum.Parse(typeof(rowIds),in_RowString)];
			}
			catch(System.ArgumentException){
				UnityEngine.Debug.LogError(in_RowString+" is not a member of the rowIds enumeration.");
	            return null;
			}
	    }

		//Returns the data row by key
		public IGoogle2uRow GetGenRow(rowIds in_RowID){
			IGoogle2uRow ret = null;
			try{
	            // The enum value is used directly as the list position, with no name parsing.
	            ret = this.Rows[(int)in_RowID];
			}catch(System.Collections.Generic.KeyNotFoundException e){
	         	UnityEngine.Debug.LogError(in_RowID+" not found: "+e.Message);
			}
	       return ret;
	    }
		public WeaponsRow GetRow(rowIds in_RowID){
			WeaponsRow ret = null;
			try{
	            ret = this.Rows[(int)in_RowID];
			}catch(System.Collections.Generic.KeyNotFoundException e){
	         	UnityEngine.Debug.LogError(in_RowID+" not found: "+e.Message);
			}
	       return ret;
	    }
		public WeaponsRow GetRow(string in_RowString){
			try{
	            return this.Rows[(int)System.Enum.Parse(typeof(rowIds),in_RowString)];
			}
			catch(System.ArgumentException){
				UnityEngine.Debug.LogError(in_RowString+" is not a member of the rowIds enumeration.");
	            return null;
			}
	    }
		/// <summary>
		/// Holds the single instance. The empty static constructor delays creating Weapons until
		/// Instance is first read, and the runtime's type initialization runs that creation once.
		/// </summary>
		class NestedWeapons
   			{
    			// Explicit static constructor to tell C# compiler
    			// not to mark type as beforefieldinit
				static NestedWeapons()
				{
				}
 
    			internal static readonly Weapons instance = new Weapons();
		}
	}
}
