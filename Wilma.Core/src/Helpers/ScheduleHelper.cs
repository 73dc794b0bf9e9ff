/*
 * Finds how many events in a sequence collide with a given schedule event and where that event
 * sits among the colliding ones; returns null when none collide.
 */
using System;
using System.Collections.Generic;
using Wilma.Core.ViewModels;
using Wilma.Lib.V2.Models;


namespace Wilma.Core.Helpers
{
    public static class ScheduleHelper
    {
        public static Collision getCollision(ScheduleModel scheduleEvent, IEnumerable<ScheduleModel> events)
        {
            Int32 index = 0, count = 0, foundSoFar = 0;
            foreach (var evt in events)
            {
                // Reference identity marks the target; index is the number of colliding events met
                // before it. With events A, B, C, target B, and only A and B colliding, index is 1
                // and Count is 3 after the extra increment below.
                if ((object)evt == (object)scheduleEvent)
                {
                    index = foundSoFar;
                }

                if (ScheduleViewModel.Collision(scheduleEvent, evt))
                {
                    count++;
                    foundSoFar++;
                }
            }
            if (count > 0)
            {
                return new Collision { Index = index, Count = ++count };
            }
            else
            {
                return null;
            }
        }
    }

    public class Collision
    {
        public int Count;
        public int Index;
    }
}
