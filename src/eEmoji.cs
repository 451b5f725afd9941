/// <summary>
/// Inline TextMeshPro sprites; the value is the sprite index Emojier writes (<sprite=N>).
/// </summary>
public enum eEmoji
{
    coin,
    gem,
    food,
}
