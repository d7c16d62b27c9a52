/*
 * Marks the squares a king can move to on an 8x8 board read from BoardManager.Instance.Chessmans:
 * the three squares on the row above, the three on the row below, and the one on each side. A
 * square is marked when it is empty or holds a piece of the other color. Row guards and column
 * bounds keep every index in 0..7; for example, a king at (0, 7) gets at most (0, 6), (1, 6) and
 * (1, 7).
 */
using UnityEngine;

public class King : Chessman
{
    public override bool[,] PossibleMove()
    {
        bool[,] r = new bool[8, 8];
        Chessman c;
        int i, j;
        //Top side 
        i = CurrentX - 1;
        j = CurrentY + 1;
        if (CurrentY != 7)
        {
            for (int k = 0; k < 3; k++)
            {
                if (i >= 0 && i < 8)
                {
                    c = BoardManager.Instance.Chessmans[i, j];
                    if (c == null)
                        r[i, j] = true;
                    else if (c.isWhite != isWhite)
                        r[i, j] = true;
                }
                i++;
            }
        }
        //Down side 
        i = CurrentX - 1;
        j = CurrentY - 1;
        if (CurrentY != 0)
        {
            for (int k = 0; k < 3; k++)
            {
                if (i >= 0 && i < 8)
                {
                    c = BoardManager.Instance.Chessmans[i, j];
                    if (c == null)
                        r[i, j] = true;
                    else if (c.isWhite != isWhite)
                        r[i, j] = true;
                }
                i++;
            }
        }

        //Middle side Left 
        if (CurrentX != 0)
        {
            c = BoardManager.Instance.Chessmans[CurrentX - 1, CurrentY];
            if (c == null)
                r[CurrentX - 1, CurrentY] = true;
            else if (c.isWhite != isWhite)
                r[CurrentX - 1, CurrentY] = true;
        }

        //Middle side Right 
        if (CurrentX != 7)
        {
            c = BoardManager.Instance.Chessmans[CurrentX + 1, CurrentY];
            if (c == null)
                r[CurrentX + 1, CurrentY] = true;
            else if (c.isWhite != isWhite)
                r[CurrentX + 1, CurrentY] = true;
        }

        return r;
    }
}
