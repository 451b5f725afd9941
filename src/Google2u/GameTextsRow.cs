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
	public class GameTextsRow: IGoogle2uRow{

		#region colums

		public string _EN ;
		public string _SP ;

		#endregion

		#region constructor

		/// <summary>
		/// One text in English and Spanish. The first argument is the row name and is not kept.
		/// The texts are kept exactly as given, spaces and line breaks included: some rows end in
		/// a space that separates them from what callers append.
		/// </summary>
		public GameTextsRow(string __conf, string __EN , string __SP )
		{
			_EN =  __EN ;
			_SP =  __SP ;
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

				case "EN" : retVal = _EN.ToString();
					break;
				case "SP" : retVal = _SP.ToString();
					break;
			}
			return retVal;
		}
		#endregion
	}
	#pragma warning restore 649
	#endregion
}
