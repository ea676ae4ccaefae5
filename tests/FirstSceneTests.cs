/*
 * Plays the First scene section by section of play.txt: ingredient buttons, mixing masks, dough,
 * slicing, the bowl, the spoon and the cheese, ending when Baking loads. Each test starts a fresh
 * game for a named customer, because several steps show only that customer's mould: circle for
 * Fred, star for Daniel, flower for Calista, heart for Alicia, spare for Bradley. Timings are
 * checked just before and just after a boundary; for example, btn2 is hidden 2.9 s after btn1 is
 * clicked and shown at 3.1 s.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FirstSceneTests {
	/// <summary>
	/// Counts how many of prefix1 to prefixcount are active; for example, Shown("btn", 9) checks
	/// btn1 through btn9.
	/// </summary>
	static int Shown(string prefix, int count) {
		return Enumerable.Range(1, count).Count(i => Game.Active(prefix + i));
	}

	[Fact]
	public void SpaControlShowsOnlyTheCurrentButtonAndToolOverTransparentMasks() {
		Game.Start("Alicia");
		Assert.True(Game.Active("btn1"));
		Assert.Equal(1, Shown("btn", 9));
		Assert.Equal(0, Shown("mouse", 4));
		// The masks start fully transparent and are opaque by the time the whisk section is
		// reached.
		Assert.Equal(0, Game.Alpha("mask1"));
		Assert.Equal(0, Game.Alpha("mask_heart"));
		Game.PlayTo("whisk");
		Assert.Equal(0, Shown("btn", 9));
		Assert.True(Game.Active("mouse1"));
		Assert.Equal(1, Shown("mouse", 4));
	}

	[Fact]
	public void IngredientButtonsFadeTheirIngredientInAndHandOnAfterThreeSeconds() {
		Game.Start("Alicia");
		Game.Do("click btn1", "wait 2");
		Assert.Equal("End", Game.State("btn1"));
		// Two seconds after the click, water_1 is part of the way in, with alpha between 0.4 and
		// 0.6.
		Assert.InRange(Game.Alpha("water_1"), 0.4f, 0.6f);
		Game.Do("wait 0.9");
		Assert.False(Game.Active("btn2"));
		Game.Do("wait 0.2");
		Assert.True(Game.Active("btn2"));
		Assert.False(Game.Active("btn1"));
		Game.PlayTo("mixer");
		foreach(string ingredient in new[] { "water_1", "flour_1", "sugar", "salt", "oil", "salt_4", "oil_4", "water_4", "pep_4" }) {
			Assert.Equal(1, Game.Alpha(ingredient));
		}
	}

	[Fact]
	public void MixingToolsFadeTheMaskPerTouchThenMoveToTheNextObject() {
		Game.Start("Alicia");
		Game.PlayTo("whisk");
		Assert.Equal(1, Game.Alpha("mask1"));
		Game.Do("touch whisk mask1", "wait 0.5");
		// Each touch lowers mask1 by a quarter, from 1 to 0.75 here, so the fourth touch clears it
		// and turns its collider off.
		Assert.Equal(0.75f, Game.Alpha("mask1"), 3);
		Assert.True(Game.Active("mouse1"));
		Game.Do("touch whisk mask1", "touch whisk mask1", "touch whisk mask1");
		Assert.False(Game.Get("mask1").GetComponent<Collider2D>().enabled);
		Assert.True(Game.Sounds("clear"));
		Assert.Equal("clear1", Game.State("clear"));
		Game.Do("wait 2.9");
		Assert.False(Game.Active("mouse1"));
		// Object_1 is still at scale 1 2.9 s after the mask clears and at 0 by 3.1 s, when
		// Object_2 takes over at scale 1.
		Assert.Equal(1, Game.Scale("Object_1").x);
		Game.Do("wait 0.2");
		Assert.Equal(0, Game.Scale("Object_1").x);
		Assert.Equal(1, Game.Scale("Object_2").x);
		Game.PlayTo("batter");
		Assert.Equal(0, Game.Scale("Object_4").x);
		Assert.Equal(1, Game.Scale("Object_5").x);
	}

	[Fact]
	public void TheDoughGrowsPerHitAndAtFullSizeGivesWayToTheCustomersMould() {
		Game.Start("Daniel");
		Game.PlayTo("dough");
		Game.Do("touch ball bot", "touch ball bot", "touch ball bot");
		// Three hits bring the dough to scale 0.9; the fourth starts its fade while Daniel's star
		// mould fades in on Object_2, and clear plays between 1.95 and 2.05 s.
		Assert.Equal(0.9f, Game.Scale("bot").x, 3);
		Game.Do("touch ball bot", "wait 1.95");
		Assert.True(Game.Alpha("bot") < 0.5f);
		Assert.True(Game.Alpha("Object_2/star") > 0.5f);
		Assert.Equal(0, Game.Alpha("Object_2/heart"));
		Assert.False(Game.Sounds("clear"));
		Game.Do("wait 0.1");
		Assert.True(Game.Sounds("clear"));
		Assert.Equal(1, Game.Scale("Object_2").x);
		Game.Do("wait 0.5");
		Assert.Equal(0, Game.Scale("Object_2").x);
		Assert.Equal(1, Game.Scale("Object_3").x);
	}

	[Fact]
	public void TheKnifeAppearsOneSecondAfterObject3() {
		Game.Start("Alicia");
		Game.PlayTo("knife");
		Game.Do("wait 0.8");
		Assert.False(Game.Active("knife/collision"));
		Game.Do("wait 0.2");
		Assert.True(Game.Active("knife/collision"));
	}

	[Fact]
	public void SlicingCutsTheTomatoInSevenWithItsSpritesTurnAndSlices() {
		Game.Start("Alicia");
		Game.PlayTo("knife");
		Game.Do("wait 2.1");
		Assert.Equal("tomato_0", Game.Sprite("fruit/tomato"));
		// One cut is a touch by the knife followed by 0.2 s; each accepted cut moves the tomato
		// sprite on by one.
		string[] cut = { "touch knife/collision fruit/tomato", "wait 0.2" };
		Game.Do(cut);
		Assert.Equal("tomato_1", Game.Sprite("fruit/tomato"));
		Game.Do(cut.Concat(cut).ToArray());
		Assert.Equal("tomato_3", Game.Sprite("fruit/tomato"));
		// After tomato_3 the tomato refuses touches until it turns: 1.9 s later it shows tomato_4,
		// rotated to 90 degrees.
		Assert.Contains("tomato can't be touched now", Game.Do(cut));
		Game.Do("wait 1.9");
		Assert.Equal("tomato_4", Game.Sprite("fruit/tomato"));
		Assert.Equal(90, Game.Get("fruit/tomato").transform.eulerAngles.z);
		Game.Do(cut);
		Assert.Equal("tomato_5", Game.Sprite("fruit/tomato"));
		// Slices appear as Pref_Tomato objects: one with tomato_5, and five once three more cuts
		// have hidden the tomato; all are gone 0.8 s later, when the diced tomato shows.
		Assert.Single(GameObject.FindGameObjectsWithTag("Pref_Tomato"));
		Game.Do(cut.Concat(cut).Concat(cut).ToArray());
		Assert.False(Game.Active("fruit/tomato"));
		Assert.Equal(5, GameObject.FindGameObjectsWithTag("Pref_Tomato").Length);
		Game.Do("wait 0.8");
		Assert.Empty(GameObject.FindGameObjectsWithTag("Pref_Tomato"));
		Assert.True(Game.Active("diced/tomato"));
		Assert.False(Game.Active("fruit/onion"));
		Game.Do("wait 0.2");
		Assert.True(Game.Active("fruit/onion"));
	}

	[Fact]
	public void SlicingAllFourVegetablesDicesThemAndMovesToObject4() {
		Game.Start("Alicia");
		Game.PlayTo("bowl");
		foreach(string vegetable in new[] { "tomato", "onion", "mint", "garlic" }) {
			Assert.False(Game.Active("fruit/" + vegetable));
			Assert.True(Game.Active("diced/" + vegetable));
		}
		Assert.Equal(0, Game.Scale("Object_3").x);
		Assert.Equal(1, Game.Scale("Object_4").x);
	}

	[Fact]
	public void TheBatIsOnWithObject4AndBowl4HandsOnToBtn6ASecondLater() {
		Game.Start("Alicia");
		Assert.False(Game.Active("bat"));
		Game.PlayTo("bowl");
		Assert.True(Game.Active("bat"));
		Game.Do("wait 0.7");
		Assert.False(Game.Active("btn6"));
		Game.Do("wait 0.4");
		Assert.True(Game.Active("btn6"));
	}

	[Fact]
	public void Object5FadesInTheCustomersMouldAndTheBowlHandsOnToTheSpoon() {
		Game.Start("Fred");
		Game.PlayTo("batter");
		Game.Do("wait 1.5");
		Assert.True(Game.Alpha("Object_5/circle") > 0.5f);
		Assert.Equal(0, Game.Alpha("Object_5/star"));
		Game.Do("touch batter bowl");
		// Touching the bowl with the batter hides the jug at once and shows mouse3 within 0.1 s.
		Assert.False(Game.Active("jug"));
		Game.Do("wait 0.1");
		Assert.True(Game.Active("mouse3"));
	}

	[Fact]
	public void TheSpoonOnCalistasFlowerMaskFadesItAndShowsSp1() {
		Game.Start("Calista");
		Game.PlayTo("spoon");
		// Calista's mould is flower, and after 0.5 s these stays have brought mask_flower down to
		// 0.25.
		Game.Do("stay spoon mask_heart", "stay spoon mask_flower", "wait 0.5");
		Assert.Equal(0.25f, Game.Alpha("mask_flower"), 3);
		Game.Do("stay spoon mask_flower", "stay spoon mask_flower");
		Assert.False(Game.Active("Object_5/sp1"));
		// Two physics steps in one frame take count past countCollision.
		Collider2D mask = Game.Get("mask_flower").GetComponent<Collider2D>();
		Engine.Frame(() => {
			Game.Get("spoon").SendMessage("OnTriggerStay2D", mask);
			Game.Get("spoon").SendMessage("OnTriggerStay2D", mask);
		});
		Assert.True(Game.Active("Object_5/sp1"));
		Game.Do("wait 0.1");
		Assert.False(Game.Active("mouse3"));
		Assert.True(Game.Active("mouse4"));
	}

	[Fact]
	public void CheeseGrowsPerTouchAndPastItsSizeLoadsBaking() {
		Game.Start("Bradley");
		Game.PlayTo("cheese");
		Game.Do("touch grater sp1", "touch grater sp1");
		// Bradley's cheese reaches 0.6 after two touches, and the third touch ends the step,
		// hiding sp1 and the bowl.
		Assert.Equal(0.6f, Game.Scale("cheese_spare").x, 3);
		Assert.True(Game.Active("Object_5/sp1"));
		Game.Do("touch grater sp1");
		Assert.False(Game.Active("Object_5/sp1"));
		Assert.False(Game.Active("Object_5/bowl"));
		Assert.True(Game.Sounds("clear"));
		Game.Do("wait 3.9");
		// Baking loads between 3.9 and 4.1 s after the cheese is done.
		Assert.Equal("First", Application.loadedLevelName);
		Game.Do("wait 0.2");
		Assert.Equal("Baking", Application.loadedLevelName);
	}

	[Fact]
	public void AliciasCheeseGrowsByATenthSoItTakesFiveTouches() {
		Game.Start("Alicia");
		Game.PlayTo("cheese");
		Game.Do("touch grater sp1", "touch grater sp1", "touch grater sp1", "touch grater sp1");
		// Growing a tenth per touch, four touches give 0.6 and the fifth reaches 0.7, at which
		// point sp1 is hidden.
		Assert.Equal(0.6f, Game.Scale("cheese_heart").x, 3);
		Assert.True(Game.Active("Object_5/sp1"));
		Game.Do("touch grater sp1");
		Assert.Equal(0.7f, Game.Scale("cheese_heart").x, 3);
		Assert.False(Game.Active("Object_5/sp1"));
	}
}
