// Plays Unity's part: builds the game's scenes from its scripts through the engine stand-in, and runs frames.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

// Each new object starts active, so AddComponent sends the new component Awake and OnEnable at
// once, before the lines below set its fields.
T Add<T>(string name) where T : Component, new() { return new GameObject(name).AddComponent<T>(); }

// Level loads go by build index into this list, and the name found there becomes loadedLevelName
// when the load ends.
Engine.scenes = new() { "MainMenu", "HuntingGround" };
Application.loadedLevelName = "MainMenu";
MenuManager menu = Add<MenuManager>("MenuManager");
menu.loadingScreen = new GameObject("LoadingScreen");
// Deactivated before LoadingScreen is added, so that component gets no Awake or OnEnable until the
// screen is switched on.
menu.loadingScreen.SetActive(false);
LoadingScreen screen = menu.loadingScreen.AddComponent<LoadingScreen>();
screen.menuMan = menu;
screen.loadingBar = Add<Image>("LoadingBar");
ModeSelection selection = Add<ModeSelection>("ModeSelection");
Mode mode = Add<Mode>("Mode");
LoadingNEw loading = Add<LoadingNEw>("LoadingNEw");
loading.LoadingPAnel = new GameObject("LoadingPanel");
Engine.Frame();
selection.LevelMode();
mode.MediumMode();
while (Application.loadedLevelName == "MainMenu")
{
	Engine.Frame();
	Console.WriteLine("Loading bar " + screen.loadingBar.fillAmount + ", panel shows: " + loading.LoadingPAnel.activeSelf);
}

// Deactivates every object, sending OnDisable, then drops them all, so no menu component receives
// further frames.
Engine.Clear();
BuffalloAI buffalo = Add<BuffalloAI>("Buffalo");
buffalo._anim = buffalo.gameObject.AddComponent<Animation>();
buffalo.RunningSpeed = 5;
buffalo.TurningSpeed = 30;
LionAI lion = Add<LionAI>("Lion");
lion.gameObject.AddComponent<Animation>();
lion.speed = 1;
lion.Deer = new GameObject("Deer").transform;
lion.Deer.position = new Vector3(11, 0, 0);
CheetaAI cheetah = Add<CheetaAI>("Cheetah");
cheetah.Anim = cheetah.gameObject.AddComponent<Animation>();
cheetah.speed = 1;
cheetah.Deer = new GameObject("Deer").transform;
cheetah.Deer.position = new Vector3(-3, 0, 0);
InvDatabase database = Add<InvDatabase>("Database");
database.items.Add(new InvBaseItem { name = "Spear", slot = InvBaseItem.Slot.Weapon });
database.items.Add(new InvBaseItem { name = "Hide", slot = InvBaseItem.Slot.Body });
EquipItems player = Add<EquipItems>("Player");
// FindByID takes an ID as an index into the first database's list: 1 is Hide, and 5, past the end,
// finds nothing.
player.itemIDs = new[] { 1, 5 };
InvEquipment equipment = player.gameObject.AddComponent<InvEquipment>();
UIEquipmentSlot slot = Add<UIEquipmentSlot>("BodySlot");
slot.equipment = equipment;
slot.slot = InvBaseItem.Slot.Body;
EquipRandomItem button = Add<EquipRandomItem>("EquipRandomItem");
button.equipment = equipment;
Engine.Frame();
// With nothing held, this click picks up the Hide equipped during the frame, as the slot test
// shows; the button then equips a random item.
slot.SendMessage("OnClick");
button.SendMessage("OnClick");
foreach (InvBaseItem.Slot s in new[] { InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Body })
{
	InvGameItem item = equipment.GetItem(s);
	Console.WriteLine("Equipped " + s + ": " + item?.baseItem.name + " " + item?.quality + " " + item?.itemLevel);
}

TextWriter output = Console.Out;
for (int frame = 1; frame <= 200; frame++)
{
	Console.SetOut(TextWriter.Null); // the animals log every frame
	Engine.Frame();
	Console.SetOut(output);
	// At the fixed deltaTime of 0.02, 50 frames make one simulated second between reports.
	if (frame % 50 == 0)
		foreach (Animation animal in new[] { buffalo._anim, lion.Anim, cheetah.Anim })
			Console.WriteLine("Frame " + frame + ": " + animal.gameObject.name + " at " + animal.transform.position + " plays " + animal.clip);
}
