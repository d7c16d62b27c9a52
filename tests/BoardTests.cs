using System.Linq;
using Xunit;

// BoardManager.Instance is static: the scene of each test sets it anew.
public class BoardTests
{
    readonly Scene scene = new Scene();

    static int Count(bool[,] moves) => moves.Cast<bool>().Count(m => m);

    [Fact]
    public void KingStepsOneSquareAndStopsAtTheEdges()
    {
        Assert.Equal(8, Count(scene.Place("King", true, 3, 3).PossibleMove()));
        Assert.Equal(5, Count(scene.Place("King", true, 4, 0).PossibleMove()));
        Assert.Equal(3, Count(scene.Place("King", true, 7, 7).PossibleMove()));
        Assert.Equal(3, Count(scene.Place("King", true, 0, 0).PossibleMove()));
    }

    [Fact]
    public void KingIsBlockedByItsOwnColourAndTakesTheOther()
    {
        Chessman king = scene.Place("King", true, 3, 3);
        scene.Place("Knight", true, 3, 4);
        scene.Place("Knight", false, 2, 2);
        bool[,] moves = king.PossibleMove();
        Assert.False(moves[3, 4]);
        Assert.True(moves[2, 2]);
        Assert.Equal(7, Count(moves));
    }

    [Fact]
    public void KnightJumpsInAnLWithinTheBoard()
    {
        Assert.Equal(8, Count(scene.Place("Knight", false, 4, 4).PossibleMove()));
        bool[,] corner = scene.Place("Knight", false, 0, 0).PossibleMove();
        Assert.Equal(2, Count(corner));
        Assert.True(corner[1, 2] && corner[2, 1]);
    }

    [Fact]
    public void KnightIsBlockedByItsOwnColourAndTakesTheOther()
    {
        Chessman knight = scene.Place("Knight", false, 4, 4);
        scene.Place("King", false, 5, 6);
        scene.Place("King", true, 2, 3);
        bool[,] moves = knight.PossibleMove();
        Assert.False(moves[5, 6]);
        Assert.True(moves[2, 3]);
        Assert.Equal(7, Count(moves));
    }
}
