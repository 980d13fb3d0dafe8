/*
 * Views take a JsdTileRecord through write-only Data and raise ShapeChanged.
 */
using System;
using JA2DataLoad;

namespace JsdEditor
{
    public interface IView
    {
        event EventHandler<CellCheckedEventArgs> ShapeChanged;

        JsdTileRecord Data { set; }
    }
}
