/// <summary>
/// A view that can be told to refresh.
/// </summary>
public interface RefreshableScroll
{
    void Refresh();
}
