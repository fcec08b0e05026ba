/// <summary>
/// A base for managers, each of which must supply Reload.
/// </summary>
public abstract class BaseManager
{
	public abstract void Reload();
}
