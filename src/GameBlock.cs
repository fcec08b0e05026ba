/*
 * A board block holds a colour, an optional special and a state, and RefreshBlockSprite names its
 * sprite after the special when it has one, otherwise after the colour.
 */
using UnityEngine;

public class GameBlock
{
	public TBlockColor color;
	public TSpecialBlock special;
	public BlockState CurState;
	public Transform m_blockTransform;

	/// <summary>
	/// Shows the block's special, or its colour when it has none.
	/// </summary>
	public void RefreshBlockSprite()
	{
		UISprite sprite = m_blockTransform.GetComponent<UISprite>();
		if (special != TSpecialBlock.Nothing)
		{
			sprite.spriteName = GameUtil.GetSpecialImgStr(special);
		}
		else
		{
			sprite.spriteName = color.ToString();
		}
	}
}

public enum TBlockColor
{
	Red,
	Green,
	Blue,
	Yellow,
	Purple,
	/// <summary>
	/// GameLogic draws colours with Random.Range(0, 5), so only Red to Purple come out there and
	/// these later entries are never drawn.
	/// </summary>
	Bomb,
	XBomb,
	LineBomb,
	ColorBomb
}

public enum TSpecialBlock
{
	Nothing,
	LineBomb,
	LineBombRow,
	Bomb,
	XBomb,
	Rainbow
}

public enum BlockState
{
	Normal,
	Locked
}
