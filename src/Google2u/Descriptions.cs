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
	/// Singleton table of short personality lines for chichens, one row per line, in English
	/// and Spanish. Each chichen keeps three different row indexes as its descriptions.
	/// </summary>
	public sealed class Descriptions : IGoogle2uDB
	{
		/// <summary>
		/// Must match rowIds and the Add order. It is not consulted by the lookups.
		/// </summary>
		public string[] rowNames = new string[] { "desc_1", "desc_2", "desc_3", "desc_4", "desc_5", "desc_6", "desc_7", "desc_8", "desc_9", "desc_10", "desc_11", "desc_12" };

		/// <summary>
		/// Values are passed as text and parsed by DescriptionsRow. The first argument is the row name,
		/// which DescriptionsRow does not store. Row N must correspond to rowIds value N.
		/// </summary>
		private Descriptions(){
			Rows.Add(new DescriptionsRow("desc_1", @"Loves long naps in the sun.", @"Ama las siestas largas al sol."));
			Rows.Add(new DescriptionsRow("desc_2", @"Afraid of its own shadow.", @"Le teme a su propia sombra."));
			Rows.Add(new DescriptionsRow("desc_3", @"Pecks at anything that sparkles.", @"Picotea todo lo que brilla."));
			Rows.Add(new DescriptionsRow("desc_4", @"Dreams of flying one day.", @"Sueña con volar algún día."));
			Rows.Add(new DescriptionsRow("desc_5", @"Sings off-key every morning.", @"Canta desafinado cada mañana."));
			Rows.Add(new DescriptionsRow("desc_6", @"Collects shiny pebbles.", @"Colecciona piedritas brillantes."));
			Rows.Add(new DescriptionsRow("desc_7", @"Never stops running around.", @"Nunca deja de correr."));
			Rows.Add(new DescriptionsRow("desc_8", @"Thinks it is a cat.", @"Cree que es un gato."));
			Rows.Add(new DescriptionsRow("desc_9", @"Hates getting its feet wet.", @"Odia mojarse las patas."));
			Rows.Add(new DescriptionsRow("desc_10", @"Always the first to eat.", @"Siempre es el primero en comer."));
			Rows.Add(new DescriptionsRow("desc_11", @"Gets lost in its own garden.", @"Se pierde en su propio jardín."));
			Rows.Add(new DescriptionsRow("desc_12", @"Very proud of its feathers.", @"Muy orgulloso de sus plumas."));
		}

		#region public accessors

		public static Descriptions Instance
		{
			get {
				return NestedDescriptions.instance;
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

		class NestedDescriptions {
			internal static readonly Descriptions instance = new Descriptions();
		}

		#endregion

		#region fields

		public List<DescriptionsRow> Rows = new List<DescriptionsRow>();

		#endregion

		#region rows_ids

		/// <summary>
		/// Member order equals list order. Keep it aligned with the constructor.
		/// </summary>
		public enum rowIds {
			desc_1, desc_2, desc_3, desc_4, desc_5, desc_6, desc_7, desc_8, desc_9, desc_10, desc_11, desc_12 
		}

		#endregion
	}

	// row class
	[Serializable]
	public class DescriptionsRow: IGoogle2uRow{

		#region colums

		public string _EN ;
		public string _ESP ;

		#endregion

		#region constructor

		/// <summary>
		/// The first argument is the row name and is not kept. Both texts are trimmed, so a null
		/// text throws here.
		/// </summary>
		public DescriptionsRow(string __conf, string __EN , string __ESP )
		{
			_EN =  __EN.Trim() ;
			_ESP =  __ESP.Trim() ;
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
				case "ESP" : retVal = _ESP.ToString();
					break;
			}
			return retVal;
		}
		#endregion
	}
	#pragma warning restore 649
	#endregion
}
