using System.ComponentModel;

namespace JA2DataLoad
{
    /// <summary>
    /// The records of one kind, as a list that a grid binds: rows added or deleted in the grid
    /// change this list.
    /// </summary>
    public class RecordsList<T> : BindingList<T> where T : new()
    {
    }
}
