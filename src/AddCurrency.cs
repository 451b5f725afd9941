/*
 * On tap, adds the serialized quantity to the coins or gems in Inventory, as the serialized
 * currency type picks; any other type adds nothing.
 */
using UnityEngine;

public class AddCurrency : MonoBehaviour
{
    [SerializeField]
    private eCurrencyType type;
    [SerializeField]
    private int quanitity = 1;
    public void OnTap()
    {
        switch (type)
        {
            case eCurrencyType.coins:
                Inventory.AddCoins(quanitity);
                break;
            case eCurrencyType.gem:
                Inventory.AddGem(quanitity);
                break;
            default:
                break;
        }
        
    }   
}
