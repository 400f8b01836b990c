using System;
using System.Text;

namespace BeltaZo.Domain.Entities.Slots
{
    [Serializable]
    public class SlotsWinLine
    {
        //Note, this is the row each reel contains - so within each reel, it is the symbol spawn index,
        //this isn't the line position on the grid.
        public int Id;
        public int[] WinRows;

        [NonSerialized] private int _width = 0;
        [NonSerialized] private int _height = 0;
        /// <summary>
        /// A negative width becomes 0. The height is kept as given and is used only by PrintGrid.
        /// </summary>
        public SlotsWinLine(int width, int height)
        {
            if (width < 0)
                width = 0;

            _width = width;
            _height = height;
            WinRows = new int[width];
        }

        /// <summary>
        /// Marks the row each reel uses with 1. The size fields are not serialized, so after a copy
        /// made by serialization this prints an empty grid.
        /// </summary>
        public string PrintGrid()
        {
            var sb = new StringBuilder();
            for (int i = 0; i < _height; ++i)
            {
                for (int j = 0; j < _width; ++j)
                {
                    if (WinRows[j] == i)
                    {
                        sb.Append("1 ");
                    }
                    else
                    {
                        sb.Append("0 ");
                    }
                }

                sb.Append("\n");
            }

            sb.Append("\n");
            return sb.ToString();
        }
    }

    
}
