using System;

namespace ICA
{
    /// <summary>
    /// The six numbers of one card in card order: cells 0 to 2 are the first line, 3 to 5 the second.
    /// </summary>
    [Serializable()]
    public class BingoCell
    {
        private BingoNumber[] bingonumArray = new BingoNumber[6];

        public BingoNumber[] BingonumArray
        {
            get { return bingonumArray; }
        }

        //Every cell starts as a blank number.
        public BingoCell()
        {
            for (int i = 0; i < bingonumArray.Length; i++)
            {
                bingonumArray[i] = new BingoNumber();
            }
        }
    }
}
