#:project ../src/FoodDuration.csproj
#:property PublishAot=false
// Plays the host: wakes the plugin as the mod loader does, and an item database as the game does.
using HarmonyLib;
using UnityEngine;

AccessTools.Method(typeof(FoodDuration.Plugin), "Awake").Invoke(new FoodDuration.Plugin(), null);
var db = new ObjectDB();
foreach (var arg in args)
{
    var parts = arg.Split(':');
    var drop = new ItemDrop();
    drop.m_itemData.m_shared.m_food = float.Parse(parts[1]);
    drop.m_itemData.m_shared.m_foodBurnTime = float.Parse(parts[2]);
    db.m_items.Add(new GameObject(parts[0], drop));
}
AccessTools.Method(typeof(ObjectDB), "Awake").Invoke(db, null);
var copy = new ObjectDB();
copy.CopyOtherDB(db);
foreach (var item in copy.m_items)
{
    Console.WriteLine($"{item.name}: {item.GetComponent<ItemDrop>()!.m_itemData.m_shared.m_foodBurnTime} s");
}
