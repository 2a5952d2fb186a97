// Each part of the game played through the example's scene with the commands a player types; the scene is global, so one test at a time
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every test drives Program with the same text commands a player types and checks substrings of
/// the printed screen; Program.Do keeps the state of the game that the last Run or Do left, so a
/// test's later asserts continue from its previous step.
/// </summary>
public class GameTests {
	/// <summary>
	/// Starts a new game and applies the commands in order. It returns only the screen after the
	/// last command, or the new-game screen when there are none.
	/// </summary>
	static string Run(params string[] commands){
		string screen = Program.New();
		foreach(string c in commands) screen = Program.Do(c);
		return screen;
	}

	/// <summary>
	/// The first click goes from the starting alchemy view to the ingredient view, where clicking
	/// an ingredient buys it. The next two clicks return to alchemy and then go on to the shop,
	/// which is reachable only from the alchemy view.
	/// </summary>
	static readonly string[] toShop = { "click Swap_To_Ingerdient_A", "click Swap_To_Alchemy_I", "click Swap_To_Shop_A" };

	[Fact]
	public void NewGameShowsStarterThenMenuAndStartingInventory(){
		// Each Run starts a fresh game, so these asserts share no state: the menu is off while the
		// starter shows, and Start leaves it alone on screen.
		Assert.Contains("texts: Gold: 200 | Starter:", Run());
		Assert.Contains("buttons: [Menu (off)] [Start]", Run());
		Assert.Contains("buttons: [Menu]\n", Run("press Start"));
		Assert.Contains("[Close] [Eau] [Graine]\n", Run("press Start", "click Chaudron"));
	}

	[Fact]
	public void CauldronOpensAndClosesIngredientsAndInventory(){
		string open = Run("press Start", "click Chaudron");
		Assert.Contains("Title: Inventory", open);
		Assert.Contains("[Cook] [Close]", open);
		// A second click on the cauldron closes it, and a third reopens it so that Close can be
		// checked too.
		Assert.DoesNotContain("[Cook]", Program.Do("click Chaudron"));
		Program.Do("click Chaudron");
		Assert.DoesNotContain("Inventory", Program.Do("press Close"));
	}

	[Fact]
	public void CauldronStaysShutWhileStarterBookOrWinShows(){
		// The last case cooks and then clicks the cauldron without pressing OK, so the win message
		// is still showing.
		Assert.DoesNotContain("[Cook]", Run("click Chaudron"));
		Assert.DoesNotContain("[Cook]", Run("press Start", "click Livre", "click Chaudron"));
		Assert.DoesNotContain("[Cook]", Run("press Start", "click Chaudron", "press Eau", "press Graine", "press Cook", "click Chaudron"));
	}

	[Fact]
	public void ItemsFillTwoSlotsAndComeBack(){
		// Feu is bought first so that a third item is at hand when both slots are full.
		string s = Run("press Start", "click Swap_To_Ingerdient_A", "click Feu", "click Swap_To_Alchemy_I", "click Chaudron", "press Eau");
		Assert.Contains("slots: Eau | empty", s);
		Program.Do("press Graine");
		s = Program.Do("press Feu");
		// With both slots taken, Feu stays in the inventory. Emptying slot 1 puts Eau back at the
		// end of the list.
		Assert.Contains("[Feu]\nslots: Eau | Graine", s);
		s = Program.Do("press Slot 1");
		Assert.Contains("[Feu] [Eau]\nslots: empty | Graine", s);
	}

	[Fact]
	public void BrewingARecipeMakesThePotionAndWritesItInTheBook(){
		string s = Run("press Start", "click Chaudron", "press Eau", "press Graine", "press Cook");
		Assert.Contains("Win: vous avez cree Potion de soin", s);
		Assert.DoesNotContain("Win:", Program.Do("press OK"));
		Assert.Contains("[Close] [Potion de soin]\nslots: empty | empty", Program.Do("click Chaudron"));
		Program.Do("click Chaudron");
		Assert.Contains("Page: 1/3 | Potion de soin: Eau + Graine\n", Program.Do("click Livre"));
	}

	[Fact]
	public void NoRecipeMakesAshAndAnEmptyCauldronMakesNothing(){
		// Cooking with both slots empty changes nothing and shows no Lose message.
		string s = Run("press Start", "click Chaudron", "press Cook");
		Assert.Contains("[Close] [Eau] [Graine]\nslots: empty | empty", s);
		s = Run("press Start", "click Swap_To_Ingerdient_A", "click Fer", "click Swap_To_Alchemy_I", "click Chaudron", "press Eau", "press Fer", "press Cook");
		Assert.Contains("Lose: vous avez cree Cendre", s);
		Assert.DoesNotContain("Lose:", Program.Do("press OK"));
		s = Run("press Start", "click Swap_To_Ingerdient_A", "click Eau", "click Swap_To_Alchemy_I", "click Chaudron", "press Eau", "press Eau", "press Cook");
		Assert.Contains("Lose: vous avez cree Cendre", s);			// Eau + Eau n'est pas Eau + Graine
	}

	[Fact]
	public void ArrowsMoveTheCameraBetweenTheThreeViews(){
		Assert.Contains("Swap_To_Shop_A is not in view", Run("click Swap_To_Shop_A"));
		// The arrow works before Start is pressed, even while the starter shows.
		Assert.Contains("view: Feu, Eau, Pierre, Graine, Poil de loup, Croc de vampire, Fer, Swap_To_Alchemy_I\n", Run("click Swap_To_Ingerdient_A"));
		Assert.Contains("view: Chaudron, Livre, Swap_To_Ingerdient_A, Swap_To_Shop_A\n", Program.Do("click Swap_To_Alchemy_I"));
		Assert.Contains("view: Swap_To_Alchemy_S, Comptoir\n", Program.Do("click Swap_To_Shop_A"));
		Assert.Contains("view: Chaudron, Livre, Swap_To_Ingerdient_A, Swap_To_Shop_A\n", Program.Do("click Swap_To_Alchemy_S"));
	}

	[Fact]
	public void ArrowsStayWhileInventoryBookOrMenuShows(){
		// Each case opens a panel and then clicks an arrow; the view stays on the alchemy objects.
		Assert.Contains("view: Chaudron", Run("press Start", toShop[0], toShop[1], "click Chaudron", toShop[2]));
		Assert.Contains("view: Chaudron", Run("press Start", "click Livre", toShop[0]));
		Assert.Contains("view: Chaudron", Run("press Start", "press Menu", toShop[0]));
	}

	[Fact]
	public void BuyingTakesThePriceAndFillsTheInventory(){
		// Fer costs 100: 200 - 100 = 100, and it is added after the two starting items.
		string s = Run(toShop[0], "click Fer");
		Assert.Contains("Gold: 100", s);
		Assert.Contains("[Eau] [Graine] [Fer]\n", s);
	}

	[Fact]
	public void NoBuyingWhenGoldIsShortOrInventoryFull(){
		// After two Fer the gold is 0, so the third purchase is refused.
		string s = Run(toShop[0], "click Fer", "click Fer", "click Fer");
		Assert.Contains("Gold: 0", s);
		Assert.Contains("[Eau] [Graine] [Fer] [Fer]\n", s);
		// Eau costs 10 (it sells for 8 below). Three are bought (200 - 30 = 170), and the fourth
		// is refused because the inventory, now holding five items, is full.
		Assert.Contains("Gold: 170", Run(toShop[0], "click Eau", "click Eau", "click Eau", "click Eau"));
	}

	[Fact]
	public void SellingAtTheShopGivesThePriceLessTwentyPercent(){
		// Start is never pressed, so the starter is still up while the sell panel opens. Selling
		// Eau gives 10 less 20 percent: 200 + 8 = 208.
		string s = Run(toShop[0], toShop[1], toShop[2], "click Comptoir");
		Assert.Contains("Title: Sell\nbuttons: [Menu (off)] [Start] [Eau] [Graine]\n", s);
		Assert.Contains("Gold: 208", Program.Do("press Eau"));
	}

	[Fact]
	public void BookTurnsPagesWithinBounds(){
		// Page 1 offers only the next button and page 3 only the previous one; another > on page 3
		// stays there.
		Assert.Contains("Page: 1/3\nbuttons: [Menu] [Close book] [>]\n", Run("press Start", "click Livre"));
		Program.Do("press >");
		Assert.Contains("Page: 3/3\nbuttons: [Menu] [Close book] [<]\n", Program.Do("press >"));
		Assert.Contains("Page: 3/3", Program.Do("press >"));
		Assert.DoesNotContain("Page:", Program.Do("press Close book"));
	}

	[Fact]
	public void BookStaysShutWhileStarterOrInventoryShows(){
		Assert.DoesNotContain("Page:", Run("click Livre"));
		Assert.DoesNotContain("Page:", Run("press Start", "click Chaudron", "click Livre"));
	}

	[Fact]
	public void MenuOpensClosesReloadsAndQuits(){
		// Before Start the menu is off, so pressing it is refused.
		Assert.Contains("no button Menu", Run("press Menu"));
		Assert.Contains("[Menu] [Reload] [Quit]\n", Run("press Start", "press Menu"));
		Assert.Contains("buttons: [Menu]\n", Program.Do("press Menu"));
		// Reload brings back 200 gold and the starting inventory, dropping the Fer bought before.
		string s = Run(toShop[0], "click Fer", "press Start", "press Menu", "press Reload", "press Start", "click Chaudron");
		Assert.Contains("Gold: 200", s);
		Assert.Contains("[Close] [Eau] [Graine]\n", s);
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		// Main reads these commands from the console. After Quit, Engine.quit is set and the later
		// cauldron click plays no cauldron sound.
		Console.SetIn(new StringReader("press Start\npress Menu\npress Quit\nclick Chaudron\n"));
		Program.Main();
		// Gives the console back a real output so later tests do not write into this test's
		// buffer.
		Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
		Assert.True(Engine.quit);
		Assert.DoesNotContain("sound: cauldron", output.ToString());
	}

	[Fact]
	public void SellingEverythingUnderTwoHundredIsGameOver(){
		// Buying Fer leaves 100. Selling Eau 8, Graine 8 and Fer 80 gives 196. With nothing left
		// and less than 200, the game is over and the menu is off.
		string s = Run("press Start", toShop[0], "click Fer", toShop[1], toShop[2], "click Comptoir", "press Eau", "press Graine", "press Fer");
		Assert.Contains("Gold: 196 | Title: Sell | Game over: Game Over\nbuttons: [Menu (off)]\n", s);
	}
}
