/// <summary>
/// Steps through the characters and reports whether either end is reached.
/// </summary>
public interface ScrollNavigation
{
    void Next();

    void Previous();

    bool IsLastCharacter();

    bool IsFirstCharacter();
}
