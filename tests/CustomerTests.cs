/*
 * Checks how a customer is chosen: with no name given, one customer is picked and kept into
 * Baking, and for each named customer the game ends with btnReplay grown to 0.6.
 */
using UnityEngine;
using Xunit;

public class CustomerTests {
	[Fact]
	public void OneCustomerIsChosenAtTheStartAndStaysIntoBaking() {
		Game.Start(null);
		string chosen = Play.Customer();
		// The chosen customer must be a single name, not a comma-separated list.
		Assert.Single(chosen.Split(','));
		Game.PlayTo("toppings");
		Assert.Equal("Baking", Application.loadedLevelName);
		Assert.Equal(chosen, Play.Customer());
	}

	[Theory]
	[InlineData("Alicia")]
	[InlineData("Calista")]
	[InlineData("Bradley")]
	[InlineData("Daniel")]
	[InlineData("Fred")]
	[InlineData("Hina")]
	public void TheWholeGameEndsWithReplayForEveryCustomer(string customer) {
		Game.Start(customer);
		Game.PlayTo("eat");
		Assert.Equal(0, Game.Scale("btnReplay").x);
		// All six moulds are touched so the customer's own mould is eaten, whichever it is; as
		// CommandTests shows, touching a mould that isn't there only returns a message.
		Game.Do("touch eater mold/heart", "touch eater mold/flower", "touch eater mold/spare", "touch eater mold/star", "touch eater mold/circle", "touch eater mold/triangle", "wait 5.1");
		Assert.Equal(0.6f, Game.Scale("btnReplay").x);
		Assert.Equal(customer, Play.Customer());
	}
}

public class CommandTests {
	[Fact]
	public void OnlyObjectsThatAreThereActiveAndWithTheirColliderOnTakeInput() {
		Game.Start("Alicia");
		Assert.Equal("there is no cake\n", Game.Do("click cake"));
		Assert.Equal("btn2 can't be clicked now\n", Game.Do("click btn2"));
		Assert.Null(Game.State("btn2"));
		Assert.Equal("whisk can't be touched now\n", Game.Do("touch whisk mask1"));
		Assert.StartsWith("commands:", Game.Do("wait soon"));
	}
}
