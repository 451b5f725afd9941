/*
 * Holds the game's display texts as one shared table of rows. Each row is built from an id, an
 * English text and a Spanish text. The private constructor appends every row once, and the single
 * instance is reached through Instance, which is backed by a static field of a nested class.
 * Lookups turn a rowIds value, or a string parsed into one, into an index into Rows, so the order
 * of rowIds, rowNames and the Add calls must stay the same. A failed string lookup logs an error
 * and returns null rather than throwing.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine;

namespace Google2u
{
	#region enums

	#endregion

	#region default classes
	#pragma warning disable 649
	/// <summary>
	/// Implements IGoogle2uDB over GameTextsRow rows. The class is sealed and its constructor
	/// private, so Instance is the only way to obtain the table.
	/// </summary>
	public sealed class GameTexts : IGoogle2uDB
	{
		/// <summary>
		/// Names of every row in index order, spelled exactly as the rowIds members. Entry i here,
		/// rowIds value i and the i-th Add call in the constructor must all describe the same row.
		/// </summary>
		public string[] rowNames = new string[] { "Tutorial_1", "Tutorial_2", "Tutorial_3", "Tutorial_4", "Tutorial_5_1", "Tutorial_5_2", "Tutorial_5_3", "Tutorial_6", "Tutorial_7", "Tutorial_8", "Tutorial_9", "Tutorial_10", "Tutorial_11", "Tutorial_12", "Tutorial_13", "Tutorial_14", "TutorialWorld_1", "TutorialWorld_2", "new_egg_giveme", "new_egg_title", "new_chichen_title", "egg_slot_title", "egg_slot_desc", "general_unlock", "general_ready", "general_free", "world_forest", "world_caves", "world_dungeon", "world_temple", "world_darkness", "world_delussion", "world_laboratory", "world_thundra", "world_inferno", "new_egg_lose", "general_yes", "general_no", "new_chichen_dismiss", "new_chichen_sell", "settings_language", "settings_audio", "settings_notifications", "settings_chichen_call", "general_done", "shop_exchange", "shop_shop", "shop_specialdeal", "new_egg_nospace", "new_egg_unlockslot", "new_egg_hatch", "eggslot_tittle", "eggslot_description", "garden_full", "garden_makespace", "share_message", "general_hatch", "chichenlog_party", "new_world_unlock", "dailyreward_tittle", "dailyreward_adreward", "beta_notice", "beta_comfirmation", "notif_general", "notif_daily_reward", "general_sell_for", "general_question", "general_your", "general_full", "slot_full_tutorial_text", "slot_full_tutorial_button", "party_subtitle", "dailyreward_subtitle", "dailyreward_prizes", "world_discount_half", "world_discount_free", "world_discount_free_2", "general_for", "party_sellchichen", "tutorial_feed_1", "tutorial_feed_2", "tutorial_feed_3", "notif_7_days", "notif_15_days", "rateus_tittle", "rateus_description", "rateus_no", "rateus_yes", "rateus_layer", "reward_day", "general_max", "permission_storage1", "permission_storage2" };

		/// <summary>
		/// Runs once, when the nested singleton field is initialized. Each Add appends at the next
		/// index, so Tutorial_1 lands at 0 and permission_storage2 at 92, matching their positions
		/// in rowIds.
		/// </summary>
		private GameTexts(){
			// Each row passes its id, then the English text, then the Spanish one. Verbatim
			// strings keep their embedded line breaks, so this text spans three lines on screen.
			// The <color=#RRGGBB>...</color> tags are rich-text markup that the text component
			// renders rather than shows.
			Rows.Add(new GameTextsRow("Tutorial_1", @"Welcome! 

This world is inhabited by creatures called <color=#FF5D5D>chichens</color>!", @"¡Bienvenido! 

Este mundo está habitado por criaturas llamadas <color=#FF5D5D>chichens</color>."));
			Rows.Add(new GameTextsRow("Tutorial_2", @"You can collect <color=#4FECBE>eggnergy</color> from them!", @"¡Puedes conseguir <color=#4FECBE>eggnergía</color> de ellos!"));
			// The English text ends with a space, and that space is part of the stored string.
			Rows.Add(new GameTextsRow("Tutorial_3", @"How??? <color=#EF5298>Tapping</color> them of course! ", @"¿Cómo? Dándoles <color=#EF5298>tap</color>, por supuesto."));
			Rows.Add(new GameTextsRow("Tutorial_4", @"But where's this so-called <color=#FF5D5D>chichen</color>? You may ask...", @"Seguro te preguntas, ¿dónde está el tan mencionado <color=#FF5D5D>chichen</color>?"));
			Rows.Add(new GameTextsRow("Tutorial_5_1", @"Here it is!", @"¡Aquí está!"));
			Rows.Add(new GameTextsRow("Tutorial_5_2", @"<color=#EF5298>Tap</color> it.", @"Dale <color=#EF5298>tap</color>."));
			Rows.Add(new GameTextsRow("Tutorial_5_3", @"Go! <color=#EF5298>Tap</color> it.", @"Anda, dale <color=#EF5298>tap</color>."));
			Rows.Add(new GameTextsRow("Tutorial_6", @"Fill your <color=#4FECBE>eggnergy</color> bar to get a new <color=#CEFE5B>egg</color>!", @"Llena tu barra de <color=#4FECBE>eggnergía</color> para obtener un nuevo <color=#CEFE5B>huevo</color>. "));
			Rows.Add(new GameTextsRow("Tutorial_7", @"I wonder what's inside?", @"¿Qué tendrá?"));
			Rows.Add(new GameTextsRow("Tutorial_8", @"Well done! Let's <color=#EF5298>wait</color> for it to <color=#EF5298>hatch</color>!", @"¡Bien hecho! Ahora <color=#EF5298>esperemos</color> a que <color=#EF5298>empolle</color>."));
			Rows.Add(new GameTextsRow("Tutorial_9", @"Your <color=#CEFE5B>egg</color> is ready! <color=#EF5298>Tap</color> on it to make it <color=#EF5298>hatch</color>!!", @"¡El <color=#CEFE5B>huevo</color> está listo! Dale <color=#EF5298>tap</color> para que <color=#EF5298>empolle</color>."));
			Rows.Add(new GameTextsRow("Tutorial_10", @"Well done! <color=#CEFE5B>Eggs</color> contain different things, but mostly <color=#FF5D5D>chichens</color>!", @"¡Buen trabajo! Los <color=#CEFE5B>huevos</color> pueden contener diferentes cosas, en su mayoría <color=#FF5D5D>chichens</color>."));
			Rows.Add(new GameTextsRow("Tutorial_11", @"Let's see what other <color=#FF5D5D>chichens</color> you can find. <color=#EF5298>Tap</color> those <color=#FF5D5D>chichens</color>!", @"Veamos qué otros <color=#FF5D5D>chichens</color> puedes encontrar. ¡Sigue dando <color=#EF5298>tap</color> a los <color=#FF5D5D>chichens</color>!"));
			// Holds the same two texts as new_egg_hatch. The rows stay separate, so editing one
			// does not change the other.
			Rows.Add(new GameTextsRow("Tutorial_12", @"<color=#EF5298>Hatch</color> now!", @"<color=#EF5298>Abrir</color> ahora"));
			Rows.Add(new GameTextsRow("Tutorial_13", @"OMG what is that?!? Let's collect more <color=#4FECBE>eggnergy</color> to get another <color=#CEFE5B>egg</color>.", @"¿Qué es eso? Recoge más <color=#4FECBE>eggnergía</color> para conseguir otro <color=#CEFE5B>huevo</color>."));
			Rows.Add(new GameTextsRow("Tutorial_14", @"Nice work! But this <color=#CEFE5B>egg</color> is taking too long! <color=#EF5298>Tap</color> it to <color=#EF5298>hatch</color> immediately.", @"Este <color=#CEFE5B>huevo</color> se va a tardar mucho. Dale <color=#EF5298>tap</color> para <color=#EF5298>abrirlo</color> ya."));
			Rows.Add(new GameTextsRow("TutorialWorld_1", @"This world is getting too crowded. Switch to another world <color=#EF5298>tapping</color> here.", @"Este lugar se siente un poco lleno. Cambia a otro mundo dando <color=#EF5298>tap</color> aquí."));
			Rows.Add(new GameTextsRow("TutorialWorld_2", @"Discover NEW <color=#FF5D5D>chichens</color> in every world. Be sure to visit them all.", @"Descubre NUEVOS <color=#FF5D5D>chichens</color> en cada mundo. Visítalos todos."));
			Rows.Add(new GameTextsRow("new_egg_giveme", @"Gimme!", @"¡Dame!"));
			Rows.Add(new GameTextsRow("new_egg_title", @"New Egg!", @"¡Huevo Nuevo!"));
			Rows.Add(new GameTextsRow("new_chichen_title", @"New Chichen", @"¡Chichen Nuevo!"));
			Rows.Add(new GameTextsRow("egg_slot_title", @"New Egg Slot", @"Nuevo espacio para huevo"));
			Rows.Add(new GameTextsRow("egg_slot_desc", @"An extra slot to incubate <color=#CEFE5B>eggs</color>", @"Un espacio extra para incubar <color=#CEFE5B>huevos</color>"));
			Rows.Add(new GameTextsRow("general_unlock", @"UNLOCK", @"DESBLOQUEAR"));
			Rows.Add(new GameTextsRow("general_ready", @"READY", @"LISTO"));
			Rows.Add(new GameTextsRow("general_free", @"FREE", @"GRATIS"));
			Rows.Add(new GameTextsRow("world_forest", @"Forest", @"Bosque"));
			Rows.Add(new GameTextsRow("world_caves", @"Caves", @"Cueva"));
			Rows.Add(new GameTextsRow("world_dungeon", @"Dungeon", @"Calabozo"));
			Rows.Add(new GameTextsRow("world_temple", @"Temple", @"Templo"));
			Rows.Add(new GameTextsRow("world_darkness", @"Darkness", @"Oscuridad"));
			// Lookups go by the id world_delussion exactly as spelled. Renaming it means changing
			// rowIds, rowNames and this call together.
			Rows.Add(new GameTextsRow("world_delussion", @"Delirium", @"Delirio"));
			Rows.Add(new GameTextsRow("world_laboratory", @"Laboratory", @"Laboratorio"));
			Rows.Add(new GameTextsRow("world_thundra", @"Thundra", @"Tundra"));
			Rows.Add(new GameTextsRow("world_inferno", @"Inferno", @"Infierno"));
			Rows.Add(new GameTextsRow("new_egg_lose", @"Do you want to sell this <color=#CEFE5B>egg</color>?", @"¿Quieres vender este <color=#CEFE5B>huevo</color>?"));
			Rows.Add(new GameTextsRow("general_yes", @"yes", @"Sí"));
			Rows.Add(new GameTextsRow("general_no", @"no", @"No"));
			Rows.Add(new GameTextsRow("new_chichen_dismiss", @"Are you sure you want to lose this <color=#FF5D5D>chichen</color>?", @"¿Estás seguro que quieres perder este <color=#FF5D5D>chichen</color>?"));
			Rows.Add(new GameTextsRow("new_chichen_sell", @"Are you sure you want to sell this <color=#FF5D5D>chichen</color>?", @"¿Estás seguro que quieres vender este <color=#FF5D5D>chichen</color>?"));
			Rows.Add(new GameTextsRow("settings_language", @"Language", @"Lenguaje"));
			Rows.Add(new GameTextsRow("settings_audio", @"Audio", @"Audio"));
			Rows.Add(new GameTextsRow("settings_notifications", @"Notifications", @"Notificaciones"));
			Rows.Add(new GameTextsRow("settings_chichen_call", @"Chichen Call", @"Llamada Chichen"));
			Rows.Add(new GameTextsRow("general_done", @"Done", @"Listo"));
			Rows.Add(new GameTextsRow("shop_exchange", @"Exchange", @"Intercambiar"));
			Rows.Add(new GameTextsRow("shop_shop", @"Shop", @"Tienda"));
			Rows.Add(new GameTextsRow("shop_specialdeal", @"Special Deal", @"Oferta Especial"));
			Rows.Add(new GameTextsRow("new_egg_nospace", @"oh no!,
There's no space.", @"¡Oh no!
No hay espacio."));
			Rows.Add(new GameTextsRow("new_egg_unlockslot", @"Unlock egg slot", @"Nuevo espacio para huevo"));
			Rows.Add(new GameTextsRow("new_egg_hatch", @"<color=#EF5298>Hatch</color> now!", @"<color=#EF5298>Abrir</color> ahora"));
			Rows.Add(new GameTextsRow("eggslot_tittle", @"Extra egg slot", @"Espacio extra para huevo"));
			Rows.Add(new GameTextsRow("eggslot_description", @"Let's you have an extra egg slot!", @"Te deja tener un espacio extra para huevo"));
			Rows.Add(new GameTextsRow("garden_full", @"Oh no!
Your garden is full!", @"¡Oh no!
Tu jardín está lleno."));
			// Neither text ends in a space: whatever is appended after it brings its own.
			Rows.Add(new GameTextsRow("garden_makespace", @"Make space for", @"Haz espacio para"));
			Rows.Add(new GameTextsRow("share_message", @"Look at my cute new chichen! #Chichens @RensaVia www.studio.example/game/chichens/install", @"¡Mira mi lindo chichen nuevo! #Chichens @RensaVia www.studio.example/game/chichens/install"));
			Rows.Add(new GameTextsRow("general_hatch", @"Hatch!", @"Abrir"));
			Rows.Add(new GameTextsRow("chichenlog_party", @"Your pals!", @"Tus Amigos"));
			Rows.Add(new GameTextsRow("new_world_unlock", @"Unlock now!", @"¡Desbloquear ahora!"));
			Rows.Add(new GameTextsRow("dailyreward_tittle", @"Daily Reward", @"Recompensa Diaria"));
			Rows.Add(new GameTextsRow("dailyreward_adreward", @"Get second prize!", @"¡Consigue otro premio!"));
			// Blank lines inside the verbatim strings become empty lines in the displayed notice,
			// separating its paragraphs.
			Rows.Add(new GameTextsRow("beta_notice", @"This game is currently under development and we would appreciate if you shared your feedback with us (in the store or email). This is important so Chichens gets better. 

<color=#CEFE5B>hola@studio.example</color>

Thanks for all the support!", @"Este juego está aún en desarrollo. Agradeceríamos si pudieras compartir tus comentarios con nosotros (en la tienda o por correo). Esto es importante para que Chichens se vuelva un mejor juego.

<color=#CEFE5B>hola@studio.example</color>

¡Gracias por tu ayuda!"));
			Rows.Add(new GameTextsRow("beta_comfirmation", @"Let me play", @"A jugar"));
			Rows.Add(new GameTextsRow("notif_general", @"Your new egg is ready to hatch!", @"¡Tu huevo nuevo está listo para abrir!"));
			Rows.Add(new GameTextsRow("notif_daily_reward", @"New daily reward available!", @"¡Nueva recompensa disponible!"));
			Rows.Add(new GameTextsRow("general_sell_for", @"Sell for", @"Vender por"));
			Rows.Add(new GameTextsRow("general_question", @"Are you sure?", @"¿Estás seguro?"));
			// general_your and general_full are fragments. The Spanish pair opens with ¡ here and
			// closes with ! in general_full, so they read as one sentence only when a word is
			// placed between them.
			Rows.Add(new GameTextsRow("general_your", @"Your", @"¡Tu"));
			Rows.Add(new GameTextsRow("general_full", @"is full!", @"está lleno!"));
			// <sprite=1> inserts sprite 1 of the text component's sprite asset inline. The number
			// 15 is literal text in both languages here and again in slot_full_tutorial_button.
			Rows.Add(new GameTextsRow("slot_full_tutorial_text", @"The <color=#CEFE5B>egg slots</color> are full and you can't place another <color=#CEFE5B>egg</color>. But don't worry, have 15 <sprite=1> FREE so you can buy an extra slot.", @"Tus espacios están llenos y no puedes poner otro <color=#CEFE5B>huevo</color>. Pero no te preocupes, te daremos 15<sprite=1> GRATIS para que puedas comprar uno extra."));
			Rows.Add(new GameTextsRow("slot_full_tutorial_button", @"Get 15<sprite=1> free!", @"¡Obtener 15<sprite=1> gratis!"));
			Rows.Add(new GameTextsRow("party_subtitle", @"Your chichens", @"Tus chichens"));
			Rows.Add(new GameTextsRow("dailyreward_subtitle", @"Choose a gift", @"Escoge un regalo"));
			Rows.Add(new GameTextsRow("dailyreward_prizes", @"Today's Prizes", @"Premios de hoy"));
			Rows.Add(new GameTextsRow("world_discount_half", @"You filled your party, congrats! The next world has a permanent 50% discount, go unlock it now!", @"Llenaste el mundo, ¡felicidades! El siguiente mundo tiene un descuento permanente del 50% ¡Desbloquéalo ahora!"));
			// The trailing space pairs with the leading comma of world_discount_free_2. With a
			// world name X placed between them, the English reads "...chichens</color> in X,
			// congrats! Go unlock the next world for free!".
			Rows.Add(new GameTextsRow("world_discount_free", @"You found all the unique <color=#FF5D5D>chichens</color> in ", @"Encontraste todos los <color=#FF5D5D>chichens</color> únicos en "));
			Rows.Add(new GameTextsRow("world_discount_free_2", @", congrats! Go unlock the next world for free!", @", ¡felicidades! ¡Desbloquea el siguiente mundo gratis!"));
			Rows.Add(new GameTextsRow("general_for", @"for", @"por"));
			Rows.Add(new GameTextsRow("party_sellchichen", @"Do you want to sell", @"¿Quieres vender a"));
			Rows.Add(new GameTextsRow("tutorial_feed_1", @"Buy food<sprite=2> for your chichens.", @"Compra comidita<sprite=2> para tus <color=#FF5D5D>chichens</color>."));
			Rows.Add(new GameTextsRow("tutorial_feed_2", @"<color=#EF5298>Tap</color> the <color=#FF5D5D>chichens</color> you want to feed.", @"<color=#EF5298>Toca</color> los <color=#FF5D5D>chichens</color> que quieras alimentar."));
			Rows.Add(new GameTextsRow("tutorial_feed_3", @"Fill the bar to make them grow.", @"Llena la barra para hacerlos crecer."));
			Rows.Add(new GameTextsRow("notif_7_days", @"Your chichens miss you, please come back.", @"Tus chichens te extrañan, por favor regresa."));
			Rows.Add(new GameTextsRow("notif_15_days", @"Your chichens don't remember your face, please come back.", @"Tus chichens ya ni se acuerdan de ti, por favor regresa."));
			Rows.Add(new GameTextsRow("rateus_tittle", @"Enjoying Chichens?", @"¿Disfrutas jugar Chichens?"));
			Rows.Add(new GameTextsRow("rateus_description", @"Please consider rating it", @"Deja una calificación"));
			Rows.Add(new GameTextsRow("rateus_no", @"No", @"No"));
			Rows.Add(new GameTextsRow("rateus_yes", @"Rate now!", @"¡Sí!"));
			Rows.Add(new GameTextsRow("rateus_layer", @"Later...", @"Luego..."));
			Rows.Add(new GameTextsRow("reward_day", @"Day", @"Día"));
			Rows.Add(new GameTextsRow("general_max", @"max", @"max"));
			Rows.Add(new GameTextsRow("permission_storage1", @"Sorry! But in order to share you need to grant storage permissions.", @"¡Lo sentimos! Para poder compartir necesitas otorgar permisos de almacenamiento."));
			Rows.Add(new GameTextsRow("permission_storage2", @"Please enable Storage Permission under AppInfo > Permissions > Storage", @"Por favor activa los permisos de almacenamiento en AppInfo > Permisos > Almacenamiento"));
		}

		#region public accessors

		/// <summary>
		/// Returns the one table held by NestedGameTexts. The runtime initializes that static
		/// readonly field once and thread-safely, so every caller shares the same Rows list.
		/// </summary>
		public static GameTexts Instance
		{
			get {
				return NestedGameTexts.instance;
			}
		}

		/// <summary>
		/// Looks a row up by its id string and returns it typed as the generic row interface.
		/// Enum.Parse is case-sensitive here, so "tutorial_1" fails while "Tutorial_1" gives index
		/// 0.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString) {
			IGoogle2uRow genRow = null;
			try{
				// Enum.Parse also accepts numeric text, so "5" yields index 5. A number past the
				// last row makes the list indexer throw ArgumentOutOfRangeException, which the
				// ArgumentException handler below also catches.
				genRow = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException){
				// Unknown, empty or null names all land here. The error is logged and null is
				// returned, so callers must check the result.
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return genRow;
		}

		/// <summary>
		/// Typed overload that uses the enum value directly as the list index. For example,
		/// rowIds.world_forest (26) returns the row whose English text is Forest.
		/// </summary>
		public IGoogle2uRow GetGenRow(rowIds in_RowID) {
			IGoogle2uRow genRow = null;
			try{
				genRow = Rows[(int)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException e){
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			return genRow;
		}

		/// <summary>
		/// Same index lookup as GetGenRow(rowIds), but typed as GameTextsRow so callers reach its
		/// members without a cast.
		/// </summary>
		public GameTextsRow GetRow(rowIds in_RowID) {
			GameTextsRow theRow = null;
			try{
				theRow = Rows[(int)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException e){
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			return theRow;
		}

		/// <summary>
		/// String counterpart of GetRow(rowIds). Parsing and error handling match
		/// GetGenRow(string), including a null result for an unknown name.
		/// </summary>
		public GameTextsRow GetRow(string in_RowString) {
			GameTextsRow theRow = null;
			try{
				theRow = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException){

				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return theRow;
		}

		#endregion

		#region nested singleton

		/// <summary>
		/// Holder for the singleton. Keeping the instance in this type's static field ties its
		/// creation to this type's initialization rather than to that of GameTexts.
		/// </summary>
		class NestedGameTexts {
			internal static readonly GameTexts instance = new GameTexts();
		}

		#endregion

		#region fields

		/// <summary>
		/// All rows in rowIds order. Index lookups rely on this list keeping the order the
		/// constructor built, so any row added or removed must shift rowIds and rowNames in step.
		/// </summary>
		public List<GameTextsRow> Rows = new List<GameTextsRow>();

		#endregion

		#region rows_ids

		/// <summary>
		/// Each member's implicit value, counting from 0, is the row's index in Rows. A new id must
		/// sit at the same position as its Add call and rowNames entry; appending one after
		/// permission_storage2 gives it 93.
		/// </summary>
		public enum rowIds {
			Tutorial_1, Tutorial_2, Tutorial_3, Tutorial_4, Tutorial_5_1, Tutorial_5_2, Tutorial_5_3, Tutorial_6, Tutorial_7, Tutorial_8, Tutorial_9, Tutorial_10, Tutorial_11, Tutorial_12, Tutorial_13, Tutorial_14, TutorialWorld_1, TutorialWorld_2, new_egg_giveme, new_egg_title, new_chichen_title, egg_slot_title, egg_slot_desc, general_unlock, general_ready, general_free, world_forest, world_caves, world_dungeon, world_temple, world_darkness, world_delussion, world_laboratory, world_thundra, world_inferno, new_egg_lose, general_yes, general_no, new_chichen_dismiss, new_chichen_sell, settings_language, settings_audio, settings_notifications, settings_chichen_call, general_done, shop_exchange, shop_shop, shop_specialdeal, new_egg_nospace, new_egg_unlockslot, new_egg_hatch, eggslot_tittle, eggslot_description, garden_full, garden_makespace, share_message, general_hatch, chichenlog_party, new_world_unlock, dailyreward_tittle, dailyreward_adreward, beta_notice, beta_comfirmation, notif_general, notif_daily_reward, general_sell_for, general_question, general_your, general_full, slot_full_tutorial_text, slot_full_tutorial_button, party_subtitle, dailyreward_subtitle, dailyreward_prizes, world_discount_half, world_discount_free, world_discount_free_2, general_for, party_sellchichen, tutorial_feed_1, tutorial_feed_2, tutorial_feed_3, notif_7_days, notif_15_days, rateus_tittle, rateus_description, rateus_no, rateus_yes, rateus_layer, reward_day, general_max, permission_storage1, permission_storage2 
		}

		#endregion
	}
	#pragma warning restore 649
	#endregion
}
