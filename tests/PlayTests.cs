using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the player's own commands, as a person does, and reads what it printed.</summary>
class Session
{
	readonly StringWriter printed = new StringWriter();
	readonly Player player;

	public Session() { player = new Player(printed); }

	public Session Do(params IEnumerable<string>[] steps)
	{
		foreach (var line in steps.SelectMany(s => s)) player.Run(line);
		return this;
	}

	public Session Do(params string[] lines) => Do((IEnumerable<string>)lines);

	public string[] Lines => printed.ToString().Split('\n').Select(l => l.TrimEnd('\r')).ToArray();

	public static tk2dSprite Sprite(string name) => GameObject.Find(name).GetComponent<tk2dSprite>();
	public static tk2dButton Button(string name) => GameObject.Find(name).GetComponent<tk2dButton>();
	/// <summary>Each tool left the scene at the end of its step, off either side.</summary>
	public static void Left(params string[] tools) =>
		Assert.All(tools, tool => Assert.True(System.Math.Abs(GameObject.Find(tool).transform.position.x) > 5, tool + " is still in the scene"));

	public static bool Carries<T>(string name) where T : MonoBehaviour => GameObject.Find(name).GetComponent<T>() != null;

	/// <summary>The same contact, repeated for objects prefix1 … prefixN.</summary>
	public static IEnumerable<string> Strokes(string tool, string prefix, int objects, int strokes) =>
		Enumerable.Range(1, objects).SelectMany(i => Enumerable.Repeat("touch " + tool + " " + prefix + i, strokes));

	/// <summary>The tweezer carries each thorn prefix1 … prefixN to the box.</summary>
	public static IEnumerable<string> ToBox(int thorns) =>
		Enumerable.Range(1, thorns).SelectMany(i => new[] { "touch tweezer throne_" + i, "touch tweezer coll", "wait 1.2" });

	public static readonly string[] Level1Cutter = { "load 2", "wait 3", "press cutter_button", "wait 2" };
	public static readonly IEnumerable<string> Level1 = Level1Cutter
		.Concat(Strokes("cutter", "throne", 7, 5))
		.Concat(new[] { "wait 2", "press webremover_button", "wait 2", "drag webremover 0 0 4", "wait 2",
			"press glue_button", "wait 2", "drag glue 0 0", "wait 10", "press brush_button", "wait 2", "drag brush 0 0 6" })
		.Concat(Strokes("brush", "leaf", 4, 8))
		.Concat(new[] { "wait 8", "press tweezer_button", "wait 3" })
		.Concat(ToBox(7))
		.Concat(new[] { "wait 3", "drag door 0 0", "wait 4", "drag egg1 0 0", "drag egg2 0 0", "drag egg3 0 0", "wait 2" });

	public static readonly string[] Level2Broom = { "load 4", "wait 4", "press broom_button", "wait 2" };
	public static readonly IEnumerable<string> Level2Hammer = Level2Broom
		.Concat(Strokes("broom", "leaf", 4, 8))
		.Concat(new[] { "wait 2", "press glue_button", "wait 2", "drag glue 0 0", "wait 24",
			"press webremover_button", "wait 2", "drag webremover 0 0 3", "wait 2",
			"press window_button", "wait 2", "drag window 0 0", "wait 2",
			"press nail_button", "wait 1", "press hammer_button", "wait 2" });

	public static readonly string[] Coop = { "load 5", "wait 1",
		"touch collider1 cock1", "touch collider1 cock2", "touch collider1 hen1", "touch collider1 hen2", "wait 3" };
}

public class MainMenuTests
{
	[Fact]
	public void IntroKeepsTheButtonsDisabledUntilTheyLand()
	{
		var play = new Session().Do("wait 9", "press play_button", "press rating_button");
		Assert.Equal(0, Application.loadedLevel);
		Assert.DoesNotContain(play.Lines, l => l.StartsWith("open "));
		Assert.False(Session.Button("play_button").enabled);
		play.Do("wait 3");
		Assert.True(Session.Button("play_button").enabled);
		Assert.True(Session.Carries<ButtonEffect>("play_button"));
		Assert.True(Session.Carries<ButtonEffect>("rating_button"));
		Assert.True(Session.Carries<PlayButtonTween>("title"));
	}

	[Fact]
	public void PlayLoadsIndex8()
	{
		var play = new Session().Do("wait 12", "press play_button");
		Assert.Contains("level 8", play.Lines);
		Assert.Equal(8, Application.loadedLevel);
	}

	[Fact]
	public void RateUsOpensTheStorePage()
	{
		var play = new Session().Do("wait 12", "press rating_button");
		Assert.Contains(play.Lines, l => l.StartsWith("open https://play.google.com/store/apps/details?id="));
	}

	[Theory]
	[InlineData("ar-SA", "Arabic Language")]
	[InlineData("en-US", "English Language")]
	public void LogsTheSystemLanguage(string culture, string logged)
	{
		var before = CultureInfo.CurrentUICulture;
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		try {
			Assert.Contains(logged, new Session().Lines);
		} finally {
			CultureInfo.CurrentUICulture = before;
		}
	}
}

public class SelectionTests
{
	[Fact]
	public void OnePicksTheFirstLevelAndRemovesBothButtons()
	{
		var play = new Session().Do("load 1", "wait 0.5");
		var onePressed = GameObject.Find("one_pressed");
		var one = GameObject.Find("one_button");
		var two = GameObject.Find("two_button");
		Assert.Equal(0, onePressed.GetComponent<tk2dSprite>().color.a);
		play.Do("press one_button");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(1, onePressed.GetComponent<tk2dSprite>().color.a);
		Assert.Null(one.GetComponent<tk2dButton>());
		Assert.Null(two.GetComponent<tk2dButton>());
	}

	[Fact]
	public void TwoPicksTheSecondLevelAndBackReturnsToTheMenu()
	{
		var play = new Session().Do("load 1", "press two_button");
		Assert.Equal(4, Application.loadedLevel);
		play.Do("load 1", "press back_button");
		Assert.Equal(0, Application.loadedLevel);
	}
}

public class LevelTests
{
	[Fact]
	public void Level1FirstPartPlaysThroughToItsSecondPart()
	{
		var play = new Session().Do(Session.Level1);
		Session.Left("cutter", "webremover", "glue", "brush", "tweezer", "box", "door", "basket");
		Assert.True(Session.Button("nest_button").enabled);
		play.Do("press nest_button");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Contains("level 3", play.Lines);
	}

	[Fact]
	public void Level1SecondPartShowsAnAdAndPlaysThroughToTheNextButton()
	{
		var play = new Session().Do(new[] { "load 3", "wait 3", "press cutter_button", "wait 2" },
			Session.Strokes("cutter", "throne", 9, 5),
			new[] { "wait 2", "press webremover_button", "wait 2", "drag webremover 0 0 4", "wait 2", "press tweezer_button", "wait 3" },
			Session.ToBox(9),
			new[] { "touch tweezer nest", "touch tweezer coll", "wait 4",
				"drag wood1 0 0", "wait 3", "drag wood2 0 0", "wait 3", "drag wood3 0 0", "wait 3", "drag wood4 0 0", "wait 3",
				"press nail_button", "wait 2" },
			Session.Strokes("spray", "insect", 5, 1),
			new[] { "wait 4", "drag brush 0 0 6", "wait 4", "drag new_nest2 0 0", "wait 2" });
		Assert.Contains("advertisement shown", play.Lines);
		Session.Left("cutter", "webremover", "tweezer", "box", "spray", "brush");
		Assert.Null(GameObject.Find("insect5"));
		Assert.Equal(1, Session.Sprite("wood_onwall4").color.a);
		Assert.Equal(1, Session.Sprite("next_button").color.a);
		play.Do("press next_button");
		Assert.Equal(7, Application.loadedLevel);
	}

	[Fact]
	public void Level2FirstPartNailsTheNailsAndPlaysThroughToTheCoop()
	{
		var play = new Session().Do(Session.Level2Hammer, Session.Strokes("hammer", "nail", 4, 1).SelectMany(t => new[] { t, "wait 3" }));
		foreach (var nail in new[] { "nail1", "nail2", "nail3", "nail4" })
			Assert.Equal(Session.Sprite(nail).Collection.GetSpriteIdByName("4"), Session.Sprite(nail).spriteId);
		Session.Left("broom", "glue", "webremover", "hammer");
		Assert.True(Session.Button("cock_button").enabled);
		play.Do("press cock_button");
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void Level2SecondPartShowsAnAdAndPlaysThroughToTheNextButton()
	{
		var play = new Session().Do(Session.Coop,
			Session.Strokes("collider2", "egg", 5, 1), new[] { "wait 3" },
			Session.Strokes("collider3", "nest", 6, 1),
			new[] { "wait 5", "drag webremover 0 0 3", "wait 4", "drag brush 0 0 6", "wait 4", "drag glue 0 0", "wait 20" });
		Assert.Contains("advertisement shown", play.Lines);
		Session.Left("basket", "webremover", "brush", "glue");
		Assert.Equal(1, Session.Sprite("egg_in_basket1").color.a);
		Assert.Equal(1, Session.Sprite("nest_1").color.a);
		Assert.True(Session.Button("next_button").enabled);
		play.Do("press next_button");
		Assert.Equal(6, Application.loadedLevel);
	}

	[Theory]
	[InlineData(2, 1)]
	[InlineData(3, 2)]
	[InlineData(4, 1)]
	public void BackButtonsReturnOneStep(int level, int back)
	{
		new Session().Do("load " + level, "press back_button");
		Assert.Equal(back, Application.loadedLevel);
	}
}

public class RuleTests
{
	[Fact]
	public void AThornNeedsFiveStrokesAndALeafEight()
	{
		new Session().Do(Session.Level1Cutter).Do(Enumerable.Repeat("touch cutter throne1", 4));
		Assert.False(GameManager.Instance.throne_1);
		new Session().Do(Session.Level1Cutter).Do(Enumerable.Repeat("touch cutter throne1", 5));
		Assert.True(GameManager.Instance.throne_1);
		Assert.Equal(-45, GameObject.Find("throne1").transform.localRotation.eulerAngles.z);

		new Session().Do(Session.Level2Broom).Do(Enumerable.Repeat("touch broom leaf1", 7));
		Assert.False(GameManager.Instance.leaf1);
		new Session().Do(Session.Level2Broom).Do(Enumerable.Repeat("touch broom leaf1", 8));
		Assert.True(GameManager.Instance.leaf1);
	}

	[Fact]
	public void AToolDraggedOutsideItsAreaChangesNothingAndGoesBack()
	{
		new Session().Do(Session.Level1Cutter).Do(Session.Strokes("cutter", "throne", 7, 5))
			.Do("wait 2", "press webremover_button", "wait 2", "drag webremover 3 3 4");
		Assert.Equal(1, Session.Sprite("web").color.a);
		var at = GameObject.Find("webremover").transform.position;
		Assert.Equal(-3.677338f, at.x, 4);
		Assert.Equal(0.3677339f, at.y, 4);
	}

	[Fact]
	public void AButtonCannotActBeforeItsStepEnablesIt()
	{
		new Session().Do("load 2", "press cutter_button", "wait 3", "press webremover_button", "wait 2");
		Assert.Equal(0, GameObject.Find("cutter").transform.position.x);
		Assert.Equal(0, GameObject.Find("webremover").transform.position.x);
		Assert.Null(GameObject.Find("cutter").GetComponent<Drag>());
	}

	[Fact]
	public void Nail2CannotBeStruckBeforeNail1IsDone()
	{
		new Session().Do(Session.Level2Hammer).Do("touch hammer nail2", "wait 3");
		Assert.Equal(0, Session.Sprite("nail2").spriteId);
		new Session().Do(Session.Level2Hammer).Do("touch hammer nail1", "wait 3", "touch hammer nail2", "wait 3");
		Assert.NotEqual(0, Session.Sprite("nail2").spriteId);
	}

	[Fact]
	public void FlagsLeftFromAnEarlierVisitAreClearedWhenALevelLoads()
	{
		var play = new Session().Do(Session.Level2Broom).Do(Session.Strokes("broom", "leaf", 4, 8));
		Assert.True(GameManager.Instance.leaf4);
		play.Do("load 4");
		Assert.False(GameManager.Instance.leaf1 || GameManager.Instance.leaf2 || GameManager.Instance.leaf3 || GameManager.Instance.leaf4);
	}

	[Fact]
	public void NestsCannotBePlacedBeforeTheEggsAreDone()
	{
		var play = new Session().Do(Session.Coop).Do("touch collider3 nest1");
		Assert.NotNull(GameObject.Find("nest1"));
		play.Do(Session.Strokes("collider2", "egg", 5, 1)).Do("wait 3", "touch collider3 nest1");
		Assert.Null(GameObject.Find("nest1"));
	}
}
