/// <summary>
/// Sets a label's font for the language. Fonts are art that this code lacks: it does nothing.
/// </summary>
public class FontChanger : WBMonoBehaviour
{
}
