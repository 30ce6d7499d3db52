/*
 * Values 1 to 4 are numbered quadrants and 5 to 8 are named corners; TopRigth and BottomRigth keep
 * that spelling.
 */
using System;

namespace IxteNo.Model.Enum
{
    public enum PDFQuadrant
    {
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4,
        TopLeft = 5,
        TopRigth = 6,
        BottomLeft = 7,
        BottomRigth = 8
    }
}
