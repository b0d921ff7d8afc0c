/*
 * Builds the branching content of a choice-based story as a table of events, each a prompt with up
 * to four options whose effects and successor index are kept in parallel arrays. MakeTheEvents
 * creates each NGEvent, sizes its option arrays with SetVars, fills each option with Make, and
 * stores the event in a fixed slot of the returned array. SetVars has to run before any Make on
 * the same event, because Make writes into the arrays that SetVars allocates. One option's
 * successor is chosen by a random roll, so two calls can return tables that differ in that entry.
 */
using UnityEngine;

/// <summary>
/// Has no fields. All behavior is in the static MakeTheEvents and the nested NGEvent struct.
/// </summary>
public class NextGenEvents {
	
	public NextGenEvents () {

	}


	/// <summary>
	/// Builds the fixed table of 21 events. Each option's last Make argument is the array index of
	/// the next event, with negative values used as markers such as -2, -666 and -777.
	/// </summary>
	public static NGEvent[] MakeTheEvents () {
		
		// Size must be one more than the highest NGEs index assigned below; adding an event means
		// growing this array.
		NGEvent[] NGEs = new NGEvent[21];





		//################################################### начало игры #############################################
		
			NGEvent NGE1 = new NGEvent();
			// Slot i of the table holds event NGE(i+1). An option's next-event number n therefore
			// refers to the object named NGE(n+1), and NGE1 sits at index 0.
			NGE1.eventLabel = "Вы готовы передать свой опыт потомку" ;
			// SetVars precedes Make in every block here, because Make would otherwise write into
			// null arrays and throw. isSplitting is left at the struct default of false in NGE1
			// and NGE2, unlike most later events.
			NGE1.SetVars(1);
			NGE1.isNewPersonNeeded = 0;
			// The single option leads to index 1, the son's event that follows.
			NGE1.Make(1, "Позвать сына", 0.0f, 0.0f, 0, 0, 0, 1);
		// Assigning the struct copies its fields into the array slot. The option arrays are
		// references, so the slot and NGE1 share them.
		NGEs[0] = NGE1;
		
			NGEvent NGE2 = new NGEvent();
			NGE2.eventLabel = "Сын смотрит на вас глазами, полными\nлюбви и ожидает пока вы начнёте\nговорить. Наконец, вы немного вдыхаете\nи начинаете говорить: \"Запомни,\nсынок: главное в жизни - ...\"" ;
			NGE2.SetVars(4);
			NGE2.isNewPersonNeeded = 0;
			// Each answer moves exactly one of the two float increments by 0.1 in one direction
			// and passes -321 as stepsInc. All four answers lead on to index 2.
			NGE2.Make(1, "...деньги", 0.1f, 0.0f, 0, 0, -321, 2);
			NGE2.Make(2, "...спорт", 0.0f, -0.1f, 0, 0, -321, 2);
			NGE2.Make(3, "...наука", 0.0f, 0.1f, 0, 0, -321, 2);
			NGE2.Make(4, "...семья", -0.1f, 0.0f, 0, 0, -321, 2);
		NGEs[1] = NGE2;
		
		
		
		
		
		//################################################### 1-я перемена в жизни #############################################

			NGEvent NGE3 = new NGEvent();
			NGE3.eventLabel = "Пришло время подумать о своих ценностях.\nПослушать отца или решить по-своему?" ;
			// The options repeat NGE2's increment pattern but use yearsInc 1, stepsInc -123 and
			// next event -2, so no option here names a fixed successor index.
			NGE3.isSplitting = true;
			NGE3.SetVars(4);
			NGE3.isNewPersonNeeded = 0;
			NGE3.Make(1, "Деньги", 0.1f, 0.0f, 0, 1, -123, -2);
			NGE3.Make(2, "Спорт", 0.0f, -0.1f, 0, 1, -123, -2);
			NGE3.Make(3, "Наука", 0.0f, 0.1f, 0, 1, -123, -2);
			NGE3.Make(4, "Семья", -0.1f, 0.0f, 0, 1, -123, -2);
		NGEs[2] = NGE3;
		
			NGEvent NGE4 = new NGEvent();
			NGE4.eventLabel = "Родители собирают вас в школу" ;
			NGE4.isSplitting = true;
			NGE4.SetVars(4);
			NGE4.isNewPersonNeeded = 0;
			// NGE4 through NGE6 follow NGE3's layout, except that fundsInc is 2 for every option.
			NGE4.Make(1, "Попроситься в лицей", 0.1f, 0.0f, 2, 1, -123, -2);
			NGE4.Make(2, "В школу со спорт. уклоном", 0.0f, -0.1f, 2, 1, -123, -2);
			NGE4.Make(3, "Пойти в школу", 0.0f, 0.1f, 2, 1, -123, -2);
			NGE4.Make(4, "Попросить учить на дому", -0.1f, 0.0f, 2, 1, -123, -2);
		NGEs[3] = NGE4;
		
			NGEvent NGE5 = new NGEvent();
			NGE5.eventLabel = "Вы закончили школу и вам\nпора поступать в ВУЗ";
			NGE5.isSplitting = true;
			NGE5.SetVars(4);
			NGE5.isNewPersonNeeded = 0;
			NGE5.Make(1, "Лучше открою своё дело", 0.1f, 0.0f, 2, 1, -123, -2);
			NGE5.Make(2, "Не хочу в ВУЗ, пойду в спорт", 0.0f, -0.1f, 2, 1, -123, -2);
			NGE5.Make(3, "Пойду в ВУЗ", 0.0f, 0.1f, 2, 1, -123, -2);
			NGE5.Make(4, "Мне и без ВУЗа хорошо", -0.1f, 0.0f, 2, 1, -123, -2);
		NGEs[4] = NGE5;
		
			NGEvent NGE6 = new NGEvent();
			NGE6.eventLabel = "Вы выпустились из ВУЗа.\nПора подумать о работе" ;
			NGE6.isSplitting = true;
			NGE6.SetVars(4);
			NGE6.isNewPersonNeeded = 0;
			NGE6.Make(1, "Буду частным предпринимателем", 0.1f, 0.0f, 2, 1, -123, -2);
			NGE6.Make(2, "Стану спортсменом", 0.0f, -0.1f, 2, 1, -123, -2);
			NGE6.Make(3, "Буду работать по профессии", 0.0f, 0.1f, 2, 1, -123, -2);
			NGE6.Make(4, "Не пора", -0.1f, 0.0f, 2, 1, -123, -2);
		NGEs[5] = NGE6;
		
			NGEvent NGE7 = new NGEvent();
			NGE7.eventLabel = "Вы упустили свою возможность завести\nдетей. Ваш род вымрет. Вы проиграли.";
			NGE7.isSplitting = true;
			NGE7.SetVars(4);
			NGE7.isNewPersonNeeded = 0;
			// All four options carry identical values: zero increments, stepsInc -666 and next
			// event 0. Which option is picked makes no difference to the values read from the
			// table.
			NGE7.Make(1, "Конец игры", 0.0f, 0.0f, 0, 0, -666, 0);
			NGE7.Make(2, "О б-же, неееет", 0.0f, 0.0f, 0, 0, -666, 0);
			NGE7.Make(3, "Как-будто сейчас варианты решают", 0.0f, 0.0f, 0, 0, -666, 0);
			NGE7.Make(4, "Выбирай любой уже", 0.0f, 0.0f, 0, 0, -666, 0);
		NGEs[6] = NGE7;
		
			NGEvent NGE8 = new NGEvent();
			NGE8.eventLabel = "Вы карабкались по полу, и нашли\nу папы под кроватью ящик с вещами.\nВы решили достать..";
			NGE8.isSplitting = true;
			NGE8.SetVars(4);
			NGE8.isNewPersonNeeded = 0;
			// The increments here are 0.5 instead of 0.1. stepsInc is 1, as in the later events
			// except NGE14.
			NGE8.Make(1, "Гантели", 0.0f, -0.5f, 0, 1, 1, -2);
			NGE8.Make(2, "Книгу", 0.0f, 0.5f, 0, 1, 1, -2);
			// Random.Range with int arguments excludes the upper bound, so the roll is 1..100.
			// Results 51..100 give a 50% chance that the money option leads to index 9 (NGE10)
			// instead of -2. The roll happens once per MakeTheEvents call, so the outcome is fixed
			// in the table that call returns.
			if(Random.Range(1,101) > 50) NGE8.Make(3, "Деньги", 0.5f, 0.0f, 20, 1, 1, 9);
			else NGE8.Make(3, "Деньги", 0.5f, 0.0f, 20, 1, 1, -2);
			NGE8.Make(4, "Семейный фотоальбом", -0.5f, 0.0f, 0, 1, 1, -2);
		NGEs[7] = NGE8;
		
		//################################################ 1-е событие по интересам #####################################################

			NGEvent NGE9 = new NGEvent();
			NGE9.eventLabel = "Приближаются праздники и Ваши друзья\nпозвали вас в гости. Ваши действия?" ;
			NGE9.isSplitting = false;
			// With SetVars(2), only option numbers 1 and 2 are valid in the Make calls that
			// follow.
			NGE9.SetVars(2);
			NGE9.isNewPersonNeeded = 3;
			NGE9.Make(1, "Согласиться", 0.0f, 0.5f, -10, 1, 1, -2);
			NGE9.Make(2, "Дома лучше", -0.5f, 0.0f, 0, 1, 1, -2);
		NGEs[8] = NGE9;
		
			NGEvent NGE10 = new NGEvent();
			NGE10.eventLabel = "Ваш отец обвиняет вас в том,\nчто вы взяли деньги. Он требует их вернуть";
			NGE10.isSplitting = true;
			NGE10.SetVars(2);
			NGE10.isNewPersonNeeded = 0;
			NGE10.Make(1, "Верну", -0.3f, 0.1f, -20, 1, 1, -2);
			NGE10.Make(2, "Не верну", 0.3f, 0.0f, 0, 1, 1, -2);
		NGEs[9] = NGE10;
			
			NGEvent NGE11 = new NGEvent();
			NGE11.eventLabel = "Ваш отец уже не молодой и он\nпозвал вас помогать ему. Ваши действия";
			NGE11.isSplitting = true;
			NGE11.SetVars(3);
			NGE11.isNewPersonNeeded = 0;
			// Helping leads straight to index 11, which holds NGE12. The other two options use -2.
			NGE11.Make(1, "Помочь", -0.4f, 0.0f, 0, 1, 1, 11);
			NGE11.Make(2, "Соврать о плохом самочувствии", 0.3f, 0.1f, 0, 1, 1, -2);
			NGE11.Make(3, "Отказаться", 0.4f, 0.0f, 0, 1, 1, -2);
		NGEs[10] = NGE11;
		
			NGEvent NGE12 = new NGEvent();
			NGE12.eventLabel = "Отец дал вам денег";
			NGE12.isSplitting = true;
			NGE12.SetVars(2);
			NGE12.isNewPersonNeeded = 0;
			NGE12.Make(1, "Взять деньги", 0.3f, 0.0f, 15, 1, 1, -2);
			NGE12.Make(2, "\"Спасибо, не надо\"", -0.4f, 0.0f, 0, 1, 1, -2);
		NGEs[11] = NGE12;
		
			NGEvent NGE13 = new NGEvent();
			NGE13.eventLabel = "Друзья предложили вам украсть\nфрукты из чужого сада";
			NGE13.isSplitting = true;
			// Setting isNewPersonNeeded before SetVars is harmless, because SetVars touches only
			// varCount and the option arrays.
			NGE13.isNewPersonNeeded = 3;
			NGE13.SetVars(3);
			NGE13.Make(1, "Согласиться", 0.6f, 0.0f, 10, 1, 1, -2);
			NGE13.Make(2, "Отказаться", -0.4f, 0.0f, 0, 1, 1, -2);
			NGE13.Make(3, "Рассказать родителям", -0.4f, 0.0f, 0, 1, 1, -2);
		NGEs[12] = NGE13;
		
			NGEvent NGE14 = new NGEvent();
			NGE14.eventLabel = "Вы просыпаетеь ночью. Какой-то\nголос говорит не очень разборчиво:\n\"Мрти, вствай, мне нжна твйа пмощь...\"";
			NGE14.isSplitting = true;
			NGE14.SetVars(4);
			NGE14.isNewPersonNeeded = 0;
			// Three options have all-zero effects and stepsInc 0. Only option 4 differs, with a
			// first increment of 5.0, far above the 0.1 to 0.6 used elsewhere in the table.
			NGE14.Make(1, "\"Хорошо\"", 0.0f, 0.0f, 0, 0, 0, -2);
			NGE14.Make(2, "Кинуть подушкой", 0.0f, 0.0f, 0, 0, 0, -2);
			NGE14.Make(3, "Перевернуться на другой бок", 0.0f, 0.0f, 0, 0, 0, -2);
			NGE14.Make(4, "\"Рик, какого чёрта?\"", 5.0f, 0.0f, 0, 0, 0, -2);
		NGEs[13] = NGE14;

		//################################################ 2-е событие по интересам #####################################################

			NGEvent NGE15 = new NGEvent();
			NGE15.eventLabel = "Вы хорошо написали контрольную\nи Вам предложили поехать на олимпиаду.\nЧто вы сделаете?";
			NGE15.isSplitting = false;
			NGE15.SetVars(2);
			NGE15.isNewPersonNeeded = 3;
			// From this event on, yearsInc is 2 for each option, against 1 in the earlier interest
			// events.
			NGE15.Make(1, "Согласиться", 0.4f, 0.0f, 0, 2, 1, -2);
			NGE15.Make(2, "Отказаться", -0.3f, 0.0f, 0, 2, 1, -2);
		NGEs[14] = NGE15;
		
			NGEvent NGE16 = new NGEvent();
			NGE16.eventLabel = "Снег, лёд, вы, пешеходный переход,\nбабушка. Ваши действия?";
			NGE16.isSplitting = false;
			NGE16.SetVars(2);
			NGE16.isNewPersonNeeded = 2;
			NGE16.Make(1, "Помочь бабушке", -0.5f, 0.0f, 0, 2, 1, -2);
			NGE16.Make(2, "Пройти мимо", 0.4f, 0.0f, 0, 2, 1, -2);
		NGEs[15] = NGE16;
		
			NGEvent NGE17 = new NGEvent();
			NGE17.eventLabel = "Вы поссорились с родителями по\nих вине. Помиритесь ли вы первым?";
			NGE17.isSplitting = false;
			NGE17.SetVars(2);
			NGE17.isNewPersonNeeded = 0;
			NGE17.Make(1, "Да", -0.3f, -0.1f, 0, 2, 1, -2);
			NGE17.Make(2, "Нет", 0.2f, 0.2f, 0, 2, 1, -2);
		NGEs[16] = NGE17;
		
		//################################################ 2-е событие по интересам #####################################################

			NGEvent NGE18 = new NGEvent();
			NGE18.eventLabel = "У вас проблемы с математикой";
			NGE18.isSplitting = false;
			NGE18.SetVars(3);
			NGE18.isNewPersonNeeded = 0;
			NGE18.Make(1, "Попрошу папу помочь", -0.3f, 0.2f, 0, 2, 1, -2);
			NGE18.Make(2, "Попытаюсь решить сам", 0.0f, 0.3f, 0, 2, 1, -2);
			NGE18.Make(3, "Спишу у одноклассника", 0.1f, 0.0f, 0, 2, 1, -2);
		NGEs[17] = NGE18;
		
			NGEvent NGE19 = new NGEvent();
			NGE19.eventLabel = "Вас обидел одноклассник. Ваши действия?";
			NGE19.isSplitting = false;
			NGE19.SetVars(3);
			NGE19.isNewPersonNeeded = 1;
			NGE19.Make(1, "Попрошу папу помочь", -0.3f, 0.2f, 0, 2, 1, -2);
			NGE19.Make(2, "Попытаюсь решить сам", 0.0f, 0.3f, 0, 2, 1, -2);
			NGE19.Make(3, "Дам сдачи", 0.1f, 0.0f, 0, 2, 1, -2);
		NGEs[18] = NGE19;
		
		
			NGEvent NGE20 = new NGEvent();
			NGE20.eventLabel = "Вы шли среди большой толпы молодёжи\nи у вас украли деньги. Ваши действия?";
			NGE20.isSplitting = false;
			NGE20.SetVars(4);
			NGE20.isNewPersonNeeded = 0;
			NGE20.Make(1, "Обратиться в полицию", 0.0f, 0.3f, 0, 2, 1, -2);
			NGE20.Make(2, "Самому найти вора", 0.0f, -0.3f, 0, 2, 1, -2);
			NGE20.Make(3, "Нанять детектива", 0.3f, 0.0f, -200, 2, 1, -2);
			NGE20.Make(4, "Нанять детектива", -0.3f, 0.0f, 0, 2, 1, -2);
		NGEs[19] = NGE20;
		
			NGEvent NGE21 = new NGEvent();
			NGE21.eventLabel = "Вы дожили до 2200 года.\nТеперь люди бессмертны.\nПоздравляю, вы прошли игру!";
			NGE21.isSplitting = true;
			NGE21.SetVars(4);
			NGE21.isNewPersonNeeded = 0;
			// Every option here passes -777 as next event; no other event does. This is also the
			// last index the array holds.
			NGE21.Make(1, "Вау", 0.0f, 0.3f, 0, 2, 1, -777);
			NGE21.Make(2, "Оригинальная концовка (нет)", 0.0f, -0.3f, 0, 2, 1, -777);
			NGE21.Make(3, "10/10", 0.3f, 0.0f, -200, 2, 1, -777);
			NGE21.Make(4, "Игра года", -0.3f, 0.0f, 0, 2, 1, -777);
		NGEs[20] = NGE21;
		
		return NGEs;
	}



	/// <summary>
	/// One event made of a label, flags and per-option data in parallel arrays, each of length
	/// varCount and indexed by option number minus one. Because it is a struct, copies share the
	/// arrays but not the scalar fields. Reassigning eventLabel on a copy leaves the stored event
	/// unchanged, while writing into an array element changes both.
	/// </summary>
	public struct NGEvent {
		public string eventLabel;
		public bool isSplitting;
		/// <summary>
		/// Set only by SetVars, and equal to the length of each option array it allocates.
		/// </summary>
		public int varCount;
		/// <summary>
		/// Element k of this and the following arrays belongs to option k+1. Options never passed
		/// to Make keep a null label and zero numbers.
		/// </summary>
		public string[] varLabels;
		public float[] matSpirKoefIncs;
		public float[] scienSportKoefIncs;
		public int[] fundsIncs;
		public int[] yearsIncs;
		public int[] stepsIncs;
		public int[] nextEvents;
		public int /* 0 - не нужен человек; 1 - нужен родственник; 
					  2 - нужен знакомый; 3 - нужен друг */ isNewPersonNeeded ;
		
		/// <summary>
		/// Allocates fresh arrays sized to the option count, replacing earlier ones, so calling it
		/// again discards every option already set by Make. A negative count throws when the arrays
		/// are created. Zero gives empty arrays that accept no Make call.
		/// </summary>
		public void SetVars ( int varsCount ){
            varCount = varsCount;
            varLabels = new string[varsCount];
            matSpirKoefIncs = new float[varsCount];
            scienSportKoefIncs = new float[varsCount];
            fundsIncs = new int[varsCount];
            yearsIncs = new int[varsCount];
            stepsIncs = new int[varsCount];
			nextEvents = new int[varsCount];
		}
		
		/// <summary>
		/// Stores one option by its 1-based number, so varNum 1 writes element 0. A varNum of 0 or
		/// above varCount throws IndexOutOfRangeException. Reusing a number overwrites the earlier
		/// option. Because the method mutates the struct, it must be called on a variable or array
		/// element, not on a temporary copy.
		/// </summary>
		public void Make ( int varNum, string varLabel, float matSpirKoefInc, float scienSportKoefInc, int fundsInc, int yearsInc, int stepsInc, int nextEvent ){
			varNum --;
			varLabels[varNum] = varLabel;
			matSpirKoefIncs[varNum] = matSpirKoefInc;
			scienSportKoefIncs[varNum] = scienSportKoefInc;
			fundsIncs[varNum] = fundsInc;
			yearsIncs[varNum] = yearsInc;
			stepsIncs[varNum] = stepsInc;
			nextEvents[varNum] = nextEvent;
		}
	}

}
