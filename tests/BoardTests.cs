/*
 * Checks the squares that King and Knight report through PossibleMove, on boards filled by
 * Scene.Place. It counts reachable squares at the centre, on an edge and in a corner, and checks
 * blocking by the piece's own colour.
 */
using System.Linq;
using Xunit;

// BoardManager.Instance is static: the scene of each test sets it anew.
public class BoardTests
{
    /// <summary>
    /// xUnit builds a fresh class instance per test, so each test starts on an empty board.
    /// </summary>
    readonly Scene scene = new Scene();

    static int Count(bool[,] moves) => moves.Cast<bool>().Count(m => m);

    [Fact]
    public void KingStepsOneSquareAndStopsAtTheEdges()
    {
        Assert.Equal(8, Count(scene.Place("King", true, 3, 3).PossibleMove()));
        // On the bottom edge, a king loses its three squares below, leaving 8 − 3 = 5 moves.
        Assert.Equal(5, Count(scene.Place("King", true, 4, 0).PossibleMove()));
        Assert.Equal(3, Count(scene.Place("King", true, 7, 7).PossibleMove()));
        Assert.Equal(3, Count(scene.Place("King", true, 0, 0).PossibleMove()));
    }

    [Fact]
    public void KnightJumpsInAnLWithinTheBoard()
    {
        Assert.Equal(8, Count(scene.Place("Knight", false, 4, 4).PossibleMove()));
        bool[,] corner = scene.Place("Knight", false, 0, 0).PossibleMove();
        Assert.Equal(2, Count(corner));
        Assert.True(corner[1, 2] && corner[2, 1]);
    }

    [Theory]
    [InlineData("King", 4, 5, 3, 3)]
    [InlineData("Knight", 5, 6, 2, 3)]
    public void PieceIsBlockedByItsOwnColourAndTakesTheOther(string piece, int ownX, int ownY, int otherX, int otherY)
    {
        Chessman chessman = scene.Place(piece, true, 4, 4);
        scene.Place(piece, true, ownX, ownY);
        scene.Place(piece, false, otherX, otherY);
        bool[,] moves = chessman.PossibleMove();
        Assert.False(moves[ownX, ownY]);
        Assert.True(moves[otherX, otherY]);
        // Of the 8 squares in the open, the one holding its own colour is lost, so 7 remain. The
        // square holding the other colour stays in the count.
        Assert.Equal(7, Count(moves));
    }
}
