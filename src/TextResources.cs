/*
 * Builds two fixed decks of mood cards when it is constructed and hands out one card at random on
 * request. The constructor copies nine face textures out of the given array, then appends every
 * English card through AddEntry and every German card through AddEntryGerman, each card pairing a
 * word, a colour, one of those textures and a description. GetRandomEntry reads the system
 * language on each call and draws one card, with equal odds, from the German deck or the English
 * deck. The decks are filled only in the constructor, so every instance holds both complete decks
 * before any draw.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Plain class rather than a MonoBehaviour, so it is created with new and needs the face textures
/// passed in rather than set in the Inspector.
/// </summary>
public class TextResources
{
	/// <summary>
	/// These nine fields hold the face pictures shared by all cards. Each Entry keeps its own
	/// reference taken at construction, so assigning a new texture to one of these fields
	/// afterwards does not change cards already built.
	/// </summary>
	public Texture2D _ausgelassen;
	public Texture2D _boese;
	public Texture2D _peinlich;
	public Texture2D _traurig;
	public Texture2D _ueberrascht;
	public Texture2D _verliebt;
	public Texture2D _verschlagen;
	public Texture2D _weinen;
	public Texture2D _zufrieden;
	
	/// <summary>
	/// English deck, filled by AddEntry in call order; a card's index here is the order of its
	/// AddEntry call.
	/// </summary>
	private List<Entry> _entries = new List<Entry>();
	/// <summary>
	/// German deck, kept apart from the English one; the two decks differ in size and in their
	/// words, so an index in one says nothing about the other.
	/// </summary>
	private List<Entry> _germanEntries = new List<Entry>();
	/// <summary>
	/// The array must hold at least nine textures in a fixed order, because each index maps to one
	/// face field. With fewer than nine, the matching read throws IndexOutOfRangeException before
	/// any card is built. A null array throws NullReferenceException, and any textures past index 8
	/// are ignored.
	/// </summary>
	public TextResources(Texture2D[] faceTextures)
	{
		// The slot order is the contract with the caller: index 0 is _ausgelassen and so on
		// through index 8, _zufrieden. Swapping two textures in the caller's array swaps those
		// faces on every card that uses them.
		_ausgelassen = faceTextures[0];
		_boese = faceTextures[1];
		_peinlich = faceTextures[2];
		_traurig = faceTextures[3];
		_ueberrascht = faceTextures[4];
		_verliebt = faceTextures[5];
		_verschlagen = faceTextures[6];
		_weinen = faceTextures[7];
		_zufrieden = faceTextures[8];
	
		// These calls build 97 English cards, drawn from with odds 1/97 each. The colour fields
		// they pass are declared further down, but as static fields they are initialised before
		// any instance constructor runs, so every card gets the intended colour. Several cards
		// share the same face texture and colour, which is allowed, since nothing here requires
		// cards to be unique.
		AddEntry("Accepted",green,_zufrieden,"Commonly approved or recognized; Customary; Established.");
		AddEntry("Accomplished",green,_zufrieden,"Having many social graces; Polished or refined.");
		AddEntry("Alone",gray,_traurig,"Being apart from others; Solitary.");
		AddEntry("Aggravated",darkRed,_verschlagen,"To cause slight irritation to (another) by troublesome, often repeated acts.");
		AddEntry("Amused",purple,_ausgelassen,"To occupy in an agreeable, pleasing, or entertaining fashion");
		AddEntry("Angry",red,_boese,"Feeling or showing anger; incensed or enraged.");
		AddEntry("Annoyed",red,_boese," To cause slight irritation to (another) by troublesome, often repeated acts.");
		AddEntry("Apathetic",black,_traurig,"Feeling or showing a lack of interest or concern; Indifferent.");
		AddEntry("Awake",blue,_zufrieden," To stir the interest of; Excite.");
		AddEntry("Bitchy",darkRed,_boese,"Malicious, spiteful, or overbearing. In a bad mood; irritable or cranky.");
		AddEntry("Bittersweet",gray,_verschlagen,"Producing or expressing a mixture of pain and pleasure.");
		AddEntry("Blank",black,_traurig,"Lacking expression; expressionless.  Appearing or seeming to appear dazed or confused.");
		AddEntry("Blissful",darkRed,_ausgelassen,"Extreme happiness; ecstasy. The ecstasy of salvation; spiritual joy.");
		AddEntry("Bored",gray,_traurig,"To make weary by being dull, repetitive, or tedious.");
		AddEntry("Bouncy",purple,_ausgelassen,"Lively, exuberant, or self-confident.");
		AddEntry("Calm",darkGreen,_zufrieden,"Serenity; tranquillity; peace.");
		AddEntry("Cheerful",green,_ausgelassen,"Being in good spirits; merry.");
		AddEntry("Cold",darkBlue,_traurig,"Feeling no warmth; uncomfortably chilled.");
		AddEntry("Confused",gray,_ueberrascht,"Being unable to think with clarity or act with understanding and intelligence.");
		AddEntry("Content",darkGreen,_zufrieden,"Desiring no more than what one has; satisfied.");
		AddEntry("Cranky",darkRed,_boese," Having a bad disposition; peevish.");
		AddEntry("Crushed",black,_weinen,"Treated so as to have a permanently crinkled or rumpled appearance.");
		AddEntry("Curious",blue,_zufrieden,"Arousing interest because of novelty or strangeness.");
		AddEntry("Cynical",red,_verschlagen,"Expressing jaded or scornful skepticism or negativity.");
		AddEntry("Dark",gray,_traurig,"Characterized by gloom; dismal.");
		AddEntry("Determined",darkGreen,_zufrieden,"Marked by or showing determination; resolute.");
		AddEntry("Devious",red,_verschlagen,"Departing from the correct or accepted way; erring.");
		AddEntry("Dirty",darkRed,_verliebt," Unethical or corrupt; sordid.");
		AddEntry("Drained",gray,_traurig,"To deplete gradually, especially to the point of complete exhaustion.");
		AddEntry("Enthralled",green,_zufrieden,"To hold spellbound; captivate.");
		AddEntry("Envious",darkRed,_ueberrascht,"Feeling, expressing, or characterized by envy.");
		AddEntry("Excited",red,_ueberrascht,"Being in a state of excitement; emotionally aroused; stirred.");
		AddEntry("Flirty",purple,_verliebt,"To deal playfully, triflingly, or superficially with.");
		AddEntry("Frustrated",gray,_traurig,"To cause feelings of discouragement or bafflement in.");
		AddEntry("Geeky",blue,_peinlich,"A person who is single-minded or accomplished in scientific or technical pursuits.");
		AddEntry("Giddy",purple,_peinlich,"Having a reeling, lightheaded sensation; dizzy.");
		AddEntry("Gloomy",darkBlue,_traurig,"Partially or totally dark, especially dismal and dreary.");
		AddEntry("Grateful",green,_zufrieden,"Appreciative of benefits received; thankful.");
		AddEntry("Guilty",gray,_ueberrascht,"Suffering from or prompted by a sense of guilt.");
		AddEntry("Grumpy",black,_boese,"Surly and peevish; cranky.");
		AddEntry("Happy",green,_ausgelassen,"Enjoying, showing, or marked by pleasure, satisfaction, or joy.");
		AddEntry("Hopeful",green,_zufrieden," Inspiring hope; promising.");
		AddEntry("Hot",red,_ausgelassen,"Charged or energized with electricity.");
		AddEntry("Hungry",darkBlue,_verliebt,"Extremely desirous; avid.");
		AddEntry("Hyper",red,_ausgelassen,"Emotionally stimulated or overexcited.");
		AddEntry("Impressed",darkBlue,_ueberrascht,"To affect strongly, often favorably.");
		AddEntry("Indifferent",gray,_traurig,"Having no particular interest or concern; apathetic.");
		AddEntry("Infuriated",red,_boese,"To make furious; enrage.");
		AddEntry("Irritated",darkBlue,_ueberrascht,"To rouse to impatience or anger; annoy.");
		AddEntry("Jealous",darkRed,_boese,"Fearful or wary of being supplanted.");
		AddEntry("Jubilant",purple,_ausgelassen,"Exultingly joyful.");
		AddEntry("Lazy",darkBlue,_zufrieden,"Resistant to work or exertion; disposed to idleness.");
		AddEntry("Lethargic",darkBlue,_traurig,"Of, causing, or characterized by lethargy.");
		AddEntry("Loved",green,_verliebt," To have a feeling of intense desire and attraction toward a person.");
		AddEntry("Melancholy",darkBlue,_weinen,"Sadness or depression of the spirits; gloom");
		AddEntry("Mischievous",darkRed,_verschlagen,"Playful in a naughty or teasing way.");
		AddEntry("Moody",blue,_verschlagen,"Given to frequent changes of mood; temperamental.");
		AddEntry("Naughty",darkRed,_verschlagen,"Behaving disobediently or mischievously.");
		AddEntry("Nerdy",darkBlue,_peinlich," A person who is single-minded or accomplished in scientific or technical pursuit.");
		AddEntry("Numb",gray,_traurig,"Deprived of the power to feel or move normally; benumbed.");
		AddEntry("Optimistic",darkGreen,_zufrieden,"One who usually expects a favorable outcome.");
		AddEntry("Peaceful",green,_zufrieden,"Undisturbed by strife, turmoil, or disagreement; tranquil.");
		AddEntry("Pessimistic",gray,_traurig," A tendency to stress the negative or unfavorable or to take the gloomiest possible view.");
		AddEntry("Pleased",green,_zufrieden,"To give enjoyment, pleasure, or satisfaction to; make glad or contented.");
		AddEntry("Predatory",darkRed,_verschlagen,"Living by or given to exploiting or destroying others for one's own gain.");
		AddEntry("Refreshed",green,_zufrieden,"To give new freshness or brightness to; restore.");
		AddEntry("Rejuvenated",green,_zufrieden,"To restore to youthful vigor or appearance; make young again.");
		AddEntry("Relaxed",darkGreen,_zufrieden,"Free from strain or tension.");
		AddEntry("Relieved",darkGreen,_ausgelassen,"To cause a lessening or alleviation of.");
		AddEntry("Restless",darkRed,_ueberrascht,"Not able to rest, relax, or be still.");
		AddEntry("Rushed",red,_ueberrascht,"To move or act swiftly; hurry.");
		AddEntry("Satisfied",green,_zufrieden,"Filled with satisfaction; content.");
		AddEntry("Sleepy",darkBlue,_zufrieden,"Inactive; quiet.");
		AddEntry("Smart",darkGreen,_zufrieden," Characterized by sharp quick thought; bright.");
		AddEntry("Stressed",darkRed,_boese,"A state of extreme difficulty, pressure, or strain.");
		AddEntry("Thankful",green,_zufrieden,"Aware and appreciative of a benefit; grateful.");
		AddEntry("Tired",gray,_traurig," Exhausted of strength or energy; fatigued.");
		AddEntry("Touched",darkGreen,_peinlich,"Emotionally affected; moved.");
		AddEntry("Uncomfortable",gray,_traurig,"Ill at ease; uneasy.");
		AddEntry("Chaotic",black,_ueberrascht,"A condition or place of great disorder or confusion.");
		AddEntry("Forgetful",darkBlue,_peinlich,"Tending or likely to forget.");
		AddEntry("Defensive",blue,_ueberrascht,"Intended or appropriate for defending; protective.");
		AddEntry("Jolly",green,_ausgelassen,"Full of good humor and high spirits.");
		AddEntry("Chilled",darkGreen,_zufrieden,"A sensation of coldness, often accompanied by shivering and pallor of the skin.");
		AddEntry("Passionate",purple,_verliebt,"Capable of, having, or dominated by powerful emotions.");
		AddEntry("Innocent",purple,_zufrieden,"Uncorrupted by evil, malice, or wrongdoing; sinless.");
		AddEntry("Rebellious",darkRed,_boese,"Prone to or participating in a rebellion.");
		AddEntry("Fresh",green,_zufrieden,"Revived or reinvigorated; refreshed.");
		AddEntry("Prepared",darkGreen,_zufrieden,"To make ready beforehand for a specific purpose, as for an event or occasion.");
		AddEntry("Interested",blue,_ueberrascht,"Having or showing curiosity, fascination, or concern.");
		AddEntry("Glad",green,_ausgelassen,"Experiencing or exhibiting joy and pleasure.");
		AddEntry("Honored",darkBlue,_zufrieden,"High respect, as that shown for special merit; esteem.");
		AddEntry("Unstoppable",red,_verschlagen,"Difficult or impossible to preclude or stop.");
		AddEntry("Dreamy",blue,_verliebt,"Given to daydreams or reverie.");
		AddEntry("Welcomed",green,_zufrieden,"Giving pleasure or satisfaction; agreeable or gratifying.");
		AddEntry("Restricted",gray,_traurig,"Kept within certain limits; limited.");
		AddEntry("Impatient",darkRed,_ueberrascht,"Unable to wait patiently or tolerate delay; restless.");
		
		// These calls build 49 German cards, so a German-language system draws each card with odds
		// 1/49. The German words and faces do not line up one-to-one with the English list; for
		// example, the German card for bliss uses the _verliebt face while the English one uses
		// _ausgelassen.
		AddEntryGerman("Angenommen", green, _zufrieden, "Sie sind haeufig anerkannt, gut verankert.");
		AddEntryGerman("Faehig", green, _zufrieden, "Sie haben viele gesellschaftliche Faehigkeiten");
		AddEntryGerman("Einsam",gray,_traurig,"Weit entfernt von allen anderen, in der Einsamkeit.");
		AddEntryGerman("Beschwert",darkRed,_ueberrascht,"Ein allgemeines Gefuehl der schwere, etwas belastet sie.");
		AddEntryGerman("Belustigt",purple,_peinlich,"Gut drauf. Irgendetwas hat sie erheitert.");
		AddEntryGerman("Veraergert",red,_boese,"Sie sind gereizt, jemand hat sie geaergert.");
		AddEntryGerman("Gereizt",red,_boese,"Schlecht drauf, unruhig und knapp am explodieren.");
		AddEntryGerman("Teilnahmslos",black,_traurig,"Sie fuehlen sich ohne jedes Interesse, unentschieden.");
		AddEntryGerman("Wach",blue,_zufrieden,"Aufmerksam und angeregt. Die volle Konzentration ist vorhanden.");
		AddEntryGerman("Zickig",darkRed,_verschlagen,"Sie sind gerade boshaft, ueberheblich, in einer schlechten Stimmung oder gereizt.");
		AddEntryGerman("Bittersuess",gray,_peinlich,"Das momentane Gefuehl ist eine Mischung aus Schmerz und Lust.");
		AddEntryGerman("Leer",black,_traurig,"Sie fuehlen sich ausdruckslos, ohne viel Emotion und ohne viel Aufgabe.");
		AddEntryGerman("Glueckselig", darkRed, _verliebt, "Extremes Glueck, nah an der Ekstase. Voller Freude.");
		AddEntryGerman("Gelangweilt",gray,_traurig,"Dumpf, repetitiv und muehsam sind die vorherrschenden Emotionen.");
		AddEntryGerman("Unruhig",purple,_ueberrascht,"Leftbhaft, ausgelassen oder selbstbewusst. Eine Taetigkeit muss gefunden werden.");
		AddEntryGerman("Gelassen",darkGreen,_zufrieden,"Sie ruhen in sich, mit Frieden und Ruhe.");
		AddEntryGerman("Froehlich",green,_ausgelassen,"Sie sind voll guter Laune!");
		AddEntryGerman("Kalt",darkBlue,_traurig,"Sie fuehlen keine Waerme, fuehlen sich unangenehm kalt.");
		AddEntryGerman("Verwirrt",gray,_ueberrascht,"Unfaehig, Klarheit zu erhalten und die Sache zu ueberdenken.");
		AddEntryGerman("Zufrieden",darkGreen,_zufrieden,"Sie haben kein Verlangen nach mehr, sind mit sich zufrieden.");
		AddEntryGerman("Launenhaft",darkRed,_verschlagen,"Sie sind schlecht drauf, muerrisch.");
		AddEntryGerman("Erdrueckt",black,_weinen,"Eine schwere Last liegt auf ihnen und beschaeftigt sie.");
		AddEntryGerman("Neugierig",blue,_ueberrascht,"Sie sind interessiert von jeder Neuigkeit, manchmal schon zu sehr.");
		AddEntryGerman("Zynisch",red,_verschlagen,"Hoehnische Skepsis oder schlechte Stimmung ist angesagt.");
		AddEntryGerman("Dunkel",gray,_traurig,"Sie fuehlen sich duester, eine gedaempfte Stimmung.");
		AddEntryGerman("Bestimmt",darkGreen,_zufrieden,"Sie sind voller Entschlossenheit.");
		AddEntryGerman("Hinterhaeltig",red,_verschlagen,"Sie denken krumm und gehen nicht die direkte Konfrontation an.");
		AddEntryGerman("Schmutzig",darkRed,_verschlagen,"Unethisch und korrupt, oder doch nur schmutzige Gedanken?");
		AddEntryGerman("Entleert",gray,_traurig,"Sie fuehlen sich ausgeleert, bis an die Erschoepfung.");
		AddEntryGerman("Begeistert",green,_ausgelassen,"Sie sind gebannt und gefesselt von etwas.");
		AddEntryGerman("Neidisch",darkRed,_boese,"Sie beneiden jemand um etwas.");
		AddEntryGerman("Aufgeregt",red,_ausgelassen,"Sie befinden sich im Status der Erregtheit, voller Interesse.");
		AddEntryGerman("Flirty",purple,_verliebt,"Sie fuehlen sich spielerisch, evt. sogar oberflaechlich.");
		AddEntryGerman("Frustriert",gray,_weinen,"Ein Gefuehl der Entmutigung, Verblueffung, knapp an der Verzweiflung.");
		AddEntryGerman("Geeky",blue,_peinlich,"Eine Person, die zielstrebig beim Erreichen von wissenschaftlichen oder technischen Beschaeftigungen ist.");
		AddEntryGerman("Leichtfertig",purple,_peinlich,"Sie gehen gerne Risiken ein, sind manchmal mit oberflaechlichem Nachdenken gleich dabei.");
		AddEntryGerman("Duester",darkBlue,_traurig,"Sie fuehlen sich dumpf, duester und trostlos.");
		AddEntryGerman("Dankbar",green,_zufrieden,"Sie fuehlen sich dankbar jemandem gegenueber, fuehlen ein warmes Gefuehl.");
		AddEntryGerman("Schuldig",gray,_traurig,"Sie sind gequaelt von Schuld.");
		AddEntryGerman("Muerrisch",black,_boese,"Verschroben bis muerrisch ist ihre Stimmung.");
		AddEntryGerman("Gluecklich",green,_zufrieden,"Zufrieden zeigen sie dass sie im Glueck sind, fuehlen sich gut.");
		AddEntryGerman("Hoffnungsvoll",green,_zufrieden," Sie fuehlen die inspirierende Hoffnung, vielversprechende Gedanken.");
		AddEntryGerman("Heiss",red,_ausgelassen,"Aufgeladen oder energitisiert.");
		AddEntryGerman("Hungrig",darkBlue,_ueberrascht,"Extrem begeistert, mit viel Verlangen nach etwas.");
		AddEntryGerman("Hyper",red,_ausgelassen,"Emotional extrem stimuliert oder ueberreizt.");
		AddEntryGerman("Beeindruckt",darkBlue,_ueberrascht,"Guenstig beeinflusst, beeindruckt von jemandem.");
		AddEntryGerman("Unentschlossen",gray,_traurig,"Ohne spezielles Interesse, noch zu nichts entschlossen.");
		AddEntryGerman("Wuetend",red,_boese,"Sie fuehlen sich zornig, erzuernt.");
		AddEntryGerman("Irritiert",darkBlue,_ueberrascht,"Ungeduld oder Wut ergaern sie, noch kein klarer Gedanke ist vorhanden.");
	
	}
	
	/// <summary>
	/// Public static and writable, so a change here affects only cards built by later
	/// constructions. Color is a struct, and each Entry stores its own copy of the value passed in.
	/// </summary>
	public static Color black = Color.black;
	public static Color blue = Color.blue;
	public static Color green = Color.green;
	public static Color cyan = Color.cyan;
	public static Color red = Color.red;
	public static Color gray = Color.gray;
	/// <summary>
	/// Purple is given as half red, no green and half blue with full alpha, since UnityEngine.Color
	/// has no built-in purple.
	/// </summary>
	public static Color purple = new Color(0.5f,0.0f,0.5f,1.0f);
	/// <summary>
	/// The dark variants halve one channel of the matching full colour and keep alpha at 1, so a
	/// card's text and background can show a dimmer shade of the same hue.
	/// </summary>
	public static Color darkGreen = new Color(0,0.5f,0,1.0f);
	public static Color darkBlue = new Color(0,0,0.5f,1.0f);
	public static Color darkRed = new Color(0.5f,0f,0f,1.0f);
	/// <summary>
	/// Wraps the four values into a new Entry and appends it to the English list. No duplicate or
	/// null check is made, so repeated words or a null texture are stored as given.
	/// </summary>
	void AddEntry(string headline,Color color,Texture2D tex, string description)
	{
		Entry e = new Entry();
		e.Headline = headline;
		e.Description = description;
		e.color = color;
		e._faceTexture = tex;
		_entries.Add(e);
	}
	/// <summary>
	/// Same as AddEntry except that the card goes to the German list; the only difference between
	/// the two methods is the target list.
	/// </summary>
	void AddEntryGerman(string headline,Color color,Texture2D tex, string description)
	{
		Entry e = new Entry();
		e.Headline = headline;
		e.Description = description;
		e.color = color;
		e._faceTexture = tex;
		_germanEntries.Add(e);
	}
	/// <summary>
	/// Returns one card from the deck chosen by the system language, checked on each call. The int
	/// overload of Random.Range excludes the upper bound: with 49 German cards, Range(0, 49) yields
	/// 0 through 48, so the index always lies inside the list. The same Entry object comes back
	/// each time its card is drawn, so a caller that edits its fields changes that card for every
	/// later draw.
	/// </summary>
	public Entry GetRandomEntry()
	{
		// Only SystemLanguage.German selects the German deck. Every other value, including
		// Unknown, falls through to the English deck.
		if (Application.systemLanguage == SystemLanguage.German)
		{
			return _germanEntries[Random.Range(0,_germanEntries.Count)];
		}
			// Fallthrough for any non-German language: a uniform draw over the English deck, for
			// example Range(0, 97) giving an index from 0 to 96.
			return _entries[Random.Range(0,_entries.Count)];
	}
	
	/// <summary>
	/// Plain holder for one card's data with public fields and no checks. It is built only through
	/// AddEntry or AddEntryGerman here, so every card has all four fields set from those calls.
	/// </summary>
	public class Entry
	{
		public string Headline;
		public string Description;
		public Color color;
		/// <summary>
		/// Reference to one of the shared face textures, not a copy, so several cards point to the
		/// same Texture2D object.
		/// </summary>
		public Texture2D _faceTexture;
	}
}
