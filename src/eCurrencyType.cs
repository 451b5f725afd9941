/// <summary>
/// Currencies a price or a pickup can be in.
/// </summary>
public enum eCurrencyType
{
    coins,
    gem,
    gold,
}
