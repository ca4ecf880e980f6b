// Plays the host's part: starts the plug-in as the loader does, then the game's steps.
using System;
using System.Reflection;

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
var stone = Coins(1);
stone.m_shared.m_name = "$item_stone";
inventory.AddItem(stone);
Print();

void Print()
{
    Console.WriteLine(FormattableString.Invariant($"{inventory.GetTotalWeight():0.##}"));
}

static ItemDrop.ItemData Coins(int stack)
{
    var item = new ItemDrop.ItemData { m_stack = stack };
    item.m_shared.m_name = "$item_coins";
    item.m_shared.m_weight = 0.1f;
    return item;
}
