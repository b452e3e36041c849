/*
 * Registers the two scene builders with Engine and holds the small helpers both builders use to
 * make named objects, texts, buttons, images and sprites. Commands and Screen find and report
 * objects by name, so the names given here are what a player types.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builds the game's two scenes in code, in place of Unity's scene files: scene 0 the menu and
/// scene 1 the board (BoardScene.cs). Objects are named after the field or method that uses them,
/// and fields and buttons are wired as the scene's inspector would. Sprites and the house model
/// are blank placeholders named after their field.
/// </summary>
public static partial class Scenes
{
	public static void Register()
	{
		// Scene 0 is loaded first at startup, and MainMenu loads scene 1.
		Engine.RegisterScene(0, BuildMenu);
		Engine.RegisterScene(1, BuildBoard);
	}

	static void BuildMenu()
	{
		AudioSource click = Sounds().click_btn;
		Make("Admanager").AddComponent<Admanager>();

		MainMenu menu = Make("MainMenu").AddComponent<MainMenu>();
		menu.btn_click = click;
		// Each text is made a child of its button's object, so hiding the button hides its text
		// too.
		Text computerTxt = Label("computerTxt", "COMPUTER", Btn("computerBtn", menu.computerBtn).gameObject);
		Text dualplayerTxt = Label("dualplayerTxt", "DUAL PLAYER", Btn("dualPlayerBtn", menu.dualPlayerBtn).gameObject);
		GameObject langPanel = Make("LangSelectedPanel", null, false);
		Text langBtnTxt = Label("LangBtnTxt", "Language", Btn("LangBtn", () => langPanel.SetActive(true)).gameObject);
		// The English texts get a hindiGlyph but have it disabled. Only HindiBtnTxt gets one that
		// is enabled.
		Glyph(computerTxt, false);
		Glyph(dualplayerTxt, false);
		Glyph(langBtnTxt, false);

		Sprite highlight = Art("highlight"), unhighlight = Art("unhighlight");
		Button english = Btn("EnglishBtn", null, langPanel), hindi = Btn("HindiBtn", null, langPanel);
		english.GetComponent<Image>().sprite = highlight;
		hindi.GetComponent<Image>().sprite = unhighlight;
		Glyph(Label("HindiBtnTxt", "हिंदी", hindi.gameObject), true);
		Button[] langButtons = { english, hindi };
		for (int i = 0; i < 2; i++)
		{
			langSelected lang = langButtons[i].gameObject.AddComponent<langSelected>();
			// English gets 1 and Hindi gets 2. Both components share the same two button objects
			// and the same three texts.
			lang.setLangNo = i + 1;
			lang.LangSelectedPanel = langPanel;
			lang.engIndiImg = english.gameObject;
			lang.hindiIndiImg = hindi.gameObject;
			lang.computerTxt = computerTxt;
			lang.dualplayerTxt = dualplayerTxt;
			lang.LangBtnTxt = langBtnTxt;
			lang.highlight = highlight;
			lang.unhighlight = unhighlight;
			langButtons[i].onClick.AddListener(lang.langSet);
		}

		Button sound = Btn("sound", null);
		soundBtn toggle = sound.gameObject.AddComponent<soundBtn>();
		toggle.sound = sound;
		toggle.sound_on = Art("sound_on");
		toggle.sound_off = Art("sound_off");
		sound.onClick.AddListener(toggle.sound_Btn);

		spalshscript splash = Make("Splash").AddComponent<spalshscript>();
		splash.AnimBg = Make("AnimBg");
	}

	/// <summary>The three sound sources, with the SoundManager that sets their volume.</summary>
	static SoundManager Sounds()
	{
		// This runs once per scene builder, so each scene has its own SoundManager and three
		// sources.
		SoundManager sounds = Make("SoundManager").AddComponent<SoundManager>();
		sounds.click_btn = Make("click_btn").AddComponent<AudioSource>();
		sounds.dice = Make("dice").AddComponent<AudioSource>();
		sounds.move = Make("move").AddComponent<AudioSource>();
		return sounds;
	}

	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		// Setting active to false hides the object and, in the hierarchy, every child later made
		// under it.
		go.SetActive(active);
		return go;
	}

	static Text Label(string name, string text, GameObject parent = null)
	{
		Text label = Make(name, parent).AddComponent<Text>();
		label.text = text;
		return label;
	}

	static Button Btn(string name, UnityAction onClick, GameObject parent = null)
	{
		GameObject go = Make(name, parent);
		// The Image is added first, which is why callers can take GetComponent<Image>() from a
		// button to set its sprite. A null onClick leaves the wiring to the caller.
		go.AddComponent<Image>();
		Button button = go.AddComponent<Button>();
		if (onClick != null) button.onClick.AddListener(onClick);
		return button;
	}

	static Image Picture(string name, GameObject parent = null)
	{
		// Unlike Make, this creates the object with a RectTransform and has no hidden option.
		GameObject go = new GameObject(name, typeof(RectTransform));
		if (parent != null) go.transform.parent = parent.transform;
		return go.AddComponent<Image>();
	}

	static void Glyph(Text text, bool on)
	{
		hindiGlyph glyph = text.gameObject.AddComponent<hindiGlyph>();
		glyph.hindiText = text;
		glyph.enabled = on;
	}

	static Sprite Art(string name)
	{
		// A new, empty sprite is made on each call. Screen reports only its name.
		return new Sprite { name = name };
	}
}
