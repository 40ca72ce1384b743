/*
 * Checks two game rules from a freshly started game: how finishing a level moves the current level
 * and the count saved in PlayerPrefs, and that picking item 1 stores every one of the five paint
 * colours.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// The rules that the game's features rest on.
public class RuleTests
{
	[Fact]
	public void SavedProgressUnlocksTheNextLevelAndGoesBackToOneAfterTen()
	{
		ToMenu();
		GameController game = GameController.Instance;
		Assert.Equal(1, game.getUnlockedLevels());
		game.Unlock_Levels();
		Assert.Equal(2, game.CurrentLevel);
		Assert.Equal("2", PlayerPrefs.GetString("GameLevels"));
		game.CurrentLevel = 5;
		game.Unlock_Levels();
		Assert.Equal(5, game.CurrentLevel);
		PlayerPrefs.SetString("GameLevels", "10");
		game.CurrentLevel = 10;
		game.Unlock_Levels();
		// Finishing level ten wraps play back to level one, while the saved count stays ten.
		Assert.Equal(1, game.CurrentLevel);
		Assert.Equal(10, game.getUnlockedLevels());
		game.CurrentLevel = 3;
		game.Unlock_Levels();
		Assert.Equal(4, game.CurrentLevel);
		// Finishing a lower level leaves the higher saved count unchanged.
		Assert.Equal(10, game.getUnlockedLevels());
	}

	[Fact]
	public void PaintTakesEveryOneOfTheFiveColours()
	{
		ToLevel(1);
		HashSet<int> colours = new HashSet<int>();
		// A hundred picks give each colour ample chance to appear.
		for (int i = 0; i < 100; i++)
		{
			Do("call ItemPicker.ActiveItem 1");
			colours.Add(PlayerPrefs.GetInt("Paint"));
		}
		Assert.Equal(new[] { 1, 2, 3, 4, 5 }, colours.OrderBy(c => c));
	}
}
