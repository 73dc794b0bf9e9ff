/*
 * Event data pairing a list position with its LessonNote row; both properties stay settable after
 * construction.
 */
using System;
using Wilma.Lib.V2.Models;

namespace Wilma.Droid.Adapters.Observation
{
    public class ItemLongClickEventArgs: EventArgs
    {

        public int Position { get; set; }
        public LessonNote Row { get; set; }

        public ItemLongClickEventArgs(int position, LessonNote row)
        {
            Position = position;
            Row = row;
        }
    }
}
