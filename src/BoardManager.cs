using UnityEngine;

/// <summary>
/// The board of the scene; Chessmans holds the piece on each square, null where it is empty.
/// </summary>
public class BoardManager : MonoBehaviour
{
    public static BoardManager Instance { set; get; }

    public Chessman[,] Chessmans = new Chessman[8, 8];

    void Awake()
    {
        Instance = this;
    }
}
