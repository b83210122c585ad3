/*
 * Holds the interface strings for a set of languages and picks which language the app shows. When
 * the component starts, Start chooses the language code from Unity's reported system language. It
 * falls back to the Android locale for languages the switch does not cover, then fills the static
 * phrase tables. Later callers pass an English phrase to getWord, which finds that phrase's index
 * in the English table and returns the entry at the same index in the selected language's table.
 * The language code and the tables are static, so every caller shares one selection, and lookups
 * only work once some instance has run Start.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// A MonoBehaviour is used only so that Unity calls Start; all lookup members are static and can be
/// called from any script without a reference to this component.
/// </summary>
public class TranslationScript : MonoBehaviour
{
	/// <summary>
	/// Selected language, compared against the constants below. It starts at 0, which is
	/// LANGUAGE_ENGLISH, and stays English unless Start or the locale check assigns another code.
	/// </summary>
	public static int  currentLanguage;
	/// <summary>
	/// The language codes are plain ints, not an enum. getWord compares them one by one, so a new
	/// language needs a constant here, a branch in getWord and a table in initializeLanguageData.
	/// </summary>
	public const int LANGUAGE_ENGLISH = 0;
	public const int LANGUAGE_RUSSIAN = 1;
	public const int LANGUAGE_URDU = 2;
	public const int LANGUAGE_FRENCH = 3;
	public const int LANGUAGE_CHINESE = 4;
	public const int LANGUAGE_ARABIC = 5;
	public const int LANGUAGE_ITALIAN = 6;
	public const int LANGUAGE_INDONESIAN = 7;
	public const int LANGUAGE_PORTUGUESE = 8;
	public const int LANGUAGE_HINDI = 9;
	public const int LANGUAGE_JAPNESE = 10;
	
	/// <summary>
	/// Parallel tables: the same index holds the same phrase in every language. The english table
	/// is also the lookup key set, so its order defines every other table's order.
	/// </summary>
	public static string[] english,urdu,russian,french,arabic,italian,chinese,indonesian,portuguese,hindi,japnese;		
	
	// Use this for initialization
	void Start ()
	{
		// The locale check runs before the switch. Any language the switch recognizes overwrites
		// what it set, so its result survives only for system languages without a case, such as
		// Urdu or Hindi.
		tryToDetectOtherLanguages();

		// Diagnostic log of Unity's language value followed directly by the installed UI culture's
		// English name, with no separator between them.
		Debug.Log("*********CURRENT LANGUAGE = " + Application.systemLanguage+CultureInfo.InstalledUICulture.EnglishName);

		// Application.systemLanguage is Unity's enum for the device language. Each matched case
		// sets the code directly and skips the locale fallback.
		switch (Application.systemLanguage) 
		{
		case SystemLanguage.English: currentLanguage = LANGUAGE_ENGLISH; break;
		case SystemLanguage.Russian: currentLanguage = LANGUAGE_RUSSIAN; break;
		case SystemLanguage.French: currentLanguage = LANGUAGE_FRENCH; break;
			case SystemLanguage.Arabic: currentLanguage = LANGUAGE_ARABIC; break;
		case SystemLanguage.Indonesian: currentLanguage = LANGUAGE_INDONESIAN; break;
			case SystemLanguage.Portuguese: currentLanguage = LANGUAGE_PORTUGUESE; break;
		// The three Chinese enum values fall through to one label, so simplified, traditional and
		// generic Chinese all read from the same chinese table.
		case SystemLanguage.Chinese:
		case SystemLanguage.ChineseSimplified:
		case SystemLanguage.ChineseTraditional:
			currentLanguage = LANGUAGE_CHINESE;break;
			case SystemLanguage.Japanese: currentLanguage = LANGUAGE_JAPNESE; break;
			// Any unlisted system language runs the locale check again. If that check does not
			// find "ur" or "hi", currentLanguage keeps whatever value it already had, which is
			// English on a first start.
			default: tryToDetectOtherLanguages ();	break;
		}
		// Tables are filled after the language is chosen. They are reallocated each time an
		// instance of this component starts, and getWord depends on them being filled.
		initializeLanguageData ();
	}

	/// <summary>
	/// Maps an Android locale code onto the two languages Unity's enum is not relied on for here.
	/// Any other code, or a failed lookup, leaves currentLanguage unchanged.
	/// </summary>
	void tryToDetectOtherLanguages()
	{
		// GetLanguage returns the sentinel "Error" instead of throwing, so the check below is the
		// only failure handling needed.
		string s = GetLanguage();
		if (s.Equals ("Error") || s.Equals ("Not supported"))
		{
			Debug.Log ("No luck with the language.");
			return;
		}

		Debug.Log ("Language found: " + s);

		// Locale.getLanguage returns an ISO 639 code, so only the lowercase two-letter codes "ur"
		// and "hi" are recognized here.
		if (s.Equals ("ur")) {
			currentLanguage = LANGUAGE_URDU;
			} else if (s.Equals ("hi")) {
			currentLanguage = LANGUAGE_HINDI;
		}
	}
	
	/// <summary>
	/// Asks the Java runtime for the default Locale through Unity's Android bridge and returns its
	/// language code. For example, an Urdu device yields "ur".
	/// </summary>
	public static string GetLanguage()
	{		
		try{
			// AndroidJavaClass wraps java.util.Locale so that its static getDefault can be called.
			// The returned object is then queried with an instance call.
			AndroidJavaClass localeClass = new AndroidJavaClass("java.util.Locale");
			AndroidJavaObject defaultLocale=localeClass.CallStatic<AndroidJavaObject>("getDefault");
			// Locale.getLanguage
			return defaultLocale.Call<string>("getLanguage");

		}catch(Exception){
			// Any exception from the Java bridge, for example on a platform without it, is turned
			// into the string "Error". Callers compare against that string.
			return "Error";
		}
	}
	
	/// <summary>
	/// Converts an integer to display text. Only Arabic routes the digits through ArabicFixer.Fix;
	/// Urdu and every other language get the plain decimal string. For example, 42 becomes "42".
	/// </summary>
	public static string getNumber(int no)
	{
		if (currentLanguage == LANGUAGE_ARABIC) {
			return ArabicSupport.ArabicFixer.Fix(""+no , false, true);
		} else {
			return ""+no;
		}
	}
	
	/// <summary>
	/// Uses the shared currentLanguage, so its result changes for every caller when the selection
	/// changes.
	/// </summary>
	public static string getWord(string englishWord)
	{
		return getWord(englishWord,currentLanguage);
	}

	/// <summary>
	/// Translates by position: the English phrase is located in the english table, and the same
	/// index is read from the requested language's table.
	/// </summary>
	public static string getWord(string englishWord, int language)
	{  
		// Array.IndexOf matches the whole string exactly and case-sensitively, and returns the
		// first match. For example, "Knots" gives 10, and with language 3 the result is
		// french[10], "Nœuds". The english table must already be filled.
		int indexOfWord=Array.IndexOf(english,englishWord);

		// The branches are checked in sequence, and each one returns the entry of its table at the
		// found index.
		if (language == LANGUAGE_RUSSIAN)
		{
 			return russian[indexOfWord];
		}
		else if (language == LANGUAGE_FRENCH)
		{
			return french[indexOfWord];
		}
		else if (language == LANGUAGE_ARABIC)
		{
			// Arabic and Urdu are the only tables whose entries pass through ArabicFixer.Fix
			// before being returned. The tables themselves store the text unprocessed.
			return ArabicSupport.ArabicFixer.Fix(arabic[indexOfWord]);
		}
		else if (language == LANGUAGE_CHINESE)
		{
			return chinese[indexOfWord];
		}
		else if (language == LANGUAGE_URDU)
		{			
			return ArabicSupport.ArabicFixer.Fix (urdu[indexOfWord]);
		}
		else if (language == LANGUAGE_ITALIAN)
		{
			// Nothing in Start selects Italian, so this branch is reached only when a caller
			// passes language 6 explicitly.
			return italian[indexOfWord];
		}
		else if (language == LANGUAGE_ENGLISH)
		{
			// For English, the lookup returns the stored table entry rather than the argument. The
			// two are equal whenever the index was found.
			return english[indexOfWord];
		}
		else if (language == LANGUAGE_INDONESIAN)
		{
			return indonesian[indexOfWord];
		}
		else if (language == LANGUAGE_PORTUGUESE)
		{
			return portuguese[indexOfWord];
		}
		else if (language == LANGUAGE_HINDI)
		{
			return hindi[indexOfWord];
		}
		else if (language == LANGUAGE_JAPNESE)
		{
			return japnese[indexOfWord];
		}
		

		// Reached only for a language code that no branch above matches, such as 11 or -1. The
		// English phrase is then returned unchanged.
		return englishWord;
	}
	
	// Update is called once per frame
	void Update ()
	{}

	void initializeLanguageData()
	{
		// Every table has 57 slots, indices 0 to 56. A new phrase needs all the sizes increased
		// and an entry added at the same index in each table; any slot left unassigned stays null.
		english = new string[57];
		urdu = new string[57];
		russian = new string[57];
		french = new string[57];
		arabic = new string[57];
		chinese = new string[57];
		italian = new string[57];
		indonesian = new string[57];
		portuguese = new string[57];
		hindi = new string[57];
		japnese = new string[57];

		//----------------------------------------------------------------------------------english
		english[0] = "Speedometer";
		english[1] = "Speed";
		english[2] = "GPS";
		english[3] = "Global Positionaing System";
		english[4] = "Ready";
		english[5] = "Not Ready";
		english[6] = "GPS Weak";
		english[7] = "Kilometers per hour";
		english[8] = "Miles per hour";
		english[9] = "Meters per second";
		english[10] = "Knots";
		english[11] = "Feet per second";
		english[12] = "Analog";
		english[13] = "Switch to Analog";
		english[14] = "Digital";
		english[15] = "Switch to Digital";
		english[16] = "Alarm";
		english[17] = "Enable Alarm";
		english[18] = "Disable Alarm";
		english[19] = "Scale";
		english[20] = "Landscape";
		english[21] = "Set Landscape";
		english[22] = "Portrait";
		english[23] = "Set Portrait";
		english[24] = "Top Speed";
		english[25] = "Reset Top Speed";
		english[26] = "Theme";
		english[27] = "Change Theme";
		english[28] = "Mode";
		english[29] = "Walk";
		english[30] = "Run";
		english[31] = "Drive";
		english[32] = "Racing";
		english[33] = "Speed Limit";
		english[34] = "Please enter alarm speed limit";
		// getWord returns this phrase only by itself. Anything that follows it on screen comes
		// from the caller.
		english[35] = "Speed Alarm Enabled at";
		english[36] = "Speed Alarm Disabled";
		english[37] = "OK";
		english[38] = "Cancel";
		// Same text as index 36. IndexOf stops at the first match, so looking up "Speed Alarm
		// Disabled" always resolves to 36, and the entries at 39 in other tables are not reached
		// through getWord.
		english[39] = "Speed Alarm Disabled";
		english[40] = "Speed Alarm Enabled";
		english[41] = "km/h";
		english[42] = "mph";
		english[43] = "mps";
		english[44] = "ft/s";
		english[45] = "Set Alarm Speed Limit";
		english[46] = "Remove Ads";
		english[47] = "Purchase Successful";
		english[48] = "Success";
		english[49] = "Error";
		english[50] = "Purchase Failed";
		english[51] = "Ads Removed";
		english[52] = "Ads Not Removed";
		english[53] = "Themes";
		// Duplicate of index 27, so getWord("Change Theme") always returns the translation stored
		// at 27. For example, in Russian it returns "Сменить тему", not the text at 54.
		english[54] = "Change Theme";
		english[55] = "Purchase Theme";
		english[56] = "Restore Purchases";
		
		//----------------------------------------------------------------------------------russian
		russian[0] = "Спидометр";
		russian[1] = "Скорость";
		russian[2] = "GPS";
		russian[3] = "Система глобального позиционирования";
		russian[4] = "Готово";
		russian[5] = "Не готово";
		russian[6] = "Слабый сигнал GPS";
		russian[7] = "Километры в час";
		russian[8] = "Мили в час";
		russian[9] = "Метры в секунду";
		russian[10] = "Узлы";
		russian[11] = "Футы в секунду";
		russian[12] = "Аналоговый";
		russian[13] = "Переключиться на аналоговый";
		russian[14] = "Цифровой";
		russian[15] = "Переключиться на цифровой";
		russian[16] = "Сигнализация";
		russian[17] = "Включить сигнализацию";
		russian[18] = "Отключить сигнализацию";
		russian[19] = "Масштаб";
		russian[20] = "Альбомная ориентация";
		russian[21] = "Установить альбомную ориентацию";
		russian[22] = "Книжная ориентация";
		russian[23] = "Установить книжную ориентацию";
		russian[24] = "Самая высокая скорость";
		russian[25] = "Сбросить самую высокую скорость";
		russian[26] = "Тема";
		russian[27] = "Сменить тему";
		russian[28] = "Режим";
		russian[29] = "Ходьба";
		russian[30] = "Бег";
		russian[31] = "Езда на автомобиле";
		russian[32] = "Гонки";
		russian[33] = "Ограничение скорости";
		russian[34] = "Пожалуйста, установите ограничение скорости";
		// The tab characters inside these strings are returned as part of the text; getWord does
		// not trim or normalize anything.
		russian[35] = "Ограничение скорости\tустановлено на";
		russian[36] = "Ограничение скорости\tотключено";
		russian[37] = "OK";
		russian[38] = "Отменить";
		russian[39] = "Ограничение скорости отключено";
		russian[40] = "Ограничение скорости\tустановлено";
		russian[41] = "км/час";
		russian[42] = "миль/час";
		russian[43] = "м/сек";
		russian[44] = "футов/сек";
		russian[45] = "Установить будильник Ограничение скорости";
		russian[46] = "Убрать рекламу";
		russian[47] = "Успешная покупка";
		russian[48] = "успех";
		russian[49] = "ошибка";
		russian[50] = "Ошибка покупки";
		russian[51] = "Удалено объявлений";
		russian[52] = "Объявления не удалены";
		russian[53] = "дизайн";
		russian[54] = "Изменить дизайн";
		russian[55] = "Купить дизайн";
		// Entries still in English are returned as is, so the English phrase shows in this
		// language for that slot.
		russian[56] = "Restore Purchases";
		
		//----------------------------------------------------------------------------------urdu
		urdu[0] = "اسپیڈو میٹر";
		urdu[1] = "رفتار";
		urdu[2] = "جی پی ایس";
		urdu[3] = "";
		urdu[4] = "تیار";
		urdu[5] = "تیار نھیں";
		urdu[6] = "کمزور جی پی ایس";
		urdu[7] = "کلومیٹر فی گھنٹا";
		urdu[8] = "میل فی گھنٹا";
		urdu[9] = "میٹر فی سیکنڈ";
		urdu[10] = "ناٹ - knots";
		urdu[11] = "فٹ فی سیکنڈ";
		urdu[12] = "سوءی والا میٹر";
		urdu[13] = "سوءی والا میٹر دکھاءیں";
		urdu[14] = "عددی میٹر";
		urdu[15] = "عددی میٹر دکھاءیں";
		urdu[16] = "گھنٹی";
		urdu[17] = "گھنٹی چالو کریں";
		urdu[18] = "گھنٹی بند کریں";
		urdu[19] = "پیمانہ";
		urdu[20] = "ٹیڑھا ";
		urdu[21] = "ٹیڑھا دکھاءیں";
		urdu[22] = "سیدھا ";
		urdu[23] = "سیدھا دکھاءیں";
		urdu[24] = "زیادہ سے زیادہ ر\u200C\u200E\u200Cفتار";
		urdu[25] = "زیادہ سے زیادہ ر\u200C\u200E\u200Cفتار سفر";
		urdu[26] = "شکل";
		urdu[27] = "شکل بدلیں";
		urdu[28] = "زریعہ";
		urdu[29] = "پیدل";
		urdu[30] = "دوڑ";
		urdu[31] = "گاڑی";
		urdu[32] = "ریس";
		urdu[33] = "حد رفتار";
		urdu[34] = "گھنٹی کی حد رفتار ڈالیں";
		urdu[35] = "گھنٹی چالو - دفتار ";
		urdu[36] = "گھنٹی بند";
		urdu[37] = "جی";
		urdu[38] = "نہیں";
		urdu[39] = "گھنٹی بند";
		urdu[40] = "گھنٹی چالو";
		// Unit abbreviations stay in Latin letters for Urdu and are still passed through
		// ArabicFixer.Fix when looked up.
		urdu[41] = "km/h";
		urdu[42] = "mph";
		urdu[43] = "mps";
		urdu[44] = "ft/s";
		urdu[45] = "گھنٹی کی حد رفتار ڈالیں";
		urdu[46] = "اشتہار ہٹا\u200Fئیں";
		urdu[47] = "خریداری کامیاب";
		urdu[48] = "کامیاب";
		urdu[49] = "مسئلہ";
		urdu[50] = "خریداری ناکام";
		urdu[51] = "اشتہار ہٹا\u200F دئے گئے";
		urdu[52] = "اشتہار نہیں ہٹائے گئے";
		urdu[53] = "ڈیزائن";
		urdu[54] = "ڈیزائن تبدیل کریں";
		urdu[55] = "ڈیزائن خریدیں";
		urdu[56] = "Restore Purchases";
		
		
		//----------------------------------------------------------------------------------French
		french[0] = "Compteur de vitesse";
		french[1] = "Vitesse";
		french[2] = "GPS";
		french[3] = "Système de positionnement global";
		french[4] = "Prêt";
		french[5] = "Pas prêt";
		french[6] = "GPS faible";
		french[7] = "Kilomètres par heure";
		french[8] = "Miles par heure";
		french[9] = "Mètres par seconde";
		french[10] = "Nœuds";
		french[11] = "Pieds par seconde";
		french[12] = "Analogique";
		french[13] = "Passer à l'affichage analogique";
		french[14] = "Digital";
		french[15] = "Passer à l'affichage digital";
		french[16] = "Alarme";
		french[17] = "Activer l'alarme";
		french[18] = "Désactiver l'alarme";
		french[19] = "Échelle";
		french[20] = "Paysage";
		french[21] = "Fixer le mode paysage";
		french[22] = "Portrait";
		french[23] = "fixer le mode portrait";
		french[24] = "Vitesse maximale";
		french[25] = "Réinitialiser la vitesse maximale";
		french[26] = "Thème";
		french[27] = "Changer le thème";
		french[28] = "Mode";
		french[29] = "Marcher";
		french[30] = "Courir";
		french[31] = "Conduire";
		french[32] = "Course";
		french[33] = "Limite de vitesse";
		french[34] = "veuillez saisir la limite de vitesse de l'alarme";
		french[35] = "Alarme de vitesse fixée à";
		french[36] = "Alarme de vitesse désactivée";
		french[37] = "OK";
		french[38] = "Annuler";
		french[39] = "Alarme de vitesse désactivée";
		french[40] = "Alarme de vitesse activée";
		french[41] = "km/h";
		french[42] = "mph";
		french[43] = "mps";
		french[44] = "ft/s";
		french[45] = "Saisir la limite de vitesse de l'alarme";
		french[46] = "Supprimez la pub";
		french[47] = "Achat réussi";
		french[48] = "Succès";
		french[49] = "Erreur";
		french[50] = "Achat raté";
		french[51] = "Annonces supprimées";
		french[52] = "Annonces non supprimées";
		// From here to index 56, English text is stored, so getWord returns English words even
		// when French is selected.
		french[53] = "Themes";
		french[54] = "Change Theme";
		french[55] = "Purchase Theme";
		french[56] = "Restore Purchases";
		
		
		//----------------------------------------------------------------------------------Chinese
		
		chinese[0] = "速度计";
		chinese[1] = "速度";
		chinese[2] = "GPS";
		chinese[3] = "全球定位系统";
		chinese[4] = "就绪";
		chinese[5] = "未就绪";
		chinese[6] = "GPS信号弱";
		chinese[7] = "公里/小时";
		chinese[8] = "英里/小时";
		chinese[9] = "米/秒";
		chinese[10] = "海里";
		chinese[11] = "英尺/秒";
		chinese[12] = "模拟钟";
		chinese[13] = "切换到模拟钟";
		chinese[14] = "数字显示";
		chinese[15] = "切换到数字显示";
		chinese[16] = "警报";
		chinese[17] = "启动警报";
		chinese[18] = "解除警报";
		chinese[19] = "速度单位";
		chinese[20] = "横屏显示";
		chinese[21] = "设置横屏显示";
		chinese[22] = "竖屏显示";
		chinese[23] = "设置竖屏显示";
		chinese[24] = "最高速度";
		chinese[25] = "重置最高速度";
		chinese[26] = "主题色";
		chinese[27] = "改变主题色";
		chinese[28] = "模式";
		chinese[29] = "行走";
		chinese[30] = "跑步";
		chinese[31] = "驾车";
		chinese[32] = "竞赛";
		chinese[33] = "限速";
		chinese[34] = "请输入警报限速";
		chinese[35] = "速度警报已设定在";
		chinese[36] = "速度警报已解除";
		chinese[37] = "确定";
		chinese[38] = "取消";
		chinese[39] = "速度警报已消除";
		chinese[40] = "速度警报已启动";
		chinese[41] = "公里/小时";
		chinese[42] = "英里/小时";
		chinese[43] = "米/秒";
		chinese[44] = "英尺/秒";
		chinese[45] = "输入警报限速";
		chinese[46] = "移除广告";
		chinese[47] = "购买成功";
		chinese[48] = "成功";
		chinese[49] = "错误";
		chinese[50] = "购买失败";
		chinese[51] = "已移除广告";
		chinese[52] = "广告未被移除";
		// The theme and restore entries remain in English for Chinese, so those labels appear in
		// English.
		chinese[53] = "Themes";
		chinese[54] = "Change Theme";
		chinese[55] = "Purchase Theme";
		chinese[56] = "Restore Purchases";
		
		//----------------------------------------------------------------------------------Arabic
		
		arabic[0] = "عداد السرعة";
		arabic[1] = "سرعة";
		arabic[2] = "GPS";
		arabic[3] = "نظام التموضع العالمي";
		arabic[4] = "جاهز";
		arabic[5] = "غير جاهز";
		arabic[6] = "الـ GPS ضعيف";
		arabic[7] = "كيلومتر في الساعة";
		arabic[8] = "ميل في الساعة";
		arabic[9] = "متر في الثانية";
		arabic[10] = "عقدة";
		arabic[11] = "قدم في الثانية";
		arabic[12] = "تناظري";
		arabic[13] = "انتقل إلى التناظري";
		arabic[14] = "رقمي";
		arabic[15] = "انتقل إلى الرقمي";
		arabic[16] = "منبه";
		arabic[17] = "تمكين المنبه";
		arabic[18] = "تعطيل المنبه";
		arabic[19] = "المقياس";
		arabic[20] = "منظر طبيعي";
		arabic[21] = "تعيين منظر طبيعي";
		arabic[22] = "صورة";
		arabic[23] = "تعيين الصورة";
		arabic[24] = "السرعة القصوى";
		arabic[25] = "إعادة تعيين السرعة القصوى";
		arabic[26] = "السمة";
		arabic[27] = "تغيير السمة";
		arabic[28] = "الوضع";
		arabic[29] = "سير";
		arabic[30] = "جري";
		arabic[31] = "قيادة";
		arabic[32] = "سباق";
		arabic[33] = "الحد الأقصى للسرعة";
		arabic[34] = "الرجاء إدخال الحد الأقصى لإنذار السرعة";
		arabic[35] = "إنذار السرعة ممكن عند";
		arabic[36] = "إنذار السرعة معطل";
		arabic[37] = "حسنا";
		arabic[38] = "إلغاء";
		arabic[39] = "إنذار السرعة معطل";
		arabic[40] = "إنذار السرعة ممكن";
		// Unit abbreviations here are written out in Arabic rather than kept in Latin letters as
		// in several other tables.
		arabic[41] = "كم / ساعة";
		arabic[42] = "ميل في الساعة";
		arabic[43] = "متر في الثانية";
		arabic[44] = "قدم في الثانية";
		arabic[45] = "ضبط الحد الأقصى لإنذار السرعة";
		arabic[46] = "إزالة الإعلانات";
		arabic[47] = "تمت عملية الشراء بنجاح";
		arabic[48] = "نجاح";
		arabic[49] = "خطأ";
		arabic[50] = "فشلت عملية الشراء";
		arabic[51] = "تمت إزالة الإعلانات";
		arabic[52] = "لم تزال الإعلانات";
		arabic[53] = "سمات";
		arabic[54] = "تغيير السمة";
		arabic[55] = "شراء سمة";
		arabic[56] = "Restore Purchases";
		
		
		//----------------------------------------------------------------------------------indonesian
		
		indonesian[0] = "Spidometer";
		indonesian[1] = "Kecepatan";
		indonesian[2] = "GPS";
		indonesian[3] = "Global Positioning System";
		indonesian[4] = "Siap";
		indonesian[5] = "Belum Siap";
		indonesian[6] = "GPS Lemah";
		indonesian[7] = "Kilometer per jam";
		indonesian[8] = "Mil per jam";
		indonesian[9] = "Meter per detik";
		indonesian[10] = "Knot";
		indonesian[11] = "Kaki per detik";
		indonesian[12] = "Analog";
		indonesian[13] = "Alihkan ke Analog";
		indonesian[14] = "Digital";
		indonesian[15] = "Alihkan ke Digital";
		indonesian[16] = "Alarm";
		indonesian[17] = "Aktifkan Alarm";
		indonesian[18] = "Nonaktifkan Alarm";
		indonesian[19] = "Satuan";
		indonesian[20] = "Lanskap";
		indonesian[21] = "Atur Lanskap";
		indonesian[22] = "Potret";
		indonesian[23] = "Atur Potret";
		indonesian[24] = "Kecepatan Puncak";
		indonesian[25] = "Atur Ulang Kecepatan Puncak";
		indonesian[26] = "Tema";
		indonesian[27] = "Ubah Tema";
		indonesian[28] = "Modus";
		indonesian[29] = "Jalan kaki";
		indonesian[30] = "Lari";
		indonesian[31] = "Berkendara";
		indonesian[32] = "Balap";
		indonesian[33] = "Batas Kecepatan";
		indonesian[34] = "Masukkan batas kecepatan alarm";
		indonesian[35] = "Alarm Kecepatan Diaktifkan pada";
		indonesian[36] = "Alarm Kecepatan Dinonaktifkan";
		indonesian[37] = "Oke";
		indonesian[38] = "Batal";
		indonesian[39] = "Alarm Kecepatan Dinonaktifkan";
		indonesian[40] = "Alarm Kecepatan Diaktifkan";
		indonesian[41] = "km/j";
		indonesian[42] = "mpj";
		indonesian[43] = "mpd";
		indonesian[44] = "kpd";
		indonesian[45] = "Atur Batas Kecepatan Alarm";
		indonesian[46] = "Hapus Iklan";
		indonesian[47] = "Pembelian Berhasil";
		indonesian[48] = "Berhasil";
		indonesian[49] = "Kesalahan";
		indonesian[50] = "Pembelian Gagal";
		indonesian[51] = "Iklan Dihapus";
		indonesian[52] = "Iklan Tidak Dihapus";
		indonesian[53] = "Tema";
		indonesian[54] = "Ubah Tema";
		indonesian[55] = "Beli Tema";
		indonesian[56] = "Pulihkan Pembelian";
		
		
		//----------------------------------------------------------------------------------portuguese
		
		portuguese[0] = "Speedometer";
		portuguese[1] = "Velocidade";
		portuguese[2] = "GPS";
		portuguese[3] = "Sistema de Posicionamento Global";
		portuguese[4] = "Pronto";
		portuguese[5] = "Não está pronto";
		portuguese[6] = "GPS com sinal fraco";
		portuguese[7] = "Quilômetros por hora";
		portuguese[8] = "Milhas por hora";
		portuguese[9] = "Metros por segundo";
		portuguese[10] = "Nós";
		portuguese[11] = "Pés por segundo";
		portuguese[12] = "Analógico";
		portuguese[13] = "Alternar para analógico";
		portuguese[14] = "Digita";
		portuguese[15] = "Alternar para digital";
		portuguese[16] = "Alarme";
		portuguese[17] = "Habilitar alarme";
		portuguese[18] = "Desabilitar alarme";
		portuguese[19] = "Unidade de medida";
		portuguese[20] = "Paisagem";
		portuguese[21] = "Configurar modo Paisagem";
		portuguese[22] = "Retrato";
		portuguese[23] = "Configurar modo Retrato";
		portuguese[24] = "Velocidade máxima";
		portuguese[25] = "Redefinir velocidade máxima";
		portuguese[26] = "Tema";
		portuguese[27] = "Alterar tema";
		portuguese[28] = "Modo";
		portuguese[29] = "Andando";
		portuguese[30] = "Correndo";
		portuguese[31] = "Dirigindo";
		// The same word as index 30, so two different English phrases produce identical Portuguese
		// labels.
		portuguese[32] = "Correndo";
		portuguese[33] = "Velocidade máxima permitida";
		portuguese[34] = "Digite o limite de velocidade do alarme";
		portuguese[35] = "Alarme de velocidade configurado para";
		portuguese[36] = "Alarme de velocidade desabilitado";
		portuguese[37] = "OK";
		portuguese[38] = "Cancelar";
		portuguese[39] = "Alarme de velocidade desabilitado";
		portuguese[40] = "Alarme de velocidade habilitado";
		portuguese[41] = "km/h";
		portuguese[42] = "mph";
		portuguese[43] = "m/seg";
		portuguese[44] = "pé/seg";
		portuguese[45] = "Definir limite de velocidade do alarme";
		portuguese[46] = "Remover anúncios";
		portuguese[47] = "Compra realizada com êxito";
		portuguese[48] = "Sucesso";
		portuguese[49] = "Erro";
		portuguese[50] = "Falha na compra";
		portuguese[51] = "Anúncios removidos";
		portuguese[52] = "Os anúncios não foram removidos";
		portuguese[53] = "Temas";
		portuguese[54] = "Alterar tema";
		portuguese[55] = "Adquirir tema";
		portuguese[56] = "Restaurar compras";
		
		//----------------------------------------------------------------------------------hindi
		hindi[0] = "स्पीडोमीटर";
		hindi[1] = "गति";
		hindi[2] = "GPS";
		hindi[3] = "ग्लोबल पोजिशनिंग सिस्टम";
		hindi[4] = "तैयार";
		hindi[5] = "तैयार नहीं";
		hindi[6] = "जीपीएस कमजोर";
		hindi[7] = "किलोमीटर प्रति घंटा";
		hindi[8] = "मील प्रति घंटा";
		hindi[9] = "प्रति सेकंड मीटर";
		hindi[10] = "नोट्स";
		hindi[11] = "पैर प्रति सेकंड";
		hindi[12] = "एनालॉग";
		hindi[13] = "एनालॉग पर स्विच करें";
		hindi[14] = "डिजिटल";
		hindi[15] = "डिजिटल पर स्विच करें";
		hindi[16] = "अलार्म";
		hindi[17] = "अलार्म सक्षम करें";
		hindi[18] = "अलार्म अक्षम करें";
		hindi[19] = "स्केल";
		hindi[20] = "परिदृश्य";
		hindi[21] = "लैंडस्केप सेट करें";
		hindi[22] = "चित्र";
		hindi[23] = "पोर्ट्रेट सेट करें";
		hindi[24] = "उच्चतम गति";
		hindi[25] = "टॉप स्पीड रीसेट करें";
		hindi[26] = "थीम";
		hindi[27] = "थीम बदलें";
		hindi[28] = "मोड";
		hindi[29] = "टहलें";
		hindi[30] = "दौड़ लगायें";
		hindi[31] = "चलायें";
		hindi[32] = "दौड़";
		hindi[33] = "गति सीमा";
		hindi[34] = "कृपया अलार्म गति सीमा दर्ज करें";
		hindi[35] = "गति अलार्म सक्षम है";
		hindi[36] = "गति अलार्म अक्षम";
		hindi[37] = "ठीक है";
		hindi[38] = "रद्द करें";
		hindi[39] = "गति अलार्म अक्षम है";
		hindi[40] = "गति अलार्म सक्षम है";
		hindi[41] = "किमी / घंटा";
		hindi[42] = "मील प्रति घंटा";
		hindi[43] = "मीटर प्रति सेकंड";
		hindi[44] = "एफपीएस";
		hindi[45] = "अलार्म स्पीड सीमा सेट करें";
		hindi[46] = "विज्ञापन हटाएँ";
		hindi[47] = "सफल खरीद";
		hindi[48] = "सफलता";
		hindi[49] = "त्रुटि";
		hindi[50] = "खरीद विफल रही";
		hindi[51] = "विज्ञापन निकाले गए";
		hindi[52] = "विज्ञापन नहीं निकाले गए";
		hindi[53] = "विषय-वस्तु";
		hindi[54] = "थीम बदलें";
		hindi[55] = "थीम खरीदें";
		hindi[56] = "खरीदारी वापस लौटाएं";
		
		//----------------------------------------------------------------------------------japnese
		japnese[0] = "Speedometer";
		japnese[1] = "速度";
		japnese[2] = "GPS";
		japnese[3] = "全地球測位システム";
		japnese[4] = "準備完了";
		japnese[5] = "準備ができていません";
		japnese[6] = "GPSが弱い";
		japnese[7] = "キロ毎時";
		japnese[8] = "マイル毎時";
		japnese[9] = "メートル毎秒";
		japnese[10] = "ノット";
		japnese[11] = "フィート毎秒";
		japnese[12] = "アナログ";
		japnese[13] = "アナログに切替";
		japnese[14] = "デジタル";
		japnese[15] = "デジタルに切替";
		japnese[16] = "アラーム";
		japnese[17] = "アラーム有効化";
		japnese[18] = "アラーム無効化";
		japnese[19] = "スケール";
		japnese[20] = "横長";
		japnese[21] = "横長設定";
		japnese[22] = "縦長";
		japnese[23] = "縦長設定";
		japnese[24] = "最高速度";
		japnese[25] = "最高速度をリセット";
		japnese[26] = "テーマ";
		japnese[27] = "テーマ変更";
		japnese[28] = "モード";
		japnese[29] = "徒歩";
		japnese[30] = "走る";
		japnese[31] = "ドライブ";
		japnese[32] = "レーシング";
		japnese[33] = "制限速度";
		japnese[34] = "制限速度を入力してください";
		japnese[35] = "速度アラーム有効は";
		japnese[36] = "速度アラーム無効";
		japnese[37] = "OK";
		japnese[38] = "キャンセル";
		japnese[39] = "速度アラーム無効";
		japnese[40] = "速度アラーム有効";
		japnese[41] = "km/h";
		japnese[42] = "mph";
		japnese[43] = "mps";
		japnese[44] = "fps";
		japnese[45] = "速度制限アラームを設定";
		japnese[46] = "広告を削除";
		japnese[47] = "購入成功";
		japnese[48] = "成功";
		japnese[49] = "エラー";
		japnese[50] = "購入失敗";
		japnese[51] = "広告は削除されました";
		japnese[52] = "広告が削除されません";
		japnese[53] = "テーマ";
		japnese[54] = "テーマを変更";
		japnese[55] = "テーマを購入";
		japnese[56] = "購入を復元";
		
		
		//----------------------------------------------------------------------------------
		
	}
}
