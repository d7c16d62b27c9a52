/*
 * Marks each of the up to eight L-shaped knight squares, two along one axis and one along the
 * other, that lie on the board and are empty or hold a piece of the other color.
 */
using UnityEngine;

public class Knight : Chessman
{
    public override bool[,] PossibleMove()
    {
        bool[,] r = new bool[8, 8];

        KnightMove(CurrentX - 1, CurrentY + 2, ref r); //x - 1 y + 2
        KnightMove(CurrentX + 1, CurrentY + 2, ref r); //x + 1 y + 2

        KnightMove(CurrentX + 2, CurrentY + 1, ref r); //x + 2 y + 1
        KnightMove(CurrentX + 2, CurrentY - 1, ref r); //x + 2 y - 1

        KnightMove(CurrentX - 1, CurrentY - 2, ref r); //x - 1 y - 2
        KnightMove(CurrentX + 1, CurrentY - 2, ref r); //x + 1 y - 2

        KnightMove(CurrentX - 2, CurrentY + 1, ref r); //x - 2 y + 1
        KnightMove(CurrentX - 2, CurrentY - 1, ref r); //x - 2 y - 1

        return r;
    }

    /// <summary>
    /// Drops targets that fall off the board; for example, CurrentX 0 makes x -1 or -2, which fails
    /// this check. A square holding a piece of the same color stays false.
    /// </summary>
    public void KnightMove(int x, int y, ref bool[,] r)
    {
        if (x >= 0 && x < 8 && y >= 0 && y < 8)
        {
            Chessman c = BoardManager.Instance.Chessmans[x, y];
            if (c == null)
                r[x, y] = true;
            else if (c.isWhite != isWhite)
                r[x, y] = true;
        }
    }

}
