using System.Collections.Generic;


namespace Calratec.Extensions
{


public static class ListExtensions
{
    /// <summary>
    /// The next index, wrapping from the last to 0; -1 gives 0.
    /// </summary>
    public static int MoveIndexUp<T>( this List<T> list, int index )
    {
        return index + 1 >= list.Count ? 0 : index + 1;
    }

    /// <summary>
    /// The previous index, wrapping from 0 (or -1) to the last.
    /// </summary>
    public static int MoveIndexDown<T>( this List<T> list, int index )
    {
        return index - 1 < 0 ? list.Count - 1 : index - 1;
    }

    /// <summary>
    /// Puts the items in a random order, in place.
    /// </summary>
    public static void Shuffle<T>( this List<T> list )
    {
        for( int i = list.Count - 1; i > 0; i-- )
        {
            int j = UnityEngine.Random.Range( 0, i + 1 );
            T temp = list[i];
            list[i] = list[j];
            list[j] = temp;
        }
    }
}
}
