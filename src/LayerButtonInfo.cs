/*
 * Layer button data: hover and selected flags, a position, and vertex and triangle-index lists.
 */
using System.Collections.Generic;
using UnityEngine;

public struct LayerButtonInfo {

    public FlagsBase hoverFlags;
    public FlagsBase selectedFlags;
    public Vector3 position;
    public List<Vector2> verts;
    public List<int> tris;
}
