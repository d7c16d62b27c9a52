using UnityEngine;

/// <summary>
/// A piece on the board: its square, its colour, and the squares it may move to.
/// </summary>
public abstract class Chessman : MonoBehaviour
{
    public int CurrentX { set; get; }
    public int CurrentY { set; get; }
    public bool isWhite;

    // 8x8, true where the piece may go.
    public abstract bool[,] PossibleMove();
}
