// Stand-in for the sprite toolkit's sprite, which no registry here serves: its colour and sorting order.
using UnityEngine;

public class tk2dSprite : Component
{
    /// <summary>
    /// White at first; alpha is never clamped.
    /// </summary>
    public Color color = new Color(1, 1, 1, 1);
    public int SortingOrder;
}
