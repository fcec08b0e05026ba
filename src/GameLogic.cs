using UnityEngine;

/// <summary>
/// The board of the stage being played: a 9 × 9 hexagon grid, odd columns half a block lower.
/// </summary>
public class GameLogic
{
	public const int BlockXStart = 0;
	public const int BlockXEnd = 8;
	public const int BlockYStart = 0;
	public const int BlockYEnd = 8;
	private const float BlockWidth = 66f;
	private const float BlockHeight = 76f;

	public static GameLogic Singleton;

	public GameBlock[,] m_blocks = new GameBlock[BlockXEnd + 1, BlockYEnd + 1];

	/// <summary>
	/// True: no tutorial runs here.
	/// </summary>
	public bool m_bStopFTUE = true;

	public RuntimeStatistics RuntimeStatistics = new RuntimeStatistics();

	public GameHeadUI m_gameHeadUI = new GameHeadUI();

	/// <summary>
	/// The block the hint points at, or null.
	/// </summary>
	public GameBlock m_helpBlock;

	/// <summary>
	/// Fills the board with plain blocks of random colours.
	/// </summary>
	public GameLogic()
	{
		for (int x = BlockXStart; x <= BlockXEnd; x++)
		{
			for (int y = BlockYStart; y <= BlockYEnd; y++)
			{
				GameObject blockObject = new GameObject("Block" + x + "_" + y);
				blockObject.AddComponent<UISprite>();
				blockObject.transform.position = new Vector3(GetXPos(x), -GetYPos(x, y), 0f);

				GameBlock block = new GameBlock();
				block.color = (TBlockColor)Random.Range(0, (int)TBlockColor.Bomb);
				block.m_blockTransform = blockObject.transform;
				block.RefreshBlockSprite();
				m_blocks[x, y] = block;
			}
		}
	}

	public static float GetXPos(int x)
	{
		return x * BlockWidth;
	}

	public static float GetYPos(int x, int y)
	{
		return (y + (x % 2) * 0.5f) * BlockHeight;
	}

	/// <summary>
	/// Points the hint at a block that holds a special, if any.
	/// </summary>
	public void Help()
	{
		foreach (GameBlock block in m_blocks)
		{
			if (block != null && block.special != TSpecialBlock.Nothing)
			{
				m_helpBlock = block;
				return;
			}
		}
	}

	public void ClearHelpPoint()
	{
		m_helpBlock = null;
	}

	public class GameHeadUI
	{
		public Camera CurCamera = new GameObject("GameCamera").AddComponent<Camera>();
	}
}
