// Stand-in for the game: what the patches and the example name.
using System.Collections.Generic;

public class ItemDrop
{
    public ItemData m_itemData;

    public class ItemData
    {
        public SharedData m_shared;
        public int m_stack = 1;

        public class SharedData
        {
            public string m_name;
            public float m_weight;
        }
    }
}

public class StoreGui
{
    public static StoreGui instance;
    public ItemDrop m_coinPrefab;
}

public class Inventory
{
    private List<ItemDrop.ItemData> m_inventory = new();
    private float m_totalWeight;

    /// <summary>
    /// The game places the item at cell x, y; this stub ignores both and appends it.
    /// </summary>
    public void AddItem(ItemDrop.ItemData item, int amount, int x, int y)
    {
        item.m_stack = amount;
        m_inventory.Add(item);
        UpdateTotalWeight();
    }

    public void AddItem(ItemDrop.ItemData item)
    {
        m_inventory.Add(item);
        UpdateTotalWeight();
    }

    public void GetAllItems(string name, List<ItemDrop.ItemData> items)
    {
        items.AddRange(m_inventory.FindAll(item => item.m_shared.m_name == name));
    }

    private void UpdateTotalWeight()
    {
        m_totalWeight = 0;
        foreach (var item in m_inventory) m_totalWeight += item.m_shared.m_weight * item.m_stack;
    }

    public float GetTotalWeight()
    {
        return m_totalWeight;
    }
}

public class Player
{
    private Inventory m_inventory = new();

    /// <summary>
    /// Empty here, whereas the game's Player.Awake sets up the player.
    /// </summary>
    private void Awake()
    {
    }

    public Inventory GetInventory()
    {
        return m_inventory;
    }
}
