/*
 * Holds slot win lines in one list per row, starting each list empty, and totals them across rows;
 * GetCount tolerates null entries because the array is a public, writable field.
 */
using System.Collections.Generic;

namespace BeltaZo.Domain.Services
{
    public class SlotsWinLineContainer
    {
        public SlotsWinLineContainer(int rows)
        {
            // Zero or negative rows become 1, so the array always has at least one list.
            if (rows < 1)
                rows = 1;

            Lines = new List<BeltaZo.Domain.Entities.Slots.SlotsWinLine>[rows];
            for (int i = 0; i < rows; i++)
            {
                Lines[i] = new List<BeltaZo.Domain.Entities.Slots.SlotsWinLine>();
            }
        }

        public List<BeltaZo.Domain.Entities.Slots.SlotsWinLine>[] Lines;
        public int Complexity;

        public int GetCount()
        {
            if (Lines == null)
                return 0;

            int count = 0;
            // Example: rows holding 2, 0 and 3 lines give 5.
            for (int i = 0; i < Lines.Length; i++)
            {
                if (Lines[i] != null)
                {
                    count += Lines[i].Count;
                }
            }
            return count;
        }
    }
}
