/*
 * Defines a one-column row holding a single trimmed text, and a table of 218 such rows keyed by
 * name_N identifiers. NamesRow answers by position (only 0) or by column name (only "EN"), and
 * returns an empty string for anything else. Names fills its Rows list once, in its private
 * constructor, in the same order as the rowIds enumeration, and exposes one lazily created
 * instance through Instance. Enum lookups cast the value to a position. String lookups parse the
 * name into the enum first, and they log an error and return null when the name is not a member.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
    /// <summary>
    /// Marked [Serializable] so the public _EN field can be serialized with the row; the row keeps
    /// only this one column.
    /// </summary>
    [Serializable]
    public class NamesRow: IGoogle2uRow
    {
        /// <summary>
        /// The first argument, the row key, is accepted but not stored. Only the second is kept,
        /// trimmed of leading and trailing whitespace, so " Gallo " is stored as "Gallo"; a null
        /// second argument throws from Trim.
        /// </summary>
        public NamesRow(String __NAMES, String __EN) {
            _EN = __EN.Trim();
        }
            /// <summary>
            /// Public and mutable, so callers can change the text after construction; every
            /// accessor below reads this field.
            /// </summary>
            public String _EN;

        /***
	    * @return the number of items in this row
 	    */
	    public int Length
	    {
	        // Fixed at 1 because the row exposes one column, which matches index 0 being the only
	        // case GetStringDataByIndex answers.
	        get
	        {
	            return 1;
	        }
	    }

        /// <summary>
        /// Read-only indexer that delegates to GetStringDataByIndex, so row[0] gives the text and
        /// any other index gives an empty string rather than throwing.
        /// </summary>
        public String this[int i]
	    {
            get { return GetStringDataByIndex(i); }
	    }

	    public String GetStringDataByIndex(int index) {
	        // Starts as the empty string so that an index with no matching case, whether negative
	        // or at or past Length, still returns a non-null value.
	        String result = string.Empty;
	        switch(index){
                case 0 :
                    result = _EN.ToString();
                    break;
            }
            return result;
        }
	    
	    /// <summary>
	    /// Matching is an exact, case-sensitive string switch: "EN" returns the text, while "en",
	    /// "EN " or null match no case and return the empty string.
	    /// </summary>
	    public String GetStringData(String colID) {
	        String result = string.Empty;
	        switch(colID){
                case "EN" :
                    // The key column given to the constructor cannot be read through this method,
                    // since "EN" is the only case.
                    result = _EN.ToString();
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Formats the row as "{EN : " plus the text plus "} ", so a row holding Gallo prints as
        /// {EN : Gallo} with a trailing space.
        /// </summary>
        public override string ToString()
        {
            String ret = string.Empty;
            ret += "{EN : " + _EN.ToString() + "} ";
            return ret;
        }
	};
    /// <summary>
    /// Sealed, with a private constructor, so the only instance is the one built by the nested
    /// holder class.
    /// </summary>
    public sealed class Names: IGoogle2uDB
    {
        /// <summary>
        /// Members take implicit values from 0 upward by position, not from the number in their
        /// name. name_203 is absent, so name_204 has value 202 and every later member is one below
        /// its suffix. Lookups still line up because the constructor skips the same key.
        /// </summary>
        public enum rowIds
        {
            name_1, name_2, name_3, name_4, name_5, name_6, name_7, name_8, name_9, name_10, name_11, name_12, name_13, name_14, name_15, name_16, name_17, name_18, name_19, name_20, name_21, name_22, name_23, name_24, name_25, name_26, name_27, name_28, name_29, name_30, name_31, name_32, name_33, name_34, name_35, name_36, name_37, name_38, name_39, name_40, name_41, name_42, name_43, name_44, name_45, name_46, name_47, name_48, name_49, name_50, name_51, name_52, name_53, name_54, name_55, name_56, name_57, name_58, name_59, name_60, name_61, name_62, name_63, name_64, name_65, name_66, name_67, name_68, name_69, name_70, name_71, name_72, name_73, name_74, name_75, name_76, name_77, name_78, name_79, name_80, name_81, name_82, name_83, name_84, name_85, name_86, name_87, name_88, name_89, name_90, name_91, name_92, name_93, name_94, name_95, name_96, name_97, name_98, name_99, name_100, name_101, name_102, name_103, name_104, name_105, name_106, name_107, name_108, name_109, name_110, name_111, name_112, name_113, name_114, name_115, name_116, name_117, name_118, name_119, name_120, name_121, name_122, name_123, name_124, name_125, name_126, name_127, name_128, name_129, name_130, name_131, name_132, name_133, name_134, name_135, name_136, name_137, name_138, name_139, name_140, name_141, name_142, name_143, name_144, name_145, name_146, name_147, name_148, name_149, name_150, name_151, name_152, name_153, name_154, name_155, name_156, name_157, name_158, name_159, name_160, name_161, name_162, name_163, name_164, name_165, name_166, name_167, name_168, name_169, name_170, name_171, name_172, name_173, name_174, name_175, name_176, name_177, name_178, name_179, name_180, name_181, name_182, name_183, name_184, name_185, name_186, name_187, name_188, name_189, name_190, name_191, name_192, name_193, name_194, name_195, name_196, name_197, name_198, name_199, name_200, name_201, name_202, name_204, name_205, name_206, name_207, name_208, name_209, name_210, name_211, name_212, name_213, name_214, name_215, name_216, name_217, name_218, name_219, 
        }

        /// <summary>
        /// Lists the same keys in the same order as rowIds, so rowNames[(int)id] equals that
        /// member's name; for example, rowNames[202] is "name_204". The array and the enum must be
        /// edited together.
        /// </summary>
        public String[] rowNames = new String[]{ 
            "name_1", "name_2", "name_3", "name_4", "name_5", "name_6", "name_7", "name_8", "name_9", "name_10", "name_11", "name_12", "name_13", "name_14", "name_15", "name_16", "name_17", "name_18", "name_19", "name_20", "name_21", "name_22", "name_23", "name_24", "name_25", "name_26", "name_27", "name_28", "name_29", "name_30", "name_31", "name_32", "name_33", "name_34", "name_35", "name_36", "name_37", "name_38", "name_39", "name_40", "name_41", "name_42", "name_43", "name_44", "name_45", "name_46", "name_47", "name_48", "name_49", "name_50", "name_51", "name_52", "name_53", "name_54", "name_55", "name_56", "name_57", "name_58", "name_59", "name_60", "name_61", "name_62", "name_63", "name_64", "name_65", "name_66", "name_67", "name_68", "name_69", "name_70", "name_71", "name_72", "name_73", "name_74", "name_75", "name_76", "name_77", "name_78", "name_79", "name_80", "name_81", "name_82", "name_83", "name_84", "name_85", "name_86", "name_87", "name_88", "name_89", "name_90", "name_91", "name_92", "name_93", "name_94", "name_95", "name_96", "name_97", "name_98", "name_99", "name_100", "name_101", "name_102", "name_103", "name_104", "name_105", "name_106", "name_107", "name_108", "name_109", "name_110", "name_111", "name_112", "name_113", "name_114", "name_115", "name_116", "name_117", "name_118", "name_119", "name_120", "name_121", "name_122", "name_123", "name_124", "name_125", "name_126", "name_127", "name_128", "name_129", "name_130", "name_131", "name_132", "name_133", "name_134", "name_135", "name_136", "name_137", "name_138", "name_139", "name_140", "name_141", "name_142", "name_143", "name_144", "name_145", "name_146", "name_147", "name_148", "name_149", "name_150", "name_151", "name_152", "name_153", "name_154", "name_155", "name_156", "name_157", "name_158", "name_159", "name_160", "name_161", "name_162", "name_163", "name_164", "name_165", "name_166", "name_167", "name_168", "name_169", "name_170", "name_171", "name_172", "name_173", "name_174", "name_175", "name_176", "name_177", "name_178", "name_179", "name_180", "name_181", "name_182", "name_183", "name_184", "name_185", "name_186", "name_187", "name_188", "name_189", "name_190", "name_191", "name_192", "name_193", "name_194", "name_195", "name_196", "name_197", "name_198", "name_199", "name_200", "name_201", "name_202", "name_204", "name_205", "name_206", "name_207", "name_208", "name_209", "name_210", "name_211", "name_212", "name_213", "name_214", "name_215", "name_216", "name_217", "name_218", "name_219", };
            
        // Row Data
        public List<NamesRow> Rows = new List<NamesRow>();

        /// <summary>
        /// Adds one row per rowIds member, in enum order. NamesRow discards the key passed as the
        /// first argument, so correct lookups rest entirely on the order of these calls, not on the
        /// key strings they pass.
        /// </summary>
        Names()
        {
            // Index 0, reached by rowIds.name_1 or by the string "name_1".
            Rows.Add(new NamesRow("name_1","Gallo"));
            Rows.Add(new NamesRow("name_2","Ximena"));
            Rows.Add(new NamesRow("name_3","Alex"));
            Rows.Add(new NamesRow("name_4","Chuck"));
            Rows.Add(new NamesRow("name_5","Chad"));
            Rows.Add(new NamesRow("name_6","Harry"));
            Rows.Add(new NamesRow("name_7","Shell-y"));
            Rows.Add(new NamesRow("name_8","Hennminay"));
            Rows.Add(new NamesRow("name_9","Archie"));
            Rows.Add(new NamesRow("name_10","Mime"));
            Rows.Add(new NamesRow("name_11","Audrey Henburn"));
            Rows.Add(new NamesRow("name_12","Albert"));
            Rows.Add(new NamesRow("name_13","Sugar"));
            Rows.Add(new NamesRow("name_14","Clyde"));
            Rows.Add(new NamesRow("name_15","Gren"));
            Rows.Add(new NamesRow("name_16","Chicksy"));
            Rows.Add(new NamesRow("name_17","Nugget"));
            Rows.Add(new NamesRow("name_18","Browne"));
            Rows.Add(new NamesRow("name_19","Green"));
            Rows.Add(new NamesRow("name_20","Conejo"));
            Rows.Add(new NamesRow("name_21","Cannon"));
            Rows.Add(new NamesRow("name_22","Jermaine"));
            Rows.Add(new NamesRow("name_23","Alain"));
            Rows.Add(new NamesRow("name_24","Jared"));
            Rows.Add(new NamesRow("name_25","Zod"));
            Rows.Add(new NamesRow("name_26","Keitaro"));
            Rows.Add(new NamesRow("name_27","Karen"));
            Rows.Add(new NamesRow("name_28","Sura"));
            Rows.Add(new NamesRow("name_29","Destroyer"));
            Rows.Add(new NamesRow("name_30","Chinney"));
            Rows.Add(new NamesRow("name_31","Maddie"));
            // Display texts repeat, as this one does again at name_45 and name_184; only the key
            // and position tell such rows apart.
            Rows.Add(new NamesRow("name_32","Larry"));
            Rows.Add(new NamesRow("name_33","Poyo"));
            Rows.Add(new NamesRow("name_34","Cheeps"));
            Rows.Add(new NamesRow("name_35","Bunny"));
            Rows.Add(new NamesRow("name_36","Tori"));
            Rows.Add(new NamesRow("name_37","Peeps"));
            Rows.Add(new NamesRow("name_38","Mamba"));
            Rows.Add(new NamesRow("name_39","Ralphie"));
            Rows.Add(new NamesRow("name_40","Noop"));
            Rows.Add(new NamesRow("name_41","Specs"));
            Rows.Add(new NamesRow("name_42","Albert"));
            Rows.Add(new NamesRow("name_43","Clement"));
            Rows.Add(new NamesRow("name_44","Chell"));
            Rows.Add(new NamesRow("name_45","Larry"));
            Rows.Add(new NamesRow("name_46","Chicho"));
            Rows.Add(new NamesRow("name_47","Joe"));
            Rows.Add(new NamesRow("name_48","Lupe"));
            Rows.Add(new NamesRow("name_49","Samson"));
            Rows.Add(new NamesRow("name_50","Gene"));
            Rows.Add(new NamesRow("name_51","Peewee"));
            Rows.Add(new NamesRow("name_52","Pulpy"));
            Rows.Add(new NamesRow("name_53","Jumpy"));
            Rows.Add(new NamesRow("name_54","Hammy"));
            Rows.Add(new NamesRow("name_55","Wero"));
            Rows.Add(new NamesRow("name_56","Lee"));
            Rows.Add(new NamesRow("name_57","Cookie"));
            Rows.Add(new NamesRow("name_58","Oreo"));
            Rows.Add(new NamesRow("name_59","Gerard"));
            Rows.Add(new NamesRow("name_60","Luna"));
            Rows.Add(new NamesRow("name_61","Kiki"));
            Rows.Add(new NamesRow("name_62","Plumin"));
            Rows.Add(new NamesRow("name_63","Haysus"));
            Rows.Add(new NamesRow("name_64","Fermin"));
            Rows.Add(new NamesRow("name_65","Feliz"));
            Rows.Add(new NamesRow("name_66","Queso"));
            Rows.Add(new NamesRow("name_67","David"));
            Rows.Add(new NamesRow("name_68","Lucky"));
            Rows.Add(new NamesRow("name_69","Freezo"));
            Rows.Add(new NamesRow("name_70","Jack"));
            Rows.Add(new NamesRow("name_71","Princess"));
            Rows.Add(new NamesRow("name_72","Spot"));
            Rows.Add(new NamesRow("name_73","Beck"));
            Rows.Add(new NamesRow("name_74","Presidente"));
            Rows.Add(new NamesRow("name_75","Barbs"));
            Rows.Add(new NamesRow("name_76","Hips"));
            Rows.Add(new NamesRow("name_77","Fuzzy"));
            Rows.Add(new NamesRow("name_78","Sandi"));
            Rows.Add(new NamesRow("name_79","Jelly"));
            Rows.Add(new NamesRow("name_80","Cleo"));
            Rows.Add(new NamesRow("name_81","Natasha"));
            Rows.Add(new NamesRow("name_82","Master"));
            Rows.Add(new NamesRow("name_83","Bowpeek"));
            Rows.Add(new NamesRow("name_84","Rouge"));
            Rows.Add(new NamesRow("name_85","Neil Peeps"));
            Rows.Add(new NamesRow("name_86","Momo"));
            Rows.Add(new NamesRow("name_87","Potato"));
            Rows.Add(new NamesRow("name_88","Pepe"));
            Rows.Add(new NamesRow("name_89","Jay"));
            Rows.Add(new NamesRow("name_90","Richie"));
            Rows.Add(new NamesRow("name_91","Rodriga"));
            Rows.Add(new NamesRow("name_92","Pops"));
            Rows.Add(new NamesRow("name_93","Nooki"));
            Rows.Add(new NamesRow("name_94","Rocky"));
            Rows.Add(new NamesRow("name_95","Mapache"));
            Rows.Add(new NamesRow("name_96","Rootbeer"));
            Rows.Add(new NamesRow("name_97","Wizard"));
            Rows.Add(new NamesRow("name_98","Clowny"));
            Rows.Add(new NamesRow("name_99","Manhattan"));
            Rows.Add(new NamesRow("name_100","Andrea"));
            Rows.Add(new NamesRow("name_101","Mara"));
            Rows.Add(new NamesRow("name_102","Dani"));
            Rows.Add(new NamesRow("name_103","Poopy"));
            Rows.Add(new NamesRow("name_104","Hooty"));
            Rows.Add(new NamesRow("name_105","Turk"));
            Rows.Add(new NamesRow("name_106","Blocko"));
            Rows.Add(new NamesRow("name_107","Poinker"));
            Rows.Add(new NamesRow("name_108","Felvis"));
            Rows.Add(new NamesRow("name_109","Sproutz"));
            // Same text as name_94; the two keys still resolve to distinct rows, at positions 93
            // and 109.
            Rows.Add(new NamesRow("name_110","Rocky"));
            Rows.Add(new NamesRow("name_111","Bloop"));
            Rows.Add(new NamesRow("name_112","Pizzalino"));
            Rows.Add(new NamesRow("name_113","SiamSiam"));
            Rows.Add(new NamesRow("name_114","Roo"));
            Rows.Add(new NamesRow("name_115","Trank"));
            Rows.Add(new NamesRow("name_116","Devlin"));
            Rows.Add(new NamesRow("name_117","Eggushka"));
            Rows.Add(new NamesRow("name_118","Princheep"));
            Rows.Add(new NamesRow("name_119","Scuber"));
            Rows.Add(new NamesRow("name_120","Papple"));
            Rows.Add(new NamesRow("name_121","Little Foot"));
            Rows.Add(new NamesRow("name_122","B.B.Kyu"));
            Rows.Add(new NamesRow("name_123","Robbie"));
            Rows.Add(new NamesRow("name_124","Fart"));
            Rows.Add(new NamesRow("name_125","Puffy"));
            Rows.Add(new NamesRow("name_126","Parry"));
            Rows.Add(new NamesRow("name_127","Drumstick"));
            Rows.Add(new NamesRow("name_128","Bull"));
            Rows.Add(new NamesRow("name_129","Skelley"));
            Rows.Add(new NamesRow("name_130","Zombie"));
            Rows.Add(new NamesRow("name_131","Piriguin"));
            Rows.Add(new NamesRow("name_132","Frozo"));
            Rows.Add(new NamesRow("name_133","Ninja"));
            Rows.Add(new NamesRow("name_134","Night"));
            Rows.Add(new NamesRow("name_135","Heart"));
            Rows.Add(new NamesRow("name_136","Tornado"));
            Rows.Add(new NamesRow("name_137","Lava"));
            Rows.Add(new NamesRow("name_138","Snakes"));
            Rows.Add(new NamesRow("name_139","Buff"));
            Rows.Add(new NamesRow("name_140","Unicorn"));
            Rows.Add(new NamesRow("name_141","Hoodie"));
            Rows.Add(new NamesRow("name_142","Peep"));
            Rows.Add(new NamesRow("name_143","Chewy"));
            Rows.Add(new NamesRow("name_144","Chirp"));
            Rows.Add(new NamesRow("name_145","Sparkles"));
            Rows.Add(new NamesRow("name_146","Parsley"));
            Rows.Add(new NamesRow("name_147","Blossom"));
            Rows.Add(new NamesRow("name_148","Coco"));
            Rows.Add(new NamesRow("name_149","Peaches"));
            Rows.Add(new NamesRow("name_150","Wobble"));
            Rows.Add(new NamesRow("name_151","Scrabble"));
            Rows.Add(new NamesRow("name_152","Boggle"));
            Rows.Add(new NamesRow("name_153","Sunny"));
            Rows.Add(new NamesRow("name_154","Viper"));
            Rows.Add(new NamesRow("name_155","Footless"));
            Rows.Add(new NamesRow("name_156","Edwina"));
            Rows.Add(new NamesRow("name_157","Big Bertha"));
            Rows.Add(new NamesRow("name_158","Siggy"));
            Rows.Add(new NamesRow("name_159","Feetsy"));
            Rows.Add(new NamesRow("name_160","Nemo"));
            Rows.Add(new NamesRow("name_161","Unicode"));
            Rows.Add(new NamesRow("name_162","Taquito"));
            Rows.Add(new NamesRow("name_163","Szechuan"));
            Rows.Add(new NamesRow("name_164","Multicode"));
            Rows.Add(new NamesRow("name_165","ASCII"));
            Rows.Add(new NamesRow("name_166","Sammy"));
            Rows.Add(new NamesRow("name_167","Johnson"));
            Rows.Add(new NamesRow("name_168","Mc Popo"));
            Rows.Add(new NamesRow("name_169","Hamburger"));
            Rows.Add(new NamesRow("name_170","Hooter"));
            Rows.Add(new NamesRow("name_171","Buffalo"));
            Rows.Add(new NamesRow("name_172","Chichins"));
            Rows.Add(new NamesRow("name_173","Lil' Beaky"));
            Rows.Add(new NamesRow("name_174","Wordy"));
            Rows.Add(new NamesRow("name_175","Words"));
            Rows.Add(new NamesRow("name_176","Louis XIV"));
            Rows.Add(new NamesRow("name_177","Haxxor"));
            Rows.Add(new NamesRow("name_178","Plumby"));
            Rows.Add(new NamesRow("name_179","Bort"));
            Rows.Add(new NamesRow("name_180","Kyunei"));
            Rows.Add(new NamesRow("name_181","Arlepollo"));
            Rows.Add(new NamesRow("name_182","Thalia"));
            Rows.Add(new NamesRow("name_183","Memito"));
            Rows.Add(new NamesRow("name_184","Larry"));
            Rows.Add(new NamesRow("name_185","Cuquito"));
            Rows.Add(new NamesRow("name_186","Kim"));
            Rows.Add(new NamesRow("name_187","Eggley"));
            Rows.Add(new NamesRow("name_188","Beaky"));
            Rows.Add(new NamesRow("name_189","Beaks Johnson"));
            Rows.Add(new NamesRow("name_190","Feathers"));
            Rows.Add(new NamesRow("name_191","Tim"));
            Rows.Add(new NamesRow("name_192","Petey"));
            Rows.Add(new NamesRow("name_193","Veronica"));
            Rows.Add(new NamesRow("name_194","Al"));
            Rows.Add(new NamesRow("name_195","Andy"));
            Rows.Add(new NamesRow("name_196","Charles"));
            Rows.Add(new NamesRow("name_197","Domingo"));
            Rows.Add(new NamesRow("name_198","Steve"));
            Rows.Add(new NamesRow("name_199","Franklin"));
            Rows.Add(new NamesRow("name_200","Dominic"));
            Rows.Add(new NamesRow("name_201","Poopsy"));
            // Last entry before the gap, stored at Rows[201]. The next call, for name_204, lands
            // at Rows[202], which matches the enum value of name_204.
            Rows.Add(new NamesRow("name_202","Cookoo"));
            Rows.Add(new NamesRow("name_204","Thomas"));
            Rows.Add(new NamesRow("name_205","Noms"));
            // Repeats the text of name_86; because of the gap this row sits at Rows[204], one
            // below its suffix.
            Rows.Add(new NamesRow("name_206","Momo"));
            Rows.Add(new NamesRow("name_207","Wings"));
            Rows.Add(new NamesRow("name_208","Mony"));
            Rows.Add(new NamesRow("name_209","Mori"));
            Rows.Add(new NamesRow("name_210","Hectoprim"));
            Rows.Add(new NamesRow("name_211","Trompuprim"));
            Rows.Add(new NamesRow("name_212","Punny"));
            Rows.Add(new NamesRow("name_213","Uncle Ben"));
            Rows.Add(new NamesRow("name_214","PuchiPollo"));
            Rows.Add(new NamesRow("name_215","Steph"));
            Rows.Add(new NamesRow("name_216","Julia"));
            Rows.Add(new NamesRow("name_217","Bertrand"));
            Rows.Add(new NamesRow("name_218","Kensuo"));
            // Final row, at Rows[217], which gives Rows.Count of 218 to match the 218 rowIds
            // members.
            Rows.Add(new NamesRow("name_219","Diana"));
        }

        // Singleton Pattern
        private class NestedNames
        {
            /// <summary>
            /// The empty static constructor stops the runtime from marking the holder
            /// beforefieldinit. The table is therefore built when Instance is first read rather
            /// than at an earlier point the runtime picks, and type initialisation runs only once.
            /// </summary>
            static NestedNames() { }
            internal static readonly Names instance = new Names();
        }
        
        /// <summary>
        /// Every call returns the same object, so changes to Rows or to a row's _EN are seen by all
        /// callers.
        /// </summary>
        public static Names Instance
        {
            get { return NestedNames.instance; }
        }
    
        /// <summary>
        /// Parses the name into rowIds, case-sensitively, and uses the value as a position:
        /// "name_204" becomes 202 and returns the row added for name_204, while "name_203" is not a
        /// member and is logged. Null input raises ArgumentNullException, and a numeric string such
        /// as "500" raises ArgumentOutOfRangeException from the list. Both derive from
        /// ArgumentException, so they are logged the same way and the method returns null.
        /// </summary>
        public IGoogle2uRow GetGenRow (string in_RowString)
        {
            IGoogle2uRow foundRow = null;
            try{ foundRow = 
                        Rows[(int)Enum.Parse(typeof(rowIds), in_RowString) ]; 
            } catch(ArgumentException){ 
    
                // Logs to Unity's console and carries on, so the caller receives null and must
                // check for it.
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }
            return foundRow;
        }
        /// <summary>
        /// Casts the enum straight to a position without parsing; every declared member gives a
        /// position below 218, so the lookup lands on the matching row.
        /// </summary>
        public IGoogle2uRow GetGenRow (rowIds in_RowID)
        {
            IGoogle2uRow foundRow = null;
            try{ foundRow = Rows[(int)in_RowID]; 
                    } catch(System.Collections.Generic.KeyNotFoundException e){
                        Debug.LogError(in_RowID + " not found: " + e.Message);
                    }
            return foundRow;
        }


        /// <summary>
        /// Same indexing as the enum GetGenRow, but typed as NamesRow so callers can read _EN
        /// directly without a cast.
        /// </summary>
        public NamesRow GetRow (rowIds in_RowID)
        {
            NamesRow foundRow = null;
            try{ foundRow = Rows[(int)in_RowID]; 
                    } catch(System.Collections.Generic.KeyNotFoundException e){
                        Debug.LogError(in_RowID + " not found: " + e.Message);
                    }
            return foundRow;
        }
        /// <summary>
        /// Mirrors the string GetGenRow, including which bad inputs are logged and turned into
        /// null, but returns the concrete row type.
        /// </summary>
        public NamesRow GetRow (string in_RowString)
        {
            NamesRow foundRow = null;
            try{ foundRow = 
                        Rows[(int)Enum.Parse(typeof(rowIds), in_RowString) ]; 
            } catch(ArgumentException){ 
    
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }
            return foundRow;
        }
    }
}
