// The host: starts the plug-in, then plays the game's steps.
using System;
using System.Reflection;

// Runs the plug-in's private Awake by reflection, then adds coin and stone stacks to a player's
// inventory and prints the total weight after each step; StoreGui.instance gets its coin prefab
// before Player.Awake is invoked.
var coins = new ItemDrop.ItemData.SharedData { m_name = "$item_coins", m_weight = 0.1f };
var flags = BindingFlags.Instance | BindingFlags.NonPublic;
typeof(WeightlessCoins.WeightlessCoins).GetMethod("Awake", flags).Invoke(new WeightlessCoins.WeightlessCoins(), null);

var player = new Player();
var inventory = player.GetInventory();
inventory.AddItem(Coins(50));
Print();

StoreGui.instance = new StoreGui { m_coinPrefab = new ItemDrop { m_itemData = Coins(1) } };
typeof(Player).GetMethod("Awake", flags).Invoke(player, null);
Print();

inventory.AddItem(Coins(1), 10, 0, 0);
Print();
inventory.AddItem(Coins(5));
Print();
inventory.AddItem(new ItemDrop.ItemData { m_shared = new() { m_name = "$item_stone", m_weight = 0.1f } });
Print();

void Print()
{
    Console.WriteLine(FormattableString.Invariant($"{inventory.GetTotalWeight():0.##}"));
}

ItemDrop.ItemData Coins(int stack)
{
    // Every coin stack shares the one coins SharedData, so a change to its m_weight reaches all of
    // them.
    return new ItemDrop.ItemData { m_stack = stack, m_shared = coins };
}
