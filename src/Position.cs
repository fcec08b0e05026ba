/// <summary>
/// An integer x and y pair, copied by value as a struct.
/// </summary>
public struct Position
{
	public int x;
	public int y;

	public Position(int x, int y)
	{
		this.x = x;
		this.y = y;
	}
}
