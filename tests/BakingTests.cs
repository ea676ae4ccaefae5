/*
 * Drives the Baking scene for a named customer through the Game helper: each test plays play.txt
 * up to a section, then issues click, touch and wait commands and checks objects by path. The
 * tests cover the customer's mould and portrait, the topping panels and their sorting order, the
 * oven, cream, the arrow and eating. Timed steps are checked on both sides of the boundary: for
 * example, hina_smile is silent 3.4 s after the touch and playing at 3.6 s.
 */
using UnityEngine;
using Xunit;

public class BakingTests {
	/// <summary>
	/// The world position where a topping rests on the mould, and where the moulds come back to
	/// after the oven opens; two tests share it.
	/// </summary>
	static readonly Vector3 centre = new Vector3(0.01f, -1.53f, 0);

	[Fact]
	public void TheCustomersMouldFadesInAndTheOthersStayHidden() {
		Game.Start("Fred");
		Game.PlayTo("toppings");
		Game.Do("wait 3");
		// Fred's mould is circle, so three seconds in its alpha is above 0.8, while heart, another
		// customer's mould, stays at 0.
		Assert.True(Game.Alpha("mold/circle") > 0.8f);
		Assert.Equal(0, Game.Alpha("mold/heart"));
	}

	[Fact]
	public void TheCustomersPortraitIsShown() {
		Game.Start("Hina");
		Game.PlayTo("toppings");
		Assert.True(Game.Active("Characters/hina"));
		Assert.False(Game.Active("Characters/alicia"));
	}

	[Fact]
	public void TheMenuButtonsOpenTheirPanels() {
		Game.Start("Alicia");
		Game.PlayTo("toppings");
		Game.Do("click btn_meat");
		Assert.True(Game.Active("icons/f1"));
		Assert.True(Game.Sounds("btn_meat"));
		// Do takes several commands in one call and runs them in order, so both panels are open
		// afterwards.
		Game.Do("click btn_vegetable", "click btn_drink");
		Assert.True(Game.Active("icons/f2"));
		Assert.True(Game.Active("icons/f3"));
	}

	[Fact]
	public void ToppingsGoOnTheCustomersMouldEachAboveTheLastAndDrinksReplaceEachOther() {
		Game.Start("Calista");
		Game.PlayTo("toppings");
		Game.Do("click btn_meat", "wait 0.5", "click sausage");
		Assert.False(Game.Active("icons/f1"));
		Assert.True(Game.Sounds("item_add"));
		Renderer first = Game.Get("mold/flower/sausage").GetComponent<Renderer>();
		Assert.Equal("Layer3", first.sortingLayerName);
		Game.Do("click btn_vegetable", "wait 0.5", "click carrot");
		// Each new topping takes the next sorting order: if the sausage has order n, the carrot
		// must have n + 1.
		Assert.Equal(first.sortingOrder + 1, Game.Get("mold/flower/carrot").GetComponent<Renderer>().sortingOrder);
		Assert.Empty(GameObject.FindGameObjectsWithTag("null"));
		// Juice and then milk go to food_3, and only milk is left as its one child, so the second
		// drink replaces the first.
		Game.Do("click btn_drink", "click juice", "click btn_drink", "click milk", "wait 0.1");
		Assert.Equal(1, Game.Get("food_3").transform.childCount);
		Assert.NotNull(Game.Get("food_3/milk"));
	}

	[Fact]
	public void AToppingTooFarFromItsAnchorGoesBackAndAClickTurnsItsColliderOff() {
		Game.Start("Alicia");
		Game.PlayTo("toppings");
		// After 0.1 s the test expects bacon at the shared centre and sausage at (1, -1, 0);
		// clicking the sausage then turns its Collider2D off.
		Game.Do("click btn_meat", "click sausage", "click btn_meat", "click bacon", "wait 0.1");
		Assert.Equal(centre, Game.Get("mold/heart/bacon").transform.position);
		Assert.Equal(new Vector3(1, -1, 0), Game.Get("mold/heart/sausage").transform.position);
		Game.Do("click mold/heart/sausage");
		Assert.False(Game.Get("mold/heart/sausage").GetComponent<Collider2D>().enabled);
	}

	[Fact]
	public void TheOvenTakesTheMouldsBakesThemAndOpens() {
		Game.Start("Alicia");
		Game.PlayTo("oven");
		Game.Do("click btnNext", "wait 0.2");
		Assert.False(Game.Active("button"));
		Assert.False(Game.Active("btnNext"));
		Assert.False(Game.Get("mold/heart/sausage").GetComponent<Limited_Scope>().enabled);
		// Within 0.2 s of btnNext, the moulds sit below centre at y -2.33 and at half scale, ready
		// for baking.
		Assert.Equal(new Vector3(0.01f, -2.33f, 0), Game.Get("mold/star").transform.position);
		Assert.Equal(0.5f, Game.Scale("mold/star").x);
		Game.Do("click start_oven");
		Assert.True(Game.Active("specs1"));
		Game.Do("click start_oven", "wait 5.9");
		Assert.False(Game.Active("arrow1"));
		// start_oven refuses input at this point, so Do returns the can't-be-clicked message and
		// nothing happens.
		Assert.Contains("can't be clicked", Game.Do("click start_oven"));
		Assert.False(Game.Active("oven/arrow4"));
		Game.Do("wait 0.2");
		Assert.True(Game.Active("oven/arrow4"));
		Assert.True(Game.Sounds("lo_nuong_chin"));
		Game.Do("click start_oven", "wait 1.1");
		Assert.False(Game.Active("oven"));
		Assert.True(Game.Active("complete/photo_table"));
		Assert.True(Game.Get("mold/btn_cream").GetComponent<Animator>().enabled);
		Assert.Equal(centre, Game.Get("mold/star").transform.position);
		Assert.Equal(0.7f, Game.Scale("mold/star").x);
	}

	[Fact]
	public void CreamGoesOnTheCustomersMouldAndArrow2FollowsIt() {
		Game.Start("Daniel");
		Game.PlayTo("cream");
		Game.Do("click btn_cream");
		// Daniel's mould is star, so only its collider stays on, along with the drink's, and the
		// cream lands on it; arrow2 is still hidden at 0.6 s and shown by 0.8 s.
		Assert.Equal("c2", Game.State("btn_cream"));
		Assert.True(Game.Get("food_3/juice").GetComponent<Collider2D>().enabled);
		Assert.True(Game.Get("mold/star").GetComponent<Collider2D>().enabled);
		Assert.False(Game.Get("mold/heart").GetComponent<Collider2D>().enabled);
		Assert.NotNull(Game.Get("mold/star/cream"));
		Game.Do("wait 0.6");
		Assert.False(Game.Active("complete/arrow2"));
		Game.Do("wait 0.2");
		Assert.True(Game.Active("complete/arrow2"));
	}

	[Fact]
	public void TheArrowShrinksTheMouldsAndMovesOn() {
		Game.Start("Alicia");
		Game.PlayTo("arrow");
		Game.Do("click arrow2", "wait 0.2");
		// Clicking arrow2 shrinks the moulds to 0.4 within 0.2 s and hands on from arrow2 to
		// arrow3.
		Assert.Equal(0.4f, Game.Scale("mold/heart").x);
		Assert.False(Game.Active("complete/arrow2"));
		Assert.True(Game.Active("complete/arrow3"));
	}

	[Fact]
	public void HinaEatsTheCakeAndSmilesHalfASecondSooner() {
		Game.Start("Hina");
		Game.PlayTo("eat");
		Game.Do("touch eater mold/triangle");
		Assert.Equal("eat", Game.State("eater"));
		Assert.False(Game.Active("mold/triangle"));
		Assert.False(Game.Active("complete/arrow3"));
		Assert.True(Game.Sounds("hina_eat"));
		// Hina's smile starts between 3.4 and 3.6 s after the touch, and btnReplay grows from 0 to
		// 0.6 between 4.9 and 5.1 s.
		Game.Do("wait 3.4");
		Assert.False(Game.Sounds("hina_smile"));
		Game.Do("wait 0.2");
		Assert.True(Game.Sounds("hina_smile"));
		Game.Do("wait 1.3");
		Assert.Equal(0, Game.Scale("btnReplay").x);
		Game.Do("wait 0.2");
		Assert.Equal(0.6f, Game.Scale("btnReplay").x);
	}

	[Fact]
	public void ADrinkIsEatenTooAndTheSmileComesFourSecondsLater() {
		Game.Start("Alicia");
		Game.PlayTo("eat");
		Game.Do("touch eater food_3/juice", "wait 3.9");
		Assert.False(Game.Active("food_3/juice"));
		Assert.False(Game.Sounds("alicia_smile"));
		Game.Do("wait 0.2");
		Assert.True(Game.Sounds("alicia_smile"));
	}

	[Fact]
	public void AClickClosesTheExitObject() {
		Game.Start("Alicia");
		Game.PlayTo("toppings");
		Game.Do("click exit");
		Assert.False(Game.Active("exit"));
	}
}
