// The example's two scenes, built in code with every object, tag, component and public field value
// that the game's scripts look up or read. Art and sound are blank placeholders.
using UnityEngine;

public static class Scenes {
	/// <summary>
	/// Index i of shapes is the mould of customers[i]: the tests pair fred with circle, daniel with
	/// star and hina with triangle. Reorder both arrays together or not at all.
	/// </summary>
	static readonly string[] shapes = { "heart", "flower", "spare", "star", "circle", "triangle" };
	static readonly string[] customers = { "alicia", "calista", "bradley", "daniel", "fred", "hina" };
	static readonly string[] vegetables = { "tomato", "onion", "mint", "garlic" };

	public static void Build(string level) {
		// Any other name, null included, builds the first scene.
		if(level == "Baking") {
			Baking();
		} else {
			First();
		}
	}

	/// <summary>
	/// The preparation steps Object_1 to Object_5; the step numbers chain btn1..btn5, mouse1, the
	/// dough, the knife, Object_4 (Bowl_4 hands over to btn6..btn9, then mouse2), the item that
	/// reaches the bowl, the spoon (mouse3) and the cheese (mouse4).
	/// </summary>
	static void First() {
		GameObject gm = Make("GM", null, "", "GM");
		gm.AddComponent<Spa_Control>().intButton = 1;
		gm.AddComponent<LoadLevel>();
		// Scale zero keeps the object unseen while its animator and sound still run.
		Make("clear", null, "sau").transform.localScale = new Vector3(0, 0, 0);
		nguyenlieu nl = Make("nguyenlieu", null).AddComponent<nguyenlieu>();

		GameObject obj1 = Step("Object_1", 1);
		nl.water_1 = Ingredient("water_1", obj1);
		nl.flour_1 = Ingredient("flour_1", obj1);
		nl.sugar = Ingredient("sugar", obj1);
		nl.salt = Ingredient("salt", obj1);
		nl.oil = Ingredient("oil", obj1);
		Buttons(obj1, 1, 5, 1);
		Mixer<Mouse>(obj1, "mouse1", "whisk", "mask1");

		GameObject obj2 = Step("Object_2", 0);
		// The dough starts at 0.3 and grows with each hit from the ball.
		Make("bot", obj2, "sc").transform.localScale = new Vector3(0.3f, 0.3f, 0);
		Make("ball", obj2, "scu").AddComponent<BaseBall_Collision>();
		Moulds(obj2, "Mold_1", "s");

		GameObject obj3 = Step("Object_3", 0);
		obj3.AddComponent<Object_3>();
		Knife_Collision knife = Hidden(Make("collision", Make("knife", obj3, "s"), "cu")).AddComponent<Knife_Collision>();
		knife.Tomato = Sprites("tomato", 9);
		knife.Onion = Sprites("onion", 9);
		knife.Mint = Sprites("mint", 5);
		knife.Garlic = Sprites("garlic", 4);
		Sprite[] first = { knife.Tomato[8], knife.Onion[0], knife.Mint[0], knife.Garlic[0] };
		GameObject fruit = Make("fruit", obj3);
		GameObject diced = Make("diced", obj3);
		GameObject[] slices = new GameObject[4];
		for(int i = 0; i < 4; i++) {
			// The tag is the name with its first letter raised, so "tomato" gives "Tomato" and its
			// slice prefab is tagged "Pref_Tomato".
			string tag = char.ToUpper(vegetables[i][0]) + vegetables[i].Substring(1);
			GameObject vegetable = Hidden(Make(vegetables[i], fruit, "sc", tag));
			vegetable.GetComponent<SpriteRenderer>().sprite = first[i];
			// A vegetable takes input only when it is active with its collider on, so each one
			// starts hidden and with its collider off.
			vegetable.GetComponent<Collider2D>().enabled = false;
			Hidden(Make(vegetables[i], diced, "s"));
			slices[i] = Prefab(Make(vegetables[i] + "_slice", null, "s", "Pref_" + tag));
		}
		knife.pref_tomato = slices[0];
		knife.pref_onion = slices[1];
		knife.pref_mint = slices[2];
		knife.pref_garlic = slices[3];

		GameObject obj4 = Step("Object_4", 0);
		obj4.AddComponent<Object_4>();
		// The bat starts hidden, and Bowl_4 hands on to btn6, the first button of Object_4.
		Hidden(Make("bat", obj4, "s")).AddComponent<Bowl_4>().intButton = 6;
		nl.salt_4 = Ingredient("salt_4", obj4);
		nl.oil_4 = Ingredient("oil_4", obj4);
		nl.water_4 = Ingredient("water_4", obj4);
		nl.pep_4 = Ingredient("pep_4", obj4);
		Buttons(obj4, 6, 9, 2);
		Mixer<Mouse_Mask_Collision>(obj4, "mouse2", "mixer", "mask2");

		GameObject obj5 = Step("Object_5", 0);
		Moulds(obj5, "Mold_2", "s");
		// intMouse 3 makes the batter hand on to mouse3, which holds the spoon.
		Make("batter", Make("jug", obj5, "s"), "sc").AddComponent<Object_5>().intMouse = 3;
		Make("bowl", obj5, "sc");
		Hidden(Make("sp1", obj5, "sc"));
		GameObject[] masks = new GameObject[6];
		GameObject[] cheeses = new GameObject[6];
		for(int i = 0; i < 6; i++) {
			masks[i] = Make("mask_" + shapes[i], obj5, "sc", "Mask");
			cheeses[i] = Make("cheese_" + shapes[i], obj5, "s");
			// Each cheese starts at 0.2 and grows with each touch of the grater.
			cheeses[i].transform.localScale = new Vector3(0.2f, 0.2f, 1);
		}
		Spoon_Collision spoon = Make("spoon", Make("mouse3", obj5, "", "Mouse"), "scu").AddComponent<Spoon_Collision>();
		spoon.maskObj_heart = masks[0];
		spoon.maskObj_flower = masks[1];
		spoon.maskObj_square = masks[2];
		spoon.maskObj_star = masks[3];
		spoon.maskObj_circle = masks[4];
		spoon.maskObj_triangle = masks[5];
		spoon.countCollision = 4;
		// The spoon fades its mask from 0 up to 1, the reverse of the mixers. With countCollision
		// 4, each counted touch adds 0.25.
		spoon.fromToFade = new Vector2(0, 1);
		spoon.intMouse = 4;
		Make("grater", Make("mouse4", obj5, "", "Mouse"), "scu").AddComponent<Cheese_Collision>().Cheese = cheeses;
	}

	/// <summary>
	/// Toppings on the customer's mould, btnNext, the oven, the cream, the arrow, and the eater.
	/// </summary>
	static void Baking() {
		Make("GM", null, "", "GM").AddComponent<Mold>();
		GameObject portraits = Make("Characters", null);
		GameObject[] portrait = new GameObject[6];
		for(int i = 0; i < 6; i++) {
			portrait[i] = Hidden(Make(customers[i], portraits, "s"));
		}
		portraits.AddComponent<Characters>().Char = portrait;
		GameObject mold = Make("mold", null);
		foreach(GameObject mould in Moulds(mold, "Mold_2", "sc")) {
			// The moulds sit at the same point as centerObject, (0.01, -1.53), which the tests
			// also use as the centre. Change all of them together.
			mould.transform.position = new Vector3(0.01f, -1.53f, 0);
			mould.transform.localScale = new Vector3(0.7f, 0.7f, 1);
			// Mould colliders start off, and the cream step turns on only the customer's one.
			mould.GetComponent<Collider2D>().enabled = false;
		}
		GameObject cream = Make("btn_cream", mold, "scau");
		// The cream button's animator stays off until the oven has finished.
		cream.GetComponent<Animator>().enabled = false;
		cream.AddComponent<Cream>().cream = Prefab(Make("cream", null, "s"));
		GameObject button = Make("button", null);
		foreach(string menu in new[] { "btn_meat", "btn_vegetable", "btn_drink" }) {
			Make(menu, button, "scu").AddComponent<Foods_Button>();
		}
		Make("btnNext", null, "sc").AddComponent<Griddle_Cake>();

		// A topping button bears the name of the prefab that it puts on the mould.
		GameObject anchor = Prefab(Make("centerObject", null, "", "null"));
		anchor.transform.position = new Vector3(0.01f, -1.53f, 0);
		GameObject[][] foods = {
			new[] { Topping("sausage", "Food_1", anchor), Topping("bacon", "Food_1", anchor) },
			new[] { Topping("carrot", "Food_2", anchor), Topping("corn", "Food_2", anchor) },
			new[] { Topping("juice", "Food_3", null), Topping("milk", "Food_3", null) } };
		GameObject icons = Make("icons", null);
		for(int i = 0; i < 3; i++) {
			GameObject panel = Hidden(Make("f" + (i + 1), icons));
			for(int j = 0; j < 2; j++) {
				Foods_Click click = Make(foods[i][j].name, panel, "sc").AddComponent<Foods_Click>();
				// Buttons in a panel sit two units apart, at x = 1 and x = 3. A topping sent back
				// returns to this point, (1, -1, 0) for the sausage.
				click.transform.position = new Vector3(1 + 2 * j, -1, 0);
				// Every button gets all three food groups, not only those of its own panel.
				click.Food_1 = foods[0];
				click.Food_2 = foods[1];
				click.Food_3 = foods[2];
				click.centerObject = anchor;
			}
		}
		// Drinks go under food_3, which keeps only the last one chosen.
		Make("food_3", null);
		Make("item_add", null, "u");

		GameObject oven = Make("oven", null, "sau");
		// The oven starts at scale zero with its sound off.
		oven.transform.localScale = new Vector3(0, 0, 0);
		oven.GetComponent<AudioSource>().enabled = false;
		Make("start_oven", oven, "sc").AddComponent<Griddle_Cake>();
		Hidden(Make("specs1", oven, "sau"));
		Hidden(Make("arrow4", oven, "s"));
		Make("arrow1", null, "s");
		Make("lo_nuong_chin", null, "u");
		Make("audio_spes", null, "u");
		GameObject complete = Make("complete", null);
		Hidden(Make("photo_table", complete, "s"));
		Hidden(Make("arrow2", complete, "sc")).AddComponent<Arrow_Enable>();
		Hidden(Make("arrow3", complete, "s"));
		Make("clear", null, "sau");
		Make("exit", null, "sc").AddComponent<Exit>();
		Make("eater", null, "sac").AddComponent<Eat>();
		foreach(string customer in customers) {
			// Each sound is named after the customer plus "_eat" or "_smile", as the tests expect
			// for hina_eat.
			Make(customer + "_eat", null, "u");
			Make(customer + "_smile", null, "u");
		}
		// The replay button starts at scale zero and reaches 0.6 once eating is done.
		Make("btnReplay", null, "sc").transform.localScale = new Vector3(0, 0, 0);
	}

	/// <summary>
	/// An object with the parts that the scripts use: s a sprite, c a collider, a an animator, u a
	/// sound.
	/// </summary>
	static GameObject Make(string name, GameObject parent, string parts = "", string tag = "Untagged") {
		GameObject obj = new GameObject(name);
		obj.tag = tag;
		if(parent != null) {
			obj.transform.parent = parent.transform;
		}
		if(parts.Contains("s")) {
			obj.AddComponent<SpriteRenderer>().sprite = new Sprite { name = name };
		}
		if(parts.Contains("c")) {
			obj.AddComponent<Collider2D>();
		}
		if(parts.Contains("a")) {
			obj.AddComponent<Animator>();
		}
		if(parts.Contains("u")) {
			obj.AddComponent<AudioSource>();
		}
		return obj;
	}

	static GameObject Hidden(GameObject obj) {
		obj.SetActive(false);
		return obj;
	}

	static GameObject Prefab(GameObject obj) {
		Engine.Leave(obj);
		return obj;
	}

	/// <summary>
	/// A step is shown when its x scale is 1.
	/// </summary>
	static GameObject Step(string name, float shown) {
		GameObject step = Make(name, null);
		step.transform.localScale = new Vector3(shown, 1, 1);
		return step;
	}

	static GameObject Ingredient(string name, GameObject parent) {
		GameObject ingredient = Make(name, parent, "s");
		// Ingredients start fully transparent, and their buttons fade them up to 1.
		ingredient.GetComponent<SpriteRenderer>().color.a = 0;
		return ingredient;
	}

	static void Buttons(GameObject parent, int first, int last, int mouse) {
		for(int i = first; i <= last; i++) {
			Button_Enable button = Make("btn" + i, parent, "sca", "Button").AddComponent<Button_Enable>();
			// Each button hands on to the next. The last hands to no button (0) and to its mouse
			// instead, so Buttons(obj1, 1, 5, 1) chains btn1 to btn5 and then btn5 to mouse1.
			button.intButton = i < last ? i + 1 : 0;
			button.intMouse = i < last ? 0 : mouse;
		}
	}

	static void Mixer<T>(GameObject parent, string mouse, string tool, string mask) where T : Mouse_Mask_Collision, new() {
		T mixer = Make(tool, Make(mouse, parent, "", "Mouse"), "scu").AddComponent<T>();
		mixer.maskObj = Make(mask, parent, "sc", "Mask");
		mixer.countCollision = 4;
		// The mask fades from 1 down to 0. With countCollision 4, one touch leaves alpha at 0.75.
		mixer.fromToFade = new Vector2(1, 0);
	}

	static GameObject[] Moulds(GameObject parent, string tag, string parts) {
		GameObject[] moulds = new GameObject[6];
		for(int i = 0; i < 6; i++) {
			moulds[i] = Make(shapes[i], parent, parts, tag);
		}
		return moulds;
	}

	static Sprite[] Sprites(string name, int count) {
		Sprite[] sprites = new Sprite[count];
		for(int i = 0; i < count; i++) {
			sprites[i] = new Sprite { name = name + "_" + i };
		}
		return sprites;
	}

	static GameObject Topping(string name, string tag, GameObject anchor) {
		GameObject food = Prefab(Make(name, null, "sc", tag));
		// Drinks have no anchor, so their collider starts off instead of getting a Limited_Scope.
		// The cream step turns it back on.
		if(anchor != null) {
			food.AddComponent<Limited_Scope>().otherGameOject = anchor;
		} else {
			food.GetComponent<Collider2D>().enabled = false;
		}
		return food;
	}
}
